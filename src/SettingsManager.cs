/*
 * Drives a scene's settings menu. It gathers its SettingsScreen children, keeps at most one
 * enabled, and round-trips player options through EncryptedPrefs. Awake sets Default, collects the
 * screens and loads stored values. Enabling the component shows initialScreen, and disabling it
 * hides every screen. Load runs only in Awake, so changes persist only through Save.
 */
using System.Collections.Generic;
using UnityEngine;

public class SettingsManager : MonoBehaviour
{
    public int guiDepth;
    private bool isMultiplayer;

    private IEnumerable<RenderManager> _renderManagers;

    public SettingsScreen initialScreen;

    [HideInInspector]
    public SettingsScreen currentScreen;

    private List<SettingsScreen> _screens;

    static SettingsManager _default;

    /// <summary>
    /// The settings manager of the scene.
    /// </summary>
    public static SettingsManager Default
    {
        get
        {
            // Falls back to a scene search when Awake has not run yet or the stored instance was
            // destroyed, since Unity's == null is true for destroyed objects.
            if (_default == null)
                _default = FindObjectOfType<SettingsManager>();
            return _default;
        }
    }

    /// <summary>
    /// 0 is the third person view (the default).
    /// </summary>
    public int cameraView;
    public float brightness = 1f;

    public VideoSettingsScreen VideoSettings;

    /// <summary>
    /// Keeps the settings (camera view, brightness, axis mode, sensitivity, music and sound volume)
    /// in the encrypted prefs.
    /// </summary>
    public void Save()
    {
        EncryptedPrefs.Set("cameraView", cameraView);
        // Floats are stored as invariant-culture strings, so 0.75 is written as "0.75" even in a
        // comma-decimal locale, and GetFloat reads them back with the same culture.
        EncryptedPrefs.Set("brightness", brightness.ToString(System.Globalization.CultureInfo.InvariantCulture));
        EncryptedPrefs.Set("axisMode", (int)AstronautInputController.axisMode);
        EncryptedPrefs.Set("sensitivity", AstronautInputController.SensitivityFactor.ToString(System.Globalization.CultureInfo.InvariantCulture));
        EncryptedPrefs.Set("musicVolume", Settings.Instance.ActiveMusicGroup.volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
        EncryptedPrefs.Set("soundVolume", Settings.Instance.ActiveSoundGroup.volume.ToString(System.Globalization.CultureInfo.InvariantCulture));
        PlayerPrefs.Save();
    }

    void Load()
    {
        // Each read passes the current value as its default, so a key that has never been saved
        // leaves the existing setting as it is.
        cameraView = EncryptedPrefs.GetInt("cameraView", cameraView);
        brightness = GetFloat("brightness", brightness);
        AstronautInputController.axisMode = (AstronautInputController.AxisMode)EncryptedPrefs.GetInt("axisMode", (int)AstronautInputController.axisMode);
        AstronautInputController.SensitivityFactor = GetFloat("sensitivity", AstronautInputController.SensitivityFactor);
        Settings.Instance.ActiveMusicGroup.volume = GetFloat("musicVolume", Settings.Instance.ActiveMusicGroup.volume);
        Settings.Instance.ActiveSoundGroup.volume = GetFloat("soundVolume", Settings.Instance.ActiveSoundGroup.volume);
    }

    static float GetFloat(string key, float defaultValue)
    {
        float value;
        // When the stored text does not parse as a float, defaultValue is returned, e.g. "abc"
        // keeps the old value and "0.5" gives 0.5.
        return float.TryParse(EncryptedPrefs.Get(key), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
    }

    /// <summary>
    /// Shows the settings page of type T and hides the others.
    /// </summary>
    public void SwitchTo<T>()
    {
        // Find picks the first screen whose type is T or derives from it; if none matches it
        // returns null, and Show then disables every screen.
        Show(_screens.Find(s => s is T));
    }

    void Show(SettingsScreen screen)
    {
        currentScreen = screen;
        foreach (SettingsScreen s in _screens)
            s.enabled = s == screen;
    }

    private void Awake()
    {
        _default = this;
        // Passing true also finds screens on inactive GameObjects.
        _screens = new List<SettingsScreen>(GetComponentsInChildren<SettingsScreen>(true));
        Load();
    }

    private void OnEnable()
    {
        Show(initialScreen);
    }

    private void OnDisable()
    {
        Show(null);
    }
}
