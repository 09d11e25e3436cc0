/// <summary>
/// Message: a networked object spawned.
/// </summary>
public class MultiplayerObjectSpawned
{
}
