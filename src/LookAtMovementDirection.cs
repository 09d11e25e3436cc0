using UnityEngine;

/// <summary>
/// Turns the object to where it moves, or to a fixed target once one is set.
/// </summary>
public class LookAtMovementDirection : MonoBehaviour
{
	private Transform fixedTarget;

	/// <summary>
	/// From now on the object faces the GameObject of that name.
	/// </summary>
	public void SetFixedTarget(string name)
	{
		GameObject target = GameObject.Find(name);
		fixedTarget = target != null ? target.transform : null;
	}

	private void LateUpdate()
	{
		if (fixedTarget != null)
			transform.LookAt(fixedTarget);
		else if (rigidbody != null && rigidbody.velocity.sqrMagnitude > 0.0001f)
			transform.rotation = Quaternion.LookRotation(rigidbody.velocity);
	}
}
