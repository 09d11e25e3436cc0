using UnityEngine;

/// <summary>
/// Holds the camera at a fixed pose: its own transform's at Awake, or the one set. Position and
/// rotation are write-only properties.
/// </summary>
public class CameraFixedPosition : CameraScript
{
    public CameraFixedPosition()
    {
    }

    private Vector3 _position;
    private Quaternion _rotation = Quaternion.identity;

    public Vector3 position
    {
        set
        {
            _position = value;
        }
    }

    public Quaternion rotation
    {
        set
        {
            _rotation = value;
        }
    }

    private void Awake()
    {
        _position = transform.position;
        _rotation = transform.rotation;
    }

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
        pos = _position;
        forward = _rotation * Vector3.forward;
        up = _rotation * Vector3.up;
    }
}
