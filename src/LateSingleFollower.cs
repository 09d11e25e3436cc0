using UnityEngine;

//! Component used for simple follow situations that require smooting up to LateUpdate
public class LateSingleFollower : SingleFollower {
	/// <summary>
	/// Same timing reason as LateMultiFollower.
	/// </summary>
	private void LateUpdate() {
		PerformUpdate();
	}
}
