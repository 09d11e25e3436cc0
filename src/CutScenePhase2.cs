/*
 * Runs a short intro sequence when the screen activates. It waits two seconds, then fades the
 * screenOverlay to clear black over 1.3 seconds and waits for the fade to finish. After that it
 * turns off the camera script's object and puts the character into first person mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutScenePhase2 : InterfaceScreen
{
	public CameraParentedPosition cameraScript;
	public CharacterStateManager characterStateManager;

	#region Private fields
	private CameraControl _camControl;
	#endregion

	protected override void Activate ()
	{
		//Start with a delay and fade back in:
		StartCoroutine( DoCutscene() );

	}
	
	IEnumerator DoCutscene(){
		
		// This waits by polling Time.time once per frame, so the delay follows scaled time.
		float endTime = Time.time + 2f;
		while(Time.time < endTime){
			yield return null;
		}		
		
		//Fade in
		FadeManager.FadeHandle fadeInHandle = FadeManager.Instance.FadeTo( "screenOverlay", new Color(0f, 0f, 0f, 0f), 1.3f);
		while( !fadeInHandle.complete ) {
			yield return null;
		}
		
		// The camera object must be turned off before SwitchToFPS. A missing cameraScript only
		// logs a warning, and the switch still happens.
		Log("**********Activating astro***********");
		if(cameraScript != null)
			cameraScript.gameObject.SetActive(false);
		else 
			Debug.LogWarning("**********Tried to deactivate cameraScript in CutScenePhase2 -- object was null!!");
		
		characterStateManager.SwitchToFPS ();
	}
}
