// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Rigidbody: forces in their modes, integrated each fixed step (semi-implicit Euler), moving its transform.
using System;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }
	public enum RigidbodyInterpolation { None = 0, Interpolate = 1, Extrapolate = 2 }
	public enum CollisionDetectionMode { Discrete = 0, Continuous = 1, ContinuousDynamic = 2 }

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
		public bool freezeRotation
		{
			get { return (constraints & RigidbodyConstraints.FreezeRotation) == RigidbodyConstraints.FreezeRotation; }
			set { constraints = value ? constraints | RigidbodyConstraints.FreezeRotation : constraints & ~RigidbodyConstraints.FreezeRotation; }
		}
		public float maxAngularVelocity { get; set; } = 7f;
		public RigidbodyInterpolation interpolation { get; set; }
		public CollisionDetectionMode collisionDetectionMode { get; set; }
		public float sleepVelocity { get; set; } = 0.14f;
		public float sleepAngularVelocity { get; set; } = 0.14f;
		public float sleepThreshold { get; set; } = 0.005f;
		public int solverIterationCount { get; set; } = 6;
		public bool useConeFriction { get; set; }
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
		public void ResetCenterOfMass() { centerOfMassSet = false; }
		public void ResetInertiaTensor() { inertiaSet = false; }
		public void SetDensity(float density) { }

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}
		public Quaternion rotation
		{
			get { return transform.rotation; }
			set { transform.rotation = value; }
		}

		public void MovePosition(Vector3 position) { pendingPosition = position; }
		public void MoveRotation(Quaternion rot) { pendingRotation = rot; }

		public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public void WakeUp() { sleeping = false; }
		public bool IsSleeping() { return sleeping; }

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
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
		public void AddRelativeForce(Vector3 force) { AddForce(transform.TransformDirection(force), ForceMode.Force); }
		public void AddRelativeForce(Vector3 force, ForceMode mode) { AddForce(transform.TransformDirection(force), mode); }
		public void AddRelativeForce(float x, float y, float z) { AddRelativeForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(float x, float y, float z, ForceMode mode) { AddRelativeForce(new Vector3(x, y, z), mode); }

		public void AddTorque(Vector3 torque) { AddTorque(torque, ForceMode.Force); }
		public void AddTorque(float x, float y, float z) { AddTorque(new Vector3(x, y, z)); }
		public void AddTorque(float x, float y, float z, ForceMode mode) { AddTorque(new Vector3(x, y, z), mode); }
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
		public void AddRelativeTorque(Vector3 torque) { AddTorque(transform.TransformDirection(torque), ForceMode.Force); }
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { AddTorque(transform.TransformDirection(torque), mode); }
		public void AddRelativeTorque(float x, float y, float z) { AddRelativeTorque(new Vector3(x, y, z)); }
		public void AddRelativeTorque(float x, float y, float z, ForceMode mode) { AddRelativeTorque(new Vector3(x, y, z), mode); }

		public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForceAtPosition(force, position, ForceMode.Force); }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			AddForce(force, mode);
			AddTorque(Vector3.Cross(position - worldCenterOfMass, force), mode);
		}

		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius) { AddExplosionForce(explosionForce, explosionPosition, explosionRadius, 0f, ForceMode.Force); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) { AddExplosionForce(explosionForce, explosionPosition, explosionRadius, upwardsModifier, ForceMode.Force); }
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
		{
			Vector3 centre = worldCenterOfMass;
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			Vector3 dir = centre - from;
			float dist = (centre - explosionPosition).magnitude;
			if (explosionRadius > 0f && dist > explosionRadius) return;
			float falloff = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
			Vector3 n = dir.sqrMagnitude > 1e-12f ? dir.normalized : Vector3.up;
			AddForce(n * (explosionForce * falloff), mode);
		}

		public Vector3 GetPointVelocity(Vector3 worldPoint) { return velocity + Vector3.Cross(angularVelocity, worldPoint - worldCenterOfMass); }
		public Vector3 GetRelativePointVelocity(Vector3 relativePoint) { return GetPointVelocity(transform.TransformPoint(relativePoint)); }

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
