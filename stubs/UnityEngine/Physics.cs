// Stand-in for UnityEngine's physics queries: rays against the enabled box colliders of live
// objects; a collider that holds the ray's origin is not hit, and the nearest hit wins. Nothing is
// simulated.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		internal virtual float Distance(Ray ray) { return -1; }
	}

	/// <summary>The unit box scaled by its object's scale, at its position, axis-aligned.</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override float Distance(Ray ray)
		{
			Vector3 s = Vector3.Scale(size, transform.lossyScale), c = transform.position + center;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] mid = { c.x, c.y, c.z }, half = { Math.Abs(s.x) / 2, Math.Abs(s.y) / 2, Math.Abs(s.z) / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float o = origin[i], d = direction[i], lo = mid[i] - half[i], hi = mid[i] + half[i];
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < lo || o > hi) return -1;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, distance);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject g in Engine.objects)
				foreach (Component c in g.components)
				{
					var col = c as Collider;
					if (col == null || !col.enabled || !g) continue;
					float d = col.Distance(ray);
					if (d >= 0 && d <= distance && (hitInfo.collider == null || d < hitInfo.distance))
						hitInfo = new RaycastHit { collider = col, distance = d };
				}
			return hitInfo.collider != null;
		}
	}
}
