// Stand-in for UnityEngine.Input. The host sets touches, keys, mouse and axes for each frame; a key
// or button is down or up for the one frame after it changes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		static HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>The host presses (true) or releases (false) a key or mouse button.</summary>
		public static void SetKey(KeyCode key, bool pressed)
		{
			if (pressed) held.Add(key);
			else held.Remove(key);
		}

		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return held.Contains(key) && !heldBefore.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !held.Contains(key) && heldBefore.Contains(key); }
		public static bool GetKeyUp(string name) { return GetKeyUp(Key(name)); }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(KeyCode.Mouse0 + button); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }

		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		static KeyCode Key(string name) { return (KeyCode)Enum.Parse(typeof(KeyCode), name, true); }

		internal static void EndFrame() { heldBefore = new HashSet<KeyCode>(held); }

		internal static void Reset()
		{
			touches = new Touch[0];
			mousePosition = Vector3.zero;
			held.Clear();
			heldBefore.Clear();
			axes.Clear();
		}
	}
}
