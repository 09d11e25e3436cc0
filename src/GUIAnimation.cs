using UnityEngine;

/// <summary>
/// Base class for all GUI Animations. Implement this class to allow for fancy
/// GUI-related animations in the future. The idea is to be able to import implementations
/// without having to change existing code that uses it.
/// </summary>
[System.Serializable]
public abstract class GUIAnimation {
    /// <summary>
    /// Blend between the previous and current animation.
    /// </summary>
    public float speed = 0f;
    /// <summary>
    /// The default duration. Used when no specific duration is specified in Play().
    /// </summary>
    public float defaultDuration = 1f;

    /// <summary>
    /// Play this instance, animating from a value, to a value.
    /// </summary>
    public abstract void Play(float duration, float from, float to);

    /// <summary>
    /// Uses defaultDuration and animates from 0 to 1.
    /// </summary>
    public void Play(){
        Play(defaultDuration);
    }

    public void Play(float duration){
        Play(duration,0.0f,1.0f);
    }
    /// <summary>
    /// Stop this instance.
    /// </summary>
    public abstract void Stop();

    /// <summary>
    /// At the beginning of an animation we setup any non-alters
    /// </summary>
    public abstract void BeginAnimate();
    /// <summary>
    /// FlyInAnimation restores the GUI matrix that BeginAnimate saved.
    /// </summary>
    public abstract void EndAnimate();
}
