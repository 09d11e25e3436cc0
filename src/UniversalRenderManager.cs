using UnityEngine;

public enum RenderMode {
	NORMAL,
	CIRCLE
}

/// <summary>
/// Which half of the split view a camera renders (VideoSettingsScreen gives 1 and 2).
/// </summary>
public enum FaceMode {
	NONE,
	LEFT,
	RIGHT
}

/// <summary>
/// Render settings of a camera: its mode, face and target width.
/// </summary>
public class UniversalRenderManager : MonoBehaviour {
	public RenderMode currentMode;
	public FaceMode currentFace;
	public int targetWidth;
}
