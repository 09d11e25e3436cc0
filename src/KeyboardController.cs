using UnityEngine;

/// <summary>
/// Fills its input array from the keys (InputController.newInput) each frame.
/// </summary>
public class KeyboardController : InputController
{
    float[] _input = new float[6];

    public override float[] input
    {
        get { return _input; }
    }

    protected void Update()
    {
        _input = newInput;
    }
}
