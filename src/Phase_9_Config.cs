using System;
using UnityEngine;

/// <summary>
/// Sets up the Phase 9 scene objects and shows or hides every renderer and collider of its level
/// with this component.
/// </summary>
public class Phase_9_Config : MonoBehaviour
{
	public GameObject spaceStation;
	public GameObject phase3Target_prefab;
	public GameObject character2_prefab;

    public AnimationClip character2_idle = null;

    private Renderer[] _renderers;
    private Collider[] _colliders;

    public GameObject character { get; private set; }
    public GameObject character2 { get; private set; }
    public GameObject phase9Target { get; private set; }

    private GameObject station;
    private GameObject phase3Target_prefab_instantiated;

    void Awake()
    {
        // Looked up by name; a missing object leaves these null.
        character = GameObject.Find( "rennie_boy" );
        character2 = Instantiate( character2_prefab ) as GameObject;

        phase9Target = GameObject.Find( "phase9_spaceship" );
        phase9Target.layer = LayerMask.NameToLayer( "World" );

        // Set the idle animation of the second character
        try {
            AnimationState state = character2.animation[character2_idle.name];
            character2.animation.Stop();
            AnimationState idleState = character2.animation[state.name];
            idleState.time = 0;
            idleState.enabled = true;
            idleState.weight = 1;
        }
        catch( Exception e ) {
            Debug.LogWarning( e.Message );
        }

        // Snapshot taken in Awake; objects created later are not toggled by OnEnable and
        // OnDisable.
        _renderers = transform.root.GetComponentsInChildren<Renderer>();
        _colliders = transform.root.GetComponentsInChildren<Collider>();
    }

    void OnEnable()
    {
        foreach( Renderer r in _renderers )
            r.enabled = true;

        foreach( Collider c in _colliders )
            c.enabled = true;

        ChangeStationState( true );
    }

    void OnDisable()
    {
        foreach( Renderer r in _renderers )
            r.enabled = false;

        foreach( Collider c in _colliders )
            c.enabled = false;

        ChangeStationState( false );
    }

    /// <summary>
    /// Degrees the Earth turns per second under the orbiting station.
    /// </summary>
    public static float orbitDegreesPerSecond = 4f;

    /// <summary>
    /// Runs as a coroutine: the station goes around the Earth, shown as the Earth turning under it,
    /// for as long as the Earth exists.
    /// </summary>
    public static System.Collections.IEnumerator StationAroundEarth( Transform earth )
    {
        while( earth != null ) {
            earth.Rotate( 0, orbitDegreesPerSecond * Time.deltaTime, 0 );
            yield return null;
        }
    }

    /// <summary>
    /// The first true creates the station and target; later calls only toggle them on and off.
    /// </summary>
    public void ChangeStationState( bool state )
    {
        if( state == true ) {
            // prefab not yet instantiated
            if( station == null ) {
                // If the target is created but the station throws, station stays null and the next
                // true creates both again.
                try {
                    phase3Target_prefab_instantiated = (GameObject)GameObject.Instantiate( phase3Target_prefab );
                    station = (GameObject)GameObject.Instantiate( spaceStation );
                    station.layer = 0;
                }
                catch( Exception e ) {
                    Debug.LogException( e );
                }
            }
            else {
                phase3Target_prefab_instantiated.active = true;
                station.active = true;
            }
        }
        else {
            // make common variables invisible to save performance.
            phase3Target_prefab_instantiated.active = false;
            if( station != null )
                station.active = false;
        }
    }
}
