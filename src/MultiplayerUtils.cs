using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine;

/// <summary>
/// Static helpers for room creation, exiting and destroying networked objects; the stream and
/// formatter are shared across all callers.
/// </summary>
public static class MultiplayerUtils
{
	private static MemoryStream memoryStream;
	private static BinaryFormatter binaryFormatter;

	/// <summary>
	/// Creates a room with the specified properties.
	/// </summary>
	/// <param name="roomName">The room's name.</param>
	/// <param name="maxPlayers">The max players to allow in the game.</param>
	/// <param name="password">The room's password, if it exists.</param>
	public static void CreateRoom(string roomName = "", int maxPlayers = 8, string password = "")
	{
		ExitGames.Client.Photon.Hashtable properties = new ExitGames.Client.Photon.Hashtable();
		if (!string.IsNullOrEmpty(password))
			properties["password"] = password;
		PhotonNetwork.CreateRoom(roomName, new RoomOptions() { maxPlayers = maxPlayers, customRoomProperties = properties }, null);
	}

	/// <summary>
	/// Loads the main menu level.
	/// </summary>
	public static void Exit()
	{
		Disconnect();
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Disconnects from the current game the player is in.
	/// </summary>
	public static void Disconnect()
	{
		PhotonNetwork.Disconnect();
	}

	/// <summary>
	/// Destroys all player objects in the game.
	/// </summary>
	/// <param name="players">Players positions that need to be cleared.</param>
	public static void DestroyAllPlayerObjects(PhotonPlayer[] players)
	{
		foreach (PhotonPlayer player in players)
			PhotonNetwork.DestroyPlayerObjects(player);
	}

	/// <summary>
	/// Destroys the given photon object.
	/// </summary>
	/// <param name="target">Target game object to destroy.</param>
	public static void DestroyPhotonObject(GameObject target)
	{
		PhotonNetwork.Destroy(target);
	}
}
