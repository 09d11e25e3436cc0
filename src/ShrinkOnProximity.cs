using UnityEngine;

public class ShrinkOnProximity : MonoBehaviour
{
	[SerializeField]
	private float							farDistance			= 50f;
	[SerializeField]
	private float							closeDistance		= 10f;
		
	private Transform						_cameraTrans;
	private Transform						_trans;
	
	private void Update()
	{
		// The scale is multiplied, not set, so it compounds every frame. At a distance of 100 and
		// farDistance 50, the scale halves each frame. A distance of 0 divides by zero.
		Camera cam				= Camera.mainCamera;
		float dist				= Vector3.Distance(cam.transform.position,transform.position);

		// scale this thing by its distance to the camera
		transform.localScale	= farDistance / dist 
									* new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
	}
}
