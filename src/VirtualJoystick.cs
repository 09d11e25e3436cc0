using System;
using UnityEngine;

/// <summary>
/// A virtual joystick that moves a transform around.
/// </summary>
public class VirtualJoystick : MonoBehaviour
{
	public float 					moveRange = .25f;
	public float 					inputBounds = .125f;
	public bool						lockToSingleAxis;
	public AnimationCurve			horizontalSensitivityCurve;
	public AnimationCurve			verticalSensitivityCurve;
	public bool						invertHorizontal;
	public bool						invertVertical;
	
	/// <summary>
	/// Starts at -1 before any input has been assigned.
	/// </summary>
	private int						currentInputId = -1;
	public GUILink_hud				rectangleId;

	/// <summary>
	/// Starts at -1 so that no real frame count matches it at first.
	/// </summary>
	private int						lastFrame = -1;

	/// <summary>
	/// Raised when a finger lands in the rectangle, while it drags, and when it lifts.
	/// </summary>
	public event Action onStart = delegate { };
	public event Action onDrag = delegate { };
	public event Action onStop = delegate { };

	/// <summary>
	/// The stick's deflection, each axis from -1 to 1 (y up).
	/// </summary>
	public Vector2 hVector;
	/// <summary>
	/// Screen positions (y up) of the stick's centre and of its thumb, and the radius in pixels.
	/// </summary>
	public Vector2 background;
	public Vector2 thumb;
	public float backgroundRadius;

	// Start
	protected void Start() 
	{
		backgroundRadius = moveRange * Screen.height;
		Rect rect = rectangleId.SuggestRect();
		background = thumb = new Vector2(rect.center.x, Screen.height - rect.center.y);
	}

	protected void Update()
	{
		if (lastFrame == Time.frameCount) return;
		lastFrame = Time.frameCount;

		// Touches by finger id; the left mouse button counts as finger 100.
		bool starting = currentInputId == -1;
		Vector2 position = Vector2.zero;
		bool held = false;
		foreach (Touch touch in Input.touches)
		{
			bool down = touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled;
			if (down && (touch.fingerId == currentInputId || (currentInputId == -1 && Inside(touch.position))))
			{
				currentInputId = touch.fingerId;
				position = touch.position;
				held = true;
			}
		}
		if (!held && Input.GetMouseButton(0) && (currentInputId == 100 || (currentInputId == -1 && Inside(Input.mousePosition))))
		{
			currentInputId = 100;
			position = Input.mousePosition;
			held = true;
		}

		if (!held)
		{
			if (currentInputId != -1)
			{
				currentInputId = -1;
				hVector = Vector2.zero;
				thumb = background;
				onStop();
			}
			return;
		}

		Vector2 delta = Vector2.ClampMagnitude(position - background, backgroundRadius);
		thumb = background + delta;
		Vector2 v = delta / backgroundRadius;
		// Inside inputBounds the stick reads zero; the curves shape the rest.
		v.x = Shape(v.x, horizontalSensitivityCurve) * (invertHorizontal ? -1 : 1);
		v.y = Shape(v.y, verticalSensitivityCurve) * (invertVertical ? -1 : 1);
		if (lockToSingleAxis)
		{
			if (Mathf.Abs(v.x) >= Mathf.Abs(v.y)) v.y = 0; else v.x = 0;
		}
		hVector = v;
		if (starting) onStart(); else onDrag();
	}

	bool Inside(Vector2 screenPosition)
	{
		return rectangleId.SuggestRect().Contains(new Vector2(screenPosition.x, Screen.height - screenPosition.y));
	}

	float Shape(float value, AnimationCurve curve)
	{
		float size = Mathf.Abs(value) < inputBounds ? 0 : Mathf.Abs(value);
		if (curve != null && curve.length > 0) size = curve.Evaluate(size);
		return Mathf.Sign(value) * size;
	}
}
