/*
 * Receives Unity and Photon callbacks by name (pause, players joining or leaving, master switch,
 * leaving the room, disconnecting) and a state-change handler; none of their bodies does any work.
 */
using UnityEngine;

/// <summary>
/// Reacts to multiplayer state changes and connection events
/// </summary>
public class SpaghettiSyncObject : MonoBehaviour
{
	private Notifiers _notifiers;

	[SerializeField]
	private Transform defaultScreenOnOnePlayer;

	private ScreenManager screenManager;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	/// <summary>
	/// Unity passes true when the application pauses and false when it resumes.
	/// </summary>
	public void OnApplicationPause(bool pauseStatus)
	{
	}

	private void UpdateState(MultiplayerStateChanged newState)
	{
	}

	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}

	public void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
	}

	public void OnMasterClientSwitched(PhotonPlayer newMasterClient)
	{
	}

	public void OnLeftRoom()
	{
	}

	public void OnDisconnectedFromPhoton()
	{
	}

	private void Exit()
	{
	}
}
