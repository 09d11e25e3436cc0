/*
 * Builds six-axis input from the keys plus a virtual stick for pitch and yaw and four buttons for
 * up and forward translation. UpdateState runs every frame. It also runs on the stick's start,
 * drag and stop events, which are hooked only while this component is enabled.
 */
using UnityEngine;

public class JoystickController :  InputController
{
    public VirtualJoystick leftStick;
    public VirtualJoystickDisplay leftStickDisplay;
    public VirtualButton rightLeftButton;
    public VirtualButtonDisplay rightLeftButtonDisplay;
    public VirtualButton rightUpButton;
    public VirtualButtonDisplay rightUpButtonDisplay;
    public VirtualButton rightRightButton;
    public VirtualButtonDisplay rightRightButtonDisplay;
    public VirtualButton rightDownButton;
    public VirtualButtonDisplay rightDownButtonDisplay;

    float[] _input = new float[6];

    public override float[] input
    {
        get { return _input; }
    }

    protected void Awake()
    {
    }

    protected void OnEnable()
    {
        leftStick.onStart += UpdateState;
        leftStick.onDrag += UpdateState;
        leftStick.onStop += UpdateState;
    }

    protected void OnDisable()
    {
        leftStick.onStart -= UpdateState;
        leftStick.onDrag -= UpdateState;
        leftStick.onStop -= UpdateState;
    }

    protected void Update()
    {
        UpdateState();
    }

    private void UpdateState()
    {
        _input = base.newInput ?? new float[6];

        float yaw = leftStick.hVector.x;
        // Stick y is negated to give pitch.
        float pitch = -leftStick.hVector.y;

        // The buttons overwrite axes 1 to 4, so only the D/A and E/Q keys still count here.
        // Example: up and down held together give 0.
        _input[1] = -rightDownButton.Pressed.ToBit();
        _input[1] += rightUpButton.Pressed.ToBit();
        _input[2] = rightRightButton.Pressed.ToBit();
        _input[2] += -rightLeftButton.Pressed.ToBit();
        _input[3] = pitch;
        _input[4] = yaw;
    }
}
