/*
 * Stores near and far clip distances for Android and iOS beside the Camera this component
 * requires.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class CameraOverride  : MonoBehaviour
{
    [SerializeField]
    private float androidNearPlane = 0.3f;
    [SerializeField]
    private float androidFarPlane = 10000f;
    [SerializeField]
    private float iOSNearPlane = 0.01f;
    [SerializeField]
    private float iOSFarPlane = 10000f;

        protected void Start()
        {
        }
}
