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

	// Start
	protected void Start() 
	{
	}
}
