/*
 * Integer rectangle with write-only edge and centre setters, plus a Fit that resizes it to a
 * target box under a Unity ScaleMode.
 */
using UnityEngine;

public struct IntRect {
	public int x;
	public int y;
	public int width;
	public int height;

	public IntRect(IntRect source) {
		this.x = source.x;
		this.y = source.y;
		this.width = source.width;
		this.height = source.height;
	}

	public IntRect(int x, int y, int width, int height) {
		this.x = x;
		this.y = y;
		this.width = width;
		this.height = height;
	}

	public int xMin
	{ set { x = value; } }
	/// <summary>
	/// The "max" setters move the far edge: the width or height is what lies between.
	/// </summary>
	public int xMax
	{ set { width = value - x; } }
	public int yMin
	{ set { y = value; } }
	public int yMax
	{ set { height = value - y; } }

	/// <summary>
	/// Halves are truncated: width 5 and centre x 10 give x = 10 - 2 = 8.
	/// </summary>
	public Vector2 center { set { x = (int)value.x - (int)(width/2f); y = (int)value.y - (int)(height/2f); } }

	public void Fit(int width, int height, ScaleMode scaleMode) {
		// A zero or negative width leaves the rect unchanged, which also avoids dividing by it.
		if(this.width <= 0) return;
		float ar = (float)this.height / this.width;
		switch(scaleMode) {
			case ScaleMode.ScaleToFit:
				float keepWidthScale = width / (float)this.width;
				// This is the target height over the height after scaling to the target width, and
				// 1 or more means the width-scaled rect fits. Fitting 100x50 into 200x200 gives a
				// scale of 2 and a ratio of 200/100 = 2, so the result is 200x100.
				float keepHeightScale = height / (this.height * keepWidthScale);
				if(keepHeightScale >= 1) {
					this.width = width;
					this.height = (int)(width * ar);
				} else {
					this.width = (int)(height / ar);
					this.height = height;
				}
				break;
			case ScaleMode.ScaleAndCrop:
			case ScaleMode.StretchToFill:
				this.width = width;
				this.height = height;
				break;
			default:
				break;
		}
	}
}
