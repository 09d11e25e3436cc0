/// <summary>
/// Eases a 0 to 1 fraction by an EasingType.
/// </summary>
public static class EaserFactory
{
	public static float Ease(float fraction, EasingType type)
	{
		// The fraction is not clamped here; CurvedInterpolator clamps it to 0..1 before it calls.
		switch (type)
		{
			case EasingType.easeIn:
				return EasingFunction.easeIn.Eval(fraction);
			case EasingType.easeOut:
				return EasingFunction.easeOut.Eval(fraction);
			case EasingType.easeInOut:
				return EasingFunction.easeInOut.Eval(fraction);
			case EasingType.easeInOutMild:
				return EasingFunction.easeInOutMild.Eval(fraction);
			// Any type not listed above returns the fraction unchanged, so 0.3 stays 0.3, a linear
			// ease.
			default:
				return fraction;
		}
	}
}
