using UnityEngine;

/// <summary>
/// Position and rotation are write-only properties.
/// </summary>
public class CameraFixedPosition : CameraScript
{
    public CameraFixedPosition()
    {
    }

    public Vector3 position
    {
        set
        {
        }
    }

    public Quaternion rotation
    {
        set
        {
        }
    }

    private void Awake()
    {
    }

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
    }
}
