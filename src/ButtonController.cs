/*
 * Builds six-axis input every frame, in InputTarget order, from the key axes of InputController
 * plus on-screen buttons. Each Update replaces the array with a fresh one, so a caller holding an
 * older reference keeps the old values.
 */
using UnityEngine;

public class ButtonController :  InputController
{
    public VirtualButton leftLeftButton;
    public VirtualButton leftUpButton;
    public VirtualButton leftRightButton;
    public VirtualButton leftDownButton;
    public VirtualButton rightLeftButton;
    public VirtualButton rightUpButton;
    public VirtualButton rightRightButton;
    public VirtualButton rightDownButton;
    public VirtualButton accelerateButton;
    public VirtualButton deccelerateButton;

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
    }

    protected void OnDisable()
    {
    }

    protected void Update()
    {
        UpdateState();
    }

    private void UpdateState()
    {
        // Starts from the keys, so a key and a button on the same axis add together. Example: the
        // right-arrow key (yaw +1) with leftLeftButton gives 0, and with leftRightButton gives 2.
        _input = base.newInput ?? new float[6];

        //yaw: left right
        if (leftLeftButton.Pressed)
        {
            _input[4] -= 1;
            Debug.Log("yaw left " + miscVariables.androidTime);
        }
        if (leftRightButton.Pressed)
        {
            _input[4] += 1;
            Debug.Log("yaw right " + miscVariables.androidTime);
        }

        //pitch: up down
        if (leftUpButton.Pressed)
        {
            // Index 3 is pitch: the up button subtracts and the down button adds.
            _input[3] -= 1;
        }
        if (leftDownButton.Pressed)
        {
            _input[3] += 1;
        }

        //up down: going left and right
        if (rightLeftButton.Pressed)
        {
            // Index 1 is TranslationUp, here driven by the right-hand left and right buttons.
            _input[1] -= 1;
        }
        if (rightRightButton.Pressed)
        {
            _input[1] += 1;
        }

        //accelerate: forward right
        if (accelerateButton.Pressed)
        {
            // Axis 2 (forward translation) takes the accelerate and brake buttons.
            _input[2] += 1;
            Debug.Log("accelerate " + miscVariables.androidTime);
        }
        //deccelerate: backward left
        if (deccelerateButton.Pressed)
        {
            _input[2] -= 1;
            Debug.Log("brake " + miscVariables.androidTime);
        }

    }
}
