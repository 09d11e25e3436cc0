/*
 * Oxygen-refill cutscene. It registers the camera cuts and shows "CamIntro" for three seconds,
 * then fades out. Under the fade, it detaches and re-attaches the input manager's followers around
 * the astronaut, cuts to the last camera and moves the astronaut to startPos. After fading back
 * in, it stops every ThrusterController's coroutines, swaps the phase's model sets and sends
 * "FINISH" to the scene's RepairISSTSM.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spaghetti;

public class CutsceneOxygenRefill : BaseMissionCutscene
{
	private InitializeRepairISSMission			_phase;
	[SerializeField]
	private Animation							airlockAnimation;
	[SerializeField]
	private CamCut[]							cams;
	[SerializeField]
	private ParticleSystem[]					thrusters;
	
	private Renderer[]							renderers;

	public Transform startPos;

	public Animation[]							cutsceneAnimations;
	public Animation							cutsceneCameraAnimation;
	public Animation							waitForAnimation;
	public string								sequence;
	public CameraScript							cameraScript;
	public GameObject							entranceCutsceneParent;
	public GameObject							exitCutsceneParent;

	protected override void Initialize()
	{
		base.Initialize();
		renderers		= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		_phase			= GameObject.Find("PhaseRepairISSRoot").GetComponent<InitializeRepairISSMission>();
	}

	protected override void Activate() 
	{
		// The coroutine is started by name, so the StopCoroutine call at its end can stop it.
		StartCoroutine("CutsceneSequence");
	}

	protected override void Deactivate() 
	{	
	}

	private void FireThrusters()
	{
		foreach(ParticleSystem thruster in thrusters)
		{
			thruster.Play();
		}
	}

	private IEnumerator CutsceneSequence()
	{	
		#region CAMERA ANIMATIONS

		foreach(CamCut cam in cams)
		{
			_camControl.AddCamera(cam);
		}
		
		// "CamIntro" is found by name only because all cuts were registered just before.
		_camControl.SwitchToCamera("CamIntro", 0f);
		
		#endregion
		
		yield return new WaitForSeconds(3f);
		
		#region FADE OUT
		
		// fade out
		FadeManager.FadeHandle	fadeHandle	= FadeManager.Instance.FadeOut(0.75f);
		
		// wait until fading is done
		while(fadeHandle.state != FadeManager.FadeHandle.FadeState.ShouldKill)
		{
			yield return new WaitForEndOfFrame();
		}
		
		#endregion
		
		#region CHARACTER REPOSITION
		
		GameObject character = GameObject.FindGameObjectWithTag("Astronaut");

		character.transform.localRotation =  Quaternion.identity;
		
		// Only followers that use position are detached before the cut.
		foreach (FollowTransform follower in InputManager.Instance.myFollowers) 
		{
			if (follower.UsePosition)
			{
				follower.Un_At(follower.transform);
			}
		}

		// pan to astronaut
		InputManager.Instance.cameraControl.SwitchToCamera(cams[cams.Length - 1], 0f);
		
		// Every non-null follower is parented to the astronaut and re-attached. The astronaut is
		// moved only after this, so those followers move along with it.
		foreach (FollowTransform follower in InputManager.Instance.myFollowers) 
		{
			if (follower != null)
			{
				follower.transform.parent = character.transform;
				follower.At(follower.transform);
			}
		}

		character.transform.position	= startPos.position;
		character.transform.rotation	= startPos.rotation;
		
		#endregion

		// fade in		
		fadeHandle	= FadeManager.Instance.FadeIn(0.75f);
		// The rest of the sequence waits until the fade-in handle reports ShouldKill.
		while(fadeHandle.state != FadeManager.FadeHandle.FadeState.ShouldKill)
		{
			yield return new WaitForEndOfFrame();
		}

		// The thruster controllers' coroutines are stopped on each controller found in the scene.
		foreach (ThrusterController thruster in GameObject.FindObjectsOfType( typeof(ThrusterController) ))
			thruster.StopAllCoroutines();
		
		// finish state and transition
		_phase.SetModelVisibility(false);

		// The state machine is found anywhere in the scene here, not on the phase object.
		var machine = GameObject.FindObjectOfType(typeof(RepairISSTSM)) as RepairISSTSM;
		machine.SendEvent(this, "FINISH");

		
		StopCoroutine("CutsceneSequence");
	}
}
