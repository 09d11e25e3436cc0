using UnityEngine;

// In the namespace Game, so the class and the namespaces Game.Core / Game.GalaxyBuilder / Game.Pooling
// can both be: nothing names this class, and the callers of those namespaces keep their form.
namespace Game {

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

}
