/*
 * Cutscene for a fixed repair target. Activate jumps the astronaut's named animation to its last
 * frame and holds it there. It then starts a sequence that shows the camera cuts, waits ten
 * seconds and fades in. The coroutine ends only when the fade handle reaches ShouldKill.
 * Deactivate resets the camera control when any cuts were set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutsceneFixTarget : BaseMissionCutscene
{
	private InitializeRepairISSMission			_phase;
	[SerializeField]
	private CamCut[]							cams;
	
	private Renderer[]							renderers;
	public string animName;
	public Animation astronautAnimationComponent;
	protected override void Initialize()
	{
		base.Initialize();
		renderers		= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		// The phase is found by its object name in the scene.
		_phase			= GameObject.Find("PhaseRepairISSRoot").GetComponent<InitializeRepairISSMission>();
	}

	protected override void Activate() 
	{
		// normalizedTime 1 with ClampForever holds the clip on its final pose. Setting enabled to
		// false stops the state from advancing.
		astronautAnimationComponent[animName].normalizedTime = 1.0f;
		astronautAnimationComponent[animName].wrapMode = WrapMode.ClampForever;
		astronautAnimationComponent[animName].enabled = false;

		astronautAnimationComponent.animation.Play(animName);		
		StartCoroutine(CutsceneSequence());
	}

	protected override void Deactivate() 
	{	
		if(cams.Length != 0)
		{
			_camControl.Reset();
		}
	}

	private IEnumerator CutsceneSequence()
	{	
		// All cuts are switched to in the same frame, so the last one in the list is the one seen.
		foreach(CamCut cam in cams)
		{
			_camControl.AddCamera(cam);	
			_camControl.SwitchToCamera(cam.name, 10);
		}
		
		yield return new WaitForSeconds(10f);
		
		FadeManager.FadeHandle	fadeHandle	= FadeManager.Instance.FadeIn(0.75f);
		
		// The state is polled once per frame, so the coroutine lasts as long as the fade.
		while(fadeHandle.state != FadeManager.FadeHandle.FadeState.ShouldKill)
		{
			yield return new WaitForEndOfFrame();
		}
	}
}
