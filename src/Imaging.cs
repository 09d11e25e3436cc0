using UnityEngine;

public static class Imaging {
	static Texture2D _blankTexture = null, _clearTexture = null;
	
	public static void SetColor(Material m, Color c) {
		// Color is a struct, so only the null material check can cause an early return.
		if(m==null || c==null)return;
		m.color = c;
	}
	public static void DrawGUIRect(Rect r, Color c) {
		// The previous GUI tint is restored so later GUI calls are not recoloured.
		Color oc = GUI.color;
		GUI.color = c;
		GUI.DrawTexture(r, Texture2D.whiteTexture);
		GUI.color = oc;
	}

	/// <summary>
	/// Fits the texture to the rect, then places it by the anchor. The placement is relative to the
	/// rect's origin, offset by half the fitted texture's size.
	/// </summary>
	public static void DrawTextureAligned(Rect rect, Texture2D texture, ScaleMode scaleMode, TextAnchor alignment) {
		if(texture==null)return;
		IntRect texturePosition = new IntRect(0,0,texture.width, texture.height);
		// Fit works in whole pixels, so sizes are truncated. Example: 100.7 becomes 100.
		texturePosition.Fit((int)rect.width, (int)rect.height, scaleMode);

		IntRect targetPosition = new IntRect(0, 0, texturePosition.width, texturePosition.height);
		// Each case sets the centre at that anchor point. UpperLeft keeps the origin 0,0.
		switch(alignment) {
			case TextAnchor.UpperLeft:
				break;
			case TextAnchor.UpperCenter:
				targetPosition.center = new Vector2((int)rect.width/2, 0);
				break;
			case TextAnchor.UpperRight:
				targetPosition.center = new Vector2((int)rect.width, 0);
				break;
				
			case TextAnchor.MiddleLeft:
				targetPosition.center = new Vector2(0, (int)rect.height/2);
				break;
			case TextAnchor.MiddleCenter:
				targetPosition.center = new Vector2((int)rect.width/2, (int)rect.height/2);
				break;
			case TextAnchor.MiddleRight:
				targetPosition.center = new Vector2((int)rect.width, (int)rect.height/2);
				break;
			
			case TextAnchor.LowerLeft:
				targetPosition.center = new Vector2(0, (int)rect.height);
				break;
			case TextAnchor.LowerCenter:
				targetPosition.center = new Vector2((int)rect.width/2, (int)rect.height);
				break;
			case TextAnchor.LowerRight:
				targetPosition.center = new Vector2((int)rect.width, (int)rect.height);
				break;
		}
		// The y value is flipped against Screen.height, which treats rect.y as measured from the
		// bottom of the screen.
		GUI.DrawTexture(new Rect(rect.x + targetPosition.x, (Screen.height - rect.y) - targetPosition.y, texturePosition.width, texturePosition.height), texture, ScaleMode.ScaleToFit, true);
	}
}
