using UnityEngine;

public class CameraEaseToPosition : CameraScript
{
    public float preferredFOV;

    public float beginSpeed;
    public float endSpeed;
    public float speedRampupTime;

    private Timer rampUpTimer;

    /// <summary>
    /// A fresh timer on every start, so each ramp-up begins from zero.
    /// </summary>
    public override void OnStartMoving()
    {
        rampUpTimer = new Timer(speedRampupTime);
    }

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
    }

    /// <summary>
    /// Overrides whatever field of view the caller passed in.
    /// </summary>
    public override void GetFieldOfView(ref float fov)
    {
        fov = preferredFOV;
    }
}
