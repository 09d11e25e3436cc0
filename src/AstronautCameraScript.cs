/*
 * A camera script placed beside an Astronaut sibling. It gives the CameraScript base the
 * astronaut's position, the direction of this object's own body velocity, and world up as the
 * view. Each enable lifts its body by heightOffset along its up axis.
 */
using UnityEngine;

public class AstronautCameraScript : CameraScript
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
        _astronautTransform = transform.parent.Find("Astronaut");
        rigidbody.position += heightOffset * _cameraTransform.up;
    }

    public override void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 forward, ref Vector3 up)
    {
        pos = _astronautTransform.position;
        // A zero velocity normalizes to a zero vector, so the forward value is zero while the body
        // is at rest.
        forward = rigidbody.velocity.normalized;

        up = Vector3.up;
    }
}
