/// <summary>
/// Message: a player's score changed.
/// </summary>
public class MultiplayerScoreChanged
{
}
