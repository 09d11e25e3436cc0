/*
 * Starts a repeating impact effect once the scene's DebrisTimer falls below a set share of its
 * start time. Update checks that ratio each frame until it drops under percentageToStartAfter. It
 * then launches a coroutine that plays every particle system in particles and waits a random time
 * between minInterval and maxInterval before playing them again.
 */
using UnityEngine;
using System.Collections;

public class PlayImpactWithIntervalOverDebrisTImer : MonoBehaviour
{
    private DebrisTimer _debrisTimer;
    
    [SerializeField]
    private ParticleSystem[] particles;
    
    [SerializeField]
    private float percentageToStartAfter;
    
    [SerializeField]
    private float minInterval;
    
    [SerializeField]
    private float maxInterval;
    
    private bool running;

    private void Start()
    {
        // Without a DebrisTimer in the scene, Update never starts the impacts.
        _debrisTimer = FindObjectOfType(typeof(DebrisTimer)) as DebrisTimer;
    }
    
    /// <summary>
    /// Once the timer is under percentageToStartAfter of its time, impacts play at random intervals.
    /// </summary>
    private void Update()
    {
        if (running || _debrisTimer == null)
            return;
        // The ratio of time left is a fraction: 30 of 120 seconds is 0.25, which starts impacts
        // when percentageToStartAfter is 0.3.
        if ((_debrisTimer.timeRemaining / _debrisTimer.startTime) < percentageToStartAfter)
        {
            // Set first so the coroutine starts only once. Nothing in this class clears it, so the
            // loop runs until the GameObject is deactivated or destroyed.
            running = true;
            StartCoroutine(PlayImpacts());
        }
    }

    private IEnumerator PlayImpacts()
    {
        while (running)
        {
            foreach (ParticleSystem particle in particles)
                particle.Play();
            // Float Random.Range includes both bounds; equal bounds give a fixed interval.
            yield return new WaitForSeconds(Random.Range(minInterval, maxInterval));
        }
    }
}
