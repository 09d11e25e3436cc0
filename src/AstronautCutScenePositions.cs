using UnityEngine;

/// <summary>The astronaut as the cutscenes place it.</summary>
public class AstronautCutScenePositions : MonoBehaviour
{
	public Transform parent
	{
		get { return transform.parent; }
		set { transform.parent = value; }
	}

	public void zeroVelocityAndAngularVelocity()
	{
		rigidbody.velocity = Vector3.zero;
		rigidbody.angularVelocity = Vector3.zero;
	}
}
