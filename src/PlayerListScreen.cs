using ExitGames.Client.Photon;
using System.Linq;
using UnityEngine;

/// <summary>
/// The player list screen, including access to the text box
/// </summary>
public class PlayerListScreen : MonoBehaviour, IMultiplayerScreen
{
	public GUIStyleAsset objectiveTitleText;
	public GUIStyleAsset rankingTable;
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
	
	/// <summary>
	/// A reference to the StateSyncObject, used to set the state of the current
	/// cartridge typically
	/// </summary>
	[SerializeField]
	private StateSyncObject syncObject;
	
	private bool drawScreen;
	
	// Unity can't instantiate PlayerList without it being a MonoBehaviour, we can't derive
	// PlayerList from this, so we track a reference, whose address is constant
	private PlayerList playerList;
	
	private string scoreDescription;
	
	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void CartridgeChanged(MultiplayerCartridgeChanged message)
	{
	}

	private void Start()
	{
	}


	/// <summary>
	/// Update the scoreboard GUI.
	/// </summary>
	protected void OnGUI()
	{
	}

	private void ActivateScreen()
	{
		enabled = true;
	}

	private void DeactivateScreen()
	{
		enabled = false;
	}

	private void DrawPlayerListScreen()
	{
	}

	private void DrawPage(PlayerListPage page)
	{
	}

	private void DrawPageEntry(PlayerListEntry entry, int i)
	{
	}

	/// <summary>
	/// These overloads take no PhotonPlayer argument.
	/// </summary>
	private void OnPhotonPlayerConnected()
	{
	}
	private void OnPhotonPlayerDisconnected()
	{
	}
	public void Activate()
	{
		enabled = true;
	}
	public void Deactivate()
	{
		enabled = false;
	}
	public void UpdateClient()
	{
	}
	public void UpdateMasterClient()
	{
	}
	public bool Finished
	{
		get { return false; }
	}
}
