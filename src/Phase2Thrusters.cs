/*
 * Groups thrusters into six inspector arrays by direction: clockwise, counterclockwise, top,
 * bottom, left and right. It has one Thrust method per group.
 */
using UnityEngine;

public class Phase2Thrusters : MonoBehaviour
{
    public Phase2Thruster[] clockwiseThrusters;
    
    public Phase2Thruster[] counterClockwiseThrusters;
    
    public Phase2Thruster[] topThrusters;
    
    public Phase2Thruster[] bottomThrusters;
    
    public Phase2Thruster[] leftThrusters;
    
    public Phase2Thruster[] rightThrusters;

    public void ThrustClockwise()
    {
    }

    public void ThrustCounterClockwise()
    {
    }

    public void ThrustLeft()
    {
    }

    public void ThrustRight()
    {
    }

    public void ThrustTop()
    {
    }

    public void ThrustBottom()
    {
    }
}
