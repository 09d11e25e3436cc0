/*
 * Records the most recently awakened instance in a static field, replacing any earlier one.
 */
using UnityEngine;

public class Accelerometer : MonoBehaviour 
{
    private static Accelerometer _instance;

    private void Awake()
    {
        _instance = this;
    }

    public void Calibrate() { }
}
