/*
 * Static Photon helpers holding the multiplayer version string and a player-property setter for a
 * person.
 */
using System.Collections;
using PhotonHashtable = ExitGames.Client.Photon.Hashtable;

public static class PhotonConnection
{
    public const string MULTIPLAYER_VERSION = "1.1.1";

    private static void SetPlayerProperties(Person person, GameData data)
    {}
}
