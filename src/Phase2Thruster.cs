/*
 * Thruster component with a Thrust method, a private ParticleSystem field and a gizmo drawn when
 * selected.
 */
using UnityEngine;

public class Phase2Thruster : MonoBehaviour
{
    private ParticleSystem _particleSystem;

    public void Thrust()
    {
    }
    
    private void OnEnable()
    {
    }
    
    private void OnDrawGizmosSelected()
    {
    }
}
