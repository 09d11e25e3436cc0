using System;
using UnityEngine;

[Serializable]
public class CurveControlPoint
{
    public float ctrlIn;
    public float ctrlOut;

    /// <summary> Where the curve passes. </summary>
    public Vector3 position;
    /// <summary> Unit direction of the curve through the point; the handles lie along it. </summary>
    public Vector3 tangent;

    public CurveControlPoint(UnityEngine.Vector3 pos, UnityEngine.Vector3 tangent)
    {
        position = pos;
        this.tangent = tangent.normalized;
        ctrlIn = ctrlOut = tangent.magnitude;
    }

    /// <summary> Handles relative to the position: in points back along the tangent, out forward. </summary>
    public Vector3 inTangent { get { return -tangent * ctrlIn; } }
    public Vector3 outTangent { get { return tangent * ctrlOut; } }

    public Vector3 inPoint
    {
        get { return inTangent; }
        set
        {
            tangent = -value.normalized;
            ctrlIn = value.magnitude;
        }
    }

    public Vector3 outPoint
    {
        get { return outTangent; }
        set
        {
            tangent = value.normalized;
            ctrlOut = value.magnitude;
        }
    }

    /// <summary> Runs the curve the other way through the point: in and out swap. </summary>
    public void Invert()
    {
        tangent = -tangent;
        float c = ctrlIn;
        ctrlIn = ctrlOut;
        ctrlOut = c;
    }
}
