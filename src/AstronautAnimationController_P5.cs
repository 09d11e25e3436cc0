/*
 * Plays the stabilize clip forward when the body collides and, once it stops playing, plays it
 * backward from its end with a 0.3 s crossfade. The isStabilizing flag links the two halves. The
 * collision coroutine sets it only when it is clear, so repeated collisions do not restart the
 * forward clip. Update clears it after starting the reverse, so the reverse starts once per
 * collision sequence.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class AstronautAnimationController_P5 : MonoBehaviour
{
    Animation _animation;
    Rigidbody _rigidbody;

    float stabilizeTime = 1.5F;
    bool isStabilizing = false;
    SoundEffectsManager _soundEffectsManager;

    void Awake()
    {
        _animation = animation;
        _rigidbody = rigidbody;
    }

    void Update()
    {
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

        yield return new WaitForSeconds(stabilizeTime*0.8f);
    }
}
