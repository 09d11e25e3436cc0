using ExitGames.Client.Photon;


using UnityEngine;

using Spaghetti;

/// <summary>
/// The in-game state that controls the game screens and the loaded game cartridge
/// </summary>
public class GameConsole : MultiplayerStateNode
{
	// Notifier set declaration
	private Notifiers _notifiers;
	
	// The screens that this component controls, simply set these to
	// your screen GOs in the inspector, they will be automatically
	// wrapped as the correct interface as needed
	public MonoBehaviour ChatScreen;
	public MonoBehaviour pauseScreen;
	public MonoBehaviour PlayerListScreen;
	public MonoBehaviour SpectatorModeScreen;
	
	/// <summary>
	/// The oxygen component that this console is linked to
	/// </summary>
	[SerializeField]
	private Oxygen oxygen;
	
	private IMultiplayerScreen chatScreen;
	private IMultiplayerScreen playerListScreen;
	private IMultiplayerScreen spectatorModeScreen;
	
	private GameCartridgeSettings gameCartridgeSetting;
	private GameObject loadedGameCartridgeGameObject;
	private IGameCartridge loadedGameCartridge;
	
	protected override void Initialize()
	{
		// Element [0] is taken without checking the array length, so each assigned object must
		// have an IMultiplayerScreen on itself or on a child.
		chatScreen = ChatScreen.GetComponentsInChildren(typeof(IMultiplayerScreen))[0] as IMultiplayerScreen;
		playerListScreen = PlayerListScreen.GetComponentsInChildren(typeof(IMultiplayerScreen))[0] as IMultiplayerScreen;
		spectatorModeScreen = SpectatorModeScreen.GetComponentsInChildren(typeof(IMultiplayerScreen))[0] as IMultiplayerScreen;
	}
	
	private void OnDestroy()
	{
		
	}
	
	/// <summary>
	/// Called whenever any player polls a new game cartridge
	/// </summary>
	/// <param name="newCartridge">Reference cartridge data</param>
	private void GameCartridgeSwapped(MultiplayerCartridgeChanged newCartridge)
	{
	}

	/// <summary>
	/// Called whenever this screen is Active.  Hook up the IMultiplayerScreen screens
	/// </summary>
	protected override void Activate()
	{
		// Activate all of our screen objects if they should be on initially
		playerListScreen.Activate();
	}

	/// <summary>
	/// Called when this screen is Deactivated.  It will remove the
	/// game cartridge prefab if one has been loaded in.
	/// </summary>
	protected override void Deactivate()
	{
		// Deactivate all of our screen objects
		playerListScreen.Deactivate();
		// Only leaving this state ejects a loaded cartridge, which keeps its game object from
		// outliving the state.
		if(loadedGameCartridge != null) {
			EjectCartridge();
		}
	}

	/// <summary>
	/// Unload the current cartridge as we don't need it any more.
	/// </summary>
	private void EjectCartridge()
	{
		// The steps below tear down in order: first the settings, then the game logic through
		// DisableGame, then the game object it runs on.
		gameCartridgeSetting = null;
		if(loadedGameCartridge != null) {
			loadedGameCartridge.DisableGame();
			loadedGameCartridge = null;
		}
		
		if(loadedGameCartridgeGameObject != null) {
			GameObject.Destroy(loadedGameCartridgeGameObject);
			loadedGameCartridgeGameObject = null;	
		}
		
	}

	/// <summary>
	/// Called per frame by masterclient when this.state == MultiplayerGameState.Loaded.
	/// Sync the state of the currently running cartridge (unity text objects
	/// and prefab swapping)
	/// </summary>
	protected override void UpdateMasterClient()
	{
	}

	/// <summary>
	/// Called per frame by clients when this.state == MultiplayerGameState.Loaded.
	/// Sync the state of the currently running cartridge (unity text objects
	/// and prefab swapping)
	/// </summary>
	protected override void UpdateClient()
	{
	}

	/// <summary>
	/// Reset the scores of both teams. This is a workaround
	/// because we don't want to sync scores on every mission right now
	/// </summary>
	private void ResetScore()
	{
	}
}
