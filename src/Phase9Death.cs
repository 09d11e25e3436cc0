using UnityEngine;

public partial class Phase9Death : InterfaceScreen
{
    public CharacterStateManager _characterManager;
    
    protected CameraControl _camControl;

    public GameObject deathCamObject;
    private CameraParentedPosition cameraScript;
	
	protected override void Activate()
	{
        this._characterManager = GameObject.Find("Player").GetComponent<CharacterStateManager>();
        
        // Stops the ship's rotation while the death screen is shown.
        RotateAround rotateAroundBehaviour = Util.GetComponentInChildren< RotateAround >( "sc_spaceship_src" );
		rotateAroundBehaviour.enabled = false;
		
        // Retry closes this screen, reopens Phase9 and clears HUD objects; the other choice
        // reloads scene 0.
        Notifiers.RetryGame( Phase9.RetryScreen, () =>
                {
                    Deactivate();
                    GameManager.Instance.enabled = true;
                    // Phase9 is opened only after the close coroutine finishes.
                    StartCoroutine( InterfaceManager.Instance.CloseScreen( this, () =>
                    {
                        InterfaceManager.Instance.OpenScreen( typeof( Phase9 ) );
                    } ) );
                    HUDObjectController.GetInstance().Clear();
                    StartCoroutine(Load());
                }, () =>
                {
                    Application.LoadLevel( 0 );
                } );
	}
	
	protected override void Deactivate()
	{
		
	}
	
	/// <summary>
	/// Gives input back, keeps the character facing the ship body and starts the parented camera.
	/// </summary>
	void OnCharacterPresent( GameObject character ){
        CameraSwitcher camSwitcher = GameObject.Find( "CameraSwitcher" ).GetComponent< CameraSwitcher >();
        _characterManager.GetComponent< AstronautInputController >().enabled = true;
        _characterManager.GetComponent< LookAtMovementDirection >().SetFixedTarget( "ADV_fall_spaceship_body" );
        this.cameraScript = character.GetComponentInChildren< CameraParentedPosition >();
        camSwitcher.OnTargetReplaced = ( obj ) =>
            {
            };
        camSwitcher.OnCameraPrepared = delegate()
        {
        };

        camSwitcher.OnCameraReplaced = ( obj ) =>
            {
                // Starting at 0, so the flee animation and the helmet message follow the camera
                // replacement at once.
                StartCoroutine( Util.TimedCoroutine( 0, 1, ( count, passed, max ) =>
                    {
                        _characterManager.GetComponent< AstronautAnimationController >().SetAnimation( GameObject.Find( "Phase9Death/Phase9DeathAnimation/PromptFlee" ).transform );
                        Notifiers.ShowHelmetMessageMedium( "P9DeathMessage", false );
                    } ) );
            };

        this.cameraScript.running = true;
	}
}
