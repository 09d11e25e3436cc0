using UnityEngine;

public class SettingsScreen : MonoBehaviour
{
    //Variables and properties

    #region Variables and Properties
    //Modifiers
    private SettingsManager settingsManager;

    /// <summary>
    /// Public name for this screen, set per instance.
    /// </summary>
    public string Name;

    private bool isMultiplayer;
    private bool isInMainMenu;

    //Textures 
    public Texture2D settingsBackground;
    public Texture2D settingsListBackground;

    public Texture2D fontGradient;
    public Texture2D fontGradientWhite;

    //Styles
    public GUIStyleAsset settingTextLow;
    public GUIStyleAsset smallTitleTextLow;
    public GUIStyleAsset largeTitleTextLow;

    public GUIStyleAsset genericButtonLow;
    public GUIStyleAsset buttonSelection;

    /// <summary>
    /// Plain GUIStyles kept alongside the assets so that right-aligned variants can be held
    /// separately.
    /// </summary>
    protected GUIStyle settingTextLowAlignedRight;
    protected GUIStyle largeTitleTextLowRight;
    #endregion


    //Unity events

    #region Unity Events
    protected virtual void Awake(){}
    /// <summary>
    /// Virtual so that derived screens can add their own drawing.
    /// </summary>
    protected virtual void OnGUI(){}
    #endregion
}
