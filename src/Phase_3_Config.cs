/*
 * Sets up stage three in Awake. It spawns a waypoint at the target position under this object,
 * finds Player1 beside it, spawns the station with a second character parented to it, stops the
 * StarMedium particles emitting, and hides the station. OnBuddyReached is subscribed to the
 * station's Waypoint while this component is enabled.
 */
using UnityEngine;

public class Phase_3_Config : MonoBehaviour
{
public GameObject spaceStation;
public Transform phase3TargetPosition;

public GameObject waypointPrefab;
public GameObject character2_prefab;
public GameObject phase3Target {get; private set;}
public GameObject character {get; private set;}
public GameObject character2 {get; private set;}

public AnimationClip character2_idle;
public string deathAnimation;

Renderer[] _renderers;
Collider[] _colliders;


Phase3 phase3;
Waypoint buddyWaypoint;

    void Awake()
    {
        GameObject waypoint = Instantiate(waypointPrefab, phase3TargetPosition.position, Quaternion.identity) as GameObject;
        waypoint.transform.parent = transform;

        // The waypoint prefab needs a child named target.
        phase3Target = waypoint.transform.Find("target").gameObject;

        // Player1 must be a sibling of this object, and StarMedium must also sit under that same
        // parent.
        character = transform.parent.FindChild("Player1").gameObject;

        phase3 = GetComponent<Phase3>();

        // The station prefab must carry a Waypoint component, which is read below.
        GameObject buddyTarget = Instantiate(spaceStation, phase3TargetPosition.position, Quaternion.identity) as GameObject;
        buddyTarget.transform.parent = transform;

        // Spawned at the spawned station's position, then parented to it.
        character2 = Instantiate(character2_prefab, buddyTarget.transform.position, Quaternion.identity) as GameObject;
        character2.transform.parent = buddyTarget.transform;

        GameObject hp_buddy = character.transform.parent.FindChild("StarMedium").gameObject;
        ParticleSystem hp_buddy_particles = hp_buddy.GetComponent<ParticleSystem>();

        hp_buddy_particles.enableEmission = false;

        buddyWaypoint = buddyTarget.GetComponent<Waypoint>();
        ChangeStationState(false);
    }


    void OnEnable()
    {
        // Awake runs before the first OnEnable, so buddyWaypoint is already set here.
        buddyWaypoint.OnWaypointReached += OnBuddyReached;
    }

    void OnBuddyReached(Collider other)
    { 
    }

    void OnDisable()
    {
        buddyWaypoint.OnWaypointReached -= OnBuddyReached;
    }

    void ChangeStationState(bool state)
    {
        // Renderers and colliders under the Waypoint's object are both switched, so the station
        // neither shows nor triggers. The second character, parented under the station, is
        // switched with it.
        _renderers = buddyWaypoint.GetComponentsInChildren<Renderer>();
        for (int i = 0; i < _renderers.Length; i++)
        {
            _renderers[i].enabled = state;
        }

        _colliders = buddyWaypoint.GetComponentsInChildren<Collider>();
        for (int i = 0; i < _colliders.Length; i++)
        {
            _colliders[i].enabled = state;
        }
    }
}
