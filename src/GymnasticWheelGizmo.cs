/*
 * Holds a wheel's axis, picked from three directions, and its radius for an editor gizmo.
 */
using UnityEngine;

public class GymnasticWheelGizmo : MonoBehaviour
{
	public enum WheelDirection
	{
		forward = 0,
		up = 1,
		right = 2
	}

	public WheelDirection direction;
	public float radius;

	private void OnDrawGizmos()
	{
	}
}
