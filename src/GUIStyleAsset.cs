using UnityEngine;

/// <summary>
/// Wraps one GUIStyle so it can be saved and referenced as an asset.
/// </summary>
public class GUIStyleAsset : ScriptableObject {
	public GUIStyle guiStyle;
}
