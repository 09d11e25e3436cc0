/*
 * A MonoBehaviour with a public memorySize setting and Start, Update and OnDrawGizmosSelected
 * callbacks that have empty bodies.
 */
using UnityEngine;


public class AIPositionDebugger : MonoBehaviour {
    public int memorySize;

    void Start() {
    }

    void Update() {
    }

    void OnDrawGizmosSelected() {
    }
}
