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

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
    }
}
