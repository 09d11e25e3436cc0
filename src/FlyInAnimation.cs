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
    float val;
    public EasingType easing;
    public override void Play(float duration, float from, float to) {

        // Play returns immediately; the delay and the movement run in the coroutine.
        val = from;
        StickyCoroutineRunner.Run(PlayAnimation(delay, duration, from, to));
    }

    private IEnumerator PlayAnimation(float delay, float duration, float from, float to) {
        Timer t = new Timer(delay);
        while(!t.complete) {
            t.Update();
            yield return null;
        }

        t = new Timer(duration);
        // The offset eases from from to to; BeginAnimate applies it in OnGUI.
        while(!t.complete) {
            t.Update();
            val = from + (to - from) * EaserFactory.Ease(t.progress, easing);
            yield return null;
        }
        val = to;
    }

    public override void Stop() {
        Debug.LogError("This function has not been implemented yet.");
    }

    public override void BeginAnimate() {
        Matrix4x4 current = GUI.matrix;
        // Saves the matrix from before this frame's offset so EndAnimate can restore it.
        prev = current;

        // The translation is multiplied on the left, so the x offset is applied after the
        // existing GUI transform.
        GUI.matrix = Matrix4x4.TRS(new Vector3(val, 0), Quaternion.identity, new Vector3(1, 1, 1)) * current;
    }

    public override void EndAnimate() {
        GUI.matrix = prev;
    }
}
