using UnityEngine;

public class EasingFunction {
    Bez2D curve;

    public static readonly EasingFunction easeIn = new EasingFunction(new Vector2(0.42f, 0f), new Vector2(1f, 1f));
    public static readonly EasingFunction easeInOut = new EasingFunction(new Vector2(0.42f, 0f), new Vector2(0.58f, 1f));
    public static readonly EasingFunction easeInOutMild = new EasingFunction(new Vector2(0.25f, 0.1f), new Vector2(0.75f, 0.9f));
    public static readonly EasingFunction easeOut = new EasingFunction(new Vector2(0f, 0f), new Vector2(0.58f, 1f));

    public EasingFunction(Vector2 control1, Vector2 control2) {
        // The curve runs from (0,0) to (1,1) with the two given control points.
        curve = new Bez2D(control1, control2);
    }

    /// <summary>
    /// The curve's y where its x is the given value (0 to 1).
    /// </summary>
    public float Eval(float x) {
        return curve.GetY(x);
    }

    /// <summary>
    /// As an easing of time, start, change and duration (FadeInfo's form).
    /// </summary>
    public static implicit operator System.Func<float, float, float, float, float>(EasingFunction f) {
        return f == null ? null : (System.Func<float, float, float, float, float>)((t, b, c, d) => b + c * f.Eval(t / d));
    }
}
