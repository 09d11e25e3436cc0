/*
 * Holds an angular velocity and a cached transform, with update and gizmo hooks.
 */
using UnityEngine;

public class RotateAround : MonoBehaviour
{
	private Transform _trans;
	public float angularVelocity;

	protected void Update()
	{
	}

	protected void OnDrawGizmos()
	{
	}
}
