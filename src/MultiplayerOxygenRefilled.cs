/// <summary>
/// Message: a player's oxygen was refilled.
/// </summary>
public class MultiplayerOxygenRefilled
{
}
