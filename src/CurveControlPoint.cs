using System;
using UnityEngine;

[Serializable]
public class CurveControlPoint
{
    public float ctrlIn;
    public float ctrlOut;

    public CurveControlPoint(UnityEngine.Vector3 pos, UnityEngine.Vector3 tangent)
    {
    }

    public Vector3 inPoint
    {
        set
        {
        }
    }

    public Vector3 outPoint
    {
        set
        {
        }
    }

    public void Invert()
    {
    }
}
