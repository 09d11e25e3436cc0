using UnityEngine;

/// <summary>
/// Source of the six-axis input array read by AstronautInputController.
/// </summary>
public abstract class InputController : MonoBehaviour
{
 public abstract float[] input { get; }

 /// <summary>
 /// A fresh six-axis array from the keys, in InputTarget order: D/A right, R/F up, W/S forward,
 /// down/up arrows pitch, right/left arrows yaw, E/Q roll. The sources add their own controls to it.
 /// </summary>
 protected float[] newInput
 {
  get
  {
   return new float[] { Axis(KeyCode.D, KeyCode.A), Axis(KeyCode.R, KeyCode.F), Axis(KeyCode.W, KeyCode.S),
    Axis(KeyCode.DownArrow, KeyCode.UpArrow), Axis(KeyCode.RightArrow, KeyCode.LeftArrow), Axis(KeyCode.E, KeyCode.Q) };
  }
 }

 static float Axis(KeyCode positive, KeyCode negative)
 {
  return Input.GetKey(positive).ToBit() - Input.GetKey(negative).ToBit();
 }
}
