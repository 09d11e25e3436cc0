using UnityEngine;

/// <summary>
/// Base for scripts that set the camera's primary position and look vectors; CameraLayer blends
/// between two of them.
/// </summary>
public abstract class CameraScript : MonoBehaviour
{
    // The camera script will have primary control over the position and lookat of the camera
    // Don't have to use all the additive functions
    private bool _running;

    private Transform _trans;

    private void OnDrawGizmosSelected()
    {
    }

    public abstract void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up);

    /// <summary>
    /// Default leaves fov as passed in, so scripts without a preferred value keep the incoming one.
    /// </summary>
    public virtual void GetFieldOfView(ref float fov)
    {
    }

    public void StartMoving()
    {
    }

    public void StopMoving()
    {
    }

    public virtual void OnStartMoving()
    {
    }

    public virtual void OnStopMoving()
    {
    }
}
