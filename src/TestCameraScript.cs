/*
 * CameraScript subclass overriding the query that returns position, forward and up vectors through
 * ref parameters.
 */
using UnityEngine;

public class TestCameraScript : CameraScript
{
    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up){}
}
