// Stand-ins for UnityEngine's Time, Application, Resources, PlayerPrefs (in memory) and Debug.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;

		internal static void Reset()
		{
			deltaTime = 0;
			time = 0;
			timeScale = 1;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		/// <summary>What Quit and OpenURL were asked, for the host to see.</summary>
		public static bool quit;
		public static List<string> openedURLs = new List<string>();

		/// <summary>Loads at the end of the frame: see Engine.RegisterScene.</summary>
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }
		public static void Quit() { quit = true; }
		public static void OpenURL(string url) { openedURLs.Add(url); }

		internal static void Reset()
		{
			loadedLevel = 0;
			quit = false;
			openedURLs.Clear();
		}
	}

	public static class Resources
	{
		/// <summary>The host registers prefabs and textures here under their paths.</summary>
		public static SortedDictionary<string, Object> assets = new SortedDictionary<string, Object>(StringComparer.Ordinal);

		public static Object Load(string path)
		{
			Object o;
			return assets.TryGetValue(path, out o) ? o : null;
		}

		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			var found = new List<Object>();
			foreach (KeyValuePair<string, Object> pair in assets)
				if (pair.Key.StartsWith(path + "/") && systemTypeInstance.IsInstanceOfType(pair.Value)) found.Add(pair.Value);
			return found.ToArray();
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return prefs.ContainsKey(key) && prefs[key] is int ? (int)prefs[key] : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0) { return prefs.ContainsKey(key) && prefs[key] is float ? (float)prefs[key] : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return prefs.ContainsKey(key) && prefs[key] is string ? (string)prefs[key] : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
