using UnityEngine;

public class OxygenRefillStation : MonoBehaviour
{
    private Oxygen _oxygen;
    
    /// <summary>
    /// Serialized so the waypoint can be assigned in the Inspector while staying private.
    /// </summary>
    [SerializeField]
    private Waypoint waypoint;

    protected virtual void Start()
    {
    }
    
    public void Deactivate()
    {
    }

    public void Activate()
    {
    }
    
    public void Reactivate()
    {
    }

    protected virtual void OnStationReached(Collider other)
    {
    }

    protected virtual void OnStationLeft(Collider other)
    {
    }
}
