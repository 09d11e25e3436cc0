/// <summary>
/// Chooses which Rigidbody values are serialized: velocity, angular velocity, or both.
/// </summary>
public enum OnSerializeRigidBody { OnlyVelocity, OnlyAngularVelocity, All }
