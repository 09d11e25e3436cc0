/*
 * Holds a trigger collider and its events, with hooks for objects entering and leaving the trigger
 * and for switching colliders.
 */
using UnityEngine;

public class Phase9DebrisColliderEnabler : MonoBehaviour
{
	[SerializeField] private Collider ownTrigger;
	private ColliderEvents triggerEvents;

	public void Initialize()
	{
	}

	private void EnableAll()
	{
	}

	private void DisableAll()
	{
	}

	protected void OnTriggerEnter( Collider otherCollider )
	{
	}

	protected void OnTriggerExit( Collider otherCollider )
	{
	}

	private void SetColliders( bool to )
	{
	}
}
