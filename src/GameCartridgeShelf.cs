using UnityEngine;

/// <summary>
/// The game cartridges (game modes) a multiplayer room can load, by index.
/// </summary>
public class GameCartridgeShelf : MonoBehaviour
{
	public GameCartridgeSettings[] cartridges = new GameCartridgeSettings[0];

	public int CartridgeCount
	{
		get { return cartridges.Length; }
	}
}
