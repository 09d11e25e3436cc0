// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// PhotonPlayer: a player in a room (this client's or another client's).
public class PhotonPlayer
{
	/// <summary>Actor number in the room; -1 until this player is in a room.</summary>
	public int ID { get; internal set; }

	public readonly bool isLocal;

	public string name;

	internal PhotonPlayer(bool isLocal, int actorID, string name)
	{
		this.isLocal = isLocal;
		this.ID = actorID;
		this.name = name;
	}

	/// <summary>The player of that actor number in the current room, or null.</summary>
	public static PhotonPlayer Find(int ID)
	{
		foreach (PhotonPlayer player in PhotonNetwork.playerList)
			if (player.ID == ID) return player;
		return null;
	}

	public override string ToString()
	{
		return string.Format("#{0:00} '{1}'", ID, name);
	}
}
