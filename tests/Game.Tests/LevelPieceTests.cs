/*
 * Places single level pieces (walls, plates, gates, platforms, buttons) around the two cubes from
 * Play.Level and checks the cubes' grid positions and the pieces' states after swipes, key input
 * and frames. Piece, Flat and Bar build those pieces, and Go swipes and then checks both cube
 * positions at once. Each fact advances a few frames before its first move, so every piece has run
 * its setup.
 */
using UnityEngine;
using Xunit;

public class LevelPieceTests : EngineTest
{
	static Vector3 V(float x, float y, float z) { return new Vector3(x, y, z); }

	/// <summary>
	/// Every piece is a floor-tagged box with an AudioSource, so both cubes can stand on it and it
	/// can play sounds.
	/// </summary>
	static T Piece<T>(string name, float x, float y, float z) where T : Component
	{
		return Play.Box(name, "floor", V(x, y, z), typeof(AudioSource), typeof(T)).GetComponent<T>();
	}

	/// <summary>
	/// Flat makes a thin plate at y = -0.5, just under a cube resting at height 0, so a cube can
	/// stand on it as on floor.
	/// </summary>
	static T Flat<T>(string name, float x, float z) where T : Component
	{
		T t = Piece<T>(name, x, -0.5f, z);
		t.transform.localScale = V(1, 0.1f, 1);
		return t;
	}

	/// <summary>
	/// Checking both cubes after every swipe catches a cube that moved when it shouldn't have.
	/// frames is how long the swipe lasts; 1 frame is an early release.
	/// </summary>
	static void Go(Vector2 swipe, Vector3 cube2, Vector3 cube3, int frames = 3)
	{
		Play.Swipe(swipe, frames);
		Assert.Equal(cube2, Play.At("Cube2"));
		Assert.Equal(cube3, Play.At("Cube3"));
	}

	/// <summary>
	/// The bar is a child of the button so its listener can find the button it shows.
	/// </summary>
	static UISprite Bar(Component button, System.Type listener)
	{
		var bar = Play.Obj("bar", typeof(UISprite), listener);
		bar.transform.parent = button.transform;
		return bar.GetComponent<UISprite>();
	}

	[Fact]
	public void DiagonalsRollEachWayOverAndOffTheOtherCubeAndFallToRest()
	{
		Play.Level();
		Play.Box("low", "floor", V(-3, -3, -1));
		Engine.Frames(2);
		// Right rolls Cube2 onto Cube3 at x = 2. Left rolls it back down, and the last Left drops
		// Cube3 onto the low box, to (-3, -2, -1). The 5 rolls count 5 steps and play 5 effect
		// sounds.
		Go(Play.Right, V(2, 1, 0), V(2, 0, 0));
		Go(Play.Left, V(0, 0, 0), V(1, 0, 0));
		Go(Play.Back, V(0, 0, -1), V(1, 0, -1));
		Go(Play.Left, V(-1, 0, -1), V(-1, 1, -1));
		Go(Play.Left, V(-2, 0, -1), V(-3, -2, -1));
		Assert.Equal(5, Play.Roll("Cube3").stepCounter);
		Assert.Equal(5, GameObject.Find("EffectPlayer").GetComponent<AudioSource>().oneShots.Count);
	}

	[Fact]
	public void AWallBlocksItsSideAndAnEarlyReleaseLeavesTheCubeOnTheGrid()
	{
		Play.Level();
		Play.Box("wall", "floor", V(0, 0, 1));
		Engine.Frames(2);
		// The wall at (0, 0, 1) blocks Cube2, so only Cube3 rolls forward.
		Go(Play.Forward, V(0, 0, 0), V(1, 0, 1));
		// A one-frame back swipe leaves Cube3 on its cell, still turned 90 degrees from its
		// forward roll.
		Go(Play.Back, V(0, 0, 0), V(1, 0, 1), 1);
		Assert.Equal(V(90, 0, 0), GameObject.Find("Cube3").transform.eulerAngles);
		Assert.Equal(0, Play.Roll("Cube2").stepCounter);
		Assert.Equal(1, Play.Roll("Cube3").stepCounter);
	}

	[Fact]
	public void KeyboardRollsByBothAxesUntilAWallAndArrowsAddTorque()
	{
		Play.Floor(-1, 2, -1, 3);
		Play.Box("K1", "Untagged", V(0, 0, 0), typeof(rollC2));
		Play.Box("K2", "Untagged", V(0, 0, 2), typeof(rollC2));
		Play.Box("wall", "floor", V(1, 0, 2));
		var rb = Play.Obj("cc", typeof(Rigidbody), typeof(CubeControl)).rigidbody;
		// Horizontal input alone leaves K1 in place for 20 frames, and only with Vertical also
		// held does K1 reach (1, 0, 0). K2 stays put at (0, 0, 2).
		Input.SetAxis("Horizontal", 1);
		Engine.Frames(20);
		Assert.Equal(V(0, 0, 0), Play.At("K1"));
		Input.SetAxis("Vertical", 1);
		Engine.Frames(16);
		Input.SetAxis("Horizontal", 0);
		Engine.Frames(20);
		Assert.Equal(V(1, 0, 0), Play.At("K1"));
		Assert.Equal(V(0, 0, 2), Play.At("K2"));
		Play.Obj("Main Camera", typeof(Camera), typeof(swipe)).tag = "MainCamera";
		Play.Cube("C", V(1, 0, 3));
		// Vertical stays at 1 through both pulses, so K1 and K2 end one column right at (2, 0, 1)
		// and (2, 0, 3).
		foreach (float x in new float[] { -1, 1 })
		{
			Input.SetAxis("Horizontal", x);
			Engine.Frames(16);
			Input.SetAxis("Horizontal", 0);
			Engine.Frames(20);
		}
		Assert.Equal(V(2, 0, 1), Play.At("K1"));
		Assert.Equal(V(2, 0, 3), Play.At("K2"));
		// The up arrow sets torque (0, 0, -10) and the down arrow (0, 0, 10), and both leave the
		// rigidbody unconstrained.
		Input.SetKey(KeyCode.UpArrow, true);
		Engine.Frames(1);
		Assert.Equal(V(0, 0, -10), rb.torque);
		Assert.Equal(RigidbodyConstraints.None, rb.constraints);
		Input.SetKey(KeyCode.UpArrow, false);
		Input.SetKey(KeyCode.DownArrow, true);
		Engine.Frames(2);
		Assert.Equal(V(0, 0, 10), rb.torque);
		Assert.Equal(RigidbodyConstraints.None, rb.constraints);
	}

	[Fact]
	public void SwitchingSelectsOneCubeAndMovesTheArrow()
	{
		Play.Level();
		GameObject c2 = GameObject.Find("Cube2"), c3 = GameObject.Find("Cube3");
		c3.transform.position = V(2, 0, 0);
		c2.renderer.material.color = new Color(0, 0, 1);
		c3.renderer.material.color = new Color(1, 0, 0);
		GameObject arrow = Engine.Prefab("selectArrow");
		arrow.tag = "arrow";
		arrow.AddComponent<Arrowdest>();
		Resources.assets["selectArrow"] = arrow;
		GameObject sw = Play.Obj("switch", typeof(cubeSwitch));
		Engine.Frames(2);
		// Each switching message selects the next cube in turn. The other cube returns to its own
		// colour, and exactly one arrow hangs 1.5 units above the selected cube.
		foreach (GameObject on in new[] { c2, c3 })
		{
			sw.SendMessage("switching");
			Engine.Frames(2);
			GameObject off = on == c2 ? c3 : c2;
			Assert.True(on.GetComponent<rollC>().CubeSelected);
			Assert.False(off.GetComponent<rollC>().CubeSelected);
			Assert.Equal(on == c2 ? new Color(1, 0, 0) : new Color(0, 0, 1), off.renderer.material.color);
			Assert.Equal(on.transform.position + V(0, 1.5f, 0), Assert.Single(GameObject.FindGameObjectsWithTag("arrow")).transform.position);
		}
		// Cube3 was selected last, so only Cube3 moves.
		Go(Play.Forward, V(0, 0, 0), V(2, 0, 1));
	}

	[Fact]
	public void ARestingCubeOpensTheButtonAndTheGatesMoveByTheirOffset()
	{
		Play.Level();
		var b = Flat<gateButtonScr>("button", 0, 1);
		// The button needs a cube to rest on it for 1.5 seconds before it opens, and the bar shows
		// timer / 1.5.
		b.times = 1.5f;
		b.continious = true;
		UISprite bar = Bar(b, typeof(openlistener));
		var g1 = Piece<GateScript>("g1", -2, 0, 2);
		g1.y = 2;
		g1.gateButton1 = g1.gateButton2 = b.gameObject;
		var g2 = Piece<GateScript2>("g2", 2, 0, 2);
		g2.y = 2;
		// g2 starts only 0.5 seconds after the button opens, so it is still at rest when g1 and g3
		// have moved.
		g2.delay = 0.5f;
		g2.button = b.gameObject;
		var g3 = Piece<GateScript3>("g3", 1, -1, 1);
		g3.y = 1;
		g3.button = b.gameObject;
		Engine.Frames(2);
		Play.Swipe(Play.Forward);
		Assert.False(b.open);
		Assert.InRange(bar.fillAmount, 0.2f, 0.9f);
		Assert.Equal(b.timer / 1.5f, bar.fillAmount);
		Engine.Frames(55);
		Assert.True(b.open);
		Assert.True(bar == null);
		Assert.Equal(V(-2, 2, 2), g1.transform.position);
		Assert.Equal(V(2, 0, 2), g2.transform.position);
		Assert.Equal(V(1, 0, 1), g3.transform.position);
		// Cube3 stands on g3, which has risen by 1, so it is lifted to (1, 1, 1).
		Assert.Equal(V(1, 1, 1), Play.At("Cube3"));
		Engine.Frames(40);
		Assert.Equal(V(2, 2, 2), g2.transform.position);
		Assert.True(g2.audio.isPlaying);
		Assert.False(g2.enabled);
		// Rolling off closes the button and clears its timer. g1 and g3 go back, but g2, disabled
		// after finishing, stays up.
		Play.Swipe(Play.Back);
		Assert.False(b.open);
		Assert.Equal(0, b.timer);
		Assert.Equal(V(-2, 0, 2), g1.transform.position);
		Assert.Equal(V(1, -1, 1), g3.transform.position);
		Assert.Equal(V(2, 2, 2), g2.transform.position);
		Play.Swipe(Play.Forward);
		Engine.Frames(55);
		Assert.True(b.open);
		var t = Play.Obj("teleporter", typeof(teleporter)).GetComponent<teleporter>();
		t.c1 = GameObject.Find("Cube2");
		t.c2 = GameObject.Find("Cube3");
		// A teleport also closes an open button.
		t.SendMessage("teleport");
		Engine.Frames(2);
		Assert.False(b.open);
	}

	[Fact]
	public void TheTwoButtonGateOpensOnlyWithBothButtonsHeld()
	{
		Play.Level();
		Play.Box("wall", "floor", V(0, 0, 1));
		var b1 = Flat<DubbleClick>("b1", 0, 0);
		var b2 = Flat<DubbleClick>("b2", 1, 1);
		b1.otherbutton = b2.gameObject;
		b2.otherbutton = b1.gameObject;
		var gate = Piece<Gatescript_dubble>("gate", 2, 0, 2);
		gate.y = 2;
		gate.button = b1.gameObject;
		// With only one cube able to press, 50 frames leave the gate shut.
		Engine.Frames(50);
		Assert.False(gate.gateopen);
		// The wall keeps Cube2 on b1 while Cube3 rolls onto b2, and with both buttons held the
		// gate rises by its y of 2.
		Go(Play.Forward, V(0, 0, 0), V(1, 0, 1));
		Assert.True(gate.gateopen);
		Assert.Equal(V(2, 2, 2), gate.transform.position);
	}

	[Fact]
	public void TheWeightSwitchOpensOnlyUnderBothCubes()
	{
		Play.Level();
		GameObject.Find("Cube3").transform.position = V(0, 1, 0);
		Play.Box("wall", "floor", V(1, 0, 0));
		var w = Flat<DubbleWeight>("weight", 0, 0);
		// With times = 1 the bar's fill equals the timer directly. The plate opens between 30 and
		// 65 frames under both stacked cubes.
		w.times = 1;
		UISprite bar = Bar(w, typeof(openlistener2));
		var gate = Piece<GateScript4>("gate", 2, 0, 2);
		gate.y = 2;
		gate.button = w.gameObject;
		Engine.Frames(30);
		Assert.False(w.open);
		Assert.Equal(w.timer, bar.fillAmount);
		Engine.Frames(35);
		Assert.True(w.open);
		Assert.True(bar == null);
		Assert.Equal(V(2, 2, 2), gate.transform.position);
		// Cube3 rolls off onto the wall, so the weight releases and the gate drops back.
		Go(Play.Right, V(0, 0, 0), V(1, 1, 0));
		Assert.False(w.open);
		Assert.Equal(V(2, 0, 2), gate.transform.position);
	}

	[Fact]
	public void APatrolPlatformCarriesTheCubeThereAndBack()
	{
		Play.Level();
		var p = Piece<patrol>("platform", 0, -1, 0);
		// The platform travels 3 units toward -x and waits at each end. Cube2, standing on it,
		// moves with it and comes back to the origin, while Cube3 stays at (1, 0, 0).
		p.patrolSize = V(-3, 0, 0);
		p.topDelay = 0.5f;
		p.upRayW = true;
		Engine.Frames(20);
		Assert.Equal(V(0, 0, 0), Play.At("Cube2"));
		Engine.Frames(30);
		Assert.Equal(V(-3, -1, 0), p.transform.position);
		Assert.Equal(V(-3, 0, 0), Play.At("Cube2"));
		Engine.Frames(30);
		Assert.Equal(V(0, -1, 0), p.transform.position);
		Assert.Equal(V(0, 0, 0), Play.At("Cube2"));
		Assert.Equal(V(1, 0, 0), Play.At("Cube3"));
		Engine.Frames(30);
		Assert.True(p.transform.position.x < 0);
	}

	[Fact]
	public void MultipointPlatformsGoThroughTheirPointsAndPingpongBack()
	{
		Play.Level();
		var b = Flat<gateButtonScr>("button", 0, 0);
		var m = new[] { Piece<multipointPartol>("m1", -5, 0, 0), Piece<multipointPartol>("m2", 5, 0, 0), Piece<multipointPartol>("m3", 0, 0, 5) };
		foreach (multipointPartol p in m)
		{
			p.patrolPoint = new[] { V(1, 0, 0), V(0, 0, 1), V(0, 1, 0) };
			p.delay = 0.5f;
		}
		// m0 pingpongs, m1 pingpongs but waits for the button that Cube2 holds, and m2 loops. Each
		// m2 pass adds the sum of the offsets, (1, 1, 1), so (0, 0, 5) becomes (1, 1, 6) and then
		// (2, 2, 7).
		m[0].pingpong = m[1].pingpong = m[1].buttonActivate = m[2].loop = true;
		m[1].button = b.gameObject;
		// m1 hasn't moved after 30 frames, so it waits for the button before its first step.
		Engine.Frames(30);
		Assert.True(m[0].transform.position.x > -5);
		Assert.Equal(V(5, 0, 0), m[1].transform.position);
		Engine.Frames(93);
		Assert.Equal(V(-4, 1, 1), m[0].transform.position);
		Assert.Equal(V(6, 1, 1), m[1].transform.position);
		Assert.Equal(V(1, 1, 6), m[2].transform.position);
		Engine.Frames(105);
		Assert.Equal(V(-5, 0, 0), m[0].transform.position);
		Assert.Equal(V(5, 0, 0), m[1].transform.position);
		Assert.Equal(V(2, 2, 7), m[2].transform.position);
	}

	[Fact]
	public void ACrackedPlateBreaksUnderACubeAndItsDustGoes()
	{
		Play.Level();
		var dust = Engine.Prefab("dust");
		dust.AddComponent<Particledestroy>();
		foreach (float x in new float[] { 0, -2 })
		{
			var plate = Flat<crackedplate>("plate" + x, x, 0);
			// With an endurance of 1 the plate under Cube2 breaks between 45 and 55 frames, and
			// plate-2, with no cube on it, stays.
			plate.enduranceAmount = 1;
			plate.destroyParticle = dust;
		}
		Engine.Frames(45);
		Assert.NotNull(GameObject.Find("plate0"));
		Engine.Frames(10);
		Assert.Null(GameObject.Find("plate0"));
		Assert.NotNull(GameObject.Find("plate-2"));
		// The dust appears at the broken plate's position and is gone between 140 and 160 frames
		// later.
		Assert.Equal(V(0, -0.5f, 0), GameObject.Find("dust(Clone)").transform.position);
		Engine.Frames(140);
		Assert.NotNull(GameObject.Find("dust(Clone)"));
		Engine.Frames(20);
		Assert.Null(GameObject.Find("dust(Clone)"));
	}

	[Fact]
	public void ATeleportButtonSendsTheCubeOverTheOtherOnceAndTheTeleporterLiftsBoth()
	{
		Play.Level();
		var from = Flat<teleportButton>("from", 0, 1);
		var to = Flat<teleportButton>("to", -2, -2);
		from.otherButton = to.gameObject;
		to.otherButton = from.gameObject;
		to.destination = true;
		var t = Play.Obj("teleporter", typeof(teleporter)).GetComponent<teleporter>();
		t.c1 = GameObject.Find("Cube2");
		t.c2 = GameObject.Find("Cube3");
		Engine.Frames(2);
		// Cube2 lands on the from button and jumps to the destination at (-2, 0, -2). Only the
		// sending button is marked done, so the arrival doesn't send it back.
		Go(Play.Forward, V(-2, 0, -2), V(1, 0, 1));
		Assert.True(from.done);
		Assert.False(to.done);
		t.SendMessage("teleport");
		Engine.Frames(1);
		// teleport lifts both cubes 2 units from where they stand.
		Assert.Equal(V(-2, 2, -2), Play.At("Cube2"));
		Assert.Equal(V(1, 2, 1), Play.At("Cube3"));
	}

	[Fact]
	public void InverseButtonsMirrorTheirCubeOnceAndBlockRollingTogether()
	{
		Play.Level();
		var y = Flat<inverse_Button>("iy", 0, 1);
		var x = Flat<inverse_Button>("ix", 1, 1);
		y.yactive = x.xactive = true;
		Engine.Frames(2);
		// After 30 frames on the plates, Cube2 has inversey and Cube3 has inversex.
		Go(Play.Forward, V(0, 0, 1), V(1, 0, 1));
		Engine.Frames(30);
		Assert.True(Play.Roll("Cube2").inversey);
		Assert.False(Play.Roll("Cube2").inversex);
		Assert.True(Play.Roll("Cube3").inversex);
		// A Left swipe moves neither cube. Later swipes move the two cubes in different
		// directions: one Forward sends Cube2 to z = 2 and Cube3 to z = 0.
		Go(Play.Left, V(0, 0, 1), V(1, 0, 1));
		Go(Play.Forward, V(0, 0, 2), V(1, 0, 0));
		Go(Play.Right, V(-1, 0, 2), V(2, 0, 0));
	}
}
