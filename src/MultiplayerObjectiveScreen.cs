/*
 * Component for an objective screen drawn in OnGUI, with title and description styles and a
 * ranking table with empty and full bars. It also has a highlight background style, a done check
 * mark and first, second and third place award textures. The defaultUserIcon is private and so is
 * not set from the inspector.
 */
using UnityEngine;

public class MultiplayerObjectiveScreen : MonoBehaviour
{
    public GUIStyleAsset objectiveTitleText;
    
    public GUIStyleAsset objectiveDescText;
    
    public GUIStyleAsset rankingTable;
    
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
    
    public Texture2D firstPlaceAward;
    
    public Texture2D secondPlaceAward;
    
    public Texture2D thirdPlaceAward;
    
    private Texture2D defaultUserIcon;

    private void Awake()
    {
    }

    private void OnGUI()
    {
    }
}
