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
    public float influenceRange { get { return _influenceRange; } }

    public bool isActive { get { return _isActive; } set { _isActive = value; } }

    bool _removeFromFlock;
    public bool removeFromFlock { get { return _removeFromFlock; } set { _removeFromFlock = value; } }

    bool _canBePushed;
    public bool canBePushed { get { return _canBePushed; } set { _canBePushed = value; } }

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

    /// <summary> Adds one frame worth of displacement from a force. </summary>
    void ApplyForce(Vector3 force) {
        if(_trans == null) _trans = transform;
        _trans.position += force * Time.deltaTime;
    }

    void OnDrawGizmosSelected() {

    }
}
