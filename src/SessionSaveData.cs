/// <summary>
/// Result of one match for one player. The default value is all zeros.
/// </summary>
public struct SessionSaveData
{
    public readonly int winPoints;
    public readonly int totalPlayers;
    /// <summary>
    /// In a two-player game, a ranking of 1 means a win.
    /// </summary>
    public readonly int ranking;  //1 on a two player game is a winner. On a bigger game it's a rank. We're basically saving the rank.

    public SessionSaveData(int winPoints, int totalPlayers, int ranking)
    {
        this.winPoints = winPoints;
        this.totalPlayers = totalPlayers;
        this.ranking = ranking;
    }
}
