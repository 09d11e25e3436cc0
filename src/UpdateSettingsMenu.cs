using UnityEngine;

/// <summary>
/// The in-level settings menu; SetBrightnessSlider puts the stored brightness on its slider.
/// </summary>
public class UpdateSettingsMenu : MonoBehaviour
{
	public static UpdateSettingsMenu instance { get; private set; }

	public UnityEngine.UI.Slider brightnessSlider;

	private void Awake()
	{
		instance = this;
	}

	public void SetBrightnessSlider()
	{
		if (brightnessSlider != null)
			brightnessSlider.value = PlayerPrefs.GetFloat("brightness", brightnessSlider.value);
	}
}
