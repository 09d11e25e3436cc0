/*
 * Outro cutscene of phase 9. Activation shows the idle models of rennie and rennie_spare_tire,
 * starts the docking pan and the Earth's turning, and clears the bob rotation of all three pan
 * cameras. Deactivation resets the camera and gives both astronaut objects back their layer and
 * hidden models. SetEarthPos moves the phase 9 target onto a given transform.
 */
using UnityEngine;

public partial class Phase9Outro : CutScene
{
	[SerializeField] private Animation dockingPanAnimationComponent = null;
	[SerializeField] private string dockingPanAnimationString = null;
	[SerializeField] private GameObject RenderersRoot = null;
	[SerializeField] private Transform dockingPanEarthTransform = null;
	[SerializeField] private CameraParentedPosition dockingPanCamera = null;
	[SerializeField] private Animation decopPanAnimationComponent = null;
	[SerializeField] private string decopPanAnimationString = null;
	[SerializeField] private Transform decopPanEarthTransform = null;
	[SerializeField] private CameraParentedPosition decopPanCamera = null;
	[SerializeField] private Material burnyMat = null;
	[SerializeField] private GameObject explosion1FX = null;
	[SerializeField] private GameObject flameTrailFX = null;
	[SerializeField] private Transform explosion1Trans = null;
	[SerializeField] private Transform explosion2Trans = null;
	[SerializeField] private Animation finalPanAnimationComponent = null;
	[SerializeField] private string finalPanAnimationString = null;
	[SerializeField] private Transform finalPanEarthTransform = null;
	[SerializeField] private CameraParentedPosition finalPanCamera = null;
    protected CameraControl _camControl;
	
	protected override void Initialize()
	{
		base.Initialize();
		
		explosion1FX.SetActive( false );
		flameTrailFX.SetActive( false );
        
        _camControl = GameObject.Find("Camera").GetComponent<CameraControl>();
	}
	
	protected override void Activate()
	{
		base.Activate();
		
		Phase_9_Config config = (Phase_9_Config)FindObjectOfType( typeof( Phase_9_Config ) );
		// The coroutine is only stored in the inherited field; it is not started here.
		coroutine = PlayCutscene( config.character.transform );
		doTransition = false;

		// On each activation, the first child of the character's parent gets unit scale again.
		config.character.transform.parent.GetChild(0).transform.localScale = new Vector3(1,1,1);
		
		DeactivateRennies();

        dockingPanAnimationComponent.Play( dockingPanAnimationString );
		// The Earth keeps turning until the docking pan Earth transform is destroyed. At the
		// default 4 degrees per second, it makes a full turn in 90 seconds.
		StartCoroutine( Phase_9_Config.StationAroundEarth( dockingPanEarthTransform ) );

		dockingPanCamera.bobRotation = decopPanCamera.bobRotation = finalPanCamera.bobRotation = null;
	}

    private void DeactivateRennies()
    {
        // Each object is optional and skipped when it is not found. Motion components are switched
        // only on rennie, not on the spare.
        GameObject rennie = GameObject.Find( "rennie" );
        if( rennie != null )
        {
            rennie.GetComponent<AstronautMotionController>().SetEnabledComponents( false );
            // Layer 0 is Unity's Default layer; ActivateRennies puts both objects back on layer 9.
            rennie.layer = 0;
            // From here the variable holds the child model, which is shown and set to idle.
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( true );
            rennie.animation.Play( "AstroBoy_Idle_A" );
        }
        rennie = GameObject.Find( "rennie_spare_tire" );
        if( rennie != null )
        {
            rennie.layer = 0;
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( true );
            rennie.animation.Play( "AstroBoy_Idle_A" );
        }
    }

    private void ActivateRennies()
    {
        GameObject rennie = GameObject.Find( "rennie" );
        if( rennie != null )
        {
            rennie.GetComponent<AstronautMotionController>().SetEnabledComponents( true );
            rennie.layer = 9; // captain layer
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( false );
        }
        rennie = GameObject.Find( "rennie_spare_tire" );
        if( rennie != null )
        {
            rennie.layer = 9; // captain layer
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( false );
        }
    }
	
	/// <summary>
	/// Hands the camera back and gives the astronauts back before starting the docking pan.
	/// </summary>
	protected override void Deactivate()
	{
		base.Deactivate();

        _camControl.Reset();
        ActivateRennies();

		DockingPan();
	}
	
    /// <summary>
    /// Copies t's world position, rotation and overall scale onto the phase 9 target, found through
    /// the scene's config.
    /// </summary>
    public void SetEarthPos( Transform t )
    {
        Phase_9_Config config = (Phase_9_Config)FindObjectOfType( typeof( Phase_9_Config ) );
        Transform earth = config.phase9Target.transform;
        earth.position = t.position;
        earth.rotation = t.rotation;
        // t's world scale becomes the target's local scale.
        earth.localScale = t.lossyScale;
        Transform child = earth.GetChild( 0 );
        // The child takes the inverse of the earth's new scale, so it keeps its size; for a scale of 2
        // it becomes 0.5, and a zero axis gives infinity.
        child.localScale = new Vector3( 1 / earth.localScale.x, 1 / earth.localScale.y, 1 / earth.localScale.z );
    }
}
