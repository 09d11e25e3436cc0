using UnityEngine;

public class CameraParentedPosition : CameraScript
{
    public float preferredFOV;

    public CameraParentedPosition()
    {
    }

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
    }

    /// <summary>
    /// Replaces the incoming field of view with the configured one.
    /// </summary>
    public override void GetFieldOfView(ref float fov)
    {
        fov = preferredFOV;
    }
}
