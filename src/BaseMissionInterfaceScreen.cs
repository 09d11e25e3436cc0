using UnityEngine;

public class BaseMissionInterfaceScreen : InterfaceScreen
{
	protected Oxygen						oxygen;
	protected AstronautInputController		controller;
	protected CharacterStateManager			characterStateManager;
	protected System.Action					oxygenDepletedCallback;
	// components
	private CameraControl					_camControl;
	private SceneManager					_manager;
	
	[SerializeField]
	private bool							overridePlayerStart	= false;
	[SerializeField]
	private bool							overridePlayerEnd	= false;

	/// <summary>
	/// Must be called before anything that uses the oxygen, controller or callback fields.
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
		// base.Awake is not called here.
		_camControl = InputManager.Instance.cameraControl;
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
	}

	protected virtual void OnDrawGizmosSelected()
	{
		Gizmos.DrawIcon(transform.position, "iconScreenMission.png");
	}
}
