using UnityEngine;

public class EasingFunction {
    Bez2D curve;

    public static readonly EasingFunction easeIn;
    public static readonly EasingFunction easeInOut;
    public static readonly EasingFunction easeInOutMild;
    public static readonly EasingFunction easeOut = null;

    public EasingFunction(Vector2 control1, Vector2 control2) {
        // The curve runs from (0,0) to (1,1) with the two given control points.
        curve = new Bez2D(control1, control2);
    }
}
