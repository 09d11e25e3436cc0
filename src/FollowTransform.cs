using UnityEngine;

/// <summary>
/// Keeps this object at a transform (its position when UsePosition, its rotation when
/// UseRotation) from At until Un_At.
/// </summary>
public class FollowTransform : MonoBehaviour
{
	public Transform target;
	public bool UsePosition = true;
	public bool UseRotation;

	public void At(Transform t)
	{
		target = t;
	}

	/// <summary>
	/// Stops following t (any target when t is this object's own transform).
	/// </summary>
	public void Un_At(Transform t)
	{
		if (target == t || t == transform)
			target = null;
	}

	protected void LateUpdate()
	{
		if (target == null || target == transform)
			return;
		if (UsePosition)
			transform.position = target.position;
		if (UseRotation)
			transform.rotation = target.rotation;
	}
}
