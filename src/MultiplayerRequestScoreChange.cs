/// <summary>
/// Message: asks the master client for a score change.
/// </summary>
public class MultiplayerRequestScoreChange
{
	/// <summary>
	/// Photon id of the player who scored.
	/// </summary>
	public int OwnerId;
	public int Score;
	public double TimeStamp;
	/// <summary>
	/// Whether the score is added to the player's existing one, or replaces it.
	/// </summary>
	public bool Additive;
}
