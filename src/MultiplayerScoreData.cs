using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scores of the players in the room, shared with the StateSyncObject on the same object.
/// </summary>
public class MultiplayerScoreData : MonoBehaviour
{
	public List<PlayerScore> score = new List<PlayerScore>();
}
