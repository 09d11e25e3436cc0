using UnityEngine;

public class PlayImpactWithIntervalOverDebrisTImer : MonoBehaviour
{
    private DebrisTimer _debrisTimer;
    
    /// <summary>
    /// Serialized fields are assigned in the Inspector and are not set in code.
    /// </summary>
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
    }
    
    private void Update()
    {
    }
}
