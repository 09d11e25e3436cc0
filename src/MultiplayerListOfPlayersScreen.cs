/*
 * Component that draws a list of players in OnGUI using the inspector's styles, empty and full
 * ranking bars, separator and photo frame. Its defaultUserIcon texture is private, so the
 * inspector does not set it.
 */
using UnityEngine;

public class MultiplayerListOfPlayersScreen : MonoBehaviour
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

    private void Awake()
    {
    }

    private void OnGUI()
    {
    }
}
