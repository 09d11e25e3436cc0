/*
 * GUI and material drawing helpers: tinting a material, filling a rectangle with a color, and
 * drawing a texture sized to fit a rect and placed at an anchor inside it.
 */
using UnityEngine;

public static class Imaging {
	static Texture2D _blankTexture = null, _clearTexture = null;
	
	public static void SetColor(Material m, Color c) {
		if(m==null || c==null)return;
		m.color = c;
	}
	public static void DrawGUIRect(Rect r, Color c) {
		// GUI.color tints the white texture, and it is restored afterwards so later GUI drawing is
		// not tinted.
		Color previousColor = GUI.color;
		GUI.color = c;
		GUI.DrawTexture(r, Texture2D.whiteTexture);
		GUI.color = previousColor;
	}

	/// <summary>
	/// Fits the texture to the rect, then places it inside the rect by the anchor, relative to the
	/// rect's origin.
	/// </summary>
	public static void DrawTextureAligned(Rect rect, Texture2D texture, ScaleMode scaleMode, TextAnchor alignment) {
		if(texture==null)return;
		IntRect texturePosition = new IntRect(0,0,texture.width, texture.height);
		// Only the size is fitted here; the origin stays at 0,0 until the anchor switch places it.
		texturePosition.Fit((int)rect.width, (int)rect.height, scaleMode);

		IntRect targetPosition = new IntRect(0, 0, texturePosition.width, texturePosition.height);
		// Each case sets the centre so the texture touches the anchor's edges of the rect. UpperLeft
		// keeps the origin 0,0.
		switch(alignment) {
			case TextAnchor.UpperLeft:
				break;
			case TextAnchor.UpperCenter:
				targetPosition.center = new Vector2((int)rect.width/2, texturePosition.height/2f);
				break;
			case TextAnchor.UpperRight:
				targetPosition.center = new Vector2((int)rect.width - texturePosition.width/2f, texturePosition.height/2f);
				break;
				
			case TextAnchor.MiddleLeft:
				targetPosition.center = new Vector2(texturePosition.width/2f, (int)rect.height/2);
				break;
			case TextAnchor.MiddleCenter:
				// A 200x100 rect and a 50x50 texture under ScaleToFit fit to 100x100, and the
				// centre (100, 50) puts the corner at (50, 0).
				targetPosition.center = new Vector2((int)rect.width/2, (int)rect.height/2);
				break;
			case TextAnchor.MiddleRight:
				targetPosition.center = new Vector2((int)rect.width - texturePosition.width/2f, (int)rect.height/2);
				break;
			
			case TextAnchor.LowerLeft:
				targetPosition.center = new Vector2(texturePosition.width/2f, (int)rect.height - texturePosition.height/2f);
				break;
			case TextAnchor.LowerCenter:
				targetPosition.center = new Vector2((int)rect.width/2, (int)rect.height - texturePosition.height/2f);
				break;
			case TextAnchor.LowerRight:
				targetPosition.center = new Vector2((int)rect.width - texturePosition.width/2f, (int)rect.height - texturePosition.height/2f);
				break;
		}
		// The placement is offset by the rect's own position, and ScaleToFit here keeps the aspect
		// within the size already fitted.
		GUI.DrawTexture(new Rect(rect.x + targetPosition.x, rect.y + targetPosition.y, texturePosition.width, texturePosition.height), texture, ScaleMode.ScaleToFit, true);
	}
}
