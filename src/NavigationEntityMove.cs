/*
 * Gives navigation code a single write-only position with two ways to move: through a
 * CharacterController, which collides, or by setting a Transform directly.
 */
using UnityEngine;

public abstract class NavigationEntityMove : MonoBehaviour
{
	public abstract Vector3 position
	{
		set;
	}
}

public class NavigationEntityMoveByCC : NavigationEntityMove
{
	public CharacterController characterController;
	#region implemented abstract members of NavigationEntityMove
	public override Vector3 position
	{
	  // The CharacterController is moved to the value.
	  set{
		  // Move takes a displacement, so the target minus the current position is passed; a
		  // collision can stop it short.
		  characterController.Move(value - characterController.transform.position);
	  }
	}
	#endregion
}

public class NavigationEntityMoveByTransform : NavigationEntityMove
{
	public Transform trans;
	#region implemented abstract members of NavigationEntityMove
	public override Vector3 position
	{
	  set{
		    	this.trans.position = value;
		
	  }
	}
	#endregion
	

}
