/*
 * Gives each debris part listed by the scene's Phase9DebrisReplacer a HUD waypoint and keeps the
 * parts' distance checks running.
 */
using UnityEngine;
using System.Collections.Generic;
using Corelib;

public class Phase9DebrisMarker : MonoBehaviour
{
    private List<Phase9DistanceFromPlayer> debrisDistances;

    protected void Start()
    {
        debrisDistances = new List<Phase9DistanceFromPlayer>();

        Phase9DebrisReplacer replacer = GameObject.Find("Phase9DebrisReplacer").GetComponent<Phase9DebrisReplacer>();
        foreach( GameObject debris in replacer.allDebrisParts ) {
            debrisDistances.Add( debris.GetComponent<Phase9DistanceFromPlayer>() );

            Waypoint waypoint = ((GameObject)Instantiate( Resources.Load( Waypoint.PREFAB ) ) ).GetComponent<Waypoint>();
            waypoint.Set( debris.transform );
            HUDObjectController.GetInstance().RegisterPersistentHUDObject( waypoint );
        }
    }

    protected void Update()
    {
        foreach( Phase9DistanceFromPlayer distanceTrigger in debrisDistances ) {
            // A distance check switches itself off once it fires; turning it on every frame keeps
            // it checking.
            distanceTrigger.enabled = true;
        }
    }
}
