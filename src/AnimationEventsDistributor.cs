/*
 * Declares a component that pairs event identifiers with lists of game objects to forward to,
 * along with a root motion reference and a SendMessage mode.
 */
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("Animation/Player Animation Events")]
public class AnimationEventsDistributor : MonoBehaviour {
	public RMCComputer rmc;
	public SendMessageOptions mode;
	public List<DistributionDescription> entries;
	
	// Associates an event with an index
	private Dictionary<string, List<GameObject>> indexed;
}

[System.Serializable]
public class DistributionDescription {
	public string identifier;
	public List<GameObject> forwardTo;
}
