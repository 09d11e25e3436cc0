// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Quaternion: rotations as Unity defines them (left-handed, degrees, Euler order Z then X then Y).
using System.Globalization;

namespace UnityEngine
{
	public struct Quaternion
	{
		public const float kEpsilon = 1E-06f;
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
		{
			return new Quaternion(
				lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
				lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
				lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
				lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
		}
		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			float x2 = rotation.x * 2f, y2 = rotation.y * 2f, z2 = rotation.z * 2f;
			float xx = rotation.x * x2, yy = rotation.y * y2, zz = rotation.z * z2;
			float xy = rotation.x * y2, xz = rotation.x * z2, yz = rotation.y * z2;
			float wx = rotation.w * x2, wy = rotation.w * y2, wz = rotation.w * z2;
			Vector3 result;
			result.x = (1f - (yy + zz)) * point.x + (xy - wz) * point.y + (xz + wy) * point.z;
			result.y = (xy + wz) * point.x + (1f - (xx + zz)) * point.y + (yz - wx) * point.z;
			result.z = (xz - wy) * point.x + (yz + wx) * point.y + (1f - (xx + yy)) * point.z;
			return result;
		}

		public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }

		public static float Angle(Quaternion a, Quaternion b)
		{
			float dot = Dot(a, b);
			// Here only a positive dot close to 1 gives an exact 0. Unity tests the absolute dot,
			// so a quaternion and its negation, which are the same rotation, also give exactly 0
			// there.
			if (dot > 1f - kEpsilon) return 0f;
			return Mathf.Acos(Mathf.Min(Mathf.Abs(dot), 1f)) * 2f * Mathf.Rad2Deg;
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			float mag = axis.magnitude;
			if (mag < Vector3.kEpsilon) return identity;
			axis /= mag;
			float half = angle * Mathf.Deg2Rad * 0.5f;
			float s = Mathf.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(half));
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }

		static float MakePositive(float deg)
		{
			const float negativeFlip = -0.0001f;
			const float positiveFlip = 360f + negativeFlip;
			if (deg < negativeFlip) deg += 360f;
			else if (deg > positiveFlip) deg -= 360f;
			return deg;
		}
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = Normalize(this);
				float xx = q.x * q.x, yy = q.y * q.y, zz = q.z * q.z;
				float xy = q.x * q.y, xz = q.x * q.z, yz = q.y * q.z;
				float wx = q.w * q.x, wy = q.w * q.y, wz = q.w * q.z;
				float m00 = 1f - 2f * (yy + zz), m01 = 2f * (xy - wz), m02 = 2f * (xz + wy);
				float m10 = 2f * (xy + wz), m11 = 1f - 2f * (xx + zz), m12 = 2f * (yz - wx);
				float m20 = 2f * (xz - wy), m22 = 1f - 2f * (xx + yy);
				float ex, ey, ez;
				if (m12 < 0.9999f && m12 > -0.9999f)
				{
					ex = Mathf.Asin(-m12);
					ey = Mathf.Atan2(m02, m22);
					ez = Mathf.Atan2(m10, m11);
				}
				else
				{
					ex = m12 <= -0.9999f ? Mathf.PI * 0.5f : -Mathf.PI * 0.5f;
					ey = Mathf.Atan2(-m20, m00);
					ez = 0f;
				}
				return new Vector3(MakePositive(ex * Mathf.Rad2Deg), MakePositive(ey * Mathf.Rad2Deg), MakePositive(ez * Mathf.Rad2Deg));
			}
			set { this = Euler(value); }
		}

		// Rotation with the given unit axes as columns.
		static Quaternion FromAxes(Vector3 xa, Vector3 ya, Vector3 za)
		{
			float m00 = xa.x, m10 = xa.y, m20 = xa.z;
			float m01 = ya.x, m11 = ya.y, m21 = ya.z;
			float m02 = za.x, m12 = za.y, m22 = za.z;
			float trace = m00 + m11 + m22;
			Quaternion q;
			if (trace > 0f)
			{
				float s = Mathf.Sqrt(trace + 1f) * 2f;
				q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s);
			}
			else if (m00 > m11 && m00 > m22)
			{
				float s = Mathf.Sqrt(1f + m00 - m11 - m22) * 2f;
				q = new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
			}
			else if (m11 > m22)
			{
				float s = Mathf.Sqrt(1f + m11 - m00 - m22) * 2f;
				q = new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s);
			}
			else
			{
				float s = Mathf.Sqrt(1f + m22 - m00 - m11) * 2f;
				q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s);
			}
			return Normalize(q);
		}

		public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			float mag = forward.magnitude;
			if (mag < Vector3.kEpsilon)
			{
				Debug.Log("Look rotation viewing vector is zero");
				return identity;
			}
			Vector3 za = forward / mag;
			Vector3 xa = Vector3.Cross(upwards, za);
			float xmag = xa.magnitude;
			if (xmag < Vector3.kEpsilon) return FromToRotation(Vector3.forward, za);
			xa /= xmag;
			Vector3 ya = Vector3.Cross(za, xa);
			return FromAxes(xa, ya, za);
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 v0 = fromDirection.normalized, v1 = toDirection.normalized;
			if (v0 == Vector3.zero || v1 == Vector3.zero) return identity;
			float d = Vector3.Dot(v0, v1);
			if (d >= 1f - Vector3.kEpsilon) return identity;
			if (d <= -1f + Vector3.kEpsilon) return AngleAxis(180f, Vector3.OrthoNormalVector(v0));
			Vector3 c = Vector3.Cross(v0, v1);
			float s = Mathf.Sqrt((1f + d) * 2f);
			return Normalize(new Quaternion(c.x / s, c.y / s, c.z / s, s * 0.5f));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) { return SlerpUnclamped(a, b, Mathf.Clamp01(t)); }
		public static Quaternion SlerpUnclamped(Quaternion a, Quaternion b, float t)
		{
			float dot = Dot(a, b);
			if (dot < 0f)
			{
				dot = -dot;
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			}
			if (dot < 0.95f)
			{
				float angle = Mathf.Acos(dot);
				float sinadiv = 1f / Mathf.Sin(angle);
				float sinat = Mathf.Sin(angle * t);
				float sinaomt = Mathf.Sin(angle * (1f - t));
				return new Quaternion((a.x * sinaomt + b.x * sinat) * sinadiv, (a.y * sinaomt + b.y * sinat) * sinadiv,
					(a.z * sinaomt + b.z * sinat) * sinadiv, (a.w * sinaomt + b.w * sinat) * sinadiv);
			}
			return LerpUnclamped(a, b, t);
		}
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return LerpUnclamped(a, b, Mathf.Clamp01(t)); }
		public static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t)
		{
			Quaternion q;
			if (Dot(a, b) < 0f)
				q = new Quaternion(a.x + t * (-b.x - a.x), a.y + t * (-b.y - a.y), a.z + t * (-b.z - a.z), a.w + t * (-b.w - a.w));
			else
				q = new Quaternion(a.x + t * (b.x - a.x), a.y + t * (b.y - a.y), a.z + t * (b.z - a.z), a.w + t * (b.w - a.w));
			return Normalize(q);
		}

		public static Quaternion Inverse(Quaternion rotation)
		{
			float sq = Dot(rotation, rotation);
			if (sq < Mathf.Epsilon) return identity;
			return new Quaternion(-rotation.x / sq, -rotation.y / sq, -rotation.z / sq, rotation.w / sq);
		}

		public static Quaternion Normalize(Quaternion q)
		{
			float mag = Mathf.Sqrt(Dot(q, q));
			if (mag < Mathf.Epsilon) return identity;
			return new Quaternion(q.x / mag, q.y / mag, q.z / mag, q.w / mag);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }
		public override bool Equals(object other)
		{
			if (!(other is Quaternion)) return false;
			Quaternion q = (Quaternion)other;
			return x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
		}
	}
}
