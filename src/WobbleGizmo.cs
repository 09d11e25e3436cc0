/*
 * Behaviour with Awake, Update and editor gizmo-drawing hooks.
 */
using UnityEngine;

public class WobbleGizmo : MonoBehaviour {
    private void Awake(){}
    private void Update(){}
    private void OnDrawGizmos(){}
}
