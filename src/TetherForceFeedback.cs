/*
 * Keeps the tethered body and transform, a distance range and a force passed to Initialize,
 * together with a timer and a drag flag.
 */
using UnityEngine;

public class TetherForceFeedback : MonoBehaviour
{
    private Rigidbody tetherer;
    private Transform tetheree;

    private float minDistance;
    private float maxDistance;
    private float force;

    private Timer timer;

    private bool dragged;

    public void Initialize(Rigidbody tetherer, Transform tetheree, float minDistance, float maxDistance, float force)
    {
        this.tetherer = tetherer;
        this.tetheree = tetheree;
        this.minDistance = minDistance;
        this.maxDistance = maxDistance;
        this.force = force;
    }

    private void FixedUpdate()
    {
    }

    private void OnStartDrag()
    {
    }

    private void OnStopDrag()
    {
    }
}
