/// <summary>
/// Render features switched on while a settings page previews the cameras.
/// </summary>
public static class RenderingProfile {
	public static bool vertexLit;
	public static bool forwardAdd;
}
