/*
 * Chains curves end to end into one curve measured by distance. Add stores each curve as a segment
 * and recomputes every start distance and the total length. GetPointAtTime turns a fraction into a
 * distance, Seek finds the segment that holds it, and that segment returns the point at the
 * remaining distance. ReplaceStraightBeziersByLines swaps near-straight Beziers for Lines and
 * shifts the later start distances to match.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public partial class CompoundedCurve : Curve
{
    internal class CurveSegment
    {
        public Curve curve;
        public float startTime;
        public float radius;

        public CurveSegment(Curve curve, float radius)
        {
            this.curve = curve;
            this.radius = radius;
        }
    }

    private List<CurveSegment> curves = new List<CurveSegment>();

    private float len;

    public CompoundedCurve()
    {
        points = null;
    }

    public CompoundedCurve(List<Curve> input)
    {
        foreach(Curve c in input)
            Add(c);
    }

    /// <summary>
    /// At 0 the bounding sphere is skipped and each new segment gets a radius of 0.005; any other
    /// value is passed to GetBoundingSphere.
    /// </summary>
    public static int boundingSpherePrecision = 0;

    public void Add(Curve c)
    {
        // Precision for the bounding sphere of the curve.
        curves.Add(new CurveSegment(c, boundingSpherePrecision == 0 ? 0.005f : c.GetBoundingSphere(boundingSpherePrecision)));

        // Re-calculate the start-times of all the segments
        float curTime = 0f;
        // Example: segment lengths 2 and 3 give start distances 0 and 2 and a total of 5.
        foreach(var seg in curves)
        {
            seg.startTime = curTime;
            curTime += seg.curve.GetLength();
        }

        len = curves.Sum((a) => a.curve.GetLength());
    }

    private CurveSegment Seek(float time)
    {
        // An empty sequence throws here, because curves[0] does not exist.
        CurveSegment segment = curves[0];

        if (curves.Count == 1)
            return segment;
        
        for(int i = 1; i < curves.Count; ++i)
        {
            // Takes the last segment whose start is strictly below time. With starts 0 and 2, time
            // 2 stays at the end of the first segment and 2.5 lands 0.5 into the second; times
            // past the end fall into the last one.
            if (time > curves[i].startTime )
                segment = curves[i];
            else
                break;
        }
        
        return segment;
    }

    public void ReplaceStraightBeziersByLines(float approx)
    {
        for(int i = 0; i < curves.Count; ++i)
        {
            if(curves[i].curve is Bezier && LineApproximator.IsStraightLine(curves[i].curve.origin, curves[i].curve.point1, curves[i].curve.point2, curves[i].curve.destination, approx))
            {
                // Add delta to other segment
                float delta = curves[i].curve.GetLength() - (curves[i].curve.destination - curves[i].curve.origin).magnitude;
                // Every following segment's start and len shift by delta.
                for(int j = i + 1; j < curves.Count; ++j)
                {
                    curves[j].startTime -= delta;
                }
                len -= delta;

                // The new segment keeps the start time of the one it replaces.
                curves[i] = new CurveSegment(new Line(curves[i].curve.origin, curves[i].curve.destination), curves[i].radius) { startTime = curves[i].startTime };
            }
        }
    }

    public override float GetLength()
    {
        return len;
    }

    /// <summary>
    /// byDistance: time is a distance along the whole sequence; otherwise a 0 to 1 fraction of it.
    /// </summary>
    public override Vector3 GetPointAtTime(bool byDistance, float time)
    {
        if (!byDistance)
            time *= len;
        CurveSegment seg = Seek(time);
        // Example with lengths 2 and 3: byDistance false and time 0.9 give distance 4.5, the
        // second segment, and local distance 2.5.
        return seg.curve.GetPointAtTime(true, time - seg.startTime);
    }

    protected override Vector3 PointAt(float t)
    {
        return GetPointAtTime(false, t);
    }

    public override Curve Flipped()
    {
        // Each segment is flipped and the order is reversed, so the result runs from the old end
        // back to the start.
        List<Curve> flipped = curves.Select(seg => seg.curve.Flipped()).ToList();
        flipped.Reverse();
        return new CompoundedCurve(flipped);
    }

    public override void DrawGizmos(Vector3 position, int density)
    {
        foreach (CurveSegment seg in curves)
        {
            seg.curve.DrawGizmos(position, density);
        }

        float time = 0f;
        int count = 0;

        // Draws an icon every 0.5 units of distance, with at most density icons.
        while(time < GetLength() && count < density)
        {
            Gizmos.DrawIcon(GetPointAtTime(true, time), "playTime", true);
            time += 0.5f;
            ++count;
        }
    }
}
