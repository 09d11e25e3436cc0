using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The settings pages, audio channels, sound effects and the encrypted prefs.</summary>
public class SettingsTests
{
	/// <summary>The menu with empty prefs, localization loaded, and the settings page named open.</summary>
	static void OpenPage(string page)
	{
		TestHost.Reset();
		EncryptedPrefs.SetData("");
		Scenes.Load("menu");
		PlayerLoop.Run(1f);
		Scenes.Commands["settings"](new[] { page });
		PlayerLoop.Step();
	}

	static void Click(string key)
	{
		Assert.True(GUIRecorder.Click(Localization.Get(key)), key);
		PlayerLoop.Step();
	}

	/// <summary>The source of that object that plays, else its first.</summary>
	static AudioSource Source(string objectName)
	{
		AudioSource[] sources = GameObject.Find(objectName).GetComponents<AudioSource>();
		return sources.FirstOrDefault(s => s.isPlaying) ?? sources[0];
	}

	[Fact]
	public void GameSettingsApplyAxisModeAndSensitivityAndSaveThemForNextStart()
	{
		try
		{
			OpenPage("game");
			Click("axisModelegacy");
			Assert.Equal(AstronautInputController.AxisMode.INVERTED, AstronautInputController.axisMode);
			GUIRecorder.SetSlider(0, 20f);
			PlayerLoop.Step();
			Assert.Equal(20f, AstronautInputController.SensitivityFactor);
			Click("close");
			Assert.False(SettingsManager.Default.enabled);

			// Next start: the statics are lost, the encrypted prefs are read again.
			AstronautInputController.axisMode = AstronautInputController.AxisMode.NORMAL;
			AstronautInputController.SensitivityFactor = 1f;
			EncryptedPrefs.SetData(PlayerPrefs.GetString("_ep"));
			PlayerLoop.Reset();
			Scenes.Load("menu");
			PlayerLoop.Step();
			Assert.Equal(AstronautInputController.AxisMode.INVERTED, AstronautInputController.axisMode);
			Assert.Equal(20f, AstronautInputController.SensitivityFactor);
		}
		finally
		{
			// The input statics and the stored settings outlive the test: back to the defaults.
			AstronautInputController.axisMode = AstronautInputController.AxisMode.NORMAL;
			AstronautInputController.SensitivityFactor = 15f;
			EncryptedPrefs.SetData("");
		}
	}

	[Fact]
	public void VideoSettingsSwitchCameraViewAndSetBrightness()
	{
		bool? firstPerson = null;
		System.Action<bool> heard = v => firstPerson = v;
		VideoSettingsScreen.CameraViewChanged += heard;
		try
		{
			OpenPage("video");
			Camera preview = GameObject.Find("ppCamera").camera;
			// the brightness slider works in the third person view (no render area) too
			GUIRecorder.SetSlider(0, 0.7f);
			PlayerLoop.RunFrames(2);
			Assert.Equal(0.7f, preview.GetComponent<SetColorCorrect>().colorBrightness);
			Click("firstPerson");
			Assert.Equal(1, SettingsManager.Default.cameraView);
			Assert.True(firstPerson);
			Assert.NotNull(preview.targetTexture);
			// The two cameras render the left and the right half of the screen.
			Assert.Equal(0f, preview.rect.x);
			Assert.Equal(0.5f, GameObject.Find("ppBackgroundCamera").camera.rect.x);

			GUIRecorder.SetSlider(0, 0.4f);
			PlayerLoop.RunFrames(2);
			Assert.Equal(0.4f, SettingsManager.Default.brightness);
			Assert.Equal(0.4f, preview.GetComponent<SetColorCorrect>().colorBrightness);

			// Opened again in the first person view, the cameras stay turned by 40 degrees, and back at rest in the third.
			Scenes.Commands["settings"](new[] { "off" });
			Scenes.Commands["settings"](new[] { "video" });
			PlayerLoop.Step();
			Assert.Equal(40f, Quaternion.Angle(Quaternion.identity, preview.transform.localRotation), 1);
			Click("thirdPerson");
			Assert.Equal(0, SettingsManager.Default.cameraView);
			Assert.False(firstPerson);
			Assert.Null(preview.targetTexture);
			Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, preview.transform.localRotation), 1);

			// Next start: the saved brightness is applied when the page comes up.
			SettingsManager.Default.Save();
			EncryptedPrefs.SetData(PlayerPrefs.GetString("_ep"));
			PlayerLoop.Reset();
			Scenes.Load("menu");
			Scenes.Commands["settings"](new[] { "video" });
			PlayerLoop.Step();
			Assert.Equal(0.4f, GameObject.Find("ppCamera").GetComponent<SetColorCorrect>().colorBrightness);
		}
		finally
		{
			VideoSettingsScreen.CameraViewChanged -= heard;
			EncryptedPrefs.SetData("");
		}
	}

	[Fact]
	public void AudioPageSwitchesSoundAndSetsChannelVolumesWithMuteFade()
	{
		OpenPage("audio");
		Click("soundOff");
		Assert.Equal(0, PlayerPrefs.GetInt("aud"));
		Assert.Equal(0f, AudioListener.volume);
		Click("soundOn");
		Assert.Equal(1f, AudioListener.volume);

		PlayerLoop.Run(2.5f);
		GUIRecorder.SetSlider(0, 0.5f);
		PlayerLoop.RunFrames(2);
		Channel music = Settings.Instance.ActiveMusicGroup;
		Assert.Equal(0.5f, music.volume);
		Assert.Equal(0.4f, Source("MenuMusic").volume, 3);

		music.muted = true;
		PlayerLoop.Run(0.2f);
		Assert.Equal(0f, Source("MenuMusic").volume, 3);
		Assert.Equal(0.5f, music.volume);
		music.muted = false;
		PlayerLoop.Run(0.2f);
		Assert.Equal(0.4f, Source("MenuMusic").volume, 3);

		Scenes.Commands["clearprefs"](new string[0]);
		PlayerLoop.Step();
		Assert.False(PlayerPrefs.HasKey("aud"));
		Assert.True(Application.quitRequested);
		Application.CancelQuit();
	}

	[Fact]
	public void SoundEffectsPlayThroughPooledPlayersAndHeartbeatFollowsChaos()
	{
		OpenPage("off");
		SoundEffectsManager sounds = SoundEffectsManager.Instance;
		sounds.PlayButton();
		sounds.PlaySoundEffect("ITV_Explosion");
		var pooled = sounds.GetComponentsInChildren<AudioSource>().Where(s => s.isPlaying).Select(s => s.clip.name).ToList();
		Assert.Contains("button", pooled);
		Assert.Contains("ITV_Explosion", pooled);
		Assert.True(Source("Ambience").isPlaying);

		sounds.StartThruster();
		PlayerLoop.Step();
		Assert.True(Source("Thruster").isPlaying);
		sounds.StopThruster();
		PlayerLoop.Run(0.3f);
		Assert.False(Source("Thruster").isPlaying);

		sounds.StartHeartbeat();
		PlayerLoop.Step();
		Assert.Equal(0.8f, Source("Heartbeat").pitch, 3);
		Object.FindObjectOfType<CharacterFeedback>().chaosWeight = 0.5f;
		PlayerLoop.Step();
		Assert.Equal(1.2f, Source("Heartbeat").pitch, 3);

		// The pooled players whose clips have ended are handed out again.
		PlayerLoop.Run(2f);
		sounds.PlayButton();
		Assert.Equal(2, sounds.GetComponentsInChildren<SoundEffectPlayer>(true).Count(p => p.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void EncryptedPrefsStoreEntriesEncryptedAndReadThemBack()
	{
		TestHost.Reset();
		EncryptedPrefs.SetData("");
		EncryptedPrefs.Set("pilot", "Astro");
		EncryptedPrefs.Set("score", 42);
		Assert.DoesNotContain("Astro", PlayerPrefs.GetString("_ep"));

		EncryptedPrefs.SetData(PlayerPrefs.GetString("_ep"));
		Assert.Equal("Astro", EncryptedPrefs.Get("pilot"));
		Assert.Equal(42, EncryptedPrefs.GetInt("score"));
	}

	[Fact]
	public void TamperedEncryptedPrefsEntryIsRefusedByItsMd5()
	{
		TestHost.Reset();
		EncryptedPrefs.SetData("");
		EncryptedPrefs.Set("pilot", "Astro");
		string stored = PlayerPrefs.GetString("_ep");
		EncryptedPrefs.SetData(stored);
		PlayerPrefs.SetString("_ep", stored.Replace("pilot#", "pilots#"));
		Assert.Null(EncryptedPrefs.Get("pilot"));
		Assert.Null(EncryptedPrefs.Get("pilots"));
	}
}
