using System.Collections.Generic;
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    /// <summary>
    /// Depth handed to GUI drawing; lower values draw on top in Unity's immediate-mode GUI.
    /// </summary>
    public int guiDepth;
    private bool isMultiplayer;

    private IEnumerable<RenderManager> _renderManagers;

    public SettingsScreen initialScreen;

    /// <summary>
    /// Hidden from the Inspector because the value is set at runtime, not in the editor.
    /// </summary>
    [HideInInspector]
    public SettingsScreen currentScreen;

    private List<SettingsScreen> _screens;

    public void SwitchTo<T>() {}
    private void Awake(){}

    private void OnEnable(){}

    private void OnDisable(){}
}
