/*
 * A variant of the phase 1 game that adds no members of its own.
 */
using UnityEngine;

public class Phase1_Game_Slide : Phase1_Game
{
}
