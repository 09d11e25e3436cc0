using ExitGames.Client.Photon;

using System.Linq;
using UnityEngine;

/// <summary>
/// Abstract class for Multiplayer game states
/// </summary>
[RequireComponent(typeof(PhotonView))]
public abstract class MultiplayerStateNode : InterfaceScreen
{
	/// <summary>
	/// The synchronization object attached to this state node
	/// </summary>
	protected StateSyncObject stateSyncObject;

	/// <summary>
	/// Wrapper for our attached PhotonView, since we can downcast our MonoBehaviour,
	/// but Photon.MonoBehaviour's view property is read only
	/// </summary>
	internal PhotonView internalPhotonView;

	/// <summary>
	/// Called by all remote player SyncObjects per Update()
	/// </summary>
	protected abstract void UpdateClient();

	/// <summary>
	/// By default masterclient iterates Update(), provide functionality 
	/// that should be executed per Update()
	/// </summary>
	protected abstract void UpdateMasterClient();

	/// <summary>
	/// Setup event system and pull link to synchronization object
	/// </summary>
	protected override void Initialize()
	{
		stateSyncObject = FindObjectOfType(typeof(StateSyncObject)) as StateSyncObject;
		internalPhotonView = GetComponent<PhotonView>();
	}
	
	/// <summary>
	/// By default contains the empty, but profiled method call to call the lazily implement
	/// Event-style interface functionality from <see cref="IMultiplayerScreen"/>
	/// </summary>
	protected override void Activate()
	{
	}
	
	/// <summary>
	/// By default contains the empty, but profiled method call to call the lazily implement
	/// Event-style interface functionality from <see cref="IMultiplayerScreen"/>
	/// </summary>
	protected override void Deactivate()
	{
	}

	/// <summary>
	/// By default this is a static GUI element; rather than run its method
	/// per state if used as such, provided a GUI element and handle IMultiplayerScreen 
	/// </summary>
	private void Update()
	{
		if (PhotonNetwork.isMasterClient)
			UpdateMasterClient();
		else
			UpdateClient();
	}
}
