using UnityEngine;

/// <summary> 
/// Extend this class for advanced flocking behaviour.
/// Add this script as a Monobehaviour AND do not forget to query this script 
/// using GetComponent instead of using transform, rigidbody etc directly.
/// Rigidbody is very slow and flocking is expensive. When deactivated, this
/// script is reactivated by _flock.
/// </summary>
public class SimpleFlockMember : MonoBehaviour, IFlockMember {

    public bool displace;
    public float _influenceRange;

    Transform _trans;

    bool _isActive;
    /// <summary>
    /// The setter discards the value, so _isActive keeps its default.
    /// </summary>
    public bool isActive { set { } }

    bool _removeFromFlock;
    public bool removeFromFlock { set { _removeFromFlock = value; } }

    bool _canBePushed;
    public bool canBePushed { set { _canBePushed = value; } }

    /// <summary>
    /// Both kinds of force go to ApplyForce. Override these methods to treat queue and repulse
    /// forces differently.
    /// </summary>
    public virtual void ApplyQueueForce(Vector3 force) {
        ApplyForce(force);
    }

    public virtual void ApplyRepulseForce(Vector3 force) {
        ApplyForce(force);
    }

    void ApplyForce(Vector3 force) {
    }

    void OnDrawGizmosSelected() {

    }
}
