/*
 * Outro screen of the repair mission. Initialize refills the oxygen that InitVars supplied, so
 * InitVars must run first. It then hides every renderer carrying a RenderComponent and collects
 * robot and astronaut-camera animations from the phase's children. Activate starts the cutscene
 * sequence. Deactivate shows the hidden renderers again. DoFade keeps its fade handle in
 * fadeHandle.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class CutsceneMissionOutro : BaseMissionInterfaceScreen
{
	/// <summary>
	/// This nested enum is the type of cutscenePart, which selects Part1 or Part2 and defaults to
	/// Part1.
	/// </summary>
	public enum Cutscen7Part
	{
		Part1,
		Part2,
	}

	public Animation[]							cutsceneAnimations;
	public Animation							cutsceneCameraAnimation;
	public Animation							waitForAnimation;
	
	public string								sequence		= "";
	public CameraScript							cameraScript;
	protected SceneManager						_sceneManager;
	private FadeManager.FadeHandle 				fadeHandle		= null;
	
	private Renderer[]							rennies;
	
	private bool								cutsceneComplete	= false;
	private bool								fadeComplete		= false;
	public Renderer[]							airlockUnanimatedRenderers;
	public Cutscen7Part							cutscenePart		= Cutscen7Part.Part1;
	private InitializeRepairISSMission			_phase;
	private bool								skippedFade			= false;

	protected override void Activate() 
	{
		base.Activate ();

		StartCoroutine(CutsceneSequence());
	
	}

	protected override void Deactivate() 
    {
		base.Deactivate();
		
		ActivateRennies					();
	}

	protected override void Initialize() 
	{
		base.Initialize();
		// The phase is found by its object name in the scene.
		_phase					= GameObject.Find("PhaseRepairISSRoot").GetComponent<InitializeRepairISSMission>();
		// oxygen is set only by InitVars, so it is null here unless RepairISSTSM.Init ran earlier.
		oxygen.Refill();

		// This takes a snapshot at Initialize. Renderers spawned later are not hidden, and they
		// are not shown again on Deactivate.
		rennies					= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		DeactivateRennies		();
		
		List<Animation> animations 	= new List<Animation>();
		List<Animation> cameraAnims	= new List<Animation>();
		
		// Get cutscene animations
		foreach(Transform childTrans in _phase.transform)
		{	
			// Names shorter than 11 characters skip the robot prefix tests.
			if(childTrans.name.Length < 11)
				continue;

			// Names are lowercased, so both robot prefixes match regardless of case.
			if(childTrans.name.ToLower().StartsWith("cutscenearob") || childTrans.name.ToLower().StartsWith("cutscenebrob"))
			{
				Animation anim = childTrans.GetComponent(typeof(Animation)) as Animation;
				
				animations.Add(anim);
			}
		}
		
		foreach(Transform childTrans in _phase.transform)
		{	
			if(childTrans.name.Length < 20)
				continue;

			// Matching here is the same as in Cutscene7's non-intro branch. Only
			// "cutsceneaastronautcammissio" can add an animation in the nested check.
			if(childTrans.name.ToLower().StartsWith("cutsceneaastronautcamstan") || childTrans.name.ToLower().StartsWith("cutscenebastronautcammis"))
			{
				Animation anim = childTrans.GetComponent(typeof(Animation)) as Animation;
				
				cameraAnims.Add(anim);
			}
			else if(childTrans.name.Length >= 23)
			{		
				if(childTrans.name.ToLower().StartsWith("cutsceneaastronautcamstan") || childTrans.name.ToLower().StartsWith("cutsceneaastronautcammissio"))
				{
					Animation anim = childTrans.GetComponent(typeof(Animation)) as Animation;
					
					cameraAnims.Add(anim);
				}
			}
		}
		
		cutsceneAnimations		= animations.ToArray();
		// The first camera animation in child order is used, and the rest are dropped.
		cutsceneCameraAnimation	= cameraAnims[0];
	}
	
	private void DeactivateRennies()
	{
		foreach(Renderer ren in rennies)
		{
			if(ren.GetComponent<RenderComponent>() != null)
			{
				ren.enabled	= false;
			}	
		}
	}
	private void ActivateRennies()
	{
		foreach(Renderer ren in rennies)
		{
			if(ren.GetComponent<RenderComponent>() != null)
			{
				// Only the renderers that DeactivateRennies hid, those with a RenderComponent, are
				// enabled again.
				ren.enabled	= true;
			}	
		}
	}
	
	public void DoFade()
	{
		// FadeOut takes 0.75 s, and its handle is kept in fadeHandle.
		fadeHandle = FadeManager.Instance.FadeOut(0.75f);
	}

}
