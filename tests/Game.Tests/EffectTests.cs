using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectTests : EngineTest
{
	class Rec : MonoBehaviour
	{
		public Transform t;
		public string s = "";
		void Update() { s += Math.Round(t.localScale.z * 20) + " "; }
	}

	static T Add<T>(string name, params Type[] more) where T : Component { return Play.Obj(name, more.Concat(new[] { typeof(T) }).ToArray()).GetComponent<T>(); }

	static float[] Run(int n, Transform a, Transform b)
	{
		float step = 0, lo = 9, hi = 0;
		Vector3 p = a.localPosition;
		for (int i = 0; i < n; i++)
		{
			Engine.Frame(.02f);
			step = Math.Max(step, Vector3.Distance(p, p = a.localPosition));
			lo = Math.Min(lo, b.localScale.x);
			hi = Math.Max(hi, b.localScale.x);
		}
		return new[] { step, lo, hi };
	}

	[Fact]
	public void RollsPlayOneClipEachSoundplayPlaysAndTheThemeShrinksTheSpectrum()
	{
		UnityEngine.Random.seed = 1;
		Play.Level();
		var fx = GameObject.Find("EffectPlayer").GetComponent<EffectPlayer>();
		var c = Enumerable.Range(0, 6).Select(i => new AudioClip()).ToArray();
		fx.Clip1 = c[0]; fx.Clip2 = c[1]; fx.Clip3 = c[2]; fx.Clip4 = c[3]; fx.Clip5 = c[4]; fx.Clip6 = c[5];
		var theme = Play.Obj("MainThemeB", typeof(AudioSource)).audio;
		theme.clip = new AudioClip { samples = Enumerable.Range(0, 1024).Select(i => (float)Math.Sin(i * Math.PI / 8)).ToArray() };
		theme.Play();
		var sc = Add<SpectrumC>("Bars");
		sc.numSamples = 64;
		sc.rate = 2;
		sc.transform.localScale = Vector3.one * 2;
		for (int i = 0; i < 30; i++) Play.Swipe(i % 2 == 0 ? Play.Forward : Play.Back);
		var shots = fx.audio.oneShots;
		Assert.Equal(30, shots.Count);
		Assert.Equal(6, shots.Intersect(c).Count());
		Assert.False(fx.effplay);
		var s = new float[64];
		theme.GetSpectrumData(s, 0, FFTWindow.BlackmanHarris);
		float x = sc.transform.localScale.x;
		Assert.Equal(2 / (1 + new[] { 0, 8, 10, 12, 14, 16, 18, 20 }.Sum(i => s[i]) * 2), x, 4);
		Assert.True(x < 1.7f);
		theme.Stop();
		Engine.Frame(.02f);
		Assert.Equal(Vector3.one * 2, sc.transform.localScale);
		var sp = Play.Obj("Sound", typeof(AudioSource), typeof(soundplay));
		sp.SendMessage("Effectplay");
		Assert.True(sp.audio.isPlaying);
	}

	[Fact]
	public void MotionScriptsPulseCircleTurnDriftAndFollowTheStackedCubes()
	{
		Play.Level();
		Play.Box("fnishPoint", "Finish", new Vector3(2, -1, 0), typeof(Finish));
		var c2 = GameObject.Find("Cube2");
		var fl = Add<flash>("Flash").transform;
		var sm = Add<sinemove>("Sine");
		sm.transform.localPosition = new Vector3(5, 5, 0);
		sm.x_size = 3;
		sm.y_size = 2;
		var tr = Add<trunarr>("Arrow").transform;
		var tu = Add<turn>("Turn");
		tu.speed = .1f;
		var eh = Add<eyeholderscr>("Holder").transform;
		eh.parent = tr;
		var eye = Add<EyeAnim>("Eye", typeof(MeshRenderer));
		eye.c1 = c2;
		eye.transform.localScale = new Vector3(.2f, 1, .2f);
		var bu = Add<BubbleAnimation>("Bubble");
		bu.transform.position = new Vector3(49.995f, 0, 0);
		var ln = Add<linelerper>("Line", typeof(LineRenderer));
		ln.cube = c2;
		ln.cube2 = GameObject.Find("Cube3");
		ln.cube3 = bu.gameObject;
		var rec = Add<Rec>("Rec");
		rec.t = eye.transform;
		Engine.Frames(2);
		Assert.Equal(new Vector3(5, 5, 0), sm.transform.localPosition);
		Assert.False(eye.renderer.enabled);
		Assert.Equal(2, tr.eulerAngles.y, 3);
		Assert.Equal(.2f * Mathf.Rad2Deg, tu.transform.eulerAngles.z, 3);
		Assert.Equal(16 + bu.speed, bu.transform.position.x, 4);
		Assert.Equal(bu.size, bu.transform.localScale.x);
		Assert.InRange(bu.size, 1, 2);
		Play.Swipe(Play.Right);
		Assert.Matches("^4 4 2 0 (0 )+1 2 3 4 4 ", rec.s);
		Assert.True(eye.renderer.enabled);
		Assert.Equal(new[] { Play.At("Cube2"), Play.At("Cube3"), bu.transform.position }, ln.GetComponent<LineRenderer>().positions);
		Assert.Equal(Quaternion.Euler(0, 0, -90) * new Vector3(1, 2, 3), eh.rotation * new Vector3(1, 2, 3));
		var r = Run(17300, sm.transform, fl);
		Assert.InRange(r[0], .05f, .064f);
		Assert.Equal(1 / 1.2f, r[1], 2);
		Assert.Equal(1, r[2], 2);
		Vector3 d = sm.transform.localPosition - new Vector3(5, 5, 0);
		Assert.Equal(1, d.x * d.x / 9 + d.y * d.y / 4, 3);
	}

	[Fact]
	public void AnimationEventsPlayTheSpriteAnimationAndEmitParticles()
	{
		var hero = Play.Obj("Hero", typeof(exSprite), typeof(exSpriteAnimation), typeof(SpAnimEventHandle));
		var p = Add<Player>("Player");
		p.character = hero.GetComponent<exSprite>();
		var fx = Play.Obj("Fx", typeof(ParticleEmitter)).GetComponent<ParticleEmitter>();
		hero.GetComponent<SpAnimEventHandle>().fx = fx;
		Engine.Frame(.02f);
		p.SendMessage("PlaySpriteAnim", "run");
		hero.SendMessage("ShowEffect");
		Assert.Equal("run", hero.GetComponent<exSpriteAnimation>().playing);
		Assert.Equal(1, fx.emitted);
	}

	[Fact]
	public void SinemoveWithoutAFinishPointCirclesAtOnceAndStaysContinuous()
	{
		var t = Play.Obj("Sine", typeof(sinemove)).transform;
		Engine.Frame(.02f);
		Assert.Equal(new Vector3(Mathf.Sin(.021f), Mathf.Cos(.021f), 0) * 10, t.localPosition);
		Assert.InRange(Run(17200, t, t)[0], .2f, .22f);
	}
}
