using UnityEngine;

/// <summary>
/// Additive script: its offset and roll are summed with other additive scripts after the main
/// script places the camera.
/// </summary>
public class CameraShaker : AdditiveCameraScript
{
    public void Shake(float power)
    {
    }

    public void Shake(float power, int shocks)
    {
    }

    public const float shakeAmplitude = 0.7f;

    public const float shakeDuration = 0.4f;

    // how many shakes per shakeDuration
    public int shocks;

    private float shakeMagnitude;


    public void Shake(float power, int shocks, float shakeDuration)
    {
    }

    public override void GetPositionOffset(ref Vector3 offset, Vector3 fwd, Vector3 upVector, ref float roll)
    {
    }
}
