using UnityEngine;

//! Component used for follow situations that require smooting up to LateUpdate
public class LateMultiFollower : MultiFollower {
	/// <summary>
	/// Runs after all Update calls, so this frame's target movement is already applied.
	/// </summary>
	private void LateUpdate() {
		PerformUpdate();
	}
}
