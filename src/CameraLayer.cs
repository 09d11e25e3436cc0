/*
 * Blends camera scripts within one layer. GetPositionAndLookVector takes the current script's pose
 * and field of view and, while crossfadeFrac is below 1, mixes it with the pose of the script
 * being faded out. ChangeTransition swaps in a new script and runs crossFade, which steps
 * crossfadeFrac along an eased timer and then sets it to 1. The class is not a MonoBehaviour, so
 * its coroutines run on the runner passed to the constructor.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CameraLayer
{
    private CameraScript current;

    public float weight;

    public int layerNumber;

    private CameraScript crossFadeScript;
    /// <summary>
    /// At 1 only current is used; below 1 it is current's share of the blend.
    /// </summary>
    private float crossfadeFrac;

    private MonoBehaviour coroutineRunner;

    /// <summary>
    /// True while ChangeTransition waits for its crossfade.
    /// </summary>
    public bool fading;

    public CameraLayer(MonoBehaviour runner, int number)
    {
        coroutineRunner = runner;
        layerNumber = number;
    }

    private void ForceTo(CameraScript c)
    {
        current = c;
        crossfadeFrac = 1;
    }

    #region cam-control

    public void GetPositionAndLookVector(ref Vector3 pos, ref Vector3 fwd, ref Vector3 up, ref float fov)
    {
        // The camera is fading.
        if (crossfadeFrac < 1)
        {
            // Both scripts start from the incoming pose, so a script that eases from its input
            // eases from the previous layer's output. Example: at crossfadeFrac 0.25, an old
            // position (0,0,0) and a new one (4,0,0) give (1,0,0).
            Vector3 oldPos = pos, oldFwd = fwd, oldUp = up;
            float oldFOV = fov;

            Vector3 newPos = pos, newFwd = fwd, newUp = up;
            float newFOV = fov;

            // Cross fade script may be null before initializing.
            if (crossFadeScript)
            {
                crossFadeScript.GetPositionAndLookVector(ref oldPos, ref oldFwd, ref oldUp);
                crossFadeScript.GetFieldOfView(ref oldFOV);
            }

            current.GetPositionAndLookVector(ref newPos, ref newFwd, ref newUp);
            current.GetFieldOfView(ref newFOV);

            pos = Vector3.Lerp(oldPos, newPos, crossfadeFrac);
            fov = Mathf.Lerp(oldFOV, newFOV, crossfadeFrac);
            // Directions are lerped component by component, not slerped.
            fwd = Vector3.Lerp(oldFwd, newFwd, crossfadeFrac);
            up = Vector3.Lerp(oldUp, newUp, crossfadeFrac);
        }
        else
        {
            current.GetPositionAndLookVector(ref pos, ref fwd, ref up);
            current.GetFieldOfView(ref fov);
        }
    }

    #endregion //cam-control

    #region coroutines

    /// <summary>
    /// With no current script the new one is set at once without a fade; a null script leaves the
    /// layer unchanged.
    /// </summary>
    public IEnumerator ChangeTransition(CameraScript script, float duration, bool useTimeScale, EasingType easing)
    {
        if (script != null)
        {
            if (current)
            {
                // The outgoing script keeps feeding the blend until crossFade sets crossfadeFrac
                // to 1.
                crossFadeScript = current;
                current = script;

                // do a fade
                fading = true;
                // Yielding the nested coroutine keeps fading true until the fade has finished.
                yield return coroutineRunner.StartCoroutine(crossFade(duration, useTimeScale, easing));
                fading = false;
            }
            else
            {
                ForceTo(script);
            }
        }
    }

    public IEnumerator Fade(CameraScript c, float duration, bool useTimeScale, EasingType easingType)
    {
        var t = new Timer(duration, useTimeScale);
        float fraction;
        
        while(t.Advance(out fraction))
        {
            crossfadeFrac = EaserFactory.Ease(fraction, easingType);
            yield return null;
        }

        // c becomes current only after the timer runs out; during the loop the existing pair of
        // scripts is blended.
        ForceTo(c);
    }

    // Perform the cross fade
    private IEnumerator crossFade(float duration, bool useTimeScale, EasingType easing)
    {
        Timer timer = new Timer(duration, useTimeScale);

        float fraction;

        while(timer.Advance(out fraction))
        {
            crossfadeFrac = EaserFactory.Ease(fraction, easing);
            yield return null;
        }

        // Fade complete
        crossfadeFrac = 1;
    }

    #endregion //coroutines
}
