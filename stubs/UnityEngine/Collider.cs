// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Colliders (sphere, box, capsule, mesh as its bounds box) with their world shapes, and PhysicMaterial.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Only bounciness exists here; Unity's PhysicMaterial also has friction values and combine
	/// modes.
	/// </summary>
	public class PhysicMaterial : Object
	{
		public PhysicMaterial() { }
		public float bounciness { get; set; }
	}

	/// <summary>World shape of a collider: a segment core with a radius (sphere, capsule) or an oriented box.</summary>
	internal struct EngineShape
	{
		public bool box;
		public Vector3 a, b; public float r;                // core segment a-b, radius r
		public Vector3 c, u0, u1, u2, e;                    // box centre, unit axes, half extents

		public Vector3 Axis(int i) { return i == 0 ? u0 : i == 1 ? u1 : u2; }
		public float Ext(int i) { return i == 0 ? e.x : i == 1 ? e.y : e.z; }
		public Vector3 Center { get { return box ? c : (a + b) * 0.5f; } }

		public Vector3 ClosestOnCore(Vector3 p)
		{
			if (box)
			{
				Vector3 d = p - c, q = c;
				for (int i = 0; i < 3; i++) q += Axis(i) * Mathf.Clamp(Vector3.Dot(d, Axis(i)), -Ext(i), Ext(i));
				return q;
			}
			return ClosestOnSegment(a, b, p);
		}

		public static Vector3 ClosestOnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a;
			float len2 = Vector3.Dot(ab, ab);
			if (len2 < 1e-12f) return a;
			return a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / len2);
		}
	}

	public class Collider : Component
	{
		internal static readonly List<Collider> EngineAll = new List<Collider>();
		bool colliderEnabled = true;
		PhysicMaterial instanceMaterial;

		public Collider() { EngineRegister(); }

		internal void EngineRegister() { if (!EngineAll.Contains(this)) EngineAll.Add(this); }
		internal override void EngineOnDestroy() { EngineAll.Remove(this); }
		internal override void EngineAfterClone(Component source) { instanceMaterial = null; EngineRegister(); }

		public bool enabled { get { return colliderEnabled; } set { colliderEnabled = value; } }
		public bool isTrigger { get; set; }
		public PhysicMaterial sharedMaterial { get; set; }
		internal PhysicMaterial EngineMaterial { get { return instanceMaterial ?? sharedMaterial; } }

		/// <summary>The Rigidbody on this object or the nearest parent.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		internal bool EngineLive { get { return !engineDestroyed && colliderEnabled && gameObject != null && gameObject.activeInHierarchy; } }

		internal virtual EngineShape EngineWorldShape()
		{
			return EngineBoxShape(new Bounds(Vector3.zero, Vector3.zero));
		}

		internal EngineShape EngineBoxShape(Bounds local)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale;
			Quaternion q = t.rotation;
			var sh = new EngineShape { box = true };
			sh.c = t.TransformPoint(local.center);
			sh.u0 = q * Vector3.right; sh.u1 = q * Vector3.up; sh.u2 = q * Vector3.forward;
			Vector3 h = local.extents;
			sh.e = new Vector3(Mathf.Abs(h.x * s.x), Mathf.Abs(h.y * s.y), Mathf.Abs(h.z * s.z));
			return sh;
		}

		internal EngineShape EngineCapsuleShape(Vector3 center, float radius, float height, int direction)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale;
			float ax = Mathf.Abs(s.x), ay = Mathf.Abs(s.y), az = Mathf.Abs(s.z);
			float along = direction == 0 ? ax : direction == 2 ? az : ay;
			float across = direction == 0 ? Mathf.Max(ay, az) : direction == 2 ? Mathf.Max(ax, ay) : Mathf.Max(ax, az);
			Vector3 axis = t.rotation * (direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up);
			float r = Mathf.Abs(radius) * across;
			float half = Mathf.Max(0f, Mathf.Abs(height) * along * 0.5f - r);
			Vector3 c = t.TransformPoint(center);
			return new EngineShape { a = c - axis * half, b = c + axis * half, r = r };
		}

		/// <summary>World axis-aligned bounds.</summary>
		public Bounds bounds { get { return EngineBounds(EngineWorldShape()); } }

		/// <summary>
		/// The bounds property goes through here whether or not the collider is enabled or its
		/// object active. Unity gives an empty box for a disabled collider or an inactive object.
		/// </summary>
		internal static Bounds EngineBounds(EngineShape s)
		{
			if (s.box)
			{
				Vector3 ext = Vector3.zero;
				for (int i = 0; i < 3; i++)
				{
					Vector3 a = s.Axis(i) * s.Ext(i);
					ext += new Vector3(Mathf.Abs(a.x), Mathf.Abs(a.y), Mathf.Abs(a.z));
				}
				return new Bounds(s.c, ext * 2f);
			}
			Vector3 min = Vector3.Min(s.a, s.b) - Vector3.one * s.r, max = Vector3.Max(s.a, s.b) + Vector3.one * s.r;
			return new Bounds((min + max) * 0.5f, max - min);
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;

		internal override EngineShape EngineWorldShape()
		{
			Vector3 s = transform.lossyScale;
			float r = Mathf.Abs(radius) * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
			Vector3 c = transform.TransformPoint(center);
			return new EngineShape { a = c, b = c, r = r };
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;

		internal override EngineShape EngineWorldShape() { return EngineBoxShape(new Bounds(center, size)); }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		/// <summary>0 = X, 1 = Y, 2 = Z.</summary>
		public int direction { get; set; } = 1;

		internal override EngineShape EngineWorldShape() { return EngineCapsuleShape(center, radius, height, direction); }
	}

	/// <summary>A mesh collider is treated as the box of its mesh bounds.</summary>
	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }

		internal override EngineShape EngineWorldShape()
		{
			Mesh m = sharedMesh;
			if (m == null)
			{
				MeshFilter f = GetComponent<MeshFilter>();
				if (f != null) m = f.sharedMesh;
			}
			// With no mesh found, the collider becomes a unit box at the object's origin. In
			// Unity, a mesh collider without a mesh collides with nothing, and with a mesh it uses
			// the mesh's real shape, not its bounds box.
			return EngineBoxShape(m != null ? m.bounds : new Bounds(Vector3.zero, Vector3.one));
		}
	}
}
