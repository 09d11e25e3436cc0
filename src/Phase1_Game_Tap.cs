using UnityEngine;

/// <summary>
/// A variant of the phase 1 game that adds no members of its own.
/// </summary>
public class Phase1_Game_Tap : Phase1_Game
{
}
