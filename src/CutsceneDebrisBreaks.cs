/*
 * Plays the "Cutscene_Debris" camera cuts for ten seconds, then ends the cutscene without loading
 * a scene. Pressing the skip button ends it early through the base Skip.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CutsceneDebrisBreaks : BaseMissionInterfaceScreen
{
	protected override void Awake()
	{
		base.Awake();
	}
	
	protected override void Initialize()
	{
		base.Initialize();
	}

	protected override void Activate() 
	{
		base.Activate();
		
		StartCoroutine(CutsceneSequence());
	}
	
	protected override void Deactivate() 
	{
		base.Deactivate();
	}

	private IEnumerator CutsceneSequence()
	{	
		// Each cut is registered and switched to in turn, so the last camera in the list is the
		// one left active.
		foreach(CamCut cam in SceneManager.Instance.GetCutscene("Cutscene_Debris").cams)
		{
			InputManager.Instance.cameraControl.AddCamera(cam);	
			InputManager.Instance.cameraControl.SwitchToCamera(cam.name);
		}
		
		yield return new WaitForSeconds(10f);

		// -1 keeps the current scene configuration, then moves on to the next phase.
		ResetOnCutsceneEnd(-1);
	}

	private void OnGUI()
	{
		// Skip runs when the skip button is pressed.
		if (GUI.Button(new Rect(GetGUIRect().center.x - 75, GetGUIRect().yMax - 70, 150, 50), Localization.Get("skip")))
			Skip();

		return;
	}
}
