using UnityEngine;

namespace QP {
	/// <summary>
	/// Sits on the AudioChannels object that holds one Channel per identifier.
	/// </summary>
	public class VolumeControl : MonoBehaviour {
	}
}
