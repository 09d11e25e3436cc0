using System.Collections;
using Bedtime.Events;
using UnityEngine;

/// <summary>
/// The sequence of Cutscene7: the robot arm and camera clips play with the cutscene camera, then the
/// outro fades out, puts the scene back and goes on to the next phase.
/// </summary>
public partial class Cutscene7
{
	private Achievement achievement;
	public bool hudActive;

	private InitializeRepairISSMission _phase
	{
		get { return GetComponentInParent<InitializeRepairISSMission>(); }
	}

	private IEnumerator CutsceneSequence()
	{
		cutsceneComplete = skippedFade = false;
		fadeHandle = null;
		ActivateRennies();
		foreach(Renderer ren in airlockUnanimatedRenderers)
			ren.enabled = false;
		foreach(Animation anim in cutsceneAnimations)
			anim.Play();
		cutsceneCameraAnimation.Play();
		_camControl.SwitchToCamera(new CamCut { cam = cameraScript }, 0f);
		Animation last = waitForAnimation != null ? waitForAnimation : cutsceneCameraAnimation;
		while(last.isPlaying)
			yield return null;
		yield return StartCoroutine(OutroSequence());
	}

	private IEnumerator OutroSequence()
	{
		if(cutsceneComplete)
			yield break;
		cutsceneComplete = true;
		if(fadeHandle == null)
			DoFade();
		while(!fadeHandle.complete)
			yield return null;
		fadeComplete = true;
		foreach(Renderer ren in airlockUnanimatedRenderers)
			ren.enabled = true;
		DeactivateRennies();
		_camControl.Reset();
		FocusManager.Instance.popFocus(this);
		FadeManager.Instance.FadeIn(0.75f);
		StartNextPhase();
	}
}
