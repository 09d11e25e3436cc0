/*
 * Makes camScript the current camera script of the scene's CameraControl, after calling its Start.
 * The CameraControl is found once and then cached.
 */
using UnityEngine;

public class SetCameraScriptActive : MonoBehaviour
{
	protected CameraControl _camControl;
	
	public CameraScript camScript;
	
	public void SetActive()
	{
		WJLogger.Log("HITTTTTTTTTTTTTTTTTTTTT SetCameraScriptActive:SetActive():"+camScript.name);
		
		if(_camControl == null)
		{
			_camControl = (CameraControl)FindObjectOfType(typeof(CameraControl));
		}
		_camControl.Start();
		_camControl.CurrentCameraScript = camScript;
	}
}
