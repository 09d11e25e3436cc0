using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// This animation allows a gui control to fly in/out from a position to another.
/// </summary>
[Serializable]
public class FlyInAnimation : GUIAnimation {
    public float delay = 0.0f;
    Matrix4x4 prev;
    public EasingType easing;
    public override void Play(float duration, float from, float to) {

        // Play returns immediately; the delay and the movement run in the coroutine.
        StickyCoroutineRunner.Run(PlayAnimation(delay, duration, from, to));
    }

    private IEnumerator PlayAnimation(float delay, float duration, float from, float to) {
        Timer t = new Timer(delay);
        while(!t.complete) {
            t.Update();
            yield return null;
        }

        t = new Timer(duration);
        float halfDuration = duration / 2.0f;
        // Both control points sit at x = duration / 2. For a duration of 2 they are (1, from) and
        // (1, to).
        EasingFunction ef = new EasingFunction(new Vector2(halfDuration, from), new Vector2(halfDuration, to));

        while(!t.complete) {
            t.Update();
            Matrix4x4 current = GUI.matrix;
            // Saves the matrix from before this frame's offset so EndAnimate can restore it.
            prev = current;

            float val = ef.Eval(t.progress);
            // The translation is multiplied on the left, so the x offset is applied after the
            // existing GUI transform.
            GUI.matrix = Matrix4x4.TRS(new Vector3(val, 0), Quaternion.identity, new Vector3(1, 1, 1)) * current;

            yield return null;
        }
    }

    public override void Stop() {
        Debug.LogError("This function has not been implemented yet.");
    }

    public override void BeginAnimate() {

    }

    public override void EndAnimate() {
        GUI.matrix = prev;
    }
}
