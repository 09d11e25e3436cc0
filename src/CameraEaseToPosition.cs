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

    /// <summary>
    /// Moves the camera toward this transform at a speed ramping from beginSpeed to endSpeed over
    /// speedRampupTime, turning its view toward this transform's by the same share of the way.
    /// </summary>
    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
        float speed = rampUpTimer != null ? Mathf.Lerp(beginSpeed, endSpeed, rampUpTimer.progress) : endSpeed;
        float distance = Vector3.Distance(pos, transform.position);
        float share = distance > speed * Time.deltaTime ? speed * Time.deltaTime / distance : 1f;
        pos = Vector3.Lerp(pos, transform.position, share);
        forward = Vector3.Slerp(forward, transform.forward, share);
        up = Vector3.Slerp(up, transform.up, share);
    }

    /// <summary>
    /// Overrides whatever field of view the caller passed in.
    /// </summary>
    public override void GetFieldOfView(ref float fov)
    {
        fov = preferredFOV;
    }
}
