/// <summary>
/// Immutable leaderboard row holding a position number, the person, a float rank and win points,
/// built only within the class.
/// </summary>
public class LeaderboardEntry
{
    public readonly int number;
    public readonly Person person;
    public readonly float rank;
    public readonly int winPoints;

    private LeaderboardEntry(int number, Person person, float rank, int winPoints)
    {
        this.number = number;
        this.person = person;
        this.rank = rank;
        this.winPoints = winPoints;
    }
}
