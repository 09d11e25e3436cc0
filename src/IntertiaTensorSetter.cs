using UnityEngine;

public class IntertiaTensorSetter : MonoBehaviour
{
    //we tried to adjust the mass center here
	
	[SerializeField] private float factor = 10;
	
	private void Start()
	{
		// Only the Y offset is kept; for localPosition y = 5, pos.y = 0.2.
		Vector3 pos = transform.localPosition * .04f;
		pos.x = 0;
		pos.z = 0;
		
		Rigidbody body = rigidbody;
		// Moves the centre of mass down by pos, then moves the object up by factor times pos.
		body.centerOfMass -= pos;
		transform.localPosition += pos *factor;	
	}
}
