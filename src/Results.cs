using ExitGames.Client.Photon;
using System.Linq;
using UnityEngine;
using Spaghetti;

/// <summary>
/// Reacts to and passes state change requests on Results Screen 
/// </summary>
public class Results : BaseResultScreen
{
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset rankingTable;
	public GUIStyleAsset objectiveDescText;
	public Texture2D rankingBarEmpty;
	public GUIStyleAsset genericButton;
	public Texture2D background;
	public Texture2D rankingSeparator;
	public Texture2D photoFrame;
	public GUIStyleAsset tableText;
	public Texture2D overlay;
	public Texture2D rankingBarFull;
	private Texture2D defaultUserIcon;
	public GUIStyleAsset counterText;
	public GUIStyleAsset selectionBox;
	public GUIStyleAsset playerListIcon;
	public GUIStyleAsset tableTop;
	public GUIStyleAsset tableBottom;
	public GUIStyleAsset rankingTitle;
	public Texture2D doneCheck;
	
	/// <summary>
	/// Edit this to change when the leaderboard
	/// </summary>
	[SerializeField]
	private int displayCountDownWhenSmaller;
	
	[SerializeField]
	private StateSyncObject syncObject;
	
	private PlayerList playerList;
	
	private string objective;
	
	/// <summary>
	/// Register all state change-related Notifiers
	/// </summary>
	protected override void Awake()
	{
	}
	private void OnDestroy()
	{
	}

	/// <summary>
	/// Interrupt player from seeing a returning to Results, switch back to MainMenu instead
	/// </summary>
	/// <param name="change">Null, its just here so the delegate fits</param>
	private void CartridgeChanged(MultiplayerCartridgeChanged change)
	{
	}

	/// <summary>
	/// Initialize global lighting and private references
	/// </summary>
	protected override void Activate()
	{
	}

	/// <summary>
	/// Called when all players are in the Result screen, use this
	/// for submitting data to an external API
	/// </summary>
	private void SaveScores()
	{		
	}

	/// <summary>
	/// Runs every frame for master client
	/// </summary>
	protected override void UpdateMasterClient()
	{
	}
	
	/// <summary>
	/// Draws the "Subtext Screen" aka the leaderboard at the bottom of the screen, this should probably be moved?
	/// </summary>
	private void OnGUI()
	{		
	}

	private void DrawPage(PlayerListPage page)
	{
	}

	private void DrawPageEntry(PlayerListEntry entry, int i)
	{		
	}
	
	/// <summary>
	/// Click event, move all players to MainMenu
	/// </summary>
	private void ToMainMenu()
	{
		// Each client leaves by itself; no RPC is sent from here.
		MultiplayerUtils.Exit();
	}
	
	/// <summary>
	/// Add the new player to the multiplayer list
	/// </summary>
	protected override void OnPhotonPlayerConnected(PhotonPlayer player)
	{
	}
	/// <summary>
	/// Remove a player from the multiplayer list
	/// </summary>
	protected override void OnPhotonPlayerDisconnected(PhotonPlayer player)
	{
	}
}
