/*
 * Cutscene screen built on the repair phase. Awake sets its achievement, caches the scene and
 * camera managers, and hides every renderer that carries a RenderComponent. Initialize gathers the
 * robot animations and a camera animation from child objects. Where it looks depends on sequence:
 * for "intro" it searches the children of the phase's current repair target, otherwise the phase's
 * own children. Activate starts the sequence coroutine and takes absolute focus. DoFade stores its
 * fade handle, so a later Skip can mark that fade as skipped before the outro sequence starts.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Bedtime.Events;

public partial class Cutscene7 : CutScene
{
	// VARIABLES
	
	// Animations
	public Animation[] 		cutsceneAnimations;
	public Animation 		cutsceneCameraAnimation;
	public Animation 		waitForAnimation;
	
	// Resources
	public string 			sequence 					= "intro";
	
	// Components
	public CameraScript 	cameraScript;
	protected SceneManager	_sceneManager;
	protected CameraControl	_camControl;
	private FadeManager.FadeHandle	fadeHandle;
	private Renderer[]		rennies;
	
	// control
	private bool			cutsceneComplete			= false;
	private bool			fadeComplete				= false;
	
	public Renderer[]		airlockUnanimatedRenderers; 
	public Cutscen7Part		cutscenePart				= Cutscen7Part.Part1;
	private bool			skippedFade;

	// METHODS

	protected override void Activate() 
	{
		// The coroutine is started before the focus push. Both happen in the same call, so the
		// sequence's first step still runs with the focus already held.
		StartCoroutine(CutsceneSequence());
		
		FocusManager.Instance.pushFocus(FocusManager.Level.Absolute, this);
	}

	protected override void Awake() 
	{
		base.Awake();
		
		achievement				= Achievement.A7a_Cutscene7a; 
		
		_sceneManager			= SceneManager.Instance;
		_camControl 			= InputManager.Instance.cameraControl; 
		// This takes a snapshot at Awake. Renderers created later are not in rennies, so
		// DeactivateRennies and ActivateRennies never touch them.
		rennies					= FindObjectsOfType(typeof(Renderer)) as Renderer[];
		
		DeactivateRennies();
	}
	
	protected override void Deactivate() 
	{
	}

	protected override void Initialize() 
	{
		List<Animation> animations 	= new List<Animation>();
		List<Animation> cameraAnims	= new List<Animation>();
		
		// Get cutscene animations
		if(sequence == "intro")
		{
			// Only direct children of the repair target are searched. Deeper descendants are not
			// visited.
			foreach(Transform childTrans in _phase.currentRepairTarget.transform)
			{	
				// Names shorter than the compared prefix are skipped.
				if(childTrans.name.Length < 7)
					continue;
				
				// The name is lowercased before the prefix test, so matching ignores case. For
				// example, "CutsceneARobot" matches.
				if(childTrans.name.ToLower().StartsWith("cutscenearobo"))
				{
					// A matching child with no Animation adds null to the list.
					Animation anim = childTrans.GetComponent(typeof(Animation)) as Animation;
					
					animations.Add(anim);
				}
			}
			
			foreach(Transform childTrans in _phase.currentRepairTarget.transform)
			{	
				// This second pass runs over the same children, but it collects camera animations.
				if(childTrans.name.Length < 21)
					continue;
				
				if(childTrans.name.ToLower().StartsWith("cutsceneastronautcamstandard") || childTrans.name.ToLower().StartsWith("cutsceneastronautcammissio"))
				{
					Animation anim = childTrans.GetComponent(typeof(Animation)) as Animation;
					
					cameraAnims.Add(anim);
				}
			}
		}
		else
		{			
			// Outside "intro", the search uses the phase's direct children instead of the repair
			// target's.
			foreach(Transform childTrans in _phase.transform)
			{	
				if(childTrans.name.Length < 11)
					continue;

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

				// Prefixes for A and B are both accepted here. The A mission-camera form has its
				// own check below.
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
		}
		
		cutsceneAnimations		= animations.ToArray();
		// The first match in child order becomes the camera animation. Any further matches are
		// dropped.
		cutsceneCameraAnimation	= cameraAnims[0];
	}
	
	public override void Skip ()
	{
		// fadeHandle stays null until DoFade has run. In that case only skippedFade records the
		// skip.
		if(fadeHandle != null)
			fadeHandle.skip = true;
		
		skippedFade	= true;
		
		StartCoroutine(OutroSequence());
	}
	
	protected override void OnGUI()
	{
		// Skip runs only from the skip button that base.OnGUI draws.
		base.OnGUI();
		
		return;
	}

	private void DeactivateRennies()
	{
		// Only renderers carrying a RenderComponent are hidden. Any other renderers keep their
		// state.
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
				ren.enabled	= true;
			}	
		}
	}
	
	public void DoFade()
	{					
		// FadeOut takes 0.75 s. The handle is kept so that Skip can set its skip flag.
		fadeHandle = FadeManager.Instance.FadeOut(0.75f);
	}
}
