using UnityEngine;

/// <summary>
/// Updates the room properties when players join or leave
/// </summary>
[RequireComponent(typeof(PhotonView))]
public class RoomPropertiesUpdater : MonoBehaviour
{
	public void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}

	public void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
	}
}
