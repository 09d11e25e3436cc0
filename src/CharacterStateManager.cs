using UnityEngine;
using System.Collections.Generic;

/*
A state manager that cares about a single character prefab.
Communicate its existence and any parameters to ScreenManager.
The idea here is to encapsulate the fact that the dragon's flying arrow
needs to know about the current state type/parameters/dragon transform, etc.
The state manager instantiates and handles cleanup of its own prefab and works directly with the game state.
*/
public class CharacterStateManager : SpaghettiStateManager {
	
	public GameObject prefabToSpawn;
	public Transform spawnPosition;
	
	/// <summary>
	/// Screens on which the character should be shown.
	/// </summary>
	public List<InterfaceScreen> showOnScreens;
	
	/// <summary>
	/// Handlers receive the spawned character instance.
	/// </summary>
	public event System.Action<GameObject> onCharacterSpawned;
	
	GameObject _currentCharacter;
	
	/// <summary>
	/// Other classes can read the current character, but only this class can replace it.
	/// </summary>
	public GameObject currentCharacter {
		get { return _currentCharacter; }
		private set { _currentCharacter = value; }
	}
	
	void SpawnCharacter() {
	}
	
	public override void UpdateState(List<InterfaceScreen> activeScreens) {
	}
}
