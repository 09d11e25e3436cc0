/*
 * A 2D cubic Bezier curve stored as power-basis coefficients: A to D give x(t) and E to H give
 * y(t), and Init sets both groups for either constructor. GetY turns an x value back into the
 * curve parameter t, then evaluates y at that t.
 */
using UnityEngine;

internal class Bez2D {
    float A;
    float B;
    float C;
    float D;
    float E;
    float F;
    float G;
    float H;

    public static int refinementIterations;
    public static float veryLargeNumber;
    public static float bezierLengthPrecision = 0;

    /// <summary>
    /// The endpoints are fixed at (0,0) and (1,1), so only the two control points shape the curve,
    /// as an easing curve needs.
    /// </summary>
    public Bez2D(Vector2 controlPoint1, Vector2 controlPoint2) {
        Init(Vector2.zero, Vector2.one, controlPoint1, controlPoint2);
    }

    public Bez2D(Vector2 start, Vector2 end, Vector2 controlPoint1, Vector2 controlPoint2) {
        Init(start, end, controlPoint1, controlPoint2);
    }

    /// <summary>
    /// y at the curve parameter whose x is the given value, the parameter found by bisection (x
    /// grows with it on an easing curve).
    /// </summary>
    public float GetY(float x) {
        float lo = 0f, hi = 1f, t = x;
        // Thirty halvings shrink the search interval to 2^-30, about 9.3e-10 of the unit range. An
        // x below x(0) drives t toward 0, and an x above x(1) drives it toward 1.
        for (int i = 0; i < 30; i++) {
            t = (lo + hi) / 2f;
            // x(t) is evaluated in Horner form. With controls (1/3,1/3) and (2/3,2/3) on the unit
            // curve, A = B = 0, C = 1 and D = 0, so x(t) = t.
            if (((A * t + B) * t + C) * t + D < x) lo = t; else hi = t;
        }
        // y is taken at the last midpoint, not at lo or hi.
        return ((E * t + F) * t + G) * t + H;
    }

    void Init(Vector2 start, Vector2 end, Vector2 controlPoint1, Vector2 controlPoint2) {
        // These are the cubic Bernstein form expanded into powers of t: x(t) = A t^3 + B t^2 + C t
        // + D, so D = x(0) and A + B + C + D = x(1) = end.x.
        A = end.x - 3f * controlPoint2.x + 3f * controlPoint1.x - start.x;
        B = 3f * controlPoint2.x - 6f * controlPoint1.x + 3f * start.x;
        C = 3f * controlPoint1.x - 3f * start.x;
        D = start.x;

        E = end.y - 3f * controlPoint2.y + 3f * controlPoint1.y - start.y;
        F = 3f * controlPoint2.y - 6f * controlPoint1.y + 3f * start.y;
        G = 3f * controlPoint1.y - 3f * start.y;
        H = start.y;
    }
}
