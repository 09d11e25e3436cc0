// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Bounds: axis-aligned box (center and extents).
using System;

namespace UnityEngine
{
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Bounds(Vector3 center, Vector3 size) { m_Center = center; m_Extents = size * 0.5f; }

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
		public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
		public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
		public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}
		public void Encapsulate(Vector3 point) { SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point)); }
		public void Encapsulate(Bounds bounds)
		{
			Encapsulate(bounds.center - bounds.extents);
			Encapsulate(bounds.center + bounds.extents);
		}
		public void Expand(float amount)
		{
			amount *= 0.5f;
			m_Extents += new Vector3(amount, amount, amount);
		}
		public void Expand(Vector3 amount) { m_Extents += amount * 0.5f; }

		public bool Intersects(Bounds bounds)
		{
			Vector3 a0 = min, a1 = max, b0 = bounds.min, b1 = bounds.max;
			return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
		}
		public bool Contains(Vector3 point)
		{
			Vector3 a0 = min, a1 = max;
			return point.x >= a0.x && point.x <= a1.x && point.y >= a0.y && point.y <= a1.y && point.z >= a0.z && point.z <= a1.z;
		}
		public Vector3 ClosestPoint(Vector3 point) { return Vector3.Max(min, Vector3.Min(max, point)); }
		public float SqrDistance(Vector3 point) { return (ClosestPoint(point) - point).sqrMagnitude; }

		public bool IntersectRay(Ray ray)
		{
			float distance;
			return IntersectRay(ray, out distance);
		}
		public bool IntersectRay(Ray ray, out float distance)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			Vector3 o = ray.origin, d = ray.direction, a0 = min, a1 = max;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-08f)
				{
					if (o[i] < a0[i] || o[i] > a1[i]) { distance = 0f; return false; }
				}
				else
				{
					float t1 = (a0[i] - o[i]) / d[i], t2 = (a1[i] - o[i]) / d[i];
					if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
					tmin = Mathf.Max(tmin, t1);
					tmax = Mathf.Min(tmax, t2);
					if (tmin > tmax) { distance = 0f; return false; }
				}
			}
			if (tmax < 0f) { distance = 0f; return false; }
			distance = tmin < 0f ? 0f : tmin;
			return true;
		}

		public static bool operator ==(Bounds lhs, Bounds rhs) { return lhs.center == rhs.center && lhs.extents == rhs.extents; }
		public static bool operator !=(Bounds lhs, Bounds rhs) { return !(lhs == rhs); }

		public override string ToString() { return string.Format("Center: {0}, Extents: {1}", m_Center, m_Extents); }
		public override int GetHashCode() { return center.GetHashCode() ^ (extents.GetHashCode() << 2); }
		public override bool Equals(object other)
		{
			if (!(other is Bounds)) return false;
			Bounds b = (Bounds)other;
			return center.Equals(b.center) && extents.Equals(b.extents);
		}
	}
}
