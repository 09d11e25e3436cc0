/*
 * Forwards Unity's trigger, collision and character-controller callbacks on this object to C#
 * events, so other components can react by subscribing. Each event starts with an empty handler,
 * so with no outside subscribers it is raised on that handler alone.
 */
using System;
using UnityEngine;

public class ColliderEvents : MonoBehaviour
{
	public event Action<Collider> onTriggerEnter = delegate { };

	public event Action<Collider> onTriggerStay = delegate { };

	public event Action<Collider> onTriggerExit = delegate { };

	public event Action<Collision> onCollisionEnter = delegate { };

	public event Action<Collision> onCollisionStay = delegate { };

	public event Action<Collision> onCollisionExit = delegate { };

	public event Action<ControllerColliderHit> onControllerColliderHit = delegate { };

	/// <summary>
	/// Unity calls these by name. Trigger callbacks need a trigger collider, and the controller hit
	/// comes from a CharacterController moving on this object.
	/// </summary>
	protected void OnTriggerEnter(Collider c)
	{
		if (this.onTriggerEnter != null)
		{
			this.onTriggerEnter(c);
		}
	}

	protected void OnTriggerExit(Collider c)
	{
		if (this.onTriggerExit != null)
		{
			this.onTriggerExit(c);
		}
	}

	protected void OnTriggerStay(Collider c)
	{
		if (this.onTriggerStay != null)
		{
			this.onTriggerStay(c);
		}
	}

	protected void OnCollisionEnter(Collision c)
	{
		if (this.onCollisionEnter != null)
		{
			this.onCollisionEnter(c);
		}
	}

	protected void OnCollisionExit(Collision c)
	{
		if (this.onCollisionExit != null)
		{
			this.onCollisionExit(c);
		}
	}

	protected void OnCollisionStay(Collision c)
	{
		if (this.onCollisionStay != null)
		{
			this.onCollisionStay(c);
		}
	}

	protected void OnControllerColliderHit(ControllerColliderHit c)
	{
		if (this.onControllerColliderHit != null)
		{
			this.onControllerColliderHit(c);
		}
	}
}
