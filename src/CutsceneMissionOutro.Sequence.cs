using System.Collections;
using UnityEngine;

/// <summary>
/// The sequence of the mission outro: the robot arm and camera clips play with the cutscene camera,
/// then it fades out and the mission goes on.
/// </summary>
public partial class CutsceneMissionOutro
{
	private IEnumerator CutsceneSequence()
	{
		fadeHandle = null;
		foreach(Animation anim in cutsceneAnimations)
			anim.Play();
		cutsceneCameraAnimation.Play();
		_camControl.SwitchToCamera(new CamCut { cam = cameraScript }, 0f);
		Animation last = waitForAnimation != null ? waitForAnimation : cutsceneCameraAnimation;
		while(last.isPlaying)
			yield return null;
		if(fadeHandle == null)
			DoFade();
		while(!fadeHandle.complete)
			yield return null;
		ResetOnCutsceneEnd(-1);
	}
}
