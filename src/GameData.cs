/// <summary>
/// Immutable record of a player's win points, games won and games ended last, built only from
/// within the class.
/// </summary>
public class GameData
{
    public readonly int winPoints;
    public readonly int gamesWon;
    public readonly int gamesEndedLast;

    private GameData(int winPoints, int gamesWon, int gamesEndedLast)
    {
        this.winPoints = winPoints;
        this.gamesWon = gamesWon;
        this.gamesEndedLast = gamesEndedLast;
    }
}
