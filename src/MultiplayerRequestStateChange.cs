/// <summary>
/// Message: asks the master client for a new game state.
/// </summary>
public class MultiplayerRequestStateChange
{
}
