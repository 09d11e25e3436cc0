/*
 * Holds inspector settings for watching groups of animation names: the sets to watch, a background
 * alpha, and flags for watching every animation and sorting by layer.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimationDebugger : MonoBehaviour {
	public List<AnimationSet> animationSetsToWatch;
	public float backgroundAlpha;
	public bool monitorAllAnimations;
	public bool sortByLayer;
	private List<AnimationSet> fullSet;
	private Animation _animator;

	protected void Awake() {
	}

	private void MakeColors(int numSets) {
	}

	private void OnGUI() {
	}

	public void SortByLayer(IEnumerable<AnimationSet> sets) {
	}

	[System.Serializable]
	public class AnimationSet {
		public List<string> animations;
	}
}
