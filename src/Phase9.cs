using UnityEngine;
using System.Collections;

public partial class Phase9 : InterfaceScreen
{
    public CharacterStateManager _characterManager;
    
    protected SoundEffectsManager _soundFXManager;

    public Transform earthPos;
	public GameObject impactFX;

    private CameraSwitcher camSwitcher;
	
	public Transform missionTarget = null;
	
	private Waypoint targetWaypoint;
	public GameObject waypointPrefab;
	
	private Phase9DebrisLODManager lodManager = null;
	
	/// <summary>
	/// Number of qualifying hits the heat shield survives; the heat shield bar shows what is left
	/// of it.
	/// </summary>
	[SerializeField] private int allowedImpactCount;
	private int impactCount;
	
	[SerializeField] private float damageInterval = 1f;
	private float lastImpactTime = 0f;

    protected HudInfoDisplay _hudInfo;
	
	// -------------------------------------

	// Standard init
	protected override void Initialize()
	{
        _soundFXManager = SoundEffectsManager.Instance;
	}

	// Standard activate
	protected override void Activate()
	{
		// Clears LOD subscribers left over from an earlier run before the mission restarts.
		lodManager = GameObject.Find( "DebrisLODManager" ).GetComponent< Phase9DebrisLODManager >();
		lodManager.Clear();
		
        this._characterManager = GameObject.Find("Player").GetComponent<CharacterStateManager>();
        camSwitcher = GameObject.Find("CameraSwitcher").GetComponent< CameraSwitcher >();
		
		targetWaypoint = ((GameObject)Instantiate( waypointPrefab )).GetComponent< Waypoint >();
		targetWaypoint.Set( missionTarget );
        HUDObjectController.GetInstance().RegisterPersistentHUDObject( targetWaypoint,
		    GameObject.Find( "PopupManager" ).transform );
		
        camSwitcher.SetTarget( GameManager.Instance.playerObject );
        camSwitcher.ActivateCamera();
		
        _soundFXManager.playBGM( SoundEffectsManager.TYPE.GAMEBGM_01 );

        // The hit counter, the bar and the heat shield are reset on each activation so a retry
        // starts at full shield.
        impactCount = 0;
        transform.GetChild( 0 ).GetChild( 1 ).gameObject.SetActive( true );
        Notifiers.ShieldBar.SetHealth( allowedImpactCount );
		
		// Starting the cooldown here ignores hits in the first damageInterval seconds.
		lastImpactTime = Time.time;
        SetHUDProperties( "Heatshield Status:" , "" , "Damages:" , "Still Intact" , "Destroyed" );
	    // Control is handed to the player only once the intro finishes.
	    GameManager.Instance.LoadIntro( typeof( Phase9Intro ).Name , () => {
            _characterManager.SetInControl( true );
	    });
    }

	// Standard deactivate
	protected override void Deactivate()
	{
        targetWaypoint.Destroy();
        _characterManager.GetComponent< AstronautInputController >().enabled = false;
        StartCoroutine( EndMission() );
	}
	
	/// <summary>
	/// The character goes to the death screen's camera man space.
	/// </summary>
	private void OnCharacterPresent( GameObject character )
	{
        Phase9Death death = InterfaceManager.Instance.GetScreenByType( typeof( Phase9Death ) ) as Phase9Death;
        if( death != null )
            death.OnCharacterPresent( character );
	}
	
	/// <summary>
	/// Raises the target reached event.
	/// </summary>
	public void OnTargetReached()
	{
        // Ignores a target reached while another screen, such as the death screen, is current.
        if( InterfaceManager.Instance.CurScreen == this ) //we finished the mission successfully, proceed to the cutscene
		    GameManager.Instance.LoadOutro( GetType().Name );
	}
	
	/// <summary>
	/// Raises the hit object event.
	/// </summary>
	/// <param name='c'>
	/// The collision.
	/// </param>
	public void OnHitObject( Collision c )
	{
        //if impact is slow enough, the shield will bounce it off without taking damage.
        if( c.relativeVelocity.magnitude < 80 )
            return;
		
		// Hits during the cooldown after the last hit are ignored and do not restart it.
		if( Time.time < lastImpactTime + damageInterval )
			return;
		
		// Hits after the shield is gone no longer count (Activate resets the counter).
		if( impactCount >= allowedImpactCount )
			return;
		
		ContactPoint cp = c.contacts[0];
		Instantiate( impactFX, cp.point, Quaternion.identity );
		
		impactCount++;
		
        Notifiers.ShieldBar.SetHealth( allowedImpactCount - impactCount );

        // Damage stops at the limit: input is disabled, the phase closes (the death screen's
        // Retry opens it again), the camera switches, the death screen opens and the shield
        // child is switched off (Activate switches it on again).
        if( impactCount >= allowedImpactCount ) {
            //sending the character to camera man space
            _characterManager.GetComponent< AstronautInputController >().enabled = false;
            InterfaceManager.Instance.CloseScreen( this );
            OnCharacterPresent( _characterManager.gameObject );
		
            //send camera to phase9Death
            GameObject deathCamera = GameObject.Find( "fall_cam_family(Clone)/tracking_cams_p9/scene_cams_normal/camera_swtich_fall_cam" );
            // Cast of the current screen; null if another screen is current.
            camSwitcher.SwitchCamera( InterfaceManager.Instance.CurScreen as Phase9, deathCamera, 2f );
		
            InterfaceManager.Instance.OpenScreen( typeof( Phase9Death ) );
		
            //switch off the heat shield
            gameObject.transform.GetChild( 0 ).GetChild( 1 ).gameObject.SetActive( false );
        }
		// Reached only by a hit that counted, so the cooldown restarts from it.
		lastImpactTime = Time.time;
		
	}

    /// <summary>
    /// The text of the retry popup shown when the heat shield is destroyed.
    /// </summary>
    public static string RetryScreen = "P9RetryMessage";

    /// <summary>
    /// After the phase closes, its HUD objects are cleared.
    /// </summary>
    private IEnumerator EndMission()
    {
        yield return new WaitForEndOfFrame();
        HUDObjectController.GetInstance().Clear();
    }

    /// <summary>
    /// Header line (title and value), progress line, and the values drawn beside them.
    /// </summary>
    private void SetHUDProperties( string header, string headerValue, string progress, string intactValue, string destroyedValue )
    {
        if( _hudInfo == null )
            _hudInfo = FindObjectOfType( typeof( HudInfoDisplay ) ) as HudInfoDisplay;
        if( _hudInfo == null )
            return;
        _hudInfo.HeaderText = header + " " + headerValue;
        _hudInfo.ProgressText = progress;
        _hudInfo.Values = new string[] { intactValue, destroyedValue };
    }
}
