/*
 * A waypoint graphic whose drawing step draws nothing.
 */
using UnityEngine;

public class WG_TargetReticle : WaypointGraphic 
{
    protected override void DrawGraphic()
    {
    }
}
