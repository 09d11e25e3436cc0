/*
 * A component whose Start and Update take no action.
 */
using UnityEngine;

public class invertQuaternion : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
