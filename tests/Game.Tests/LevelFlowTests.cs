/*
 * Runs whole sessions of one level through the test engine and checks what the running components
 * leave in labels, sprites, animations, audio, PlayerPrefs and the loaded-level number. Scene
 * builds the level, gives the Main Camera its components and adds the Time1 label. Finished calls
 * Scene, then adds the whole result screen and makes the finishing swipe. Each fact sets static
 * Screen, Input or PlayerPrefs values before it builds its objects, because the components read
 * them.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelFlowTests : EngineTest
{
	/// <summary>
	/// Shared clip instances let the star fact compare each star's one-shot list by reference, with
	/// bubble first and bell second.
	/// </summary>
	static readonly AudioClip bubble = new AudioClip(), bell = new AudioClip();

	static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Allows 0.01 world units for values reached by smoothing; the failure message prints the
	/// expected value, then the actual one.
	/// </summary>
	static void Near(Vector3 e, Vector3 a) { Assert.True((e - a).magnitude < 0.01f, e + " " + a); }

	/// <summary>
	/// Holds two touches on one line, gap pixels apart, for the given frames. The touches stay in
	/// Input afterwards, so a gesture ends only when a fact assigns an empty array. A one-frame
	/// call with a short gap sets the starting spread that the next call widens.
	/// </summary>
	static void Pinch(float gap, int frames)
	{
		Input.touches = new[] { new Touch { position = new Vector2(400, 300) }, new Touch { position = new Vector2(400 + gap, 300) } };
		Engine.Frames(frames);
	}

	/// <summary>
	/// Scene stores under key L3 and unlocks L4, which the scoring facts read back from
	/// PlayerPrefs; its extra finish box sits at (2, -1, 0).
	/// </summary>
	static ScoreSubmitter Scene()
	{
		Play.Level();
		Play.Box("fnishPoint", "Finish", new Vector3(2, -1, 0), typeof(Finish));
		GameObject cam = GameObject.Find("Main Camera");
		foreach (Type t in new[] { typeof(IsometricCamera), typeof(AudioSource), typeof(TapjoySample), typeof(ScoreSubmitter) }) cam.AddComponent(t);
		Play.Obj("Time1", typeof(UILabel), typeof(TimerScript));
		var s = cam.GetComponent<ScoreSubmitter>();
		s.levelName = "L3";
		s.unlockNext = "L4";
		s.sucesss = new AudioClip();
		return s;
	}

	/// <summary>
	/// sec and moves become the third-star limits. The method waits 60 frames for the level to
	/// settle, then swipes right so a cube reaches fnish2.
	/// </summary>
	static ScoreSubmitter Finished(int sec, int moves)
	{
		ScoreSubmitter s = Scene();
		s.starSec_3 = sec;
		s.starMove_3 = moves;
		Play.Box("fnish2", "Finish", new Vector3(-2, -1, -2), typeof(Finish));
		Play.Obj("Result", typeof(Animation), typeof(Fnishlistener));
		Play.Obj("moves", typeof(UILabel), typeof(moveGetter));
		Play.Obj("moveTarget", typeof(UILabel), typeof(starlabeltaker)).GetComponent<starlabeltaker>().move = true;
		Play.Obj("timeTarget", typeof(UILabel), typeof(starlabeltaker)).GetComponent<starlabeltaker>().time = true;
		Play.Obj("stars", typeof(UISlicedSprite), typeof(StarrScore));
		// Tagging the prefab lets a fact count one spawned spark per filled star.
		GameObject spark = Engine.Prefab("spark");
		spark.tag = "spark";
		foreach (string n in new[] { "1stStar_fill", "2ndStar_fill", "3thStar_fill" })
		{
			var f = Play.Obj(n, typeof(UISprite), typeof(AudioSource), typeof(starfiller)).GetComponent<starfiller>();
			// Each fill starts at zero, so a fact can see which stars filled and in what order.
			f.GetComponent<UISprite>().fillAmount = 0;
			f.starparticle = spark;
			f.bubblecount = bubble;
			f.starbell = bell;
		}
		GameObject inTime = Play.Obj("timeStar", typeof(UILabel), typeof(sinemove), typeof(specStarcheck));
		GameObject inMoves = Play.Obj("moveStar", typeof(UILabel), typeof(sinemove), typeof(specStarcheck2));
		// moveStar starts 50 units down; sinemove keeps that as firstpos only when the star is
		// earned.
		inMoves.transform.localPosition = new Vector3(0, -50, 0);
		inMoves.GetComponent<specStarcheck2>().intime = inTime;
		Play.Obj("successcore", typeof(UILabel), typeof(scoreshow));
		Play.Obj("newBest", typeof(UISprite), typeof(newhscore)).GetComponent<UISprite>().enabled = false;
		// A fixed seed keeps any random choice in the result run the same on every run.
		UnityEngine.Random.seed = 6;
		Engine.Frames(60);
		Play.Swipe(Play.Right);
		return s;
	}

	[Fact]
	public void CameraStartsOnCube2AtTheIsometricViewAndAPinchZoomsOnce()
	{
		// At 1024x768 the expected rect is a band 0.75 high with 0.125 above and below, and 0.75 =
		// (1024/768)/(16/9). At 2520x1080 the same ratio gives a full-height column about 0.76
		// wide with equal side margins.
		Screen.width = 1024;
		Screen.height = 768;
		Camera wide = Play.Obj("r1", typeof(Camera), typeof(CameraRatio)).GetComponent<Camera>();
		// r1's CameraRatio has to run while the screen is still 1024x768, so one frame passes
		// before the size changes.
		Engine.Frame(0);
		Screen.width = 2520;
		Screen.height = 1080;
		Camera narrow = Play.Obj("r2", typeof(Camera), typeof(CameraRatio)).GetComponent<Camera>();
		Play.Level();
		Play.Box("step", "floor", Vector3.zero);
		GameObject.Find("Cube2").transform.position = Vector3.up;
		var cam = GameObject.Find("Main Camera").AddComponent<IsometricCamera>();
		Engine.Frame(0);
		Assert.Equal(new Rect(0, 0.125f, 1, 0.75f), wide.rect);
		Assert.Equal(1, narrow.rect.height);
		Assert.Equal(1 - 2 * narrow.rect.x, narrow.rect.width, 4);
		Assert.InRange(narrow.rect.width, 0.7f, 0.8f);
		Near(new Vector3(45, 45, 0), cam.transform.eulerAngles);
		// After 100 frames the camera settles about 30 units back from the raised Cube2 on each
		// axis.
		Engine.Frames(100);
		Near(new Vector3(-29, 31, -30), cam.transform.position);
		// Widening from 100 to 200 pixels sets distance to 15. With the touches cleared, the
		// camera settles at roughly half its earlier offset.
		Pinch(100, 1);
		Pinch(200, 20);
		Assert.Equal(15, cam.distance);
		Input.touches = new Touch[0];
		Engine.Frames(100);
		Near(new Vector3(-14, 16, -15), cam.transform.position);
		// A pinch from 100 to 400 pixels over 5 frames lowers distance to 7.
		Pinch(100, 1);
		Pinch(400, 5);
		Assert.Equal(7, cam.distance);
	}

	[Fact]
	public void CarryingTheOtherCubeOntoTheFinishScoresStoresAndUnlocksOnce()
	{
		// With limits of 5 seconds and 4 moves, the run earns 3 stars and a total of 3000 + 4*100
		// + 4*300 = 4600. The fact expects these under L3_score and L3_star, with L4 set, one
		// success sound and one Tapjoy event.
		ScoreSubmitter s = Finished(5, 4);
		Engine.Frames(250);
		Assert.True(Get<Finish>("fnish2").fnished);
		Assert.Equal(new[] { "succes" }, Get<Animation>("Result").played);
		Assert.Equal(3, s.star);
		Assert.Equal(3000 + 4 * 100 + 4 * 300, s.totalscore);
		Assert.Equal(s.totalscore, PlayerPrefs.GetInt("L3_score"));
		Assert.Equal(3, PlayerPrefs.GetInt("L3_star"));
		Assert.Equal(1, PlayerPrefs.GetInt("L4"));
		Assert.Equal(new[] { s.sucesss }, s.audio.oneShots);
		Assert.Equal(1, TapjoyEvent.shown);
	}

	[Fact]
	public void TheHudCountsAndTheResultFillsTheEarnedStarsOneAfterAnother()
	{
		// After 60 frames the first star is full, the second partly filled and the third
		// untouched, so the stars fill one after another.
		ScoreSubmitter s = Finished(5, 4);
		Engine.Frames(60);
		Assert.True(Get<UISprite>("1stStar_fill").fillAmount >= 1);
		Assert.InRange(Get<UISprite>("2ndStar_fill").fillAmount, 0.1f, 0.9f);
		Assert.Equal(0, Get<UISprite>("3thStar_fill").fillAmount);
		Engine.Frames(150);
		// The HUD shows 2 moves and 6 seconds, and the target labels show the limits of 4 and 5
		// that were passed in.
		Assert.Equal("2", Get<UILabel>("moves").text);
		Assert.Equal("6", Get<UILabel>("Time1").text);
		Assert.Equal("4", Get<UILabel>("moveTarget").text);
		Assert.Equal("5", Get<UILabel>("timeTarget").text);
		Assert.Equal("3yil", Get<UISlicedSprite>("stars").spriteName);
		foreach (string n in new[] { "1stStar_fill", "2ndStar_fill", "3thStar_fill" })
		{
			Assert.True(Get<UISprite>(n).fillAmount >= 1);
			// Each star plays bubble and then bell, and the first star's spark is a child of that
			// star.
			Assert.Equal(new[] { bubble, bell }, Get<AudioSource>(n).oneShots);
		}
		Assert.Equal(3, GameObject.FindGameObjectsWithTag("spark").Length);
		Assert.NotNull(GameObject.Find("1stStar_fill").transform.Find("spark(Clone)"));
		Assert.True(Get<UILabel>("timeStar").enabled && Get<UILabel>("moveStar").enabled);
		Assert.Equal(new Vector3(0, -50, 0), Get<sinemove>("moveStar").firstpos);
		Assert.Equal(s.totalscore.ToString(), Get<UILabel>("successcore").text);
		// No earlier score is stored in this fact, so newBest turns on.
		Assert.True(Get<UISprite>("newBest").enabled);
	}

	[Fact]
	public void ABareFinishKeepsTheBestAndShowsOnlyWhatWasEarned()
	{
		// A stored best of 9999 with 3 stars must survive a worse run, and AddsRemoved is expected
		// to stop the Tapjoy event.
		PlayerPrefs.SetInt("L3_score", 9999);
		PlayerPrefs.SetInt("L3_star", 3);
		PlayerPrefs.SetInt("AddsRemoved", 1);
		// Limits of 0 seconds and -1 moves can't be met, so only the base star and a total of 1000
		// are earned; L4 still unlocks.
		ScoreSubmitter s = Finished(0, -1);
		Engine.Frames(250);
		Assert.Equal(1, s.star);
		Assert.Equal(1000, s.totalscore);
		Assert.Equal(9999, PlayerPrefs.GetInt("L3_score"));
		Assert.Equal(3, PlayerPrefs.GetInt("L3_star"));
		Assert.Equal(1, PlayerPrefs.GetInt("L4"));
		Assert.Equal(0, TapjoyEvent.shown);
		Assert.Equal("1yil", Get<UISlicedSprite>("stars").spriteName);
		Assert.True(Get<UISprite>("1stStar_fill").fillAmount >= 1);
		// The unearned stars stay empty and silent, both bonus labels stay off, and moveStar keeps
		// firstpos at zero.
		Assert.Equal(0, Get<UISprite>("2ndStar_fill").fillAmount + Get<UISprite>("3thStar_fill").fillAmount);
		Assert.Empty(Get<AudioSource>("2ndStar_fill").oneShots);
		Assert.False(Get<UILabel>("timeStar").enabled || Get<UILabel>("moveStar").enabled);
		Assert.Equal(Vector3.zero, Get<sinemove>("moveStar").firstpos);
		Assert.Equal("1000", Get<UILabel>("successcore").text);
		Assert.False(Get<UISprite>("newBest").enabled);
	}

	[Fact]
	public void FallingOffPausesPlayAndShowsTheHudOnce()
	{
		Scene();
		GameObject hud = Play.Obj("HUD", typeof(Animation)), fall = Play.Obj("Fail", typeof(Animation), typeof(AudioSource), typeof(falllissener));
		fall.GetComponent<falllissener>().hud = hud;
		Engine.Frames(2);
		// Three forward swipes roll a cube off the level. The timer text is read now, so any later
		// tick would change it.
		for (int i = 0; i < 3; i++) Play.Swipe(Play.Forward);
		string time = Get<UILabel>("Time1").text;
		Engine.Frames(100);
		// A fall pauses swipe, freezes the timer and plays HUD once; the Fail object plays succes
		// with its audio running.
		Assert.True(Get<swipe>("Main Camera").paused);
		Assert.Equal(time, Get<UILabel>("Time1").text);
		Assert.Equal(new[] { "HUD" }, hud.animation.played);
		Assert.Equal(new[] { "succes" }, fall.animation.played);
		Assert.True(fall.audio.isPlaying);
	}

	[Fact]
	public void HintButtonTogglesTheBlinkingHint()
	{
		Scene();
		GameObject button = Play.Obj("HintButton", typeof(UISprite), typeof(hintToggle)), blink = Play.Obj("Blink", typeof(MeshRenderer), typeof(hintBlink));
		Engine.Frames(2);
		Assert.False(blink.renderer.enabled);
		button.SendMessage("Toggle");
		Assert.Equal("hint_on", button.GetComponent<UISprite>().spriteName);
		// For 60 frames of 0.02 s the blink stays visible with alpha between 0.1 and 0.6.
		for (int i = 0; i < 60; i++)
		{
			Engine.Frame(0.02f);
			Assert.True(blink.renderer.enabled);
			Assert.InRange(blink.renderer.material.color.a, 0.1f, 0.6f);
		}
		button.SendMessage("Toggle");
		Engine.Frame(0.02f);
		Assert.False(button.GetComponent<hintToggle>().hint_open);
		Assert.Equal("hint_off", button.GetComponent<UISprite>().spriteName);
		Assert.False(blink.renderer.enabled);
	}

	[Fact]
	public void TutorialHandPlaysOnceUnpausedAndGoesWithTheFirstSwipe()
	{
		Scene();
		var sw = Get<swipe>("Main Camera");
		// While swipe is paused, the hand plays no animation for 10 frames.
		sw.paused = true;
		GameObject hand = Play.Obj("Hand", typeof(Animation), typeof(loppa)), ghost = Play.Obj("Ghost", typeof(cubelerp));
		hand.transform.position = new Vector3(0, 0, 1);
		var l = hand.GetComponent<loppa>();
		l.cube2 = GameObject.Find("Cube2");
		l.cube3 = GameObject.Find("Cube3");
		ghost.GetComponent<cubelerp>().followThat = l.cube3;
		// cubelerp draws the ghost from 3 units up toward Cube3, near (1, 0, 0) after 60 frames.
		ghost.transform.position = new Vector3(0, 3, 0);
		Engine.Frames(10);
		Assert.Empty(hand.animation.played);
		sw.paused = false;
		Engine.Frames(60);
		Assert.Equal(new[] { "tuto_el" }, hand.animation.played);
		Near(Vector3.right, ghost.transform.position);
		hand.SendMessage("lopa");
		Assert.Equal(hand.transform.position, Play.At("Cube2"));
		Assert.Equal(hand.transform.position, Play.At("Cube3"));
		// The first real swipe destroys both the hand and the ghost, and UnityEngine.Object reads
		// a destroyed object as false.
		Play.Swipe(Play.Right);
		Assert.False(hand || ghost);
	}

	[Fact]
	public void LeavingLoadsTheNextLevelAndTheMusicFadesToTheMenu()
	{
		Application.loadedLevel = 3;
		GameObject second = null;
		Action sides = () => { Play.Obj("Sagtaraf", typeof(Animation)); Play.Obj("Soltaraf", typeof(Animation)); };
		// Scene 4 builds its own side panels, a second GameMusic and the Back button.
		Engine.RegisterScene(4, () => { sides(); second = Play.Obj("GameMusic", typeof(AudioSource), typeof(gamemusichandler)); Play.Obj("Back", typeof(gamemush2)); });
		sides();
		GameObject music = Play.Obj("GameMusic", typeof(AudioSource), typeof(gamemusichandler)), next = Play.Obj("Next", typeof(nextlevel));
		Engine.Frames(2);
		next.SendMessage("playgoing");
		next.SendMessage("Gotonext");
		// The load is delayed: level 3 is still current after 20 frames, and level 4 is current
		// after 30.
		Engine.Frames(20);
		Assert.Equal(3, Application.loadedLevel);
		Engine.Frames(10);
		Assert.Equal(4, Application.loadedLevel);
		Engine.Frames(2);
		// Scene 4's GameMusic is removed and the first one survives as GameMusicB, so exactly one
		// music object is left.
		Assert.False(second);
		Assert.Same(music, GameObject.Find("GameMusicB"));
		// dolayli halves the music volume over 50 frames while the panels animate. Level 1 loads
		// within 60 more frames, and the carried music object is destroyed.
		GameObject.Find("Back").SendMessage("dolayli");
		Engine.Frames(50);
		Assert.Equal(0.5f, music.audio.volume, 2);
		Assert.Equal(new[] { "saganim2" }, Get<Animation>("Sagtaraf").played);
		Assert.Equal(new[] { "solanim2" }, Get<Animation>("Soltaraf").played);
		Engine.Frames(60);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(music);
	}
}
