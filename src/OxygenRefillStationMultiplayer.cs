/*
 * Station that overrides the response to reaching its waypoint while keeping the base release on
 * leaving.
 */
using UnityEngine;

public class OxygenRefillStationMultiplayer : OxygenRefillStation
{
    protected override void OnStationReached(Collider other)
    {
    }
}
