/*
 * Turns six-axis input into motion of this rigidbody on every physics step. FixedUpdate picks a
 * source (custom values, then the first enabled of joystick, buttons and keyboard, else zeros) and
 * damps each axis toward it. LogicUpdate then turns the rotation axes into torque and the
 * translation axes into a velocity change. Changing the public controlMode field switches which
 * source components are enabled. Disable requests are counted, so the controller stays off until
 * every requester has released it.
 */
using UnityEngine;
using System.Collections.Generic;

public class AstronautInputController : MonoBehaviour
{
    public enum ControlMode
    {
        BUTTONS,
        JOYSTICKS
    }
    /// <summary>
    /// Values 0 to 5 index the six-axis arrays. The later names are aliases for those same indices,
    /// so Fire and LinearMovement are both 2.
    /// </summary>
    public enum InputTarget
    {
        TranslationRight,
        TranslationUp,
        TranslationForward,
        RotationPitch,
        RotationYaw,
        RotationRoll,
        // The names InputCommandDisplay uses; Fire is the forward thrust.
        LinearMovement = TranslationForward,
        LinearStrafe = TranslationRight,
        Pitch = RotationPitch,
        Yaw = RotationYaw,
        Roll = RotationRoll,
        Fire = TranslationForward
    }
    public enum AxisMode
    {
        NORMAL,
        INVERTED
    }

    /// <summary>
    /// Sensitivity chosen on the game settings page.
    /// </summary>
    public static float SensitivityFactor = 15f;

    /// <summary>
    /// Scales the first three values passed to the input setter, while maxAngular scales the last
    /// three. AstronautCamera also reads maxVelocity to turn speed into a fraction.
    /// </summary>
    public float maxVelocity = 10.0F;
    public float maxAngular = 1.0f;
    public float steeringCompensationCoefficient = 0.9f;
    /// <summary>
    /// One damping rate per axis, indexed like InputTarget. FixedUpdate reads six entries.
    /// </summary>
    public float[] axisDamp;

    public InputTarget[] axis; // unity's inspector is a nice ui for arrays based enums

    public JoystickController joystick;
    public ButtonController buttons;
    public KeyboardController keyboard;
    public PlayerUI playerUI;
    public ControlMode controlMode;
    /// <summary>
    /// Holds the mode last applied. FixedUpdate compares it with the public field to detect a
    /// change.
    /// </summary>
    private ControlMode _controlMode;
    public bool tomsBrakeButton = true;
    public bool UseCustomUpdate = false;
    public bool UseCustomInput = false;

    float[] customInput;
    /// <summary>
    /// The smoothed values that drive the body. The input getter returns this array itself.
    /// </summary>
    float[] dampedInput = new float[6];
    /// <summary>
    /// Raw source values from the last physics step, read by the pressed queries. All zero before
    /// the first step.
    /// </summary>
    float[] currentInput = new float[6];

    /// <summary>
    /// One entry per outstanding disable request, so the same requester may appear several times.
    /// </summary>
    List<MonoBehaviour> disablers = new List<MonoBehaviour>();

    protected void OnEnable()
    {
        _controlMode = controlMode;
    }

    protected void OnDisable()
    {
        for (int i = 0; i < dampedInput.Length; i++)
        {
            // The damped axes of this controller start again from rest.
            dampedInput[i] = 0;
        }
    }

    public void SetControlMode(ControlMode mode)
    {
        switch (mode)
        {
            case ControlMode.BUTTONS:
                buttons.enabled = true;
                // Both modes leave the keyboard disabled. FixedUpdate checks the enabled flags in
                // the order joystick, buttons, keyboard.
                joystick.enabled = keyboard.enabled = false;
                break;
            case ControlMode.JOYSTICKS:
                joystick.enabled = true;
                buttons.enabled = keyboard.enabled = false;
                break;
        }
    }

    static AxisMode _axisMode;
    public static AxisMode axisMode
    {
        get { return _axisMode; }
        set
        {
            _axisMode = value;
        }
    }

    public float[] input
    {
        get
        {
            return dampedInput;
        }
        // Needs six values. They are scaled into a fresh array that FixedUpdate reads only while
        // UseCustomInput is set. Example: value[0] = 0.5 with maxVelocity 10 stores 5.
        set
        {
            customInput = new float[6];

            for (int i = 0; i < 3; i++)
            {
                customInput[i] = value[i] * maxVelocity;
            }

            for (int i = 3; i < 6; i++)
            {
                customInput[i] = value[i] * maxAngular;
            }
        }
    }

    /// <summary>
    /// The first request disables this component, which stops FixedUpdate and clears the damped
    /// axes through OnDisable.
    /// </summary>
    public void RequestDisable(MonoBehaviour requester)
    {
        if (disablers.Count == 0)
        {
            enabled = false;
        }

        disablers.Add(requester);
    }
    public void RequestEnable(MonoBehaviour requester)
    {
        // Remove takes out only one entry for the requester. The component comes back on only once
        // the list is empty.
        disablers.Remove(requester);
        if (disablers.Count == 0)
        {
            enabled = true;
        }
    }

    protected void AddForce(Vector3 force)
    {
        // With the keyboard source the force is added straight to velocity. Otherwise AddForce
        // applies it as a force, so mass and the step length scale its effect.
        if (keyboard.enabled)
        {
            // keyboard adjust velocity
            rigidbody.velocity += force;
        }
        else
        {
            // add velocity
            rigidbody.AddForce(force);

            // steering aid
            if (input[0] <= 0.1)
            {
                // Steering aid, used while the damped right axis is at most 0.1. The velocity
                // parts along the body's up and right are found, and while moving forward a
                // fraction of them (steeringCompensationCoefficient) is removed each step.
                // Example: a local velocity of (1, 0, 5) with 0.9 becomes (0.1, 0, 5).
                var velocity = rigidbody.velocity;
                var up = transform.up;
                var right = transform.right;
                var forward = transform.forward;

                var upRate = Vector3.Dot(velocity, up);
                var rightRate = Vector3.Dot(velocity, right);
                var steeringAid = upRate * up + rightRate * right;

                var project = Vector3.Dot(velocity, forward);
                // Compensation happens only while moving forward.
                if (project > 0.0f)
                {
                    var compensation = velocity - steeringAid * steeringCompensationCoefficient;
                    rigidbody.velocity = compensation;
                }
            }
        }
    }

    public void LogicUpdate()
    {
        // Works from the damped values, not the raw source values.
        var input = dampedInput;

        // rotation
        var torque = new Vector3(-input[(int)InputTarget.RotationPitch], input[(int)InputTarget.RotationYaw], -input[(int)InputTarget.RotationRoll]);
        // The game settings: the sensitivity scales the steer (15, its default, leaves it as it is) and
        // the INVERTED axis mode flips the pitch.
        torque = Vector3.Scale(torque, new Vector3(axisMode == AxisMode.INVERTED ? -1 : 1, 1, 1)) * (SensitivityFactor / 15f);
        var localTorque = transform.TransformVector(torque);
        // Pitch and roll inputs are negated before use. AddRelativeTorque applies the torque in
        // local axes, and VelocityChange makes it a direct angular velocity change that ignores
        // mass.
        rigidbody.AddRelativeTorque(torque, ForceMode.VelocityChange);

        // translation
        var direction = new Vector3(input[(int)InputTarget.TranslationRight], input[(int)InputTarget.TranslationUp], input[(int)InputTarget.TranslationForward]);
        // Turns the local translation input into a world direction, ignoring scale.
        var localDirection = transform.TransformDirection(direction);

        // Example: a keyboard forward value of 1 adds 0.01 to velocity each step, which is 0.5 per
        // second at a 0.02 s step.
        AddForce(0.01f * localDirection);
    }

    /// <summary>
    /// With UseCustomUpdate set, nothing runs here. LogicUpdate is public so it can be called
    /// directly.
    /// </summary>
    protected void FixedUpdate() // fixedupdate, doesn't get affected by framerate, makes sensors more regular
    {
        if (!UseCustomUpdate)
        {
            // A mode change only applies the new mode and steps with the current damped values.
            // The sources are read again from the next step.
            if (_controlMode != controlMode)
            {
                _controlMode = controlMode;
                SetControlMode(_controlMode);
                LogicUpdate();
            }
            else
            {
                var inputs = currentInput = UseCustomInput ? customInput : joystick.enabled ? joystick.input : buttons.enabled ? buttons.input : keyboard.enabled ? keyboard.input : new float[] { 0, 0, 0, 0, 0, 0 };
                for (int i = 0; i < 6; i++)
                {
                    // Example: axisDamp 5 at a 0.02 s step moves each value 10% of the remaining
                    // way, so a value heading from 0 to 1 goes to 0.1, then 0.19.
                    dampedInput[i] = Mathf.Lerp(dampedInput[i], inputs[i], axisDamp[i] * Time.fixedDeltaTime); // axisDamp is a per second scaled linear regression, rather than being framerate dependent
                }
                LogicUpdate();
            }
        }
    }

    /// <summary>
    /// Whether the source read on the last physics step pushes the target's axis up (or down).
    /// </summary>
    public bool isPositiveTargetPressed(InputTarget target)
    {
        return currentInput[(int)target] > 0;
    }

    public bool isNegativeTargetPressed(InputTarget target)
    {
        return currentInput[(int)target] < 0;
    }

    /// <summary>
    /// The thrusters fire while any damped axis still drives the body.
    /// </summary>
    public bool isThrustersFiring()
    {
        // Values within 0.01 of zero count as idle, so the thrusters stop once the damping has
        // nearly settled after release.
        foreach (var value in dampedInput)
        {
            if (Mathf.Abs(value) > 0.01f)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Editor menu action that fills the three source fields from components on this object, adding
    /// any that are missing.
    /// </summary>
    [ContextMenu("Find Controls")]
    void FindControls()
    {
        keyboard = GetComponent<KeyboardController>() ?? gameObject.AddComponent<KeyboardController>();
        buttons = GetComponent<ButtonController>() ?? gameObject.AddComponent<ButtonController>();
        joystick = GetComponent<JoystickController>() ?? gameObject.AddComponent<JoystickController>();
    }
}
