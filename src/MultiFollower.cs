using UnityEngine;
using System.Collections.Generic;

//! Used for follow logic with an illimited number of targets
[System.Serializable]
public class FollowWeight {
	//! A transform target to follow, changes apply to this object to reflect the weighted changes in translation/rotation
	public Transform follow;
	/// <summary>
	/// Weights are relative. Position and scale are divided by their sums.
	/// </summary>
	public float translationWeight;
	public float rotationWeight;
	public float scaleWeight;

	public FollowWeight(Transform follow) {
		this.follow = follow;
		translationWeight = 1;
		rotationWeight = 1;
		scaleWeight = 1;
	}

	public FollowWeight(Transform follow, float translationWeight, float rotationWeight, float scaleWeight) {
		this.follow = follow;
		this.translationWeight = translationWeight;
		this.rotationWeight = rotationWeight;
		this.scaleWeight = scaleWeight;
	}
}

//! Multi-target follower object
public class MultiFollower : Follower {
	//! List of all targets to follow
	public List<FollowWeight> follows = new List<FollowWeight>();

	//! Update for multi-followers
	public override void PerformUpdate() {
		// The rotation weights have no total, because the rotations are multiplied, not averaged.
		float totalTranslationWeight = 0;
		float totalScaleWeight = 0;

		Vector3 pos = Vector3.zero;
		Quaternion rot = Quaternion.identity;
		Vector3 sca = Vector3.zero;

		List<FollowWeight> nulls = new List<FollowWeight>();

		foreach(FollowWeight f in follows) {
			if(f == null || f.follow == null) {
				nulls.Add(f);
				continue;
			}

			pos += f.follow.position * f.translationWeight;
			// Rotations are chained in list order, so reordering targets changes the result.
			rot *= Quaternion.Lerp(Quaternion.identity, f.follow.rotation, f.rotationWeight);
			sca += f.follow.localScale * f.scaleWeight;

			totalTranslationWeight += f.translationWeight;
			totalScaleWeight += f.scaleWeight;
		}
		// Destroyed or empty entries are pruned after the loop, because changing the list inside
		// foreach would throw.
		foreach(FollowWeight f in nulls) follows.Remove(f);
		if(follows.Count == 0) return;

		// Weights that sum to 0 give NaN or infinite positions.
		pos /= totalTranslationWeight;
		sca /= totalScaleWeight;

		transform.position = pos;
		transform.rotation = rot;
		transform.localScale = sca;
	}

	//! Add a target object to follow with default follow information
	public override void Follow(Transform t) {
		follows.Add(new FollowWeight(t));
	}

	//! Add a target object to follow with custom follow information
	public void Follow(Transform t, float translationWeight, float rotationWeight, float scaleWeight) {
		follows.Add(new FollowWeight(t, translationWeight, rotationWeight, scaleWeight));
	}

	//! Stop following all object targets
	public override void StopFollowing() {
		follows.Clear();
	}
	//! Stop following a specific object target
	public void StopFollowing(Transform t) {
		follows.RemoveAll(f => f != null && f.follow == t);
	}
}
