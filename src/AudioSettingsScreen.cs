/*
 * Settings screen for sound: two buttons switch audio on or off, and two sliders set the volumes
 * of the active music and sound-effect channels. OnEnable takes those channels from Settings and
 * seeds each slider from its channel's current volume. OnGUI then writes a volume to its channel
 * only on a frame where that slider's value moved.
 */
using UnityEngine;

public class AudioSettingsScreen : SettingsScreen
{
	public GUIStyleAsset slider;
	public GUIStyleAsset sliderThumb;
	public GUIStyleAsset settingsItemsLabelLow;
	
	GUIStyle sliderCustomThumbStyle;
	
	Channel sfx;
	Channel music;
	
	static bool changedSFXVol = false;
	static bool changedMusicVol = false;
	
	private bool draggingMusic{ set{ _draggingMusic = value; } }
	private bool draggingSound{ set{ _draggingSound = value; } }
	
	bool _draggingMusic = false;
	bool _draggingSound = false;
	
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
		
		// Sound on and off (AudioSettings, kept under "aud").
		settings.Add(new SettingButton("soundOn", new Rect(2.5f, 2.5f, 1.4f, .6f), () => AudioSettings.audioMode == AudioSettings.AudioMode.on, () => AudioSettings.SetAudio(AudioSettings.AudioMode.on)));
		settings.Add(new SettingButton("soundOff", new Rect(4.1f, 2.5f, 1.4f, .6f), () => AudioSettings.audioMode == AudioSettings.AudioMode.off, () => AudioSettings.SetAudio(AudioSettings.AudioMode.off)));
		// Every entry in settings, including any added by base.Awake, gets the selected and
		// unselected label styles.
		foreach(SettingButton b in settings)
			b.SetOnLabels(buttonSelection.GetGUIStyle(), genericButtonLow.GetGUIStyle());
	}
	
	private void OnEnable()
	{
		sfx = Settings.Instance.ActiveSoundGroup;
		music = Settings.Instance.ActiveMusicGroup;
		
		AudioListener.pause = false;
		
		// Seeding from the channels makes the sliders open at the volumes already in effect, not
		// at the fields' default of 0.
		sliderMusicValue = music.volume;
		sliderAudioValue = sfx.volume;
	}
	
	private void OnDisable()
	{
		AudioListener.pause = false;
		
		draggingMusic = true;
		draggingSound = true;
	}
	
	protected override void OnGUI()
	{
		base.OnGUI();
		
		// The sliders set the channel volumes while they are dragged.
		GUI.Label(GridRect(2.5f, 3.4f, 3f, .4f), Localization.Get("musicVolume"), settingsItemsLabelLow.GetGUIStyle());
		float musicValue = GUI.HorizontalSlider(GridRect(2.5f, 3.9f, 3f, .3f), sliderMusicValue, 0f, 1f, slider.GetGUIStyle(), sliderCustomThumbStyle);
		// A frame counts as a drag only when the slider returned a new value. With
		// sliderMusicValue at 0.5 and the thumb moved to 0.62, the field and music.volume both
		// become 0.62, and on the next still frame nothing is written.
		draggingMusic = musicValue != sliderMusicValue;
		if(_draggingMusic) {
			SliderMusicValue = musicValue;
			music.volume = musicValue;
		}
		
		GUI.Label(GridRect(2.5f, 4.5f, 3f, .4f), Localization.Get("soundVolume"), settingsItemsLabelLow.GetGUIStyle());
		float audioValue = GUI.HorizontalSlider(GridRect(2.5f, 5f, 3f, .3f), sliderAudioValue, 0f, 1f, slider.GetGUIStyle(), sliderCustomThumbStyle);
		draggingSound = audioValue != sliderAudioValue;
		if(_draggingSound) {
			SliderAudioValue = audioValue;
			sfx.volume = audioValue;
		}
	}
}
