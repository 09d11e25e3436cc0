using System.Collections.Generic;

/// <summary>
/// Holds the scores and the times they were scored for a single player
/// </summary>
public struct PlayerScore
{
	/// <summary>
	/// Photon id of the player these scores belong to.
	/// </summary>
	public int OwnerId;
	/// <summary>
	/// Score and TimeStamps are parallel lists, where entry i of each describes the same scoring
	/// event.
	/// </summary>
	public List<int> Score;
	public List<double> TimeStamps;

	public PlayerScore(int ownerId) : this()
	{
		OwnerId = ownerId;
		Score = new List<int>();
		TimeStamps = new List<double>();
	}

	public PlayerScore(int ownerId, List<int> score, List<double> timeStamps) : this()
	{
		OwnerId = ownerId;
		Score = score;
		TimeStamps = timeStamps;
	}

	public void SetScore(int score, double timeStamp)
	{
	}

	public void SetScore(List<int> score, List<double> timeStamp)
	{
	}

	public void AddScore(int score, double timeStamp)
	{
	}
}
