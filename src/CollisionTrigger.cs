using System;
using UnityEngine;

/// <summary>
/// Passes its trigger's enter and exit by a collider of ColliderTag on to whoever listens.
/// </summary>
public class CollisionTrigger : MonoBehaviour
{
	public event Action<Collider> onTriggerEnter;
	public event Action onTriggerExit;

	public string ColliderTag = "Player";

	protected void OnTriggerEnter(Collider other)
	{
		if (onTriggerEnter != null && other.CompareTag(ColliderTag))
			onTriggerEnter(other);
	}

	protected void OnTriggerExit(Collider other)
	{
		if (onTriggerExit != null && other.CompareTag(ColliderTag))
			onTriggerExit();
	}
}
