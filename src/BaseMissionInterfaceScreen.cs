using UnityEngine;

public class BaseMissionInterfaceScreen : InterfaceScreen
{
	protected Oxygen						oxygen;
	protected AstronautInputController		controller;
	protected CharacterStateManager			characterStateManager;
	protected System.Action					oxygenDepletedCallback;
	// components
	protected CameraControl					_camControl;
	private SceneManager					_manager;
	protected Mission						_mission;
	
	public AudioClip						trunkAudioClip;
	public AudioClip						crewAudioClip;
	
	[SerializeField]
	private bool							overridePlayerStart	= false;
	[SerializeField]
	private bool							overridePlayerEnd	= false;

	/// <summary>
	/// The values are only stored here. Subclasses such as CutsceneMissionOutro read them later, so
	/// this must run before those screens initialize.
	/// </summary>
	public void InitVars(Oxygen oxygen, AstronautInputController controller, 
	                  CharacterStateManager characterStateManager, System.Action oxygenDepletedCallback)
	{
		this.oxygen							= oxygen;
		this.controller						= controller;
		this.characterStateManager 			= characterStateManager;
		this.oxygenDepletedCallback			= oxygenDepletedCallback;
	}

	protected override void Awake()
	{	
		// base.Awake runs first, so the base screen is set up before the camera control and
		// mission are cached.
		base.Awake();
		_camControl = InputManager.Instance.cameraControl;
		// GetComponentInParent checks this object first and then its ancestors, so the nearest
		// Mission above the screen is the one used.
		_mission = GetComponentInParent<Mission>();
	}

	protected override void Initialize() 
	{
	}
	
	protected override void Activate() 
	{
	}
	
	protected override void Deactivate() 
	{
	}
	
	public override void Skip() 
	{
		// The running sequence is stopped first, so it cannot reach its own ResetOnCutsceneEnd and
		// start the next phase a second time.
		StopAllCoroutines();
		ResetOnCutsceneEnd(-1);
	}

	/// <summary>
	/// The cutscene is over: its cameras are dropped, the scene takes the configuration of that
	/// index (-1 keeps the one it has) and the mission goes on to its next phase.
	/// </summary>
	protected void ResetOnCutsceneEnd(int sceneIndex)
	{
		_camControl.Reset();
		if (sceneIndex >= 0)
			SceneManager.Instance.Load(SceneManager.Instance.configs[sceneIndex].name);
		StartNextPhase();
	}

	protected virtual void OnDrawGizmosSelected()
	{
		// This shows an icon at the screen's position in the editor when the object is selected.
		Gizmos.DrawIcon(transform.position, "iconScreenMission.png");
	}
}
