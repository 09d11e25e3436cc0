using UnityEngine;

/// <summary> 
/// Creates Flock-groups and adds itself to the interest group.
/// Extend this class to suit your object-type.
/// </summary>
public class FlockCreator : MonoBehaviour {
    FlockManager _flockManager;
    public bool addChildren;
    public GameObject[] addGameObjects;

    Flock _flock;

    /// <summary>
    /// Protected so that subclasses can call it from their own Start.
    /// </summary>
    protected void Start() {
    }

    /// <summary> Adds to FlockManager singleton.  </summary>
    public void AddToFlock(IFlockMember member) {
    }
}
