using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty engine and ends with no script having thrown.</summary>
public abstract class EngineTest : IDisposable
{
	protected EngineTest()
	{
		Engine.Reset();
		TapjoyEvent.shown = 0;
	}

	public void Dispose() { Assert.Empty(Engine.errors); }
}

/// <summary>Builds scenes the way the game's levels join the scripts, and plays input into them.</summary>
public static class Play
{
	public static readonly Vector2 Forward = new Vector2(-50, 50), Back = new Vector2(50, -50), Left = new Vector2(-50, -50), Right = new Vector2(50, 50);

	public static GameObject Obj(string name, params Type[] components)
	{
		var g = new GameObject(name);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	public static GameObject Box(string name, string tag, Vector3 position, params Type[] components)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = position;
		g.AddComponent<BoxCollider>();
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>Floor tiles at y -1 from (x0, z0) to (x1, z1), so that cubes rest at y 0.</summary>
	public static void Floor(int x0, int x1, int z0, int z1)
	{
		for (int x = x0; x <= x1; x++)
			for (int z = z0; z <= z1; z++)
				Box("tile", "floor", new Vector3(x, -1, z));
	}

	public static GameObject Cube(string name, Vector3 position)
	{
		return Box(name, "canli", position, typeof(MeshRenderer), typeof(rollC));
	}

	/// <summary>A 5 by 5 floor, Cube2 at the origin touching Cube3 on its right, the main camera and the effect player.</summary>
	public static void Level()
	{
		Floor(-2, 2, -2, 2);
		Cube("Cube2", Vector3.zero);
		Cube("Cube3", Vector3.right);
		Obj("Main Camera", typeof(Camera), typeof(swipe), typeof(scoreCalculator)).tag = "MainCamera";
		Obj("EffectPlayer", typeof(AudioSource), typeof(EffectPlayer));
	}

	public static void Touch(Vector2 delta)
	{
		Input.touches = new[] { new UnityEngine.Touch { position = new Vector2(400, 300), deltaPosition = delta } };
	}

	/// <summary>A finger drags by delta for a few frames, stops, lifts, and the cubes settle.</summary>
	public static void Swipe(Vector2 delta, int frames = 3)
	{
		Touch(delta);
		Engine.Frames(frames);
		Touch(new Vector2(0, 0));
		Engine.Frames(60);
		Input.touches = new UnityEngine.Touch[0];
		Engine.Frames(10);
	}

	/// <summary>A key or mouse button pressed for one frame, then released for one.</summary>
	public static void Key(KeyCode k) { Input.SetKey(k, true); Engine.Frame(0.02f); Input.SetKey(k, false); Engine.Frame(0.02f); }

	public static rollC Roll(string cube) { return GameObject.Find(cube).GetComponent<rollC>(); }

	public static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
}
