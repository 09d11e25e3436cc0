using Spaghetti;
using System.Linq;
using UnityEngine;
using ExitGames.Client.Photon;

/// <summary>
/// Reacts to and passes state change requests on new room screen
/// </summary>
public class NewRoom : BaseResultScreen
{
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset objectiveDescText;
	public GUIStyleAsset rankingTableTop;
	public GUIStyleAsset rankingTableBottom;
	public Texture2D rankingBarEmpty;
	public Texture2D doneCheck;
	public GUIStyleAsset rankingPlayerHighlightBackground;
	public GUIStyleAsset genericButton;
	public Texture2D background;
	public Texture2D rankingSeparator;
	public Texture2D photoFrame;
	public GUIStyleAsset tableText;
	public Texture2D overlay;
	public Texture2D rankingBarFull;
	public GUIStyleAsset rankingTitle;
	private Texture2D defaultUserIcon;
	public GUIStyleAsset counterText;
	
	[SerializeField]
	private int displayCountDownWhenSmaller;
	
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

	private void CheckIfAlone()
	{
	}
}
