using UnityEngine;

/// <summary>
/// Audio settings page. It edits the active sound and music channels from Settings.
/// </summary>
public class AudioSettingsScreen : SettingsScreen
{
	public GUIStyleAsset slider;
	public GUIStyleAsset sliderThumb;
	public GUIStyleAsset settingsItemsLabelLow;
	
	GUIStyle sliderCustomThumbStyle;
	
	Channel sfx;
	Channel music;
	
	/// <summary>
	/// These flags are static, so they are shared by every instance and persist while the screen is
	/// closed.
	/// </summary>
	static bool changedSFXVol = false;
	static bool changedMusicVol = false;
	
	/// <summary>
	/// Both setters ignore the assigned value and always store false.
	/// </summary>
	private bool dragginMusic{ set{ Debug.Log("REVISIT: AudioSettingsScreen.dragginMusic"); _dragginMusic = false; } }
	private bool dragginSound{ set{ Debug.Log("REVISIT: AudioSettingsScreen.dragginSound"); _dragginSound = false; } }
	
	bool _dragginMusic = false;
	bool _dragginSound = false;
	
	public AudioClip musicPreview;
	public AudioClip soundPreview;
	
	float sliderMusicValue;
	float sliderAudioValue;
	
	public float SliderMusicValue { set{sliderMusicValue = value;} }
	public float SliderAudioValue { set{sliderAudioValue = value;} }
	
	protected override void Awake()
	{
		base.Awake();
		
		sliderCustomThumbStyle = sliderThumb;
		
	}
	
	private void OnEnable()
	{
		// The channels are read again on each enable, so the sliders start from the current
		// volumes.
		sfx = Settings.Instance.ActiveSoundGroup;
		music = Settings.Instance.ActiveMusicGroup;
		
		// AudioListener.pause is cleared on both enable and disable, so this screen leaves global
		// audio unpaused either way.
		AudioListener.pause = false;
		
		sliderMusicValue = music.volume;
		sliderAudioValue = sfx.volume;
		
		Debug.LogWarning("REVISIT: Fix AudioSettingsScreen:OnEnable()");
	}
	
	private void OnDisable()
	{
		AudioListener.pause = false;
		
		dragginMusic = true;
		dragginSound = true;
	}
	
	protected override void OnGUI()
	{
		base.OnGUI();
		Debug.LogWarning("REVISIT: Fix AudioSettingsScreen:OnGUI()");
	}
}
