using UnityEngine;

/// <summary>
/// Its input array is never filled here, so it stays null.
/// </summary>
public class KeyboardController : InputController
{
    float[] _input;

    public override float[] input
    {
        get { return _input; }
    }
}
