using UnityEngine;

/// <summary>
/// Keeps a buffer of timestamped pose updates and applies them interpolationBackTime behind the
/// current time.
/// </summary>
public class Interpolation : IInterpolation
{
	// Buffered updates before caching them and using them for
	// smooth interpolated movements
	// If you want smoother interpolation decrease
	// update frequency at PhotonNetwork.networkingPeer -
	// 'NetworkSimulationSettings.outgoingSyncUpdateInterval' = XXX

	public double interpolationBackTime;

	// Internal private buffer members
	private int m_TimestampCount;

	public void Write(Vector3 pos, Quaternion rot, double timestamp)
	{
	}
	
	public void Apply(Transform trans, double currentTime)
	{			
	}	
}
