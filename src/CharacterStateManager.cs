using UnityEngine;
using System.Collections;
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
	/// Handlers receive the spawned character instance; one added while a character is present
	/// receives it at once.
	/// </summary>
	public event System.Action<GameObject> onCharacterSpawned {
		add { _onCharacterSpawned += value; if (currentCharacter != null) value(currentCharacter); }
		remove { _onCharacterSpawned -= value; }
	}
	System.Action<GameObject> _onCharacterSpawned;
	
	GameObject _currentCharacter;
	
	/// <summary>
	/// Other classes can read the current character, but only this class can replace it.
	/// </summary>
	public GameObject currentCharacter {
		get { return _currentCharacter; }
		private set { _currentCharacter = value; }
	}
	
	/// <summary>
	/// The character is made from prefabToSpawn at spawnPosition; without a prefab the manager's
	/// own object is the character. Its presence is announced to the level.
	/// </summary>
	public void SpawnCharacter() {
		if (prefabToSpawn != null)
			currentCharacter = Instantiate(prefabToSpawn, spawnPosition.position, spawnPosition.rotation) as GameObject;
		else
			currentCharacter = gameObject;
		if (_onCharacterSpawned != null)
			_onCharacterSpawned(currentCharacter);
		LevelLoader.OnCharacterPresent(currentCharacter);
	}
	
	void Start() {
		StartCoroutine(SpawnCharacterEditor());
	}
	
	/// <summary>
	/// Spawns the character a frame later, once every object of the level has started.
	/// </summary>
	public IEnumerator SpawnCharacterEditor() {
		yield return null;
		if (currentCharacter == null)
			SpawnCharacter();
	}
	
	public override void UpdateState(List<InterfaceScreen> activeScreens) {
		if (currentCharacter != null || showOnScreens == null)
			return;
		foreach (InterfaceScreen screen in activeScreens) {
			if (showOnScreens.Contains(screen)) {
				SpawnCharacter();
				return;
			}
		}
	}
	
	public void SetInControl(bool inControl) {
		AstronautInputController controls = currentCharacter.GetComponentInChildren<AstronautInputController>();
		controls.enabled = inControl;
	}
	
	public float getCharacterMass() {
		return currentCharacter.GetComponentInChildren<Rigidbody>().mass;
	}
	
	public void SwitchToFPS() {
		CameraSwitcher switcher = currentCharacter.GetComponentInChildren<CameraSwitcher>();
		switcher.ForceCameraView(CameraSwitcher.ViewState.FirstPerson);
		switcher.ActivateCamera();
	}
	
	public ActiveCharacterPose ActiveCharacter() {
		return new ActiveCharacterPose(currentCharacter.transform);
	}
	
	/// <summary>
	/// Where the active character is: position, and rotation as Euler angles.
	/// </summary>
	public class ActiveCharacterPose {
		Transform target;
		
		public ActiveCharacterPose(Transform target) {
			this.target = target;
		}
		
		public Vector3 Position {
			get { return target.position; }
			set { target.position = value; }
		}
		
		public Vector3 Rotation {
			get { return target.eulerAngles; }
			set { target.eulerAngles = value; }
		}
	}
}
