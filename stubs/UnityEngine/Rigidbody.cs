// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Rigidbody: forces in their modes, integrated each fixed step (semi-implicit Euler), moving its transform.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		Vector3 accel, deltaV, angAccel, deltaW;
		Vector3 centerOfMassValue;
		bool centerOfMassSet;
		Vector3 inertiaValue;
		bool inertiaSet;
		/// <summary>
		/// Never set to true in this stub, so a body never sleeps, unlike Unity, which puts
		/// slow-moving bodies to sleep.
		/// </summary>
		bool sleeping;
		Vector3? pendingPosition;
		Quaternion? pendingRotation;

		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public float angularDrag { get; set; } = 0.05f;
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
		public bool detectCollisions { get; set; } = true;
		public RigidbodyConstraints constraints { get; set; }
		public float maxAngularVelocity { get; set; } = 7f;
		/// <summary>
		/// Stored only; nothing here interpolates, unlike Unity, which smooths the drawn transform
		/// between fixed steps when this is set.
		/// </summary>
		public RigidbodyInterpolation interpolation { get; set; }
		public Quaternion inertiaTensorRotation { get; set; } = Quaternion.identity;

		/// <summary>Local centre of mass; by default the centre of the attached colliders' bounds.</summary>
		public Vector3 centerOfMass
		{
			get
			{
				if (centerOfMassSet) return centerOfMassValue;
				Collider c = GetComponent<Collider>();
				return c != null && transform != null ? transform.InverseTransformPoint(c.bounds.center) : Vector3.zero;
			}
			set { centerOfMassValue = value; centerOfMassSet = true; }
		}
		public Vector3 worldCenterOfMass { get { return transform.TransformPoint(centerOfMass); } }

		/// <summary>Diagonal inertia tensor; by default that of a solid box the size of the collider bounds.</summary>
		public Vector3 inertiaTensor
		{
			get
			{
				if (inertiaSet) return inertiaValue;
				Collider c = GetComponent<Collider>();
				Vector3 s = c != null ? c.bounds.size : Vector3.one;
				if (c is SphereCollider)
				{
					float r = s.x * 0.5f, i = 0.4f * mass * r * r;
					return new Vector3(i, i, i);
				}
				float k = mass / 12f;
				return new Vector3(k * (s.y * s.y + s.z * s.z), k * (s.x * s.x + s.z * s.z), k * (s.x * s.x + s.y * s.y));
			}
			set { inertiaValue = value; inertiaSet = true; }
		}

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			sleeping = false;
			float m = mass > 0f ? mass : 1f;
			switch (mode)
			{
				case ForceMode.Force: accel += force / m; break;
				case ForceMode.Acceleration: accel += force; break;
				case ForceMode.Impulse: deltaV += force / m; break;
				default: deltaV += force; break;
			}
		}
		public void AddTorque(Vector3 torque, ForceMode mode)
		{
			if (isKinematic) return;
			sleeping = false;
			switch (mode)
			{
				case ForceMode.Force: angAccel += ApplyInverseInertia(torque); break;
				case ForceMode.Acceleration: angAccel += torque; break;
				case ForceMode.Impulse: deltaW += ApplyInverseInertia(torque); break;
				default: deltaW += torque; break;
			}
		}
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { AddTorque(transform.TransformDirection(torque), mode); }

		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForceAtPosition(force, position, ForceMode.Force); }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			AddForce(force, mode);
			AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
		}

		Vector3 ApplyInverseInertia(Vector3 worldTorque)
		{
			Quaternion frame = transform.rotation * inertiaTensorRotation;
			Vector3 local = Quaternion.Inverse(frame) * worldTorque;
			Vector3 i = inertiaTensor;
			local = new Vector3(i.x > 1e-9f ? local.x / i.x : 0f, i.y > 1e-9f ? local.y / i.y : 0f, i.z > 1e-9f ? local.z / i.z : 0f);
			return frame * local;
		}

		internal override void EngineFixedUpdate(float dt)
		{
			if (pendingPosition.HasValue) { transform.position = pendingPosition.Value; pendingPosition = null; }
			if (pendingRotation.HasValue) { transform.rotation = pendingRotation.Value; pendingRotation = null; }
			// Only velocity is integrated here: no contacts or collisions are resolved, and
			// detectCollisions has no effect, unlike Unity, where colliders stop a body's motion.
			if (isKinematic || sleeping)
			{
				accel = deltaV = angAccel = deltaW = Vector3.zero;
				return;
			}
			Vector3 v = velocity + deltaV + accel * dt;
			if (useGravity) v += Physics.gravity * dt;
			Vector3 w = angularVelocity + deltaW + angAccel * dt;
			accel = deltaV = angAccel = deltaW = Vector3.zero;
			v *= Mathf.Clamp01(1f - dt * drag);
			w *= Mathf.Clamp01(1f - dt * angularDrag);
			if (w.magnitude > maxAngularVelocity) w = w.normalized * maxAngularVelocity;
			RigidbodyConstraints c = constraints;
			if ((c & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0f;
			if ((c & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0f;
			if ((c & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0f;
			if ((c & RigidbodyConstraints.FreezeRotationX) != 0) w.x = 0f;
			if ((c & RigidbodyConstraints.FreezeRotationY) != 0) w.y = 0f;
			if ((c & RigidbodyConstraints.FreezeRotationZ) != 0) w.z = 0f;
			velocity = v;
			angularVelocity = w;
			if (v != Vector3.zero) transform.position += v * dt;
			float angle = w.magnitude * dt * Mathf.Rad2Deg;
			if (angle > 0f) transform.rotation = Quaternion.AngleAxis(angle, w.normalized) * transform.rotation;
		}
	}
}
