/*
 * Death screen of phase 9, opened when the heat shield is gone. On activation it stops the ship's
 * turning and offers two choices: retry, or load the first scene. A retry reopens Phase 9 and puts
 * the player back at its spawn point, at rest. Phase 9 calls OnCharacterPresent to hand the
 * character over to the death camera.
 */
using UnityEngine;
using System.Collections;

public partial class Phase9Death : InterfaceScreen
{
    public CharacterStateManager _characterManager;
    
    protected CameraControl _camControl;

    public GameObject deathCamObject;
    private CameraParentedPosition cameraScript;
	
	protected override void Activate()
	{
        this._characterManager = GameObject.Find("Player").GetComponent<CharacterStateManager>();
        
        RotateAround rotateAroundBehaviour = Util.GetComponentInChildren< RotateAround >( "sc_spaceship_src" );
		rotateAroundBehaviour.enabled = false;
		
        // The first callback restarts the phase; the second loads scene index 0.
        Notifiers.RetryGame( Phase9.RetryScreen, () =>
                {
                    // Calling Deactivate directly turns the ship again right away.
                    Deactivate();
                    GameManager.Instance.enabled = true;
                    // Phase 9 opens only from the close callback, after this screen has closed.
                    // Its Activate then resets the hit counter, the shield bar and the shield
                    // child.
                    StartCoroutine( InterfaceManager.Instance.CloseScreen( this, () =>
                    {
                        InterfaceManager.Instance.OpenScreen( typeof( Phase9 ) );
                    } ) );
                    HUDObjectController.GetInstance().Clear();
                    StartCoroutine(PlacePlayerAtSpawn());
                }, () =>
                {
                    Application.LoadLevel( 0 );
                } );
	}
	
	/// <summary>
	/// The ship turns again.
	/// </summary>
	protected override void Deactivate()
	{
        RotateAround rotateAroundBehaviour = Util.GetComponentInChildren< RotateAround >( "sc_spaceship_src" );
        if( rotateAroundBehaviour != null )
            rotateAroundBehaviour.enabled = true;
	}

	/// <summary>
	/// The retried phase starts from the spawn point, at rest.
	/// </summary>
	private IEnumerator PlacePlayerAtSpawn()
	{
        // This resumes after the frame has rendered, so the move comes after everything else done
        // this frame.
        yield return new WaitForEndOfFrame();
        Transform player = _characterManager.transform;
        player.position = _characterManager.spawnPosition.position;
        player.rotation = _characterManager.spawnPosition.rotation;
        // Zeroing both velocities stops the retried run from keeping the motion of the failed one.
        if( player.rigidbody != null ) {
            player.rigidbody.velocity = Vector3.zero;
            player.rigidbody.angularVelocity = Vector3.zero;
        }
	}
	
	internal void OnCharacterPresent( GameObject character ){
        CameraSwitcher camSwitcher = GameObject.Find( "CameraSwitcher" ).GetComponent< CameraSwitcher >();
        _characterManager.GetComponent< AstronautInputController >().enabled = true;
        _characterManager.GetComponent< LookAtMovementDirection >().SetFixedTarget( "ADV_fall_spaceship_body" );
        this.cameraScript = character.GetComponentInChildren< CameraParentedPosition >();
        // Assigning these two handlers replaces any earlier ones with handlers that do nothing.
        camSwitcher.OnTargetReplaced = ( obj ) =>
            {
            };
        camSwitcher.OnCameraPrepared = delegate()
        {
        };

        camSwitcher.OnCameraReplaced = ( obj ) =>
            {
                // Once the camera has been replaced, the timed callback applies the PromptFlee
                // animation target and shows the death message.
                StartCoroutine( Util.TimedCoroutine( 0, 1, ( count, passed, max ) =>
                    {
                        _characterManager.GetComponent< AstronautAnimationController >().SetAnimation( GameObject.Find( "Phase9Death/Phase9DeathAnimation/PromptFlee" ).transform );
                        Notifiers.ShowHelmetMessageMedium( "P9DeathMessage", false );
                    } ) );
            };

        // Starts the camera script found among the character's children; Phase 9 makes the camera
        // switch itself.
        this.cameraScript.running = true;
	}
}
