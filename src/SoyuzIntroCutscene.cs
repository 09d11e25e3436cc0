/*
 * Intro cutscene before phase 9. Activation switches off rennie_boy's motion components and shows
 * its idle model, starts the Earth turning, cuts to the cutscene camera and plays the pan.
 * Deactivation resets the camera, opens Phase 9, hides the station and switches rennie_boy's
 * components back on. SetEarthPos places the phase 9 target on the Earth node.
 */
using UnityEngine;

public class SoyuzIntroCutscene : CutScene
{
	public Animation cutsceneAnimationComponent;
	public string pan;
	public CameraParentedPosition parentedCamScript;
	public Transform earthNode;
	public Renderer[] soyuzRenderers;
	
    protected CameraControl _camControl;
    
	protected override void Initialize()
	{
        _camControl = GameObject.Find("Camera").GetComponent<CameraControl>();
    }

    protected override void Activate()
	{
		base.Activate();
		
		doTransition = false;
		
		DeactivateRennies();
        // Sets the station's Z to 0.0004 on every activation.
        station.transform.position = new Vector3( station.transform.position.x, station.transform.position.y, 0.0004f );
		StartCoroutine( Phase_9_Config.StationAroundEarth( earthNode ) );
        // The pan plays on the cutscene camera, and the cutscene ends with it.
        _camControl.SwitchToCamera( new CamCut { cam = parentedCamScript }, 0f );
        cutsceneAnimationComponent.Play( pan );
        // Minimum and maximum are both the pan's length, so a 12-second pan calls Skip after 12
        // seconds; no per-step callback is given.
        StartCoroutine( Util.TimedCoroutine( cutsceneAnimationComponent[ pan ].length, cutsceneAnimationComponent[ pan ].length, null, Skip ) );
    }
	
    private void DeactivateRennies()
    {
        GameObject rennie = GameObject.Find("rennie_boy");
        if( rennie != null )
        {
            rennie.GetComponent<AstronautMotionController>().SetEnabledComponents( false );
            // Layer 0 is Unity's Default layer; ActivateRennies puts the object back on layer 9.
            rennie.layer = 0;
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( true );
            rennie.animation.Play( "AstroBoy_GymnaticIdle_A" );
        }
    }

    private void ActivateRennies()
    {
        GameObject rennie = GameObject.Find("rennie_boy");
        if( rennie != null )
        {
            rennie.GetComponent<AstronautMotionController>().SetEnabledComponents( true );
            rennie.layer = 9; // captain layer
            rennie = Util.GetGameObject( rennie, "AstroBoy_root/Astronaut_1" );
            rennie.SetActive( false );
        }
    }
	
	/// <summary>
	/// Deactivate the cutscene - this cutscene has no deactivate animation.
	/// </summary>
	protected override void Deactivate()
	{
		base.Deactivate();
		
        _camControl.Reset();
        // Opening Phase 9 here passes play over to it when the cutscene ends.
        InterfaceManager.Instance.OpenScreen( typeof( Phase9 ) );
		
        station.active = false;
        ActivateRennies();
	}
	
	public void SetEarthPos()
    {
        Phase_9_Config config = (Phase_9_Config)FindObjectOfType( typeof( Phase_9_Config ) );
        config.phase9Target.transform.position = earthNode.position;
        config.phase9Target.transform.rotation = earthNode.rotation;
        // lossyScale is the Earth node's world scale, and it becomes the target's local scale.
        config.phase9Target.transform.localScale = earthNode.lossyScale;
        Transform child = config.phase9Target.transform.GetChild( 0 );
        // The child takes the inverse of the target's new scale per axis; a zero axis gives infinity.
        child.localScale = new Vector3( 1 / config.phase9Target.transform.localScale.x, 1 / config.phase9Target.transform.localScale.y, 1 / config.phase9Target.transform.localScale.z );
    }
}
