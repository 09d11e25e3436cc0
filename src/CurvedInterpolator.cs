using UnityEngine;

/// <summary>
/// Eases a time through a duration (0 to 1, ease in and out). Reset makes the next Interpolate
/// the start: times count from it.
/// </summary>
public class CurvedInterpolator
{
	public EasingType easing = EasingType.easeInOut;

	private bool restart = true;
	private float start;

	public void Reset()
	{
		restart = true;
	}

	public float Interpolate(float time, float duration)
	{
		if (restart)
		{
			start = time;
			restart = false;
		}
		return EaserFactory.Ease(duration > 0 ? Mathf.Clamp01((time - start) / duration) : 1f, easing);
	}
}
