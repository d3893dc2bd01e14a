// Stand-in for UnityEngine.Quaternion; System.Numerics does the arithmetic. Euler angles are in
// degrees, applied z, then x, then y, as in Unity.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		static N.Quaternion ToN(Quaternion q) { return new N.Quaternion(q.x, q.y, q.z, q.w); }
		static Quaternion FromN(N.Quaternion q) { return new Quaternion(q.X, q.Y, q.Z, q.W); }

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return FromN(ToN(a) * ToN(b)); }

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), ToN(q));
			return new Vector3(r.X, r.Y, r.Z);
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return FromN(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		}

		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		/// <summary>Each angle in 0..360; at x = 90 or 270 z is 0 and y carries the turn.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				float m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				float m00 = 1 - 2 * (y * y + z * z), m20 = 2 * (x * z - w * y);
				double ex = Math.Asin(Mathf.Clamp(-m12, -1, 1)), ey, ez;
				if (Math.Abs(m12) > 0.99999f) { ey = Math.Atan2(-m20, m00); ez = 0; }
				else { ey = Math.Atan2(m02, m22); ez = Math.Atan2(m10, m11); }
				return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
			}
			set { this = Euler(value); }
		}

		static float Wrap(double radians)
		{
			float d = (float)(radians * Mathf.Rad2Deg) % 360;
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			return FromN(N.Quaternion.CreateFromAxisAngle(new N.Vector3(n.x, n.y, n.z), angle * Mathf.Deg2Rad));
		}

		public static Quaternion Inverse(Quaternion q) { return FromN(N.Quaternion.Inverse(ToN(q))); }

		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			Vector3 f = from.normalized, t = to.normalized;
			float d = Vector3.Dot(f, t);
			if (d < -0.999999f)
			{
				Vector3 axis = Vector3.Cross(Vector3.right, f);
				return AngleAxis(180, axis.sqrMagnitude > 1e-6f ? axis : Vector3.Cross(Vector3.up, f));
			}
			Vector3 c = Vector3.Cross(f, t);
			return FromN(N.Quaternion.Normalize(new N.Quaternion(c.x, c.y, c.z, 1 + d)));
		}

		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.sqrMagnitude < 1e-10f) return identity;
			Vector3 zAxis = forward.normalized, xAxis = Vector3.Cross(upwards, zAxis).normalized;
			if (xAxis.sqrMagnitude < 1e-10f) xAxis = Vector3.Cross(Vector3.right == zAxis ? Vector3.up : Vector3.right, zAxis).normalized;
			Vector3 yAxis = Vector3.Cross(zAxis, xAxis);
			var m = new N.Matrix4x4(xAxis.x, xAxis.y, xAxis.z, 0, yAxis.x, yAxis.y, yAxis.z, 0, zAxis.x, zAxis.y, zAxis.z, 0, 0, 0, 0, 1);
			return FromN(N.Quaternion.CreateFromRotationMatrix(m));
		}

		public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }

		/// <summary>t is clamped to 0..1; the result is normalized.</summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			return FromN(N.Quaternion.Lerp(ToN(a), ToN(b), Mathf.Clamp01(t)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return FromN(N.Quaternion.Slerp(ToN(a), ToN(b), Mathf.Clamp01(t)));
		}
	}
}
