// Stand-ins for UnityEngine's plain holders: Animation (records the clips that play; animation
// events don't fire), renderers and materials, Rigidbody (no simulation), ParticleEmitter (counts
// what it emits), textures, fonts and GUI styles.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object { }

	public class Animation : Behaviour
	{
		public AnimationClip clip;
		/// <summary>The names of the clips played, in order.</summary>
		public List<string> played = new List<string>();

		public bool Play() { return Play(clip != null ? clip.name : ""); }

		public bool Play(string animation)
		{
			played.Add(animation);
			return true;
		}
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public Material() { }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material ownMaterial;

		public Material material { get { return ownMaterial ?? (ownMaterial = new Material()); } set { ownMaterial = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= positions.Length) Array.Resize(ref positions, index + 1);
			positions[index] = position;
		}
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		/// <summary>The relative torque added so far.</summary>
		public Vector3 torque;

		public void AddRelativeTorque(float x, float y, float z) { torque += new Vector3(x, y, z); }
	}

	public class ParticleEmitter : Component
	{
		public int emitted;

		public void Emit() { emitted++; }
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { }
	}

	public class Font : Object { }

	public class GUIStyle
	{
		public Font font;
	}

	public class GUISkin
	{
		public Font font;
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
	}
}
