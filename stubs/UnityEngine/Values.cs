// Stand-ins for UnityEngine's plain value types and enums: Color, Rect, Space, KeyCode,
// RigidbodyConstraints and FFTWindow.
namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }

		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public enum Space { World, Self }

	public enum KeyCode { None, Escape, P, UpArrow, DownArrow, Mouse0 }

	public enum RigidbodyConstraints { None = 0 }

	public enum FFTWindow { BlackmanHarris }
}
