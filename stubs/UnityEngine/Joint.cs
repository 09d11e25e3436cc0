// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Joints: they hold their settings (no constraint is solved).

namespace UnityEngine
{
	public class Joint : Component
	{
		public Rigidbody connectedBody { get; set; }
		public Vector3 anchor { get; set; }
		public float breakForce { get; set; } = float.PositiveInfinity;
		public bool enableCollision { get; set; }
	}

	public class SpringJoint : Joint
	{
		public float spring { get; set; } = 2f;
		public float damper { get; set; } = 0.2f;
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
	}

	public class CharacterJoint : Joint
	{
	}
}
