// Plays one level of the cube game from typed moves, doing the engine's part: it builds the level
// out of the game's scripts, turns each move into the touches that rollC reads, and runs frames.
// f, b, l, r roll the selected cubes forward, back, left, right; s switches the selected cube.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	/// <summary>The diagonal swipe that rollC reads for each move.</summary>
	static readonly Dictionary<string, Vector2> swipes = new Dictionary<string, Vector2> {
		{ "f", new Vector2(-50, 50) }, { "b", new Vector2(50, -50) }, { "l", new Vector2(-50, -50) }, { "r", new Vector2(50, 50) } };

	static GameObject Make(string name, string tag, Vector3 position, params Type[] components)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = position;
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>Tiles x 0..3, z 0..2 at y -1, the finish tile at (2, -1, 2); the cubes touch at the start.</summary>
	static void BuildLevel()
	{
		for (int x = 0; x <= 3; x++)
			for (int z = 0; z <= 2; z++)
				if (x != 2 || z != 2) Make("tile", "floor", new Vector3(x, -1, z), typeof(BoxCollider));
		Make("fnishPoint", "Finish", new Vector3(2, -1, 2), typeof(BoxCollider), typeof(Finish));
		Make("Cube2", "canli", new Vector3(0, 0, 0), typeof(MeshRenderer), typeof(BoxCollider), typeof(rollC));
		Make("Cube3", "canli", new Vector3(1, 0, 0), typeof(MeshRenderer), typeof(BoxCollider), typeof(rollC));
		GameObject arrow = Engine.Prefab("selectArrow");
		arrow.AddComponent<Arrowdest>();
		Resources.assets["selectArrow"] = arrow;
		GameObject cam = Make("Main Camera", "MainCamera", new Vector3(-10, 10, -10), typeof(Camera), typeof(swipe), typeof(scoreCalculator),
			typeof(IsometricCamera), typeof(AudioSource), typeof(TapjoySample));
		ScoreSubmitter submitter = cam.AddComponent<ScoreSubmitter>();
		submitter.levelName = "level1";
		submitter.unlockNext = "level2unlock";
		submitter.starSec_3 = 30;
		submitter.starMove_3 = 6;
		Make("EffectPlayer", "Untagged", Vector3.zero, typeof(AudioSource), typeof(EffectPlayer));
		Make("Time1", "Untagged", Vector3.zero, typeof(UILabel), typeof(TimerScript));
		Make("Moves", "Untagged", Vector3.zero, typeof(UILabel), typeof(moveGetter));
		Make("CubeSwitch", "Untagged", Vector3.zero, typeof(cubeSwitch));
	}

	static void Touch(Vector2 delta)
	{
		Input.touches = new[] { new UnityEngine.Touch { position = new Vector2(640, 360), deltaPosition = delta } };
	}

	/// <summary>Runs frames until two frames in a row leave every cube at rest (or a few seconds pass):
	/// a cube rolled off the floor starts to fall one frame after its roll ends.</summary>
	static void Settle()
	{
		bool quiet = false;
		for (int i = 0; i < 300; i++)
		{
			GameObject[] cubes = GameObject.FindGameObjectsWithTag("canli");
			Vector3[] before = Array.ConvertAll(cubes, cube => cube.transform.position);
			Engine.Frame(0.02f);
			bool busy = false;
			for (int c = 0; c < cubes.Length; c++)
				busy |= cubes[c].GetComponent<rollC>().flopping || cubes[c].GetComponent<rollC>().going || before[c] != cubes[c].transform.position;
			if (!busy && quiet) return;
			quiet = !busy;
		}
	}

	static string Cube(string name)
	{
		GameObject cube = GameObject.Find(name);
		return name + " " + cube.transform.position + (cube.GetComponent<rollC>().CubeSelected ? " selected" : "");
	}

	static void Main()
	{
		Engine.Reset();
		BuildLevel();
		Engine.Frame(0.02f);
		string line;
		while ((line = Console.ReadLine()) != null)
			foreach (string move in line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
			{
				Vector2 delta;
				if (move == "s") GameObject.Find("CubeSwitch").SendMessage("switching");
				else if (swipes.TryGetValue(move, out delta))
				{
					Touch(delta);
					Engine.Frames(3);
					Touch(new Vector2(0, 0));
					Engine.Frame(0.02f);
					Input.touches = new UnityEngine.Touch[0];
				}
				else
				{
					Console.WriteLine("unknown move \"" + move + "\" skipped");
					continue;
				}
				Settle();
				Console.WriteLine(move + ": " + Cube("Cube2") + ", " + Cube("Cube3") + "; moves " + GameObject.Find("Moves").GetComponent<UILabel>().text
					+ ", time " + GameObject.Find("Time1").GetComponent<UILabel>().text);
				if (GameObject.Find("fnishPoint").GetComponent<Finish>().fnished)
				{
					Engine.Frame(0.02f);
					ScoreSubmitter result = Camera.main.GetComponent<ScoreSubmitter>();
					Console.WriteLine("Level finished: " + result.star + " stars, score " + result.totalscore + ", best score " + PlayerPrefs.GetInt("level1_score")
						+ ", level2unlock " + (PlayerPrefs.GetInt("level2unlock") == 1 ? "set" : "not set"));
					return;
				}
			}
	}
}
