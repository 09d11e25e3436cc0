/// <summary>
/// Read-only wrapper over one page of leaderboard entries, indexed by array position.
/// </summary>
public class LeaderboardPage
{
    private readonly LeaderboardEntry[] entries;

    private LeaderboardPage(LeaderboardEntry[] entries)
    {
        this.entries = entries;
    }

    public LeaderboardEntry this[int key]
    {
        // An index outside the array throws IndexOutOfRangeException.
        get { return entries[key]; }
    }
}
