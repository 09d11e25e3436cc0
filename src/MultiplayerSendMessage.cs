/*
 * Component whose OnGUI screen uses title, table, description and message-button styles with a
 * background and a message icon, all assigned in the inspector.
 */
using UnityEngine;

public class MultiplayerSendMessage : MonoBehaviour
{
    public GUIStyleAsset objectiveTitleText;
    
    public GUIStyleAsset rankingTable;
    
    public GUIStyleAsset genericButton;
    
    public Texture2D background;
    
    public GUIStyleAsset tableText;
    
    public GUIStyleAsset descriptionText;
    
    public GUIStyleAsset messageButton;
    
    public Texture2D messageIcon;

    private void OnGUI()
    {
    }
}
