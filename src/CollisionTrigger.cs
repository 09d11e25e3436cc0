using System;
using UnityEngine;

/// <summary>
/// Passes its trigger's enter and exit on to whoever listens.
/// </summary>
public class CollisionTrigger : MonoBehaviour
{
	public event Action<Collider> onTriggerEnter;
	public event Action onTriggerExit;

	protected void OnTriggerEnter(Collider other)
	{
		if (onTriggerEnter != null)
			onTriggerEnter(other);
	}

	protected void OnTriggerExit(Collider other)
	{
		if (onTriggerExit != null)
			onTriggerExit();
	}
}
