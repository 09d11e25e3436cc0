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

    private CameraControl _camControl;
    private float _startTime;

    public enum RenderState
    {
        ALL_OFF,
        ALL_ON
    }

    /// <summary>
    /// The CameraControl this script drives; the scene's one unless set.
    /// </summary>
    public CameraControl camControl
    {
        get
        {
            if (_camControl == null)
                _camControl = (CameraControl)FindObjectOfType(typeof(CameraControl));
            return _camControl;
        }
        set { _camControl = value; }
    }

    /// <summary>
    /// True between StartMoving and StopMoving.
    /// </summary>
    public bool running
    {
        get { return _running; }
        set { _running = value; }
    }

    /// <summary>
    /// Seconds since the last StartMoving.
    /// </summary>
    protected float elapsedTime
    {
        get { return Time.time - _startTime; }
    }

    /// <summary>
    /// ALL_OFF switches the script off and, if it drives the camera, lets go of it; ALL_ON
    /// switches it on.
    /// </summary>
    public void SetRenderState(RenderState state)
    {
        enabled = state != RenderState.ALL_OFF;
        if (!enabled && camControl != null && camControl.CurrentCameraScript == this)
            camControl.CurrentCameraScript = null;
    }

    /// <summary>
    /// This script takes the old one's place: it is switched on and becomes the camera's main
    /// script.
    /// </summary>
    public void CopyOldCameraValues(CameraScript old)
    {
        SetRenderState(RenderState.ALL_ON);
        if (camControl != null)
            camControl.CurrentCameraScript = this;
    }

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
        _running = true;
        _startTime = Time.time;
        OnStartMoving();
    }

    /// <summary>
    /// Only a running script stops, so a script told twice hears OnStopMoving once.
    /// </summary>
    public void StopMoving()
    {
        if (!_running)
            return;
        _running = false;
        OnStopMoving();
    }

    public virtual void OnStartMoving()
    {
    }

    public virtual void OnStopMoving()
    {
    }
}
