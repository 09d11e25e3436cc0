using UnityEngine;

/// <summary>
/// Placeholder screen whose OnGUI draws nothing.
/// </summary>
public class Game : InterfaceScreen
{		
	void OnGUI()
	{
		// draw stuff here when this screen is active
	}
}
