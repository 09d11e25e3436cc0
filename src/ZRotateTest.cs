/*
 * A test component with only start and per-frame hooks.
 */
using UnityEngine;

public class ZRotateTest : MonoBehaviour {

	private void Start() {
	}

	private void Update() {
	}
}
