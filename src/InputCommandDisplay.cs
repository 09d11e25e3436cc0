/*
 * Reads the astronaut controller's inputs during each GUI pass and reduces the movement inputs to
 * two slots. Slot 0 holds the forward or backward direction, and slot 1 holds the strafe
 * direction. It keeps the previous values so it can tell whether either slot changed. Awake turns
 * the whole object off when a phone game setup exists.
 */
using UnityEngine;

public class InputCommandDisplay : MonoBehaviour
{
	public AstronautInputController inputController;
	public GUIStyleAsset textStyle;

	/// <summary>
	/// None is 0, so a new InputType array already holds None in every slot.
	/// </summary>
	public enum InputType
	{
		None = 0,
		Positive,
		Negative,
	}
	private InputType[] prevInputs;
	private InputType[] inputs;

	private bool isMultiplayer;
	
	private void Awake()
	{
		// Init to none
		inputs = new InputType[2];
		// Two slots: index 0 is linear movement and index 1 is strafe.
		prevInputs = new InputType[2];
		
		// Init to None - i.e. off
		inputs[0] = InputType.None;
		inputs[1] = InputType.None;
		prevInputs[0] = InputType.None;
		prevInputs[1] = InputType.None;
		
		// Assume this is Touch
		isMultiplayer = Bedtime.PhoneGameSetup.Instance != null;
		
		// When PhoneGameSetup.Instance is present, the object is deactivated and this display does
		// nothing more.
		if(isMultiplayer)
		{
			// If phone, don't show!
			gameObject.SetActive(false);
		}
	}
	
	// METHODS
	
	protected void OnGUI()
	{
		bool changed = false;
		
		// Positive linear movement is treated as forwards and negative as backwards.
		bool forwards		= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.LinearMovement);
		bool backwards		= inputController.isNegativeTargetPressed(AstronautInputController.InputTarget.LinearMovement);
		// For strafe, positive is named left and negative right.
		bool left			= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.LinearStrafe);
		bool right			= inputController.isNegativeTargetPressed(AstronautInputController.InputTarget.LinearStrafe);
		
		bool yawLeft		= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.Yaw);
		bool yawRight		= inputController.isNegativeTargetPressed(AstronautInputController.InputTarget.Yaw);
		bool rollLeft		= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.Roll);
		bool rollRight		= inputController.isNegativeTargetPressed(AstronautInputController.InputTarget.Roll);
		bool pitchLeft		= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.Pitch);
		bool pitchRight		= inputController.isNegativeTargetPressed(AstronautInputController.InputTarget.Pitch);
		
		bool fireLeft		= inputController.isPositiveTargetPressed(AstronautInputController.InputTarget.Fire);
		bool firing			= inputController.isThrustersFiring();
		
		// ACTIONS
		
		inputs[0] = InputType.None;
		// Both slots are cleared every pass, so a released input returns to None.
		inputs[1] = InputType.None;

		// Work out input string
		if(forwards)
		{ inputs[0] = InputType.Positive; }
		else if(backwards)
		{ inputs[0] = InputType.Negative; }
		else if(left)
		{ inputs[1] = InputType.Negative; }
		else if(right)
		{ inputs[1] = InputType.Positive; }
		
		// Only need to track for changes
		if(inputs[0] != prevInputs[0])
		{
			// prevInputs takes the new value, so a held input reports a change only on the pass
			// where it starts.
			prevInputs[0] = inputs[0];
			changed = true;
		}
		
		if(inputs[1] != prevInputs[1])
		{
			prevInputs[1] = inputs[1];
			changed = true;
		}
	}
}
