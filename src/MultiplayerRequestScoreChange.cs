/// <summary>
/// Message: asks the master client for a score change.
/// </summary>
public class MultiplayerRequestScoreChange
{
}
