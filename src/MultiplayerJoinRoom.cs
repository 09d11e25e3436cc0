using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MultiplayerJoinRoom : InterfaceScreen
{
    private const string SEARCH_TEXT = "";
    
    /// <summary>
    /// Number of rooms shown on one page of the join list.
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
    
    /// <summary>
    /// Nullable so that "no room selected" is distinct from a selection of index 0.
    /// </summary>
    private int? roomSelection;
    
    private string roomName;
    
    private int numPages;
    
    private int numRooms;
    
    private int pageOffset;
    
    private int currentPage;
    
    private List<RoomInfo> _roomList;
    
    private RoomInfo _roomToJoin;
    
    /// <summary>
    /// Sorts the room list by difficulty before display.
    /// </summary>
    private MultiplayerJoinRoom.RoomInfoComparer _roomInfoComparer;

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
        }
    }

    private int PageOffset
    {
        set
        {
        }
    }

    private int CurrentPage
    {
        set
        {
        }
    }

    protected override void Activate()
    {
    }

    protected override void Deactivate()
    {
    }

    private void OnGUI()
    {
    }

    private void TryJoinRoom(RoomInfo roomInfo)
    {
    }
    
    private void EnterPasswordGUI()
    {
    }

    private void FilterRoomList(RoomInfo[] roomInfo)
    {
    }
    
    private void OnJoinedRoom()
    {
    }
    
    private void OnCreatedRoom()
    {
    }
    
    private void OnDisconnectedFromPhoton()
    {
    }
    
    private void OnPhotonJoinRoomFailed()
    {
    }
    
    /// <summary>
    /// Orders rooms by the "difficulty" custom room property, so every listed room needs that key
    /// for sorting to be meaningful.
    /// </summary>
    internal class RoomInfoComparer : IComparer<RoomInfo>
    {
        int IComparer<RoomInfo>.Compare(RoomInfo r1, RoomInfo r2)
        {
            // Comparer.Default puts null before any non-null value and throws ArgumentException
            // when the two values are not mutually comparable, so all rooms must store the same
            // type under this key.
            return Comparer.Default.Compare(r1.customRoomProperties["difficulty"], r2.customRoomProperties["difficulty"]);
        }
    }
}
