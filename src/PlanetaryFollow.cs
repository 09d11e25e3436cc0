/*
 * Caches a Transform and does its work in LateUpdate, which Unity runs after every Update of the
 * frame.
 */
using UnityEngine;

public class PlanetaryFollow : MonoBehaviour
{
    private Transform trans;

    private void Start()
    {
    }

    private void LateUpdate()
    {
    }
}
