/// <summary>
/// Message: asks the master client for another game cartridge.
/// </summary>
public class MultiplayerRequestCartridgeChange
{
	/// <summary>
	/// Index of the requested cartridge on the GameCartridgeShelf.
	/// </summary>
	public int ID;
}
