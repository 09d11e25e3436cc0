/// <summary>
/// Message: the game cartridge changed.
/// </summary>
public class MultiplayerCartridgeChanged
{
}
