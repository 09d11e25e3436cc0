/*
 * Turns a waypoint into an oxygen station. Start finds the scene's Oxygen and subscribes to the
 * waypoint's reached and left events. Reaching the station starts a flow up to a full tank, and
 * leaving releases it. Activate and Deactivate turn the waypoint's GameObject on and off, and
 * Reactivate does both in that order.
 */
using UnityEngine;

public class OxygenRefillStation : MonoBehaviour
{
    private Oxygen _oxygen;
    
    [SerializeField]
    private Waypoint waypoint;

    public StationHullType hullType;

    protected virtual void Start()
    {
        _oxygen = FindObjectOfType(typeof(Oxygen)) as Oxygen;
        // Without a waypoint the station never reacts.
        if (waypoint != null)
        {
            waypoint.OnWaypointReached += OnStationReached;
            waypoint.OnWaypointLeft += OnStationLeft;
        }
    }
    
    public void Deactivate()
    {
        if (waypoint != null)
            waypoint.gameObject.SetActive(false);
    }

    public void Activate()
    {
        if (waypoint != null)
            waypoint.gameObject.SetActive(true);
    }
    
    public void Reactivate()
    {
        // Deactivating first makes the waypoint's object go through a disable and enable even when
        // it is already active.
        Deactivate();
        Activate();
    }

    /// <summary>
    /// The astronaut at the station gets a flow up to a full tank, which ends when it leaves.
    /// </summary>
    protected virtual void OnStationReached(Collider other)
    {
        if (_oxygen != null)
            _oxygen.RequestFlow(this, null, _oxygen.maxOxygen);
    }

    protected virtual void OnStationLeft(Collider other)
    {
        if (_oxygen != null)
            _oxygen.ReleaseFlow(this);
    }
}
