/// <summary>
/// Immutable row of the player list holding a display position, Photon player ID, the person, win
/// points and a float rank, built only within the class.
/// </summary>
public class PlayerListEntry
{
    public readonly int number;
    public readonly int photonID;
    public readonly Person person;
    public readonly int winPoints;
    public readonly float rank;

    private PlayerListEntry(int number, int photonID, Person person, int winPoints, float rank)
    {
        this.number = number;
        this.photonID = photonID;
        this.person = person;
        this.winPoints = winPoints;
        this.rank = rank;
    }
}
