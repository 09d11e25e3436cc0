/// <summary>
/// Message: the multiplayer game state changed.
/// </summary>
public class MultiplayerStateChanged
{
}
