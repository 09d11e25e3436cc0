/*
 * Opening cutscene of the repair mission. It registers all camera cuts, shows "CamIntro" for three
 * seconds and fades out. Under the fade, it resets the astronaut's rotation, releases focus, cuts
 * to the last camera and places the astronaut at startPos. One second later, it sends
 * "PLAYSUCCESSAUDIO" to the phase's state machine. Init, which InitializeRepairISSMission calls on
 * restart, stops the sequence and clears hasFinished, so the cutscene can run again.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutsceneMissionIntro : BaseMissionCutscene 
{
	private InitializeRepairISSMission			_phase;
	protected SoundEffectsManager				_soundFXManager;
	[SerializeField]
	private Animation							airlockAnimation;
	[SerializeField]
	private CamCut[]							cams;
	[SerializeField]
	private ParticleSystem[]					thrusters;
	
	private Renderer[]							renderers;

	public Transform startPos;
	protected override void Initialize()
	{
		base.Initialize();
		renderers		= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		_phase			= GameObject.Find("PhaseRepairISSRoot").GetComponent<InitializeRepairISSMission>();
	}

	/// <summary>
	/// The cutscene can be played again from its start.
	/// </summary>
	public void Init()
	{
		// Stopping the coroutines first keeps a sequence left from a previous run from finishing
		// after the restart.
		StopAllCoroutines();
		hasFinished = false;
	}

	protected override void Activate() 
	{
		// The coroutine is started by name, so StopCoroutine("CutsceneSequence") can stop it.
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

		// Every cut is registered before the switch, so "CamIntro" can be found by name.
		foreach(CamCut cam in cams)
		{
			_camControl.AddCamera(cam);
		}
		
		_camControl.SwitchToCamera("CamIntro", 0f);
		
		#endregion
		
		yield return new WaitForSeconds(3f);

		// fade out
		FadeManager.FadeHandle	fadeHandle	= FadeManager.Instance.FadeOut(0.75f);
		
		// wait until fading is done
		while(fadeHandle.state != FadeManager.FadeHandle.FadeState.ShouldKill)
		{
			yield return new WaitForEndOfFrame();
		}
		
		// The astronaut is looked up by its "Astronaut" tag.
		GameObject character = GameObject.FindGameObjectWithTag("Astronaut");

		character.transform.localRotation =  Quaternion.identity;
		
		// Focus is released while the screen is still dark, before the player sees the astronaut.
		FocusManager.Instance.popFocus(this);

		// pan to astronaut
		InputManager.Instance.cameraControl.SwitchToCamera(cams[cams.Length - 1], 0f);

		// The astronaut is moved after the camera cut, while the fade still hides the jump.
		character.transform.position	= startPos.position;
		character.transform.rotation	= startPos.rotation;
		
		yield return new WaitForSeconds(1f);
		
		// This event is sent to the RepairISSTSM on the phase object.
		_phase.GetComponent<RepairISSTSM>().SendEvent(this, "PLAYSUCCESSAUDIO");
		
		StopCoroutine("CutsceneSequence");
	}
}
