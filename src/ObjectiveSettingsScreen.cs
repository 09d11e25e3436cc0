/*
 * Settings screen that overrides the base Awake and OnGUI and adds objective and text styles, an
 * explanation texture and a Notifiers reference.
 */
using UnityEngine;

public class ObjectiveSettingsScreen : SettingsScreen
{
    public GUIStyleAsset objectiveText;
    
    public GUIStyleAsset textStyle;
    
    public Texture2D explanationTexture;
    
    private Notifiers notifiers;

    protected override void Awake()
    {
    }

    protected override void OnGUI()
    {
    }
}
