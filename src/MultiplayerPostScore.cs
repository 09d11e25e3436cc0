/*
 * Component whose OnGUI screen uses title, table, button and description styles, a background, and
 * Twitter, Facebook and guest icon textures assigned in the inspector.
 */
using UnityEngine;

public class MultiplayerPostScore : MonoBehaviour
{
    public GUIStyleAsset objectiveTitleText;
    
    public GUIStyleAsset rankingTable;
    
    public GUIStyleAsset genericButton;
    
    public Texture2D background;
    
    public GUIStyleAsset tableText;
    
    public Texture2D twitterIcon;
    
    public Texture2D facebookIcon;
    
    public Texture2D guestIcon;
    
    public GUIStyleAsset descriptionText;

    private void OnGUI()
    {
    }
}
