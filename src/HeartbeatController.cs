using UnityEngine;

/// <summary>
/// Drives the heartbeat source's pitch from a 0 to 1 chaos weight.
/// </summary>
public class HeartbeatController : MonoBehaviour
{
	public SoundEffectPlayer soundEffectsPlayer;
	public AudioSource audioSource;
	public float heartbeatPitchMin;
	public float heartbeatPitchMax;
	
	float heartbeatPitch;
	float lerpSpeed;
	
	void Start()
	{
		lerpSpeed = 0.05f;
		// Until chaosWeight is first set, the heartbeat beats at its lowest pitch.
		heartbeatPitch = heartbeatPitchMin;
	}
	
	void Update()
	{
		// Applied every frame.
		audioSource.pitch = heartbeatPitch;
	}
	
	/// <summary>
	/// Write-only. The weight is clamped to 0..1. For example, with min 0.8 and max 1.6, a weight
	/// of 0.5 gives 1.2 and a weight of 3 gives 1.6.
	/// </summary>
	public float chaosWeight{ set{
		heartbeatPitch = Mathf.Lerp(heartbeatPitchMin,heartbeatPitchMax,Mathf.Clamp01(value));
	}}
}
