/*
 * Behaviour with Start and per-frame Update hooks.
 */
using UnityEngine;

public class SpeedMatcher : MonoBehaviour
{
    void Start()
    {}

    void Update()
    {}
}
