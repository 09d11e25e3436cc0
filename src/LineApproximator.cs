using UnityEngine;

/// <summary>
/// Tells when a cubic Bezier is a straight line within a tolerance.
/// </summary>
public static class LineApproximator
{
    /// <summary>
    /// True when both control points lie within approx of the line through origin and destination.
    /// </summary>
    public static bool IsStraightLine(Vector3 origin, Vector3 point1, Vector3 point2, Vector3 destination, float approx)
    {
        return DistanceToLine(point1, origin, destination) <= approx && DistanceToLine(point2, origin, destination) <= approx;
    }

    static float DistanceToLine(Vector3 p, Vector3 a, Vector3 b)
    {
        Vector3 ab = b - a;
        if (ab.sqrMagnitude == 0f)
            return (p - a).magnitude;
        return Vector3.Cross(ab, p - a).magnitude / ab.magnitude;
    }
}
