using UnityEngine;
using System.Collections.Generic;

public class InitializeRepairISSMission : Mission 
{
	/// <summary>
	/// The level is a fraction of Oxygen.OXYGEN_MAX. For example, 0.2 starts the astronaut
	/// at a fifth of the maximum.
	/// </summary>
	[Range(0.01f, 1f)]
	[SerializeField] float initialOxygenLevel = 0.2f;

	[SerializeField] float oxygenDepletedTime = 90.0f;
	[SerializeField] CharacterStateManager characterManager;
	[SerializeField] Transform earthPos;
	[SerializeField] Transform spaceStation;

	[SerializeField] GameObject[] enabledModels;
	[SerializeField] GameObject[] disabledModels;

	List<Renderer> enabledRenderers = new List<Renderer>();
	List<Renderer> disabledRenderers = new List<Renderer>();

	List<Collider> enabledColliders;
	List<Collider> disabledColliders;

	Oxygen oxygen;
	CameraSwitcher camSwitcher;

	public Phase8FixedMonitor repairMonitor;

	/// <summary>
	/// Name of the planet the mission looks at.
	/// </summary>
	public string TargetPlanet;
	public StationHullType stationType;

	/// <summary>
	/// The repair target being worked on, and the objects shown while it is being fixed.
	/// </summary>
	public FixTarget currentRepairTarget;
	public GameObject restartCutsceneObjectA;
	public GameObject restartCutsceneObjectB;

	/// <summary>
	/// Raised when the astronaut's oxygen is found to be out.
	/// </summary>
	public event System.Action onDetected;
	/// <summary>
	/// Raised when the mission's time runs out.
	/// </summary>
	public event System.Action onExpire;
	protected void Awake() 
	{
		this.oxygen					= (Oxygen)GetComponent(typeof(Oxygen));
		this.camSwitcher 			= (CameraSwitcher)GetComponent(typeof(CameraSwitcher));
		GetSwitchableModelData();
		// This is a static event, so the handler is called on every character spawn for as long as
		// the subscription lasts.
		LevelLoader.CharacterPresent += OnCharacterPresent;

	}
	
	protected void Start()
	{}


	void OnCharacterPresent(GameObject character)
	{
		Init(character.GetSafeComponentInParent<Oxygen>(), character.GetSafeComponentInParent<AstronautInputController>(),
		     character.GetSafeComponentInParent<CharacterStateManager>(), OnOxygenDepleted);

		AstronautAnimationController controller = character.GetComponentInParent<AstronautAnimationController>();
		
		Animation astro = controller.animationComponent;
		AstronautAnimClips clips = controller._clipData;

		// The controller's audio component is destroyed on every character arrival.
		Object.Destroy(controller.audio);

		spaceStation.gameObject.SetActiveRecursively(true);
		
		astro.Stop();
	 	
		astro.wrapMode = WrapMode.Once;

		// FindObjectOfType returns null when no ReanimationDemoScreen exists, and Init is then
		// called on null.
		ReanimationDemoScreen[] handControls = new ReanimationDemoScreen[] {FindObjectOfType<ReanimationDemoScreen>()};	
		foreach (var item in handControls) {
						item.Init(controller);
				}
		// Cancels every pending Invoke on this behaviour.
		CancelInvoke();
		
		Maneuvering thruster		= character.GetSafeComponentInParent<Maneuvering>();
		RepairISSTSM			machine 		= GetComponent<RepairISSTSM>();

		HUDSpaghetti			hud				= FindObjectOfType<HUDSpaghetti>();
		
		// The state machine restarts before the HUD is initialised.
		machine.Restart();
		hud.Init();			

		this.GetComponent<Phase8FixedMonitor>().Reset();
	}

	void Init(Oxygen oxygen, AstronautInputController controls, CharacterStateManager characterStateManager, System.Action onOxygenDepleted)
	{
		// The arguments are the starting amount and the depletion time. For example, 0.2 * max
		// with 90 s.
		oxygen.Init(initialOxygenLevel * Oxygen.OXYGEN_MAX, oxygenDepletedTime);
		oxygen.onOxygenDepleted -= onOxygenDepleted;
		oxygen.onOxygenDepleted += onOxygenDepleted;
		GetComponent<RepairISSTSM>().Init(oxygen, controls, characterStateManager, onOxygenDepleted);

		// re-set the start cutscene so that it can be repeated

		CutsceneMissionIntro[] cutScenes = (CutsceneMissionIntro[])(FindObjectsOfType(typeof(CutsceneMissionIntro)));

		foreach(CutsceneMissionIntro cutscene in cutScenes)
			cutscene.Init();

		SceneManager.Instance.Init();

		DebugConsole.Log("SceneManager Init while Restart the game *********************", LogLevel.Debug);
	}

	void OnOxygenDepleted()
	{
		if (onDetected != null)
			onDetected();
	}

	/// <summary>
	/// The mission's time is up.
	/// </summary>
	public void Expire()
	{
		if (onExpire != null)
			onExpire();
	}

	/// <summary>
	/// Every model the mission switches must be assigned.
	/// </summary>
	public void CheckComponentAssets()
	{
		foreach (GameObject model in enabledModels)
			if (model == null) Debug.LogError(name + ": an enabled model is missing");
		foreach (GameObject model in disabledModels)
			if (model == null) Debug.LogError(name + ": a disabled model is missing");
	}

	public void ActivateCamera()
	{
	}
		
	/// <summary>
	/// Passing true shows the disabledModels and hides the enabledModels. Passing false does the
	/// opposite. Null entries are skipped.
	/// </summary>
	public void SetModelVisibility(bool enabled)
	{
		foreach(GameObject disabled in disabledModels)
		{
			if(disabled == null) continue;
			
			disabled.active = enabled;
		}

		foreach(GameObject enable in enabledModels)
		{
			if(enable == null) continue;
			
			enable.active = !enabled;
		}
	}

	private void GetSwitchableModelData()
	{
		// Unlike SetModelVisibility, this has no null check, so every entry in both arrays must be
		// set.
		foreach(GameObject model in enabledModels)
		{
			Renderer[] rens = model.GetComponentsInChildren<Renderer>();
			
			foreach(Renderer ren in rens)
			{
				enabledRenderers.Add(ren);
			}
		}
		
		foreach(GameObject model in disabledModels)
		{
			Renderer[] rens = model.GetComponentsInChildren<Renderer>();
			
			foreach(Renderer ren in rens)
			{
				disabledRenderers.Add(ren);
			}
		}
	}

}
