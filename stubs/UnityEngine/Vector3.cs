// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Vector3: 3D vector (left-handed, degrees) with Unity's operators and helpers.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public const float kEpsilon = 1E-05f;
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; z = 0f; }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public static Vector3 LerpUnclamped(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 Slerp(Vector3 a, Vector3 b, float t) { return SlerpUnclamped(a, b, Mathf.Clamp01(t)); }
		public static Vector3 SlerpUnclamped(Vector3 a, Vector3 b, float t)
		{
			float la = a.magnitude, lb = b.magnitude;
			if (la < kEpsilon || lb < kEpsilon) return LerpUnclamped(a, b, t);
			float mag = Mathf.LerpUnclamped(la, lb, t);
			Vector3 na = a / la, nb = b / lb;
			float dot = Mathf.Clamp(Dot(na, nb), -1f, 1f);
			if (dot > 1f - kEpsilon) return LerpUnclamped(a, b, t);
			Vector3 axis = dot < -1f + kEpsilon ? OrthoNormalVector(na) : Cross(na, nb).normalized;
			float angle = Mathf.Acos(dot) * t * Mathf.Rad2Deg;
			return Quaternion.AngleAxis(angle, axis) * na * mag;
		}

		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 Cross(Vector3 lhs, Vector3 rhs)
		{
			return new Vector3(lhs.y * rhs.z - lhs.z * rhs.y, lhs.z * rhs.x - lhs.x * rhs.z, lhs.x * rhs.y - lhs.y * rhs.x);
		}

		public static Vector3 Normalize(Vector3 value)
		{
			float mag = Magnitude(value);
			if (mag > kEpsilon) return value / mag;
			return zero;
		}
		public void Normalize() { this = Normalize(this); }
		public Vector3 normalized { get { return Normalize(this); } }

		// A unit vector at right angles to n (n is of unit length).
		internal static Vector3 OrthoNormalVector(Vector3 n)
		{
			const float k1OverSqrt2 = 0.707106769f;
			if (Mathf.Abs(n.z) > k1OverSqrt2)
			{
				float a = n.y * n.y + n.z * n.z;
				float k = 1f / Mathf.Sqrt(a);
				return new Vector3(0f, -n.z * k, n.y * k);
			}
			else
			{
				float a = n.x * n.x + n.y * n.y;
				float k = 1f / Mathf.Sqrt(a);
				return new Vector3(-n.y * k, n.x * k, 0f);
			}
		}
		public static void OrthoNormalize(ref Vector3 normal, ref Vector3 tangent)
		{
			float mag = Magnitude(normal);
			normal = mag > kEpsilon ? normal / mag : new Vector3(1f, 0f, 0f);
			tangent -= Dot(normal, tangent) * normal;
			mag = Magnitude(tangent);
			tangent = mag < kEpsilon ? OrthoNormalVector(normal) : tangent / mag;
		}
		public static void OrthoNormalize(ref Vector3 normal, ref Vector3 tangent, ref Vector3 binormal)
		{
			OrthoNormalize(ref normal, ref tangent);
			binormal -= Dot(normal, binormal) * normal + Dot(tangent, binormal) * tangent;
			float mag = Magnitude(binormal);
			binormal = mag < kEpsilon ? Cross(normal, tangent) : binormal / mag;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
		public override bool Equals(object other)
		{
			if (!(other is Vector3)) return false;
			Vector3 v = (Vector3)other;
			return x.Equals(v.x) && y.Equals(v.y) && z.Equals(v.z);
		}

		public static float Dot(Vector3 lhs, Vector3 rhs) { return lhs.x * rhs.x + lhs.y * rhs.y + lhs.z * rhs.z; }
		public static float Angle(Vector3 from, Vector3 to)
		{
			// With a vector of length 1e-5 or less, normalized gives zero, so the dot is 0 and
			// this returns Acos(0), 90 degrees; Unity returns 0 when either vector is near zero.
			return Mathf.Acos(Mathf.Clamp(Dot(from.normalized, to.normalized), -1f, 1f)) * Mathf.Rad2Deg;
		}
		public static float Distance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return Mathf.Sqrt(dx * dx + dy * dy + dz * dz);
		}
		public static float Magnitude(Vector3 a) { return Mathf.Sqrt(a.x * a.x + a.y * a.y + a.z * a.z); }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }
		public static float SqrMagnitude(Vector3 a) { return a.x * a.x + a.y * a.y + a.z * a.z; }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public static Vector3 Min(Vector3 lhs, Vector3 rhs) { return new Vector3(Mathf.Min(lhs.x, rhs.x), Mathf.Min(lhs.y, rhs.y), Mathf.Min(lhs.z, rhs.z)); }
		public static Vector3 Max(Vector3 lhs, Vector3 rhs) { return new Vector3(Mathf.Max(lhs.x, rhs.x), Mathf.Max(lhs.y, rhs.y), Mathf.Max(lhs.z, rhs.z)); }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 lhs, Vector3 rhs) { return SqrMagnitude(lhs - rhs) < 9.99999944E-11f; }
		public static bool operator !=(Vector3 lhs, Vector3 rhs) { return !(lhs == rhs); }
	}
}
