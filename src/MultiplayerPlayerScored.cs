/// <summary>
/// Message: a player scored.
/// </summary>
public class MultiplayerPlayerScored
{
}
