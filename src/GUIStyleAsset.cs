using UnityEngine;

/// <summary>
/// Wraps one GUIStyle so it can be saved and referenced as an asset.
/// </summary>
public class GUIStyleAsset : ScriptableObject {
	public GUIStyle guiStyle = new GUIStyle();

	/// <summary>
	/// Size the style is drawn at; ResetSize fits Height to the background texture at this Width.
	/// </summary>
	public float Width;
	public float Height;

	public GUIStyle GetGUIStyle() { return guiStyle; }
	public GUIStyle style { get { return guiStyle; } }

	GUISkin _skin;
	/// <summary>
	/// A skin whose labels, boxes and buttons are drawn in this style (to assign to GUI.skin).
	/// </summary>
	public GUISkin Style {
		get {
			if(_skin == null) _skin = new GUISkin();
			_skin.label = _skin.box = _skin.button = guiStyle;
			return _skin;
		}
	}

	public static implicit operator GUIStyle(GUIStyleAsset asset) { return asset != null ? asset.guiStyle : null; }

	/// <summary>
	/// The background texture of the style.
	/// </summary>
	public Texture2D tex {
		get { return guiStyle.normal.background; }
		set { guiStyle.normal.background = value; }
	}

	public void ResetSize() {
		if(tex != null && tex.width > 0)
			Height = Width * tex.height / tex.width;
		guiStyle.fixedWidth = Width;
		guiStyle.fixedHeight = Height;
	}

	public void SetFontColor(Color color) { guiStyle.normal.textColor = color; }
	public void SetFontSize(int size) { guiStyle.fontSize = size; }
	public void SetFontAnchor(TextAnchor anchor) { guiStyle.alignment = anchor; }
}
