/// <summary>
/// Message: a networked object was removed.
/// </summary>
public class MultiplayerObjectRemoved
{
}
