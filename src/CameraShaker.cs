using UnityEngine;

/// <summary>
/// Additive script: its offset and roll are summed with other additive scripts after the main
/// script places the camera.
/// </summary>
public class CameraShaker : AdditiveCameraScript
{
    public void Shake(float power)
    {
        Shake(power, this.shocks);
    }

    public void Shake(float power, int shocks)
    {
        Shake(power, shocks, shakeDuration);
    }

    public const float shakeAmplitude = 0.7f;

    public const float shakeDuration = 0.4f;

    // how many shakes per shakeDuration
    public int shocks;

    private float shakeMagnitude;

    private int shakeShocks;
    private float shakeStart;
    private float shakeLength;

    /// <summary>
    /// Starts a shake of power × shakeAmplitude that swings shocks times and dies out over
    /// shakeDuration seconds.
    /// </summary>
    public void Shake(float power, int shocks, float shakeDuration)
    {
        shakeMagnitude = power * shakeAmplitude;
        shakeShocks = shocks;
        shakeStart = Time.time;
        shakeLength = shakeDuration;
    }

    /// <summary>
    /// Adds the shake: sideways and up along the view, and a roll in degrees.
    /// </summary>
    public override void GetPositionOffset(ref Vector3 offset, Vector3 fwd, Vector3 upVector, ref float roll)
    {
        float t = shakeLength > 0 ? (Time.time - shakeStart) / shakeLength : 1f;
        if (t >= 1f || shakeMagnitude == 0)
            return;
        float swing = shakeMagnitude * (1f - t) * Mathf.Sin(t * shakeShocks * 2f * Mathf.PI);
        Vector3 right = Vector3.Cross(upVector, fwd).normalized;
        offset += right * swing + upVector * (swing * 0.5f);
        roll += swing * 10f;
    }
}
