using UnityEngine;

/// <summary>
/// Source of the six-axis input array read by AstronautInputController.
/// </summary>
public abstract class InputController : MonoBehaviour
{
 public abstract float[] input { get; }
}
