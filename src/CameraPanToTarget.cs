/*
 * Keeps the camera at origin and points it at destination, using world up or origin's up. Its
 * field of view either eases from startFov to destFov over the first half of duration, or jumps
 * straight to destFov.
 */
using UnityEngine;

public class CameraPanToTarget : TargetedCameraScript
{   
	public override void OnStartMoving()
	{
		base.OnStartMoving();
	}

	public override void OnStopMoving()
	{
		base.OnStopMoving();
	}

	public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
	{
		Vector3 direction=(destination.position - origin.position).normalized;
		pos=new Vector3(origin.position.x,origin.position.y,origin.position.z);		
		forward = direction;
		
		if(forceWorldUp)
		{
			up=Vector3.up;
		}
		else
		{	
			up=origin.up;
		}
	}

	public override void GetFieldOfView(ref float fov)
	{
		if (zoom)
		{			
			// A new destFov restarts the curved interpolator. With duration 4, the zoom takes 2
			// seconds and then holds.
			if(destFov!=currentFov)
			{
				currentFov=destFov;
				curvedInterpolator.Reset();
			}
			
			float zoomTime=base.duration/2;
			float elapsed = Mathf.Clamp(elapsedTime, 0, zoomTime);
			fov=(Mathf.Lerp(startFov, currentFov, curvedInterpolator.Interpolate(elapsed,zoomTime)));
		}
		else
		{
			if(destFov!=currentFov)
			{
				currentFov=destFov;
				curvedInterpolator.Reset();
			}			
			
			fov=currentFov;
		}
	}

	public Transform origin;
	public Transform destination;
	public bool forceWorldUp;
	public bool zoom;
	public float startFov;
	public float destFov;
	
	private float currentFov;
}
