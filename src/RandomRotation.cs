/*
 * Holds x, y and z values and runs per-frame Update and OnGUI callbacks.
 */
using UnityEngine;

public class RandomRotation : MonoBehaviour
{
    private float xValue;
    
    private float yValue;
    
    private float zValue;

    private void Update()
    {
    }

    private void OnGUI()
    {
    }
}
