/*
 * Component for an options icon drawn with the pauseStyle asset, keeping references to the
 * settings and screen managers.
 */
using UnityEngine;

public class GameOptionsIcon : MonoBehaviour
{
    public GUIStyleAsset pauseStyle;
    
    private SettingsManager settingsManager;
    
    private ScreenManager screenManager;

    private void Awake()
    {
    }

    private void OnGUI()
    {
    }

    private void OnDisable()
    {
    }
}
