using UnityEngine;

public class CameraParentedPosition : CameraScript
{
    public float preferredFOV;

    /// <summary>
    /// A transform whose local rotation (a head-bob animation) is added to the view; null for none.
    /// </summary>
    public Transform bobRotation;

    private Vector3 _relativePosition;
    private Vector3 _relativeRotation;

    /// <summary>
    /// Offset of the camera from this transform, in its local space.
    /// </summary>
    public void relativePosition(Vector3 position)
    {
        _relativePosition = position;
    }

    /// <summary>
    /// Euler angles turning the view away from this transform's forward.
    /// </summary>
    public void relativeRotation(Vector3 eulerAngles)
    {
        _relativeRotation = eulerAngles;
    }

    public CameraParentedPosition()
    {
    }

    /// <summary>
    /// The camera sits on this transform (plus the relative offset) and looks along it.
    /// </summary>
    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
        Quaternion rotation = transform.rotation * Quaternion.Euler(_relativeRotation);
        if (bobRotation != null)
            rotation = rotation * bobRotation.localRotation;
        pos = transform.TransformPoint(_relativePosition);
        forward = rotation * Vector3.forward;
        up = rotation * Vector3.up;
    }

    /// <summary>
    /// Replaces the incoming field of view with the configured one.
    /// </summary>
    public override void GetFieldOfView(ref float fov)
    {
        fov = preferredFOV;
    }
}
