// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Physics: overlap tests with trigger/collision messages and a simple resolution, ray queries,
// RaycastHit, Collision, ContactPoint, CharacterController, ControllerColliderHit.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, CollidedSides = 1, Above = 2, CollidedAbove = 2, Below = 4, CollidedBelow = 4 }

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Collider thisCollider { get; internal set; }
		public Collider otherCollider { get; internal set; }
	}

	public class Collision : IEnumerable
	{
		public Vector3 relativeVelocity { get; internal set; }
		public Collider collider { get; internal set; }
		public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
		public Vector3 impactForceSum { get; internal set; }
		/// <summary>
		/// This stub gives the other collider's GameObject. Unity gives the GameObject of the other
		/// collider's attached Rigidbody when there is one.
		/// </summary>
		public GameObject gameObject { get { return ReferenceEquals(collider, null) ? null : collider.gameObject; } }
		public IEnumerator GetEnumerator() { return contacts.GetEnumerator(); }
	}

	/// <summary>
	/// This class is empty in this stub, and Move never produces one. Unity's carries the hit
	/// collider, point, normal and move direction, and is passed to OnControllerColliderHit.
	/// </summary>
	public class ControllerColliderHit
	{
	}

	/// <summary>Moves its transform as told (no sweeping); takes part in trigger messages like a kinematic body.</summary>
	public class CharacterController : Collider
	{
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public Vector3 center { get; set; }
		public Vector3 velocity { get; private set; }
		public CollisionFlags collisionFlags { get; private set; }

		public CollisionFlags Move(Vector3 motion)
		{
			// In this stub the motion is applied in full with no collision, and the returned flags
			// are always None. Unity's CharacterController slides along colliders on the way and
			// reports Below, Sides or Above for what it touched.
			transform.position += motion;
			velocity = Time.deltaTime > 0f ? motion / Time.deltaTime : Vector3.zero;
			collisionFlags = CollisionFlags.None;
			return collisionFlags;
		}

		internal override EngineShape EngineWorldShape() { return EngineCapsuleShape(center, radius, height, 1); }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);
		public static float bounceThreshold { get; set; } = 2f;
		public static bool raycastsHitTriggers { get; set; } = true;

		sealed class Pair
		{
			public Collider a, b;
			public bool trigger;
			public Vector3 normal, point, relativeVelocity;
		}

		static Dictionary<long, Pair> touching = new Dictionary<long, Pair>();
		static readonly HashSet<long> ignoredPairs = new HashSet<long>();
		static readonly bool[,] ignoredLayers = new bool[32, 32];

		static long Key(Collider a, Collider b)
		{
			int x = a.GetInstanceID(), y = b.GetInstanceID();
			if (x > y) { int t = x; x = y; y = t; }
			return ((long)x << 32) ^ (uint)y;
		}

		internal static void EngineReset()
		{
			touching.Clear();
			ignoredPairs.Clear();
			Array.Clear(ignoredLayers, 0, ignoredLayers.Length);
			gravity = new Vector3(0f, -9.81f, 0f);
			raycastsHitTriggers = true;
			Collider.EngineAll.Clear();
		}

		// ---------------------------------------------------------------- simulation step

		internal static void EngineStep(float dt)
		{
			Collider.EngineAll.RemoveAll(c => ReferenceEquals(c, null) || c.engineDestroyed);
			var live = new List<Collider>();
			foreach (Collider c in Collider.EngineAll) if (c.EngineLive) live.Add(c);
			var shapes = new EngineShape[live.Count];
			var bodies = new Rigidbody[live.Count];
			var boxes = new Bounds[live.Count];
			for (int i = 0; i < live.Count; i++) { shapes[i] = live[i].EngineWorldShape(); bodies[i] = live[i].attachedRigidbody; boxes[i] = Collider.EngineBounds(shapes[i]); }

			var now = new Dictionary<long, Pair>();
			for (int i = 0; i < live.Count; i++)
			{
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					bool bodyA = ra != null || a is CharacterController, bodyB = rb != null || b is CharacterController;
					if (!bodyA && !bodyB) continue;
					if (!boxes[i].Intersects(boxes[j])) continue;
					if (ra != null && ReferenceEquals(ra, rb)) continue;
					if ((ra != null && !ra.detectCollisions) || (rb != null && !rb.detectCollisions)) continue;
					long key = Key(a, b);
					if (ignoredPairs.Contains(key) || ignoredLayers[a.gameObject.layer & 31, b.gameObject.layer & 31]) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					bool dynA = ra != null && !ra.isKinematic, dynB = rb != null && !rb.isKinematic;
					if (!trigger && !dynA && !dynB) continue;
					Vector3 n, point; float depth;
					if (!EngineContact(shapes[i], shapes[j], out n, out depth, out point)) continue;
					var pair = new Pair { a = a, b = b, trigger = trigger, normal = n, point = point };
					Vector3 va = VelocityOf(a, ra), vb = VelocityOf(b, rb);
					pair.relativeVelocity = va - vb;
					now[key] = pair;
					if (!trigger) Resolve(ra, dynA, rb, dynB, a, b, n, depth, va - vb);
				}
			}

			Dictionary<long, Pair> before = touching;
			touching = now;
			foreach (var kv in now)
			{
				Pair p = kv.Value;
				bool stay = before.TryGetValue(kv.Key, out Pair old) && old.trigger == p.trigger;
				Send(p, p.trigger ? (stay ? "OnTriggerStay" : "OnTriggerEnter") : (stay ? "OnCollisionStay" : "OnCollisionEnter"));
			}
			foreach (var kv in before)
			{
				Pair p = kv.Value;
				if (now.TryGetValue(kv.Key, out Pair cur) && cur.trigger == p.trigger) continue;
				Send(p, p.trigger ? "OnTriggerExit" : "OnCollisionExit");
			}
		}

		static Vector3 VelocityOf(Collider c, Rigidbody rb)
		{
			if (rb != null) return rb.velocity;
			CharacterController cc = c as CharacterController;
			return cc != null ? cc.velocity : Vector3.zero;
		}

		/// <summary>
		/// Contacts here push only dynamic bodies apart and change only their linear velocities,
		/// with no friction and no spin. Unity's physics also applies friction and an angular
		/// response to collisions.
		/// </summary>
		static void Resolve(Rigidbody ra, bool dynA, Rigidbody rb, bool dynB, Collider a, Collider b, Vector3 n, float depth, Vector3 relative)
		{
			float ia = dynA ? 1f / Mathf.Max(ra.mass, 1e-6f) : 0f, ib = dynB ? 1f / Mathf.Max(rb.mass, 1e-6f) : 0f;
			float total = ia + ib;
			if (total <= 0f) return;
			if (dynA) ra.transform.position += n * (depth * ia / total);
			if (dynB) rb.transform.position -= n * (depth * ib / total);
			float vn = Vector3.Dot(relative, n);
			if (vn >= 0f) return;
			PhysicMaterial ma = a.EngineMaterial, mb = b.EngineMaterial;
			float e = ((ma != null ? ma.bounciness : 0f) + (mb != null ? mb.bounciness : 0f)) * 0.5f;
			if (-vn < bounceThreshold) e = 0f;
			float j = -(1f + e) * vn / total;
			if (dynA) ra.velocity += n * (j * ia);
			if (dynB) rb.velocity -= n * (j * ib);
		}

		static void Send(Pair p, string message)
		{
			bool trigger = p.trigger;
			Deliver(p.a, message, trigger ? (object)p.b : MakeCollision(p.a, p.b, p.normal, p.point, p.relativeVelocity), p.b);
			Deliver(p.b, message, trigger ? (object)p.a : MakeCollision(p.b, p.a, -p.normal, p.point, -p.relativeVelocity), p.a);
		}

		static Collision MakeCollision(Collider self, Collider other, Vector3 normal, Vector3 point, Vector3 relative)
		{
			return new Collision
			{
				collider = other,
				relativeVelocity = relative,
				impactForceSum = relative, // legacy (Unity 4): the hit's relative velocity stands for its impulse
				contacts = new[] { new ContactPoint { point = point, normal = normal, thisCollider = self, otherCollider = other } }
			};
		}

		static void Deliver(Collider self, string message, object arg, Collider other)
		{
			if (ReferenceEquals(self, null) || self.engineDestroyed || self.gameObject == null) return;
			GameObject go = self.gameObject;
			go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != go) rb.gameObject.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}

		// ---------------------------------------------------------------- shape tests

		/// <summary>Overlap of two shapes: normal points from b towards a (push a along it), depth &gt; 0.</summary>
		internal static bool EngineContact(EngineShape a, EngineShape b, out Vector3 n, out float depth, out Vector3 point)
		{
			if (!a.box && !b.box)
			{
				Vector3 pa, pb;
				SegmentSegment(a.a, a.b, b.a, b.b, out pa, out pb);
				Vector3 d = pa - pb;
				float dist = d.magnitude;
				depth = a.r + b.r - dist;
				if (dist > 1e-6f) n = d / dist;
				else { Vector3 cd = a.Center - b.Center; n = cd.sqrMagnitude > 1e-12f ? cd.normalized : Vector3.up; }
				point = pb + n * b.r;
				return depth > 0f;
			}
			if (!a.box) return CoreVsBox(a, b, out n, out depth, out point);
			if (!b.box)
			{
				bool hit = CoreVsBox(b, a, out n, out depth, out point);
				n = -n;
				return hit;
			}
			return BoxVsBox(a, b, out n, out depth, out point);
		}

		static bool CoreVsBox(EngineShape s, EngineShape box, out Vector3 n, out float depth, out Vector3 point)
		{
			Vector3 p = s.Center, q = p;
			for (int k = 0; k < 8; k++)
			{
				q = box.ClosestOnCore(p);
				p = EngineShape.ClosestOnSegment(s.a, s.b, q);
			}
			q = box.ClosestOnCore(p);
			Vector3 d = p - q;
			float dist = d.magnitude;
			if (dist > 1e-6f)
			{
				n = d / dist;
				depth = s.r - dist;
				point = q;
				return depth > 0f;
			}
			float best = float.MaxValue;
			n = Vector3.up;
			for (int i = 0; i < 3; i++)
			{
				float sI = Vector3.Dot(p - box.c, box.Axis(i));
				float pen = box.Ext(i) - Mathf.Abs(sI);
				if (pen < best) { best = pen; n = box.Axis(i) * (sI < 0f ? -1f : 1f); }
			}
			depth = best + s.r;
			point = p + n * best;
			return true;
		}

		static bool BoxVsBox(EngineShape a, EngineShape b, out Vector3 n, out float depth, out Vector3 point)
		{
			Vector3 t = a.c - b.c;
			depth = float.MaxValue;
			n = Vector3.up;
			point = (a.ClosestOnCore(b.c) + b.ClosestOnCore(a.c)) * 0.5f;
			for (int k = 0; k < 15; k++)
			{
				Vector3 l = k < 3 ? a.Axis(k) : k < 6 ? b.Axis(k - 3) : Vector3.Cross(a.Axis((k - 6) / 3), b.Axis((k - 6) % 3));
				if (l.sqrMagnitude < 1e-8f) continue;
				l = l.normalized;
				float ra = 0f, rb = 0f;
				for (int i = 0; i < 3; i++)
				{
					ra += a.Ext(i) * Mathf.Abs(Vector3.Dot(a.Axis(i), l));
					rb += b.Ext(i) * Mathf.Abs(Vector3.Dot(b.Axis(i), l));
				}
				float dist = Vector3.Dot(t, l);
				float overlap = ra + rb - Mathf.Abs(dist);
				if (overlap <= 0f) { depth = overlap; return false; }
				if (overlap < depth - 1e-6f) { depth = overlap; n = dist < 0f ? -l : l; }
			}
			return true;
		}

		static void SegmentSegment(Vector3 p1, Vector3 q1, Vector3 p2, Vector3 q2, out Vector3 c1, out Vector3 c2)
		{
			Vector3 d1 = q1 - p1, d2 = q2 - p2, r = p1 - p2;
			float a = Vector3.Dot(d1, d1), e = Vector3.Dot(d2, d2), f = Vector3.Dot(d2, r);
			float s, t;
			if (a <= 1e-12f && e <= 1e-12f) { c1 = p1; c2 = p2; return; }
			if (a <= 1e-12f) { s = 0f; t = Mathf.Clamp01(f / e); }
			else
			{
				float c = Vector3.Dot(d1, r);
				if (e <= 1e-12f) { t = 0f; s = Mathf.Clamp01(-c / a); }
				else
				{
					float b = Vector3.Dot(d1, d2), denom = a * e - b * b;
					s = denom > 1e-12f ? Mathf.Clamp01((b * f - c * e) / denom) : 0f;
					t = (b * s + f) / e;
					if (t < 0f) { t = 0f; s = Mathf.Clamp01(-c / a); }
					else if (t > 1f) { t = 1f; s = Mathf.Clamp01((b - c) / a); }
				}
			}
			c1 = p1 + d1 * s;
			c2 = p2 + d2 * t;
		}

		// ---------------------------------------------------------------- rays

		/// <summary>Ray (or a sphere of radius <paramref name="extra"/> swept along it) against a collider; origins inside give no hit.</summary>
		internal static bool EngineRayShape(Collider col, Vector3 origin, Vector3 direction, float extra, float maxDistance, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			if (direction.sqrMagnitude < 1e-12f) return false;
			Vector3 d = direction.normalized;
			EngineShape s = col.EngineWorldShape();
			float t; Vector3 normal;
			if (s.box ? !RayBox(s, origin, d, extra, out t, out normal) : !RayCore(s.a, s.b, s.r + extra, origin, d, out t, out normal)) return false;
			if (t > maxDistance) return false;
			hit.point = origin + d * t - normal * extra;
			hit.normal = normal;
			hit.distance = t;
			hit.collider = col;
			return true;
		}

		static bool RayBox(EngineShape s, Vector3 o, Vector3 d, float extra, out float t, out Vector3 normal)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			normal = Vector3.zero; t = 0f;
			Vector3 rel = o - s.c;
			for (int i = 0; i < 3; i++)
			{
				Vector3 ax = s.Axis(i);
				float oi = Vector3.Dot(rel, ax), di = Vector3.Dot(d, ax), ext = s.Ext(i) + extra;
				if (Mathf.Abs(di) < 1e-9f)
				{
					if (Mathf.Abs(oi) > ext) return false;
					continue;
				}
				float t1 = (-ext - oi) / di, t2 = (ext - oi) / di;
				Vector3 n1 = -ax;
				if (t1 > t2) { float x = t1; t1 = t2; t2 = x; n1 = ax; }
				if (t1 > tmin) { tmin = t1; normal = n1; }
				if (t2 < tmax) tmax = t2;
				if (tmin > tmax) return false;
			}
			if (tmin < 0f) return false;
			t = tmin;
			return true;
		}

		static bool RayCore(Vector3 a, Vector3 b, float r, Vector3 o, Vector3 d, out float t, out Vector3 normal)
		{
			t = float.MaxValue; normal = Vector3.zero;
			if ((o - EngineShape.ClosestOnSegment(a, b, o)).sqrMagnitude < r * r) return false;
			bool found = false;
			foreach (Vector3 c in new[] { a, b })
			{
				Vector3 m = o - c;
				float bb = Vector3.Dot(m, d), cc = Vector3.Dot(m, m) - r * r;
				float disc = bb * bb - cc;
				if (disc < 0f) continue;
				float tt = -bb - Mathf.Sqrt(disc);
				if (tt >= 0f && tt < t) { t = tt; normal = (o + d * tt - c).normalized; found = true; }
			}
			Vector3 axis = b - a;
			float len = axis.magnitude;
			if (len > 1e-6f)
			{
				Vector3 w = axis / len, mm = o - a;
				Vector3 dp = d - w * Vector3.Dot(d, w), mp = mm - w * Vector3.Dot(mm, w);
				float qa = Vector3.Dot(dp, dp), qb = 2f * Vector3.Dot(dp, mp), qc = Vector3.Dot(mp, mp) - r * r;
				float disc = qb * qb - 4f * qa * qc;
				if (qa > 1e-12f && disc >= 0f)
				{
					float tt = (-qb - Mathf.Sqrt(disc)) / (2f * qa);
					float along = Vector3.Dot(mm + d * tt, w);
					if (tt >= 0f && tt < t && along >= 0f && along <= len)
					{
						t = tt; normal = (o + d * tt - (a + w * along)).normalized; found = true;
					}
				}
			}
			return found;
		}

		static bool Accepts(Collider c, int layerMask)
		{
			if (!c.EngineLive) return false;
			if (((1 << (c.gameObject.layer & 31)) & layerMask) == 0) return false;
			return !c.isTrigger || raycastsHitTriggers;
		}

		static List<RaycastHit> Cast(Vector3 origin, Vector3 direction, float radius, float maxDistance, int layerMask)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider c in Collider.EngineAll.ToArray())
				if (Accepts(c, layerMask) && EngineRayShape(c, origin, direction, radius, maxDistance, out RaycastHit h)) hits.Add(h);
			hits.Sort((x, y) => x.distance.CompareTo(y.distance));
			return hits;
		}

		static bool First(List<RaycastHit> hits, out RaycastHit hitInfo)
		{
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return First(Cast(origin, direction, 0f, distance, layerMask), out hitInfo);
		}
	}
	/// <summary>Layers by name: the built-in ones (0 Default, 1 TransparentFX, 2 Ignore Raycast, 4 Water, 5 UI)
	/// and the user layers the host names in <see cref="names"/> (8 to 31); an unknown name gives -1.</summary>
	public struct LayerMask
	{
		public static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "",
			"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

		public static int NameToLayer(string layerName) { return string.IsNullOrEmpty(layerName) ? -1 : System.Array.IndexOf(names, layerName); }
	}
}
