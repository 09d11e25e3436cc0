/*
 * Shows Photon's rooms as a paged, searchable list and joins the room the player clicks. Each
 * OnGUI pass fetches PhotonNetwork.GetRoomList again, filters it by the search text, sorts it by
 * each room's "difficulty" property and recomputes the page count. It then draws the current page
 * of up to four rooms, page arrows and a Back button. Clicking a room calls PhotonNetwork.JoinRoom
 * and sets connectingToRoom. That flag makes further room clicks do nothing until a Photon
 * callback for joining, failing or disconnecting clears it. Activate clears the flag and returns
 * to the first page.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MultiplayerJoinRoom : InterfaceScreen
{
    private const string SEARCH_TEXT = "";
    
    /// <summary>
    /// Rooms shown per page; the page count and each page's offset are derived from it.
    /// </summary>
    private const int maxRoomPerPage = 4;
    
    public GUIStyleAsset objectiveTitleText;
    
    public GUIStyleAsset rankingTable;
    
    public GUIStyleAsset rankingPlayerHighlightBackground;
    
    public GUIStyleAsset genericButton;
    
    public Texture2D background;
    
    public Texture2D rankingSeparator;
    
    public GUIStyleAsset tableText;
    
    public Texture2D overlay;
    
    public GUIStyleAsset rankingTitle;
    
    public GUIStyleAsset counterText;
    
    public GUIStyleAsset textfield;
    
    public GUIStyleAsset searchTextStyle;
    
    public GUIStyleAsset toggle;
    
    public GUIStyleAsset tableTop;
    
    public GUIStyleAsset tableBottom;
    
    public GUIStyleAsset tableTextCentered;
    
    private bool connectingToRoom;
    
    private bool enterPassword;
    
    private bool _showPrivateRooms;
    
    private string _password;
    
    private bool displayWrongPassword;
    
    private string _searchField;
    
    private int? roomSelection;
    
    private string roomName;
    
    private int numPages;
    
    private int numRooms;
    
    private int pageOffset;
    
    private int currentPage;
    
    private List<RoomInfo> _roomList;
    
    private RoomInfo _roomToJoin;
    
    /// <summary>
    /// Used by FilterRoomList to order rooms by difficulty before paging.
    /// </summary>
    private MultiplayerJoinRoom.RoomInfoComparer _roomInfoComparer = new MultiplayerJoinRoom.RoomInfoComparer();

    private bool showPrivateRooms
    {
        set
        {
        }
    }

    private string password
    {
        set
        {
        }
    }

    private string searchField
    {
        set
        {
            _searchField = value;
        }
    }

    private int PageOffset
    {
        set
        {
            pageOffset = value;
        }
    }

    private int CurrentPage
    {
        set
        {
            // Clamps the page into 0..numPages-1. With numPages 3, a value of 5 gives 2 and -1
            // gives 0. With no rooms numPages is 0, and Max keeps the upper bound at 0.
            currentPage = Mathf.Clamp(value, 0, Mathf.Max(numPages - 1, 0));
            // Keeps the index of the page's first room in step with the page, e.g. page 2 starts
            // at room 8.
            PageOffset = currentPage * maxRoomPerPage;
        }
    }

    protected override void Activate()
    {
        connectingToRoom = false;
        // Going through the setter also resets pageOffset to 0.
        CurrentPage = 0;
    }

    protected override void Deactivate()
    {
    }

    private void OnGUI()
    {
        // Rebuilding every GUI pass keeps the list current with Photon and with the typed search.
        // It also clamps the page again if rooms disappeared.
        FilterRoomList(PhotonNetwork.GetRoomList());
        // The area covers the right half of the screen inside a 20-pixel margin. On a 1280x720
        // screen it starts at x 660, y 20, with width 600 and height 680.
        GUILayout.BeginArea(new Rect(Screen.width / 2 + 20, 20, Screen.width / 2 - 40, Screen.height - 40));
        GUILayout.Label("Join Room", objectiveTitleText.guiStyle);
        // The text typed here is stored and only used for filtering on the next OnGUI pass.
        searchField = GUILayout.TextField(_searchField ?? SEARCH_TEXT, searchTextStyle.guiStyle);
        // Draws rooms from pageOffset up to pageOffset+4, capped at numRooms. With 10 rooms, page
        // 2 (offset 8) shows rooms 8 and 9.
        for (int i = pageOffset; i < Mathf.Min(pageOffset + maxRoomPerPage, numRooms); i++)
        {
            RoomInfo info = _roomList[i];
            GUILayout.BeginHorizontal();
            // The button is evaluated first so it is still drawn on every pass. While a join is
            // pending its clicks are ignored.
            if (GUILayout.Button(info.name, genericButton.guiStyle) && !connectingToRoom)
                TryJoinRoom(info);
            GUILayout.Label(info.playerCount + "/" + info.maxPlayers, tableText.guiStyle);
            // The difficulty label is drawn only when the room's difficulty property holds a
            // non-null value.
            if (info.customRoomProperties["difficulty"] != null)
                GUILayout.Label("Difficulty " + info.customRoomProperties["difficulty"], tableTextCentered.guiStyle);
            GUILayout.EndHorizontal();
        }
        // Paging controls appear only with more than one page. The setter clamps, so pressing < on
        // the first page stays there.
        if (numPages > 1)
        {
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("<", genericButton.guiStyle))
                CurrentPage = currentPage - 1;
            // The shown page number is one-based.
            GUILayout.Label((currentPage + 1) + "/" + numPages, counterText.guiStyle);
            if (GUILayout.Button(">", genericButton.guiStyle))
                CurrentPage = currentPage + 1;
            GUILayout.EndHorizontal();
        }
        if (GUILayout.Button("Back", genericButton.guiStyle))
            MultiplayerUtils.Exit();
        GUILayout.EndArea();
    }

    private void TryJoinRoom(RoomInfo roomInfo)
    {
        // Set before the request so room buttons stop reacting until a Photon callback clears the
        // flag.
        connectingToRoom = true;
        roomName = roomInfo.name;
        PhotonNetwork.JoinRoom(roomInfo.name);
    }
    
    private void EnterPasswordGUI()
    {
    }

    private void FilterRoomList(RoomInfo[] rooms)
    {
        // Builds a fresh list every call. A room matches when the search is null or empty, or when
        // its name contains the search text, ignoring case.
        _roomList = new List<RoomInfo>();
        foreach (RoomInfo info in rooms)
        {
            if (string.IsNullOrEmpty(_searchField) || info.name.IndexOf(_searchField, System.StringComparison.OrdinalIgnoreCase) >= 0)
                _roomList.Add(info);
        }
        _roomList.Sort(_roomInfoComparer);
        numRooms = _roomList.Count;
        // Ceiling division: 9 rooms give (9+3)/4 = 3 pages, 8 give 2, and 0 give 0.
        numPages = (numRooms + maxRoomPerPage - 1) / maxRoomPerPage;
        // Reassigning clamps the page to the new count and refreshes pageOffset. For example, page
        // 2 becomes page 1 once filtering leaves only 5 rooms.
        CurrentPage = currentPage;
    }
    
    private void OnJoinedRoom()
    {
        // A successful join makes room buttons respond again.
        connectingToRoom = false;
    }
    
    private void OnCreatedRoom()
    {
    }
    
    private void OnDisconnectedFromPhoton()
    {
        // A lost connection also ends the pending join.
        connectingToRoom = false;
    }
    
    private void OnPhotonJoinRoomFailed()
    {
        // A failed join lets the player pick another room.
        connectingToRoom = false;
    }
    
    internal class RoomInfoComparer : IComparer<RoomInfo>
    {
        int IComparer<RoomInfo>.Compare(RoomInfo r1, RoomInfo r2)
        {
            // Comparer.Default treats two nulls as equal and sorts null before any value. It
            // throws if neither value implements IComparable or if the two values are of types
            // that cannot be compared with each other.
            return Comparer.Default.Compare(r1.customRoomProperties["difficulty"], r2.customRoomProperties["difficulty"]);
        }
    }
}
