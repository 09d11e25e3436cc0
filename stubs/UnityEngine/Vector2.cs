// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Vector2: 2D vector with Unity's operators and helpers.
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public const float kEpsilon = 1E-05f;
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public void Normalize()
		{
			float mag = magnitude;
			if (mag > kEpsilon) this = this / mag;
			else this = zero;
		}
		public Vector2 normalized { get { Vector2 v = new Vector2(x, y); v.Normalize(); return v; } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
		/// <summary>
		/// This stub defines no == or != for Vector2, unlike Unity, whose operators compare within
		/// kEpsilon; Equals is exact in both.
		/// </summary>
		public override bool Equals(object other)
		{
			if (!(other is Vector2)) return false;
			Vector2 v = (Vector2)other;
			return x.Equals(v.x) && y.Equals(v.y);
		}

		public float magnitude { get { return Mathf.Sqrt(x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public static Vector2 ClampMagnitude(Vector2 vector, float maxLength)
		{
			if (vector.sqrMagnitude > maxLength * maxLength) return vector.normalized * maxLength;
			return vector;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }
		public static Vector2 one { get { return new Vector2(1f, 1f); } }
	}
}
