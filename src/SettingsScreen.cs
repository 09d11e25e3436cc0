using System.Collections.Generic;
using UnityEngine;

public class SettingsScreen : MonoBehaviour
{
    //Variables and properties

    #region Variables and Properties
    //Modifiers
    protected SettingsManager settingsManager;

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

    public SettingsScreen[] screens;
    /// <summary>
    /// Backgrounds drawn centred behind the page, each at its own Width and Height.
    /// </summary>
    public GUIStyleAsset[] windowStyles = new GUIStyleAsset[0];
    public Texture2D _bgTexture;
    public GUIStyles styleManager;
    public GUIStyleAsset headingTextStyle;
    public GUIStyleAsset buttonStyle;
    /// <summary>
    /// The choices of the page, each drawn as a button that shows whether it is the chosen one.
    /// </summary>
    public List<SettingButton> settings = new List<SettingButton>();
    /// <summary>
    /// Hides the close button.
    /// </summary>
    public bool debugMode;
    public Spaghetti.State previousState;

    /// <summary>
    /// The page is laid out on a grid of 8 by 8 cells over the screen.
    /// </summary>
    public static float SnapX(float x) { return Mathf.Round(x * Screen.width / 8f); }
    public static float SnapY(float y) { return Mathf.Round(y * Screen.height / 8f); }

    public static Rect GridRect(float x, float y, float width, float height)
    {
        return new Rect(SnapX(x), SnapY(y), SnapX(width), SnapY(height));
    }
    #endregion


    //Unity events

    #region Unity Events
    protected virtual void Awake()
    {
        settingsManager = GetComponentInParent<SettingsManager>();
        settingTextLowAlignedRight = new GUIStyle(settingTextLow.GetGUIStyle()) { alignment = TextAnchor.MiddleRight };
        largeTitleTextLowRight = new GUIStyle(largeTitleTextLow.GetGUIStyle()) { alignment = TextAnchor.MiddleRight };
    }
    /// <summary>
    /// Virtual so that derived screens can add their own drawing.
    /// </summary>
    protected virtual void OnGUI()
    {
        foreach (GUIStyleAsset window in windowStyles)
            GUI.Box(new Rect((Screen.width - window.Width) / 2f, (Screen.height - window.Height) / 2f, window.Width, window.Height), "", window.GetGUIStyle());

        GUI.Box(GridRect(3.5f, 1f, 1, 1), Localization.Get(Name), headingTextStyle.GetGUIStyle());

        foreach (SettingButton b in settings)
        {
            b.DoLayout();
            b.DoGui();
        }

        if (!debugMode)
        {
            if (GUI.Button(GridRect(3.6f, 6.5f, .8f, .4f), Localization.Get("close"), buttonStyle.GetGUIStyle()))
            {
                settingsManager.Save();
                settingsManager.enabled = false;
            }
        }
    }
    #endregion
}
