using ExitGames.Client.Photon;

using UnityEngine;

using Spaghetti;

/// <summary>
/// Handles the joined room multiplayer screen, checks if someone has been authorized to
/// game yet and if not, responds to errors and ready click events (for the user at least,
/// masterclient override will force groups to begin play too)
/// </summary>
public class EnterRoom : InterfaceScreen
{
	/// <summary>
	/// League Annotation uses deterministic enter room - reuse previous team assignments as
	/// we know all players will be in the room
	/// </summary>
	protected override void Activate()
	{
	}

	/// <summary>
	/// Loops until someone is marked ready
	/// </summary>
	private void CheckMyStatus()
	{
	}
}
