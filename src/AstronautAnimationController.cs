using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the stabilize animation on collision and pauses player input while it runs.
/// </summary>
public class AstronautAnimationController : MonoBehaviour
{
    const float fadeTime = 0.4F;
    const float stabilizeTime = 1.5f;

    AstronautInputController _astronautInputController;
    Animation _animation;
    SoundEffectsManager _soundEffectsManager;

    bool isStabilizing = false;

    public AstronautAnimClips _clipData;

    public Animation animationComponent { get { return animation; } }

    /// <summary>
    /// Puts the astronaut at the pose of the given marker.
    /// </summary>
    public void SetAnimation(Transform pose)
    {
        transform.position = pose.position;
        transform.rotation = pose.rotation;
    }

    void Awake()
    {
        _astronautInputController = GetComponent<AstronautInputController>();
        _animation = animation;
    }

    void Update()
    {
        // Once the forward play ends, the same clip is played backwards from its end to return to
        // the idle pose.
        if (!_animation.isPlaying)
        {
            if (isStabilizing)
            {
                _animation["Stabilize_BreakOff"].speed = -1;
                _animation["Stabilize_BreakOff"].time = _animation["Stabilize_BreakOff"].length;
                _animation.CrossFade("Stabilize_BreakOff", 0.3f);
                isStabilizing = false;
            }
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // Every collision starts a coroutine, but the animation restarts only when it is not
        // already stabilizing.
        StartCoroutine(Stabilize());
    }

    IEnumerator Stabilize()
    {
        if (!isStabilizing)
        {
            _animation["Stabilize_BreakOff"].speed = 1;
            _animation.Play("Stabilize_BreakOff");
            isStabilizing = true;
        }
        
        // Stop the control input while stabilizing
        // Each coroutine registers this component once and removes one entry later, so overlapping
        // collisions keep input off until all of them have ended.
        _astronautInputController.RequestDisable(this);
        // 1.5 × 0.86 = 1.29 seconds without input.
        yield return new WaitForSeconds(stabilizeTime * 0.86f);
        _astronautInputController.RequestEnable(this);
    }
}
