/// <summary>
/// Read-only wrapper over one page of player list entries, indexed by array position.
/// </summary>
public class PlayerListPage
{
    private readonly PlayerListEntry[] entries;

    private PlayerListPage(PlayerListEntry[] entries)
    {
        this.entries = entries;
    }

    public PlayerListEntry this[int key]
    {
        // An index outside the array throws IndexOutOfRangeException.
        get { return entries[key]; }
    }
}
