// Stand-ins for UnityEngine's AudioSource, AudioClip and AudioListener. Nothing is heard: a source
// records what it was asked to play, and its output and spectrum are computed from the samples of
// the clip that plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float[] samples = new float[0];
		public int frequency = 44100;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float vol = 1;
		float startTime;
		public bool isPlaying { get; private set; }
		/// <summary>The clips that PlayOneShot was given, for the host to see.</summary>
		public List<AudioClip> oneShots = new List<AudioClip>();

		public float volume { get { return vol; } set { vol = Mathf.Clamp01(value); } }

		public void Play()
		{
			isPlaying = true;
			startTime = Time.time;
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }

		/// <summary>The samples that play now, scaled by the volume.</summary>
		public void GetOutputData(float[] samples, int channel)
		{
			int length = clip != null ? clip.samples.Length : 0;
			int start = isPlaying && length > 0 ? (int)((Time.time - startTime) * clip.frequency) : 0;
			for (int i = 0; i < samples.Length; i++)
				samples[i] = isPlaying && length > 0 ? clip.samples[(start + i) % length] * vol : 0;
		}

		/// <summary>Magnitudes of the windowed output's frequency bins.</summary>
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
		{
			int n = samples.Length * 2;
			var output = new float[n];
			GetOutputData(output, channel);
			for (int k = 0; k < samples.Length; k++)
			{
				double re = 0, im = 0;
				for (int i = 0; i < n; i++)
				{
					double a = 2 * Math.PI * i / (n - 1);
					double v = output[i] * (0.35875 - 0.48829 * Math.Cos(a) + 0.14128 * Math.Cos(2 * a) - 0.01168 * Math.Cos(3 * a));
					re += v * Math.Cos(2 * Math.PI * k * i / n);
					im -= v * Math.Sin(2 * Math.PI * k * i / n);
				}
				samples[k] = (float)(Math.Sqrt(re * re + im * im) / n);
			}
		}
	}
}
