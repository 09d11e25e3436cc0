/*
 * Interface screen that draws a leaderboard in OnGUI. It holds a Leaderboard and has private
 * helpers that take a LeaderboardPage and a LeaderboardEntry with its index. It uses the table
 * styles, empty and full ranking bars, separator, photo frame and selection box assigned in the
 * inspector.
 */
using UnityEngine;

public class MultiplayerLeaderboards : InterfaceScreen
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
    
    public GUIStyleAsset counterText;
    
    public GUIStyleAsset selectionBox;
    
    public GUIStyleAsset tableTop;
    
    public GUIStyleAsset tableBottom;
    
    private Leaderboard leaderboard;

    private void Start()
    {
    }

    private void OnGUI()
    {
    }

    private void DrawLeaderboardPage(LeaderboardPage page)
    {
    }

    private void DrawLeaderboardEntry(LeaderboardEntry entry, int i)
    {
    }
}
