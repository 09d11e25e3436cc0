/*
 * Eases a camera toward the sibling Astronaut transform each frame, in both position and rotation.
 * While the astronaut's body is nearly still, the fixed damping fields set the rates. While it
 * moves, the rates come from curves evaluated at speed as a fraction of maxVelocity. Enabling
 * caches the transforms, and Start lifts the camera's body once along its up axis.
 */
using UnityEngine;

public class AstronautCamera : MonoBehaviour
{

    public float heightOffset = 0.4F;
    public float distanceOffset = 0.0F;
    public float positionDamping = 10.0F;
    public float rotationDamping = 1.0F;

    public AnimationCurve positionCurve;
    public AnimationCurve rotationCurve;

    private Transform _cameraTransform;
    private Transform _astronautTransform;

    protected void OnEnable()
    {
        _cameraTransform = transform;
        // Find searches the parent's children for one named Astronaut, so the camera must be a
        // sibling of it.
        _astronautTransform = transform.parent.Find("Astronaut");
    }

    protected void Start()
    {
        // Once, not on every enable.
        rigidbody.position += heightOffset * _cameraTransform.up;
    }


    protected void Update()
    {
        // The speed of the astronaut followed (the rig's own body is kinematic).
        float speed = _astronautTransform.GetComponentInParent<Rigidbody>().velocity.magnitude;

        if (speed < 0.1f)
        {
            // Lerp clamps its factor at 1: at positionDamping 10, any frame longer than 0.1 s
            // snaps the camera straight onto the astronaut.
            _cameraTransform.position = Vector3.Lerp(_cameraTransform.position, _astronautTransform.position, Time.deltaTime * positionDamping);
            _cameraTransform.rotation = Quaternion.Slerp(_cameraTransform.rotation, _astronautTransform.rotation, Time.deltaTime * rotationDamping);
            return;
        }

        float maxVelocity = _astronautTransform.GetComponentInParent<AstronautInputController>().maxVelocity;
        // Example: speed 5 with maxVelocity 10 evaluates both curves at 0.5. Speeds above
        // maxVelocity evaluate the curves beyond 1.
        float positionPercentage = speed / maxVelocity;
        float rotationPercentage = speed / maxVelocity;
        float newPositionDamping = positionCurve.Evaluate(positionPercentage);
        float newRotationDamping = rotationCurve.Evaluate(rotationPercentage);

        _cameraTransform.position = Vector3.Lerp(_cameraTransform.position, _astronautTransform.position, Time.deltaTime * newPositionDamping);
        // The rotation rate read from the curve is multiplied by ten, while the position rate is
        // used as read.
        _cameraTransform.rotation = Quaternion.Slerp(_cameraTransform.rotation, _astronautTransform.rotation, Time.deltaTime * newRotationDamping * 10);
    }

}
