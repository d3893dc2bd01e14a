/*
 * Checks the menus, the intro, level select, sound and language settings, the singleton music
 * objects and the ad dialog by sending their messages, pressing keys and mouse, and reading
 * textures, animations, PlayerPrefs, volumes and loaded-level numbers. Book registers numbered
 * textures so Seq can turn a flipbook into a list of frame indexes. Click puts a camera in front
 * of an object so the mouse press lands on it. Btn and Bg build level-select buttons and read back
 * their look.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MenuTests : EngineTest
{
	static void Frames(int n = 1) { Engine.Frames(n); }
	/// <summary>
	/// Registers n 1x1 textures under p/frameNN with two digits, so frame 5 is p/frame05, and
	/// returns them in index order.
	/// </summary>
	static Texture2D[] Book(string p, int n)
	{
		var f = new Texture2D[n];
		for (int i = 0; i < n; i++) Resources.assets[p + "/frame" + i.ToString("00")] = f[i] = new Texture2D(1, 1);
		return f;
	}
	/// <summary>
	/// Steps one frame at a time and records which book texture the renderer shows. The record is
	/// -1 when the texture is not in the book, and the result is a comma-joined string such as
	/// 0,1,2,0.
	/// </summary>
	static string Seq(GameObject g, Texture2D[] f, int n)
	{
		var s = new List<int>();
		for (int i = 0; i < n; i++) { Frames(); s.Add(Array.IndexOf(f, g.renderer.material.mainTexture)); }
		return string.Join(",", s);
	}
	/// <summary>
	/// The camera is found or created once and moved 10 units in front of g, so a press at (640,
	/// 360) hits whatever is in front of it.
	/// </summary>
	static void Click(GameObject g)
	{
		var c = GameObject.Find("Cam") ?? Play.Obj("Cam", typeof(Camera));
		c.tag = "MainCamera";
		c.transform.position = g.transform.position + Vector3.back * 10;
		Input.mousePosition = new Vector3(640, 360, 0);
		Play.Key(KeyCode.Mouse0);
	}

	static GameObject Intro()
	{
		var i = Play.Obj("I", typeof(MeshRenderer), typeof(introscrpt)).GetComponent<introscrpt>();
		i._imagePath = "intro";
		// At 50 fps the intro advances one texture per 0.02 s frame.
		i.fps = 50;
		return i.gameObject;
	}

	[Fact]
	public void IntroHoldsFrame39ThenLoadsTheMenuAndSplashesLoadTheirLevels()
	{
		int menu = 0;
		Engine.RegisterScene(1, () => menu++);
		var f = Book("intro", 90);
		var g = Intro();
		Frames(39);
		// After 39 frames the intro holds frame 39 for 181 more frames before 40. It then runs on
		// to 88 and loads scene 1 on the next frame.
		Assert.Equal(string.Concat(Enumerable.Repeat("39,", 181)) + "40", Seq(g, f, 182));
		Assert.EndsWith("87,88", Seq(g, f, 48));
		Assert.Equal(0, menu);
		Frames();
		Assert.Equal(1, menu);
		g = Intro();
		Frames(2);
		// Holding the mouse on a new intro jumps from frame 2 to 87 and loads the menu again.
		Input.SetKey(KeyCode.Mouse0, true);
		Assert.Equal("2,87,88,89", Seq(g, f, 4));
		Assert.Equal(2, menu);
		Play.Obj("s", typeof(splash)).SendMessage("Lvl1");
		Frames();
		Assert.Equal(2, Application.loadedLevel);
		Play.Obj("l", typeof(Level1)).SendMessage("loadLvl");
		// gotomainmenu is tried with no touch, with one touch and with none again. The scene-1
		// count reaches 4 within 499 frames and 5 only two frames later.
		Play.Obj("m", typeof(gotomainmenu));
		Frames();
		Input.touches = new Touch[1];
		Play.Obj("m", typeof(gotomainmenu));
		Frames();
		Input.touches = new Touch[0];
		Play.Obj("m", typeof(gotomainmenu));
		Frames(499);
		Assert.Equal(4, menu);
		Frames(2);
		Assert.Equal(5, menu);
	}

	[Fact]
	public void MainMenuFlipbooksQuitDialogsPlayButtonAndSettingsToggle()
	{
		var a = Book("a", 3);
		var b = Book("b", 32);
		var m = Play.Obj("Menu", typeof(MeshRenderer), typeof(MainMenuhandler));
		var h = m.GetComponent<MainMenuhandler>();
		h._imagePath3 = "a"; h._imagePath4 = "b"; h.fps = 50;
		var q = Play.Obj("QuitDialog", typeof(Animation)).animation;
		// Flipbook a loops over its 3 frames.
		Assert.Equal("0,1,2,0", Seq(m, a, 4));
		m.SendMessage("Playbut");
		// Playbut plays book b to 31, then loops from 6.
		Assert.EndsWith("30,31,6,7", Seq(m, b, 34));
		Frames(23);
		m.SendMessage("Back");
		var s = Seq(m, b, 31);
		// Back plays b backward from 31 down to 0, then returns to book a.
		Assert.True(s.StartsWith("31,29,28") && s.EndsWith("1,0"));
		Assert.Equal("1", Seq(m, a, 1));
		Play.Key(KeyCode.Escape);
		Frames(3);
		Play.Key(KeyCode.Escape);
		Play.Key(KeyCode.Escape);
		m.SendMessage("noQuit");
		Frames(3);
		// Escape, and then noQuit, switch between the Quit and Quit2 clips in turn.
		Assert.Equal(new[] { "Quit", "Quit2", "Quit", "Quit2" }, q.played);
		m.SendMessage("yesQuit");
		Assert.True(Application.quit);
		Application.quit = false;
		Object.Destroy(m);
		Play.Obj("MuteButton", typeof(UISprite), typeof(mutetoggle));
		var c = Play.Obj("c", typeof(mutecheck));
		Frames();
		// With mutetoggle present, quitToggle and Escape add one more Quit and Quit2 pair.
		c.SendMessage("quitToggle");
		Frames(3);
		Play.Key(KeyCode.Escape);
		Assert.Equal(6, q.played.Count);
		Assert.Equal("Quit2", q.played[5]);
		Object.Destroy(c);
		// With MuteMusic stored as 1 the play button starts silent, and clicking MusicMute turns
		// it back up to 1.
		PlayerPrefs.SetInt("MuteMusic", 1);
		var p = Play.Obj("P", typeof(BoxCollider), typeof(Animation), typeof(AudioSource), typeof(playButton));
		var mm = Play.Obj("MusicMute", typeof(BoxCollider), typeof(MeshRenderer), typeof(Mutectrl));
		mm.transform.position = Vector3.right * 5;
		Click(p);
		Assert.Equal(0, p.audio.volume);
		Click(mm);
		Frames();
		Assert.Equal(new[] { "playbut" }, p.animation.played);
		Assert.Equal(1, p.audio.volume);
		Play.Key(KeyCode.Escape);
		Assert.True(Application.quit);
		var t = Play.Obj("T", typeof(Animation), typeof(settingstoggle)).GetComponent<settingstoggle>();
		t.forward = new AnimationClip { name = "fw" };
		t.reverse = new AnimationClip { name = "rv" };
		t.SendMessage("Toggle");
		t.SendMessage("Toggle");
		// Each Toggle plays the other clip, forward first.
		Assert.Equal(new[] { "fw", "rv" }, t.animation.played);
	}

	static GameObject Btn(Type t, string key, int end = 0)
	{
		var g = Play.Obj("B", typeof(UIButton), typeof(UIButtonMessage), typeof(UIButtonPlayAnimation), typeof(Animation), t);
		Play.Obj("Background", typeof(UISlicedSprite)).transform.parent = g.transform;
		var m = g.GetComponent<UIButtonMessage>();
		m.target = GameObject.Find("LL");
		m.functionName = "loadlevel";
		g.GetComponent<UIButtonPlayAnimation>().clipName = "x";
		var u = g.GetComponent<levelUnlockCheck>();
		// levelUnlockCheck buttons are gated by the flag key; starunlock buttons are gated by the
		// stars stored for key and an end value.
		if (u) { u.levelName = key; u.lvlName = "level12"; }
		else { g.GetComponent<starunlock>().end = end; g.GetComponent<starunlock>().lvlName = key; }
		return g;
	}
	/// <summary>
	/// Joins the sprite name and the red channel, so one string shows both.
	/// </summary>
	static string Bg(GameObject b) { var s = b.transform.Find("Background").GetComponent<UISlicedSprite>(); return s.spriteName + s.color.r; }

	[Fact]
	public void LevelSelectLocksButtonsByFlagsAndStarsAndLoadsTheLevelAfterTheFade()
	{
		// Levels 1 to 11 store 3 stars and level 12 stores 2, for 35 in all, which getstarcount
		// shows as 35/35.
		for (int i = 1; i <= 12; i++) PlayerPrefs.SetInt("level" + i + "_star", i < 12 ? 3 : 2);
		PlayerPrefs.SetInt("level7unlock", 1);
		Play.Obj("LL", typeof(LevelLoader)).GetComponent<LevelLoader>().level = 3;
		var l = Play.Obj("Loading", typeof(Mainmusichandler)).GetComponent<Mainmusichandler>();
		var th = Play.Obj("MainThemeB", typeof(AudioSource)).audio;
		var sag = Play.Obj("Sagtaraf", typeof(Animation)).animation;
		Play.Obj("Soltaraf", typeof(Animation));
		var b = new[] { Btn(typeof(levelUnlockCheck), "level5unlock"), Btn(typeof(levelUnlockCheck), "level7unlock"), Btn(typeof(levelUnlockCheck), "level1unlock"), Btn(typeof(starunlock), "level1", 11), Btn(typeof(starunlock), "level0", 12) };
		var n = Play.Obj("N", typeof(UILabel), typeof(getstarcount)).GetComponent<getstarcount>();
		n.end = 12;
		n.unlocklogo = Play.Obj("logo", typeof(UISprite));
		var cam = Play.Obj("cam", typeof(camToLevel));
		Play.Obj("level1").transform.position = Vector3.right * 10;
		Play.Obj("level2").transform.position = Vector3.forward * 10;
		Frames();
		// Only the buttons with enabled set accept clicks: the two locked clicks leave levv at 0
		// and play nothing, and b[4] passes LevelLoader's level 3.
		Assert.Equal(new[] { "sliced_levelbut20", "sliced_levelbut21", "sliced_levelbut21", "sliced_levelbut30", "sliced_levelbut01" }, b.Select(Bg));
		Assert.Equal(new[] { false, true, true, false, true }, b.Select(x => x.GetComponent<UIButton>().enabled));
		Assert.Equal("35/35", n.GetComponent<UILabel>().text);
		Assert.Equal("unlocked", n.unlocklogo.GetComponent<UISprite>().spriteName);
		b[0].SendMessage("OnClick");
		b[3].SendMessage("OnClick");
		Assert.Equal(0, l.levv);
		Assert.Empty(b[0].animation.played.Concat(b[3].animation.played));
		b[4].SendMessage("OnClick");
		Assert.Equal(3, l.levv);
		Assert.Equal("x", b[4].animation.played[0]);
		// camToLevel moves the camera to level1 within 300 frames.
		cam.SendMessage("Levelbuteq1");
		Frames(300);
		Assert.True(Vector3.Distance(cam.transform.position, Vector3.right * 10) < .01f);
		cam.SendMessage("Levelbuteq2");
		// goinglevel fades the theme to 0.5 in 51 frames and loads level 3 between 100 and 102
		// frames.
		l.SendMessage("goinglevel");
		Frames(51);
		Assert.Equal(.5f, th.volume, 3);
		Assert.True(Vector3.Distance(cam.transform.position, Vector3.forward * 10) < 1);
		Frames(49);
		Assert.Equal(0, Application.loadedLevel);
		Frames(2);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(new[] { "saganim2" }, sag.played);
	}

	[Fact]
	public void SoundSettingsFlipStoreAndApplyTheMutesAndKeepTheMusicSlider()
	{
		var cb = Play.Obj("cb", typeof(UICheckbox)).GetComponent<UICheckbox>();
		var mp = Play.Obj("MusicPlayer", typeof(AudioSource)).audio;
		var fresh = Play.Obj("f", typeof(UISlider), typeof(MusicSlider), typeof(GetMuteMus)).GetComponent<UISlider>();
		fresh.GetComponent<MusicSlider>().musicCheckBox = cb.gameObject;
		// A new MusicSlider copies its value to the music volume.
		fresh.sliderValue = .6f;
		Frames(2);
		Assert.Equal(new[] { .6f, .6f }, new[] { fresh.sliderValue, mp.volume });
		Object.Destroy(fresh.gameObject);
		// soundset and MuteEffects both set to 1 start with the mute sprite, the box checked and
		// the listener and effect slider at 0.
		PlayerPrefs.SetInt("soundset", 1);
		PlayerPrefs.SetInt("MuteEffects", 1);
		var mb = Play.Obj("MuteButton", typeof(UISprite), typeof(mutetoggle));
		Play.Obj("c", typeof(mutecheck));
		var box = Play.Obj("MuteEffects", typeof(UICheckbox), typeof(MuteMusic)).GetComponent<UICheckbox>();
		var es = Play.Obj("e", typeof(UISlider), typeof(GetMuteEff)).GetComponent<UISlider>();
		var ms = Play.Obj("m", typeof(UISlider), typeof(GetMuteMus)).GetComponent<UISlider>();
		var gm = Play.Obj("g", typeof(AudioSource), typeof(GetMute)).audio;
		var mc = Play.Obj("MusicMute", typeof(BoxCollider), typeof(MeshRenderer), typeof(Mutectrl)).GetComponent<Mutectrl>();
		mc.mutedText = new Texture();
		Frames();
		Assert.Equal("muted sound", mb.GetComponent<UISprite>().spriteName);
		Assert.True(box.isChecked);
		Assert.Equal(new float[] { 0, 0, 1, 1 }, new[] { AudioListener.volume, es.sliderValue, mp.volume, gm.volume });
		// Mutefun, an unchecked box and sliders at 0.4 store 0 for both keys and apply the new
		// volumes.
		mb.SendMessage("Mutefun");
		box.isChecked = false;
		es.sliderValue = ms.sliderValue = .4f;
		Frames();
		Assert.Equal("soundbutton", mb.GetComponent<UISprite>().spriteName);
		Assert.Equal(new[] { 0, 0 }, new[] { PlayerPrefs.GetInt("soundset"), PlayerPrefs.GetInt("MuteEffects") });
		Assert.Equal(new float[] { 1, .4f, .4f }, new[] { AudioListener.volume, es.sliderValue, mp.volume });
		// Clicking MusicMute stores 1 and shows mutedText. The music slider, the player and
		// GetMute all drop to 0.
		Click(mc.gameObject);
		Frames();
		Assert.Equal(1, PlayerPrefs.GetInt("MuteMusic"));
		Assert.Same(mc.mutedText, mc.renderer.material.mainTexture);
		Assert.Equal(new float[] { 0, 0, 0 }, new[] { ms.sliderValue, mp.volume, gm.volume });
		UISlider sl = null;
		// Rebuilds the slider with the box set to c. A checked box shows 0, and an unchecked one
		// restores the 0.7 set earlier.
		Action<bool> open = c => { if (sl) Object.Destroy(sl.gameObject); Frames(); cb.isChecked = c; sl = Play.Obj("s", typeof(UISlider), typeof(MusicSlider)).GetComponent<UISlider>(); sl.GetComponent<MusicSlider>().musicCheckBox = cb.gameObject; Frames(); };
		open(false);
		sl.sliderValue = .7f;
		open(true);
		Assert.Equal(0, sl.sliderValue);
		open(false);
		Assert.Equal(.7f, sl.sliderValue);
	}

	[Fact]
	public void LanguageStartsFromTheStoredOneAndSwitchStoresTheNewChoice()
	{
		PlayerPrefs.SetString("currentlang", "Turkish");
		var loc = Play.Obj("Localization", typeof(Localization), typeof(startinglang)).GetComponent<Localization>();
		Frames();
		// The language stored in currentlang becomes both the starting and the current language.
		Assert.Equal(new[] { "Turkish", "Turkish" }, new[] { loc.startingLanguage, loc.currentLanguage });
		var ls = loc.gameObject.AddComponent<Langselect>();
		var w = Play.Obj("W", typeof(langswitch)).GetComponent<langswitch>();
		var l = (w.langlabel = Play.Obj("L", typeof(UILabel))).GetComponent<UILabel>();
		Frames();
		Assert.True(ls.eng && l.text == "Tr");
		// Switch flips eng at once, but the stored language and the label change only on the next
		// frame.
		w.SendMessage("Switch");
		Assert.False(ls.eng);
		Frames();
		Assert.Equal(new[] { "English", "En", "English" }, new[] { PlayerPrefs.GetString("currentlang"), l.text, loc.currentLanguage });
		w.SendMessage("Switch");
		Frames();
		Assert.Equal(new[] { "Turkish", "Tr" }, new[] { PlayerPrefs.GetString("currentlang"), l.text });
	}

	[Fact]
	public void MusicObjectsSurviveLoadsOnceAndCopiesRemoveThemselves()
	{
		var pre = Engine.Prefab("MusicPlayer");
		pre.tag = "mp";
		pre.AddComponent<MyUnitySingleton>();
		Engine.RegisterScene(1, () =>
		{
			Play.Obj("MainTheme", typeof(maintehemehandler)).tag = "th";
			Play.Obj("M", typeof(MaimMenuavake)).GetComponent<MaimMenuavake>().music = pre;
		});
		// Loading scene 1 twice leaves one theme (MainThemeB) and one player clone, so copies made
		// by a second load remove themselves.
		Application.LoadLevel(1);
		Frames(2);
		var th = GameObject.Find("MainThemeB");
		Assert.NotNull(th);
		var mp = GameObject.Find("MusicPlayer(Clone)");
		Application.LoadLevel(1);
		Frames(3);
		Assert.Same(th, GameObject.FindGameObjectsWithTag("th").Single());
		Assert.Same(mp, GameObject.FindGameObjectsWithTag("mp").Single());
		Object.Instantiate(pre);
		// An extra player copy and MusicPlayer2 leave the original as the only mp-tagged object.
		Play.Obj("D", typeof(DestroyM2));
		Play.Obj("MusicPlayer2");
		Frames();
		Assert.Same(mp, GameObject.FindGameObjectsWithTag("mp").Single());
		Play.Obj("MusicPlayer2");
		// detry removes the player and MusicPlayer2. The next load makes a fresh clone that
		// becomes MyUnitySingleton.Instance.
		mp.SendMessage("detry");
		Frames();
		Assert.Empty(GameObject.FindGameObjectsWithTag("mp"));
		Assert.Null(GameObject.Find("MusicPlayer2"));
		Application.LoadLevel(1);
		Frames(2);
		Assert.True(GameObject.Find("MusicPlayer(Clone)").GetComponent<MyUnitySingleton>() == MyUnitySingleton.Instance);
	}

	[Fact]
	public void AdsSupportDialogLinksAndButtonSwitches()
	{
		Play.Obj("A", typeof(AdvertisementManager));
		Frames();
		Assert.True(AdvertisementHandler.created && AdvertisementHandler.showing);
		AdvertisementHandler.created = false;
		// With AddsRemoved set, a manager neither creates nor shows ads, and EnableAds still shows
		// nothing.
		PlayerPrefs.SetInt("AddsRemoved", 1);
		Play.Obj("A", typeof(AdvertisementManager));
		Frames();
		Assert.False(AdvertisementHandler.created || AdvertisementHandler.showing);
		AdvertisementHandler.EnableAds();
		Frames();
		Assert.False(AdvertisementHandler.showing);
		var d = Play.Obj("S", typeof(Animation), typeof(supportDialog));
		Frames();
		d.SendMessage("SelectedNo");
		var d2 = Play.Obj("S", typeof(Animation), typeof(supportDialog));
		Frames();
		// After SelectedNo on one dialog, only one Quit clip plays across both dialogs.
		Assert.Equal(new[] { "Quit" }, d.animation.played.Concat(d2.animation.played));
		var k = Play.Obj("K", typeof(linkopener)).GetComponent<linkopener>();
		k.fbLink1 = "f1"; k.fbLink2 = "f2"; k.webLink1 = "w"; k.fb = true;
		var k2 = (linkopener)Object.Instantiate(k);
		k2.fb = false;
		// With fb set, OpenLink opens both fb links in order, and without it opens the web link.
		k.SendMessage("OpenLink");
		k2.SendMessage("OpenLink");
		Assert.Equal(new[] { "f1", "f2", "w" }, Application.openedURLs);
		var u = Play.Obj("U", typeof(UIButton), typeof(disablebutton)).GetComponent<UIButton>();
		u.SendMessage("DisableButton");
		Assert.False(u.isEnabled);
		u.SendMessage("EnableButton");
		Assert.True(u.isEnabled);
	}
}
