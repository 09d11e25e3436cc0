/*
 * A component with a static range value shared by every asteroid, starting at zero.
 */
using UnityEngine;

public class Asteroid : MonoBehaviour
{
    private static float maxRange = 0;

    private void Awake()
    {
    }
}
