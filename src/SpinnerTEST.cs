/*
 * Spins a transform in response to swipes from a SwipeManager on the same GameObject. Start
 * subscribes HandleSwipe. Each swipe scales its vertical component by 10 and starts a
 * quarter-second coroutine. Every frame, that coroutine eases xRotation toward the target and
 * rotates xRotator about Vector3.right by the sine of xRotation. When it finishes, it starts
 * CorrectPosition.
 */
using System.Collections;
using UnityEngine;

public class SpinnerTEST : MonoBehaviour
{
    SwipeManager _swipeManager;

    public Transform xRotator;
    public Transform yRotator;

    public float xRotation;
    public float yRotation;

    // Use this for initialization
    void Start ()
    {
        _swipeManager = GetComponent<SwipeManager>();

        _swipeManager.onSwipeDetected += HandleSwipe;
    }

    void HandleSwipe (SwipeManager.SwipeHandle swipe)
    {
        float swipeSpeedX;
        float swipeSpeedY;

        swipeSpeedX = swipe.Swipe.x * 10;
        swipeSpeedY = swipe.Swipe.y * 10;

        // Each swipe starts another coroutine without stopping the earlier ones, so rapid swipes
        // run several at once, all writing xRotation.
        StartCoroutine(SmoothRotationX(swipeSpeedY, 0.25f));
    }

    IEnumerator SmoothRotationX (float swipeSpeed, float timeToSmooth)
    {
        float start = Time.time;
        float velocity = 0f;

        while (Time.time <= start + timeToSmooth)
        {
            // The 0.005 second smooth time is far shorter than the 0.25 second window, so
            // xRotation reaches the swipe value within the first few frames.
            xRotation = Mathf.SmoothDamp(xRotation, swipeSpeed, ref velocity, 0.005f);

            xRotator.RotateAround(Vector3.right, Mathf.Sin(xRotation));

            yield return null;
        }

        StartCoroutine(CorrectPosition());
    }

    IEnumerator SmoothRotationY (float swipeSpeed)
    {
        float start = Time.time;

        while (Time.time <= start + 0.005f)
        {
            yield return null;
        }

    }

    IEnumerator CorrectPosition()
    {
        while (Mathf.Abs(yRotation) <= 1)
        {
            yield break;
        }
    }
}
