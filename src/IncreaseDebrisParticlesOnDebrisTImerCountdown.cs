/*
 * Raises the debris particle emission as a debris timer runs down. Start finds the scene's
 * DebrisTimer and the particle systems under this object. Each Update compares the remaining
 * fraction of the timer with startAfterPercentageOfTimer. Below it, Update sets every system's
 * emission rate by interpolating from minSpawn to maxSpawn as time passes.
 */
using UnityEngine;

public class IncreaseDebrisParticlesOnDebrisTImerCountdown : MonoBehaviour
{
    private DebrisTimer _debrisTimer;
    private ParticleSystem[] _particles;
    
    [SerializeField]
    private int minSpawn;
    [SerializeField]
    private int maxSpawn;

    [SerializeField]
    private float startAfterPercentageOfTimer;

     
    void Start()
    {
        _debrisTimer = FindObjectOfType(typeof(DebrisTimer)) as DebrisTimer;
        Debug.Log("_debrisTimer " + _debrisTimer);
        _particles = GetComponentsInChildren<ParticleSystem>();
    }

    void Update()
    {
        Debug.Log("after " + _debrisTimer.timeRemaining + " / " + _debrisTimer.startTime + " = " + (_debrisTimer.timeRemaining / _debrisTimer.startTime) + " /// " + startAfterPercentageOfTimer + " : " + ((_debrisTimer.timeRemaining / _debrisTimer.startTime) < startAfterPercentageOfTimer));
        // Take a threshold of 0.5 with 30 of 100 seconds left. The ratio is 0.3, elapsed is 0.7
        // and ramp is (0.7 − 0.5) / 0.5 = 0.4, so with min 10 and max 60 the rate is Lerp(10, 60,
        // 0.4) = 30.
        if ((_debrisTimer.timeRemaining / _debrisTimer.startTime) < startAfterPercentageOfTimer)
        {
            float elapsedFraction = (1 - (_debrisTimer.timeRemaining / _debrisTimer.startTime));
            float ramp = (elapsedFraction - startAfterPercentageOfTimer) / (1 - startAfterPercentageOfTimer);

            foreach (ParticleSystem particle in _particles)
            {
                // Mathf.Lerp clamps ramp to the range 0 to 1, so the rate stays between minSpawn
                // and maxSpawn. The int cast then drops any fraction.
                particle.emissionRate = (int)Mathf.Lerp(minSpawn, maxSpawn, ramp);
            }
        }
    }
}
