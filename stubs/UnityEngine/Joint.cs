// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Joints: they hold their settings (no constraint is solved).

namespace UnityEngine
{
	public struct SoftJointLimit
	{
		public float limit { get; set; }
		public float spring { get; set; }
		public float damper { get; set; }
		public float bounciness { get; set; }
		public float contactDistance { get; set; }
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	public struct JointLimits
	{
		public float min { get; set; }
		public float max { get; set; }
		public float minBounce { get; set; }
		public float maxBounce { get; set; }
		public float bounciness { get; set; }
	}

	public struct JointMotor
	{
		public float targetVelocity { get; set; }
		public float force { get; set; }
		public bool freeSpin { get; set; }
	}

	public enum JointDriveMode { None = 0, Position = 1, Velocity = 2, PositionAndVelocity = 3 }
	public enum JointProjectionMode { None = 0, PositionAndRotation = 1, PositionOnly = 2 }
	public enum ConfigurableJointMotion { Locked = 0, Limited = 1, Free = 2 }
	public enum RotationDriveMode { XYAndZ = 0, Slerp = 1 }

	public struct JointDrive
	{
		public JointDriveMode mode { get; set; }
		public float positionSpring { get; set; }
		public float positionDamper { get; set; }
		public float maximumForce { get; set; }
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody { get; set; }
		public Vector3 anchor { get; set; }
		public Vector3 connectedAnchor { get; set; }
		public bool autoConfigureConnectedAnchor { get; set; } = true;
		public Vector3 axis { get; set; } = Vector3.right;
		public float breakForce { get; set; } = float.PositiveInfinity;
		public float breakTorque { get; set; } = float.PositiveInfinity;
		public bool enableCollision { get; set; }
		public bool enablePreprocessing { get; set; } = true;
	}

	public class FixedJoint : Joint { }

	public class HingeJoint : Joint
	{
		public JointMotor motor { get; set; }
		public JointLimits limits { get; set; }
		public JointSpring spring { get; set; }
		public bool useMotor { get; set; }
		public bool useLimits { get; set; }
		public bool useSpring { get; set; }
		public float velocity { get { return 0f; } }
		public float angle { get { return 0f; } }
	}

	public class SpringJoint : Joint
	{
		public float spring { get; set; } = 2f;
		public float damper { get; set; } = 0.2f;
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
		public float tolerance { get; set; } = 0.025f;
	}

	public class CharacterJoint : Joint
	{
		public Vector3 swingAxis { get; set; } = Vector3.up;
		public SoftJointLimit lowTwistLimit { get; set; } = new SoftJointLimit { limit = -20f };
		public SoftJointLimit highTwistLimit { get; set; } = new SoftJointLimit { limit = 70f };
		public SoftJointLimit swing1Limit { get; set; } = new SoftJointLimit { limit = 40f };
		public SoftJointLimit swing2Limit { get; set; } = new SoftJointLimit { limit = 40f };
		public Quaternion targetRotation { get; set; } = Quaternion.identity;
		public Vector3 targetAngularVelocity { get; set; }
		public JointDrive rotationDrive { get; set; }
		public bool enableProjection { get; set; }
		public float projectionDistance { get; set; } = 0.1f;
		public float projectionAngle { get; set; } = 180f;
	}

	public class ConfigurableJoint : Joint
	{
		public Vector3 secondaryAxis { get; set; } = Vector3.up;
		public ConfigurableJointMotion xMotion { get; set; } = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion yMotion { get; set; } = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion zMotion { get; set; } = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularXMotion { get; set; } = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularYMotion { get; set; } = ConfigurableJointMotion.Free;
		public ConfigurableJointMotion angularZMotion { get; set; } = ConfigurableJointMotion.Free;
		public SoftJointLimit linearLimit { get; set; }
		public SoftJointLimit lowAngularXLimit { get; set; }
		public SoftJointLimit highAngularXLimit { get; set; }
		public SoftJointLimit angularYLimit { get; set; }
		public SoftJointLimit angularZLimit { get; set; }
		public Vector3 targetPosition { get; set; }
		public Vector3 targetVelocity { get; set; }
		public Quaternion targetRotation { get; set; } = Quaternion.identity;
		public Vector3 targetAngularVelocity { get; set; }
		public JointDrive xDrive { get; set; }
		public JointDrive yDrive { get; set; }
		public JointDrive zDrive { get; set; }
		public JointDrive angularXDrive { get; set; }
		public JointDrive angularYZDrive { get; set; }
		public JointDrive slerpDrive { get; set; }
		public RotationDriveMode rotationDriveMode { get; set; }
		public JointProjectionMode projectionMode { get; set; }
		public float projectionDistance { get; set; } = 0.1f;
		public float projectionAngle { get; set; } = 180f;
		public bool configuredInWorldSpace { get; set; }
		public bool swapBodies { get; set; }
	}
}
