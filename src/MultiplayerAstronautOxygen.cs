using UnityEngine;
using System;

[RequireComponent(typeof(PhotonView))]
public class MultiplayerAstronautOxygen : Photon.MonoBehaviour
{
	private Oxygen _oxygen;

	/// <summary>
	/// Starts with an empty delegate so it can be raised without checking for null subscribers.
	/// </summary>
	public event Action OnOxygenDepleted = delegate { };

	public float TotalOxygenTime
	{
		// Forwarded straight to Oxygen, so _oxygen has to be assigned before this is set.
		set { _oxygen.OxygenMaxTime = value; }
	}

	/// <summary>
	/// Subscribe to oxygen notifiers on enable
	/// </summary>
	private void OnEnable()
	{
	}

	/// <summary>
	/// Unsubscribe from oxygen notifiers on disable
	/// </summary>
	private void OnDisable()
	{
	}

	private void OnDestroy()
	{
	}

	/// <summary>
	/// Must manually enable oxygen
	/// </summary>
	private void EnableOxygen()
	{
	}

	/// <summary>
	/// Must manually diable oxygen
	/// </summary>
	private void DisableOxygen()
	{
    }
}
