/*
 * Death cutscene for running out of oxygen. It switches through its camera cuts at once and waits
 * five seconds. It then sends a retry notification with an OxygenDepleted payload and marks the
 * screen finished. Unlike the mission cutscenes, it derives from InterfaceScreen directly, so it
 * fetches the camera control in Initialize.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using static Notifiers;
public class CutscenePhase6Death : InterfaceScreen
{
	protected CameraControl					_camControl;
	[SerializeField]
	private CamCut[]						cams;
	
	private Renderer[]						renderers;
	public string animName;
	public Animation astronautAnimationComponent;
	public Transform astronautTransform;
	public float floatSpeed;
	public float turnSpeed;

	protected override void Initialize()
	{
		base.Initialize();
		renderers		= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		// The camera control is cached here, so Initialize must run before CutsceneSequence uses
		// it.
		_camControl		= InputManager.Instance.cameraControl;
	}
	
	protected override void Activate() 
	{
		StartCoroutine(CutsceneSequence());
	}
	
	protected override void Deactivate() 
	{	
	}
	
	private IEnumerator CutsceneSequence()
	{	
		foreach(CamCut cam in cams)
		{
			_camControl.AddCamera(cam);	
			// Every cut is switched to in the same frame, so the last one in cams stays active.
			_camControl.SwitchToCamera(cam.name, 0);
		}
		
		yield return new WaitForSeconds(5f);

		// TargetIndex is -1, and the message is the notifier's retry message.
		var retryNotifier = new Notifier {
			TargetIndex = -1, 
			Message = Notifier.RetryMessage, 
			Payload = RetryResult.OxygenDepleted};

		Notifier.Instance.SendNotification(retryNotifier);
		// hasFinished is set only after the notification has been sent.
		hasFinished	= true;

	}
}
