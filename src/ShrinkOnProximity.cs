using UnityEngine;

public class ShrinkOnProximity : MonoBehaviour
{
	[SerializeField]
	private float							farDistance			= 50f;
	[SerializeField]
	private float							closeDistance		= 10f;
		
	private Transform						_cameraTrans;
	private Transform						_trans;
	private Vector3							_baseScale;
	
	private void Awake()
	{
		_baseScale				= transform.localScale;
	}
	
	private void Update()
	{
		// The scale is set from the base scale each frame. At a distance of 100 and farDistance 50
		// it is half the base scale. At a distance of 0 the scale stays as it was.
		Camera cam				= Camera.mainCamera;
		float dist				= Vector3.Distance(cam.transform.position,transform.position);

		// scale this thing by its distance to the camera
		if (dist > 0f)
			transform.localScale	= farDistance / dist 
										* _baseScale;
	}
}
