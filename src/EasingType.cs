/// <summary>
/// Keep these numbers fixed; stored settings refer to them by value.
/// </summary>
public enum EasingType {
	none = 0,
	easeIn = 1,
	easeOut = 2,
	easeInOut = 3,
	easeInOutMild = 4,
	// The names FadeInfo and CameraLayer's callers use.
	Linear = none,
	EaseIn = easeIn,
	EaseOut = easeOut,
	EaseInOut = easeInOut
}
