using UnityEngine;

public class CameraLerpedParentedPosition : CameraScript
{
    public CameraLerpedParentedPosition()
    {
    }

    private VelocityTracker t;

    private bool isStart;
    private float speed;

    private VelocityTracker veloTracker;

    private Rigidbody rig;

    private void Awake()
    {
        rig = GetComponentInParent<Rigidbody>();
    }

    /// <summary>
    /// Each start resets speed to 15 and sets isStart, so a new move does not carry over the
    /// previous speed.
    /// </summary>
    public override void OnStartMoving()
    {
        isStart = true;
        speed = 15;
    }

    /// <summary>
    /// Jumps to this transform on the first call after a start, then follows it lerped by speed per
    /// second; the faster the rigidbody it rides on moves, the tighter it follows.
    /// </summary>
    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
        float follow = isStart ? 1f : Mathf.Clamp01(Time.deltaTime * (speed + (rig != null ? rig.velocity.magnitude : 0f)));
        isStart = false;
        pos = Vector3.Lerp(pos, transform.position, follow);
        forward = Vector3.Slerp(forward, transform.forward, follow);
        up = Vector3.Slerp(up, transform.up, follow);
    }
}
