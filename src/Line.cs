/*
 * Straight segment from origin to destination that measures and evaluates itself directly;
 * flipping it swaps its ends.
 */
using UnityEngine;

public class Line : Curve
{
    private float len;

    public Line(UnityEngine.Vector3 org, UnityEngine.Vector3 dest)
    {
        origin = org;
        destination = dest;
    }

    protected override int samples { get { return 1; } }

    public override float GetLength()
    {
        // The length is recomputed on every call, so it follows any change to the end points.
        len = (destination - origin).magnitude;
        return len;
    }

    protected override Vector3 PointAt(float t)
    {
        return Vector3.Lerp(origin, destination, t);
    }

    public override Curve Flipped()
    {
        return new Line(destination, origin);
    }

    public override void DrawGizmos(Vector3 position, int density)
    {
        Gizmos.color = Color.red;

        Vector3 start = position + origin;
        // A lerp with t = 1 gives position + destination.
        Vector3 end = Vector3.Lerp(position, position + destination, 1);

        Gizmos.DrawLine(start, end);
    }
}
