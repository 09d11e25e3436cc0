/// <summary>
/// Immutable person and stats. Only the dirty flag can change.
/// </summary>
public class Session
{
    public readonly Person person;
    public readonly GameData data;
    public readonly bool isGuest;

    private bool _dirty;

    private Session(Person person, GameData data, bool isGuest)
    {
        this.person = person;
        this.data = data;
        this.isGuest = isGuest;
    }

    //Force the game to re-request the Session to the server
    public void MarkDirty()
    {}

    /// <summary>
    /// Outside code reads the flag; MarkDirty is the way to set it.
    /// </summary>
    public bool dirty
    {
        get { return _dirty; }
        private set { _dirty = value; }
    }
}
