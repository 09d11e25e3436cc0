/*
 * Impact cutscene at a repair target. After impactTime, it spawns the impact effect at
 * impactTransform, plays the explosion sound and steps through the camera cuts, each for its
 * activeTime. It then waits ten more seconds, fades in and sends "ENTER" to the phase's
 * RepairISSTSM. Deactivate resets the camera control when cuts were set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutsceneFixTargetImpact : BaseMissionCutscene
{
	private InitializeRepairISSMission			_phase;
	protected SoundEffectsManager				_soundFXManager;
	public Animation							cutsceneAnimation;
	public string								cameraPan;
	public Transform							impactTransform;
	public GameObject							impactEffect;
	public float								impactTime;
	[SerializeField]
	private CamCut[]							cams;

	private Renderer[]							renderers;

	protected override void Initialize()
	{
		base.Initialize();
		renderers		= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		_phase			= GameObject.Find("PhaseRepairISSRoot").GetComponent<InitializeRepairISSMission>();
	}

	protected override void Activate() 
	{	
		_soundFXManager		= SoundEffectsManager.Instance;

		// The coroutine is started by name, so StopCoroutine("CutsceneSequence") at its end can
		// stop it.
		StartCoroutine("CutsceneSequence");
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
		// The sequence expects at least two camera cuts.
		d.Assert(cams.Length >= 2);
		
		// For example, an impactTime of 2 makes the explosion appear two seconds after activation.
		yield return new WaitForSeconds(impactTime);
		
		(Instantiate(impactEffect, impactTransform.position, impactTransform.rotation) as GameObject).transform.parent = impactTransform;

		_soundFXManager.PlaySoundEffect("ITV_Explosion");

		#region CAMERA ANIMATIONS
		
		// Each cut comes on in turn for its activeTime.
		foreach(CamCut cam in cams)
		{
			_camControl.AddCamera(cam);
			_camControl.SwitchToCamera(cam.name);
			// The total time is the sum of the cuts' activeTime values, plus the ten-second wait
			// that follows.
			yield return new WaitForSeconds(cam.activeTime);
		}
		
		// now wait for camera animation to end
		yield return new WaitForSeconds(10f);

		#endregion
		
		foreach(Renderer ren in renderers)
		{
			if(ren.GetType() == typeof(Light))
			{
				ren.light.enabled = false;
			}
		}
		
		// "ENTER" is sent only once this fade-in has finished.
		FadeManager.FadeHandle handle	= FadeManager.Instance.FadeIn(0.75f);
		
		while(handle.state != FadeManager.FadeHandle.FadeState.ShouldKill)
			yield return new WaitForEndOfFrame();

		_phase.GetComponent<RepairISSTSM>().SendEvent(this, "ENTER");
		
		StopCoroutine("CutsceneSequence");
	}
}
