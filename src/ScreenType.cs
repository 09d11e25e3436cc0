/// <summary>
/// Tablet or phone, plus a private 163 base DPI and an editor override flag.
/// </summary>
public static class ScreenType {
	public enum Type {
		Tablet,
		Phone
	}
	
	const float baseDPI = 163;
	
	const bool dpiEditorModeOverride = true;
}
