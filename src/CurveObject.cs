/*
 * Edits a list of control points and builds a compounded curve from them. GetCurveSequence makes
 * one Bezier per pair of neighbouring points and caches it, so every change to points must be
 * followed by MarkDirty or the old curve stays. The helpers insert, delete and invert points,
 * track the selected index in _current and set a point's out handle from its neighbours.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode]
public partial class CurveObject : MonoBehaviour
{
    public bool drawGizmos;

    [NonSerialized]
    private CompoundedCurve curveSequence;

    public List< CurveControlPoint> points = new List<CurveControlPoint>();

    public int _current;

    public bool circle;

    public float handleScale;

    public bool drawRelativeToThis;

    public CurveControlPoint current
    {
        // Takes the index of the last matching point; a point not in the list leaves _current as
        // it is.
        set
        {
            for (int i = 0; i < points.Count; ++i)
                if (points[i] == value)
                    _current = i;
        }
    }  

    public void MarkDirty()
    {
        curveSequence = null;
    }

    /// <summary>
    /// One Bezier from each point to the next, through their handles (back to the first one when
    /// circle is set); built once until MarkDirty.
    /// </summary>
    public CompoundedCurve GetCurveSequence()
    {
        if (curveSequence != null)
            return curveSequence;
        curveSequence = new CompoundedCurve();
        // A closed curve has one segment per point and an open one has one fewer. With no points
        // the open count is -1 and the sequence stays empty.
        int count = circle ? points.Count : points.Count - 1;
        for (int i = 0; i < count; ++i)
        {
            CurveControlPoint a = points[i];
            CurveControlPoint b = points[(i + 1) % points.Count];
            curveSequence.Add(new Bezier(a.position, a.position + a.outTangent, b.position + b.inTangent, b.position));
        }
        return curveSequence;
    }

    private void UpdateTangents(int index)
    {
        // Neighbours wrap around, so the first and last points take each other as neighbours even
        // when circle is off.
        var prev = points[MathExt.PositiveModulo(index - 1, points.Count)];
        var mid = points[index];
        var next = points[MathExt.PositiveModulo(index + 1, points.Count)];

        UpdateTangents(prev, mid, next);
    }

    public void UpdateTangents(CurveControlPoint pt)
    {
        for (int i = 0; i < points.Count; ++i)
            if (points[i] == pt)
                UpdateTangents(i);
    }

    /// <summary>
    /// Points the out handle along the bisector of the directions to both neighbours, at length
    /// handleScale. Neighbours in exactly opposite directions give a zero bisector, and normalized
    /// keeps it zero.
    /// </summary>
    private void UpdateTangents(CurveControlPoint prev, CurveControlPoint mid, CurveControlPoint next)
    {
        // Force g0 continuity when editing in edit mode.
        Vector3 toPrev = prev.position-mid.position;
        Vector3 toNext = next.position - mid.position;

        // Example: directions (-1,0,0) and (0,0,1) to the neighbours sum to (-1,0,1), which is
        // then scaled to length handleScale.
        Vector3 bisector = toPrev.normalized + toNext.normalized;

        bisector = bisector.normalized * handleScale;

        // outPoint sets the tangent and ctrlOut but leaves ctrlIn, so the in handle turns with it
        // and keeps its length.
        mid.outPoint = bisector;
    }

    public void Invert()
    {
        points.Reverse();

        foreach(CurveControlPoint pt in points)
        {
            pt.Invert();
        }
    }

    public void Center()
    {

    }

    public void Scale()
    {
    }

    public void AddAfter(CurveControlPoint cp)
    {
        if(points.Count == 0)
        {
            // The first point sits at this object's position with a random unit direction, so both
            // of its handles have length 1.
            points.Add(new CurveControlPoint(transform.position, UnityEngine.Random.onUnitSphere));

            ++_current;
            return;
        }

        for (int i = 0; i < points.Count; ++i)
        {
            if (cp == points[i])
            {
                // The last point has no next point, so a point added after it lands on the same
                // position.
                Vector3 nextPosition = i + 1 < points.Count ? points[i + 1].position : points[i].position;

                // The new point takes the direction of the out handle, and both of its handles
                // take that handle's length.
                points.Insert(i + 1, new CurveControlPoint((points[i].position + nextPosition) * 0.5f, points[i].outTangent));

                _current = i + 1;

                return;
            }
        }
    }
    
    public void Delete(CurveControlPoint cp)
    {
        for (int i = 0; i < points.Count; ++i)
        {
            if (cp == points[i])
            {
                points.RemoveAt(i);
            }
        }

        // _current drops by one, not below 0, whether or not a point was removed.
        _current = Mathf.Max(_current - 1, 0);
    }

    private void OnDrawGizmos()
    {
        Gizmos.color = Color.red;

        foreach (var point in points)
        {
            Gizmos.DrawWireSphere(point.position, 0.1f);
        }

        if (!drawGizmos)
            return;

        Gizmos.color = Color.green;

        var curve = GetCurveSequence();

        // With drawRelativeToThis the curve is drawn offset by this object's position; 100 is the
        // density passed on.
        if (drawRelativeToThis)
            curve.DrawGizmos(transform.position, 100);
        else
            curve.DrawGizmos(Vector3.zero, 100);
    }
}
