using System.Collections.Generic;

using UnityEngine;

/// <summary> 
/// Manages all flock-groups in the game 
/// </summary>
public class FlockManager : MonoBehaviour {

    /// <summary> The main updater is attached to the Managers object </summary>
    public const string TAG = "Managers";

    /// <summary>
    /// Holds the flocks registered through AddFlock.
    /// </summary>
    List<Flock> flocks;

    public void AddFlock(Flock f) {
    }

    void Update() {
    }
}
