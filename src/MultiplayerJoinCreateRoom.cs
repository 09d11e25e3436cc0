/*
 * Interface screen drawn through Unity's OnGUI callback, using the style assets and textures
 * assigned in the inspector and overriding Activate for its setup.
 */
using UnityEngine;

public class MultiplayerJoinCreateRoom : InterfaceScreen
{
    public GUIStyleAsset objectiveTitleText;
    public GUIStyleAsset rankingTable;
    public GUIStyleAsset genericButton;
    
    public Texture2D background;
    
    public GUIStyleAsset tableText;
    
    public GUIStyleAsset descriptionText;
    
    public Texture2D overlay;
    
    public Texture2D horizontalSeparator;

    protected override void Activate()
    {
    }

    private void OnGUI()
    {
    }
}
