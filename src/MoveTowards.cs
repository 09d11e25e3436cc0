/*
 * A component that holds a movement speed and has per-frame and gizmo hooks.
 */
using UnityEngine;

public class MoveTowards : MonoBehaviour
{
	private Transform _trans;
	public float speed;

	private void Update()
	{
	}

	private void OnDrawGizmos()
	{
	}
}
