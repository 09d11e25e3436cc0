/*
 * Builds the menu scene's settings and sound objects in code and registers the start commands that
 * drive them. SettingsPages makes the video page's two preview cameras, a Settings object holding
 * a GUIStyles store and a SettingsManager, and the game, video and audio pages as its children,
 * then adds the "settings" and "slider" verbs. Menu_Settings runs SettingsPages first, then adds
 * AudioSettings, an inactive SoundEffectPlayer template under Prefabs, a SoundEffectsManager with
 * its players and assets, the menu music and ambience, and the "clearprefs" and "sound" verbs. The
 * helpers make fresh assets on every call, so no two fields share a style or sound asset.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Settings and sound in the menu scene: the settings pages (game, video, audio) under a SettingsManager,
/// the two preview cameras of the video page, AudioSettings, and the sound managers with their players.
/// </summary>
public static partial class Scenes
{
	/// <summary>
	/// Each call makes a new GUIStyleAsset whose GUIStyle carries the same name as the asset, so
	/// two calls with one name still give separate objects.
	/// </summary>
	static GUIStyleAsset StyleAsset(string name)
	{
		GUIStyleAsset asset = ScriptableObject.CreateInstance<GUIStyleAsset>();
		asset.name = name;
		asset.guiStyle = new GUIStyle { name = name };
		return asset;
	}

	/// <summary>
	/// Wraps a generated clip of the given length in seconds in an AudioAsset on the given channel,
	/// with full volume, normal pitch and fixed 1 to 500 distance falloff; for example
	/// Sound("thruster", Channel.Identifier.SFX, 3f) gives a three-second clip, and leaving out
	/// length gives one second.
	/// </summary>
	static AudioAsset Sound(string name, Channel.Identifier channel, float length = 1f)
	{
		AudioAsset asset = ScriptableObject.CreateInstance<AudioAsset>();
		asset.name = name;
		asset.clip = new AudioClip(name, length);
		asset.channelIdentifier = channel;
		asset.desiredVolume = 1f;
		asset.pitch = 1f;
		asset.minDistance = 1f;
		asset.maxDistance = 500f;
		asset.dopplerLevel = 1f;
		asset.priority = 128;
		return asset;
	}

	/// <summary>
	/// Creates a settings page as a child of parent, fills every shared style field with its own
	/// asset and returns it disabled, so it stays off until the SettingsManager switches to it.
	/// </summary>
	static T Page<T>(GameObject parent, string name, string heading) where T : SettingsScreen
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		T page = go.AddComponent<T>();
		page.Name = heading;
		page.settingTextLow = StyleAsset("SettingTextLow");
		page.smallTitleTextLow = StyleAsset("SmallTitleTextLow");
		page.largeTitleTextLow = StyleAsset("LargeTitleTextLow");
		page.genericButtonLow = StyleAsset("GenericButtonLow");
		page.buttonSelection = StyleAsset("ButtonSelection");
		page.headingTextStyle = StyleAsset("HeadingText");
		page.buttonStyle = StyleAsset("Button");
		page.windowStyles = new[] { StyleAsset("WindowShadow"), StyleAsset("WindowFrame"), StyleAsset("Window") };
		// The shadow, frame and window styles share one width, taken from
		// Settings.initialSettingsScreenWidth, and one height of 480, so the three layers stay the
		// same size.
		page.windowStyles[0].Width = page.windowStyles[1].Width = page.windowStyles[2].Width = Settings.initialSettingsScreenWidth;
		page.windowStyles[0].Height = page.windowStyles[1].Height = page.windowStyles[2].Height = 480f;
		page.enabled = false;
		return page;
	}

	/// <summary>
	/// The AudioSource is added before the SoundEffectPlayer and its AudioPlayer, so all three sit
	/// on the same child object; with params, a player may get zero, one or several assets.
	/// </summary>
	static SoundEffectPlayer EffectPlayer(GameObject parent, string name, params AudioAsset[] assets)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.AddComponent<AudioSource>();
		SoundEffectPlayer player = go.AddComponent<SoundEffectPlayer>();
		player.audioPlayer = go.AddComponent<AudioPlayer>();
		player.audioAssets = assets;
		return player;
	}

	/// <summary>
	/// The settings pages (game, video, audio) under a disabled SettingsManager, with the two preview cameras
	/// of the video page, and the commands that open them and move their sliders.
	/// </summary>
	static void SettingsPages()
	{
		// The cameras the video page previews with (VideoSettingsScreen finds them by name).
		foreach (string name in new[] { "ppCamera", "ppBackgroundCamera" })
		{
			// Both cameras carry a UniversalRenderManager and start with the Camera disabled.
			GameObject cam = new GameObject(name, typeof(Camera), typeof(UniversalRenderManager));
			cam.camera.enabled = false;
			// Only ppCamera gets the colour correction, itself disabled, with a 4 by 4 texture as
			// its basic table.
			if (name == "ppCamera")
			{
				SetColorCorrect cc = cam.AddComponent<SetColorCorrect>();
				cc.basicCC = new Texture2D(4, 4);
				cc.enabled = false;
			}
		}

		GameObject settingsObject = new GameObject("Settings");
		GUIStyles styles = settingsObject.AddComponent<GUIStyles>();
		styles.styleDefinitions = new List<GUIStyleDefinition>();
		// Each definition's identifier is also its GUIStyle's name; the video page reads them
		// through the styleManager set below.
		foreach (string id in new[] { "CameraToggleOn", "CameraToggleOff", "CameraTextLow", "LightBrightnessSlider", "LightBrightnessThumb" })
			styles.styleDefinitions.Add(new GUIStyleDefinition { identifier = id, GUIstyle = new GUIStyle { name = id } });
		SettingsManager manager = settingsObject.AddComponent<SettingsManager>();

		GameSettingsScreen game = Page<GameSettingsScreen>(settingsObject, "GameSettings", "gameSettings");
		game.settingsItemsLabelLow = StyleAsset("SettingsItemsLabelLow");
		game.settingsSlider = StyleAsset("SettingsSlider");
		game.settingsSliderThumb = StyleAsset("SettingsSliderThumb");
		game.toggleOnStyle = StyleAsset("ToggleOn");
		game.toggleOffStyle = StyleAsset("ToggleOff");
		game.textStyle = StyleAsset("Text");

		VideoSettingsScreen video = Page<VideoSettingsScreen>(settingsObject, "VideoSettings", "videoSettings");
		video.styleManager = styles;
		video._bgTexture = new Texture2D(640, 400);
		// The video page's screens list holds only the video page itself.
		video.screens = new SettingsScreen[] { video };

		AudioSettingsScreen audio = Page<AudioSettingsScreen>(settingsObject, "AudioSettings", "audioSettings");
		audio.slider = StyleAsset("Slider");
		audio.sliderThumb = StyleAsset("SliderThumb");
		audio.settingsItemsLabelLow = StyleAsset("SettingsItemsLabelLow");
		audio.musicPreview = new AudioClip("musicPreview", 5f);
		audio.soundPreview = new AudioClip("soundPreview", 1f);

		// The manager opens on the game page but stays disabled until a "settings" verb other than
		// "off" turns it on.
		manager.initialScreen = game;
		manager.enabled = false;

		// settings game|video|audio opens that page; settings off closes them.
		Commands["settings"] = args =>
		{
			SettingsManager settings = SettingsManager.Default;
			// Any argument but "off" enables the manager, so "settings foo" enables it without
			// switching pages, while "off" only disables it and leaves the current page as it was.
			settings.enabled = args[0] != "off";
			if (args[0] == "game") settings.SwitchTo<GameSettingsScreen>();
			if (args[0] == "video") settings.SwitchTo<VideoSettingsScreen>();
			if (args[0] == "audio") settings.SwitchTo<AudioSettingsScreen>();
		};
		// slider N VALUE: the slider drawn N-th (from 0) takes VALUE on the next frame.
		Commands["slider"] = args => GUIRecorder.SetSlider(int.Parse(args[0]), float.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture));
	}

	static partial void Menu_Settings()
	{
		SettingsPages();
		new GameObject("AudioSettings").AddComponent<AudioSettings>();

		// The sound managers: effects through pooled players, the menu music through an AudioPlayer.
		GameObject prefabs = new GameObject("Prefabs");
		// The template is made inactive with an empty asset list, and Prefabs.soundEffectPlayer
		// points to it for the effect players that are handed out.
		GameObject template = new GameObject("SoundEffectPlayer");
		template.transform.parent = prefabs.transform;
		template.AddComponent<AudioSource>();
		template.AddComponent<SoundEffectPlayer>().audioPlayer = template.AddComponent<AudioPlayer>();
		template.GetComponent<SoundEffectPlayer>().audioAssets = new AudioAsset[0];
		template.SetActive(false);
		prefabs.AddComponent<Prefabs>().soundEffectPlayer = template;

		GameObject soundObject = new GameObject("SoundEffects");
		SoundEffectsManager sounds = soundObject.AddComponent<SoundEffectsManager>();
		sounds.thrusterPlayer = EffectPlayer(soundObject, "Thruster", Sound("thruster", Channel.Identifier.SFX, 3f));
		// The bump player holds two assets, bump_01 and bump_02; the thruster and heartbeat
		// players each hold one.
		sounds.bumpPlayer = EffectPlayer(soundObject, "Bump", Sound("bump_01", Channel.Identifier.SFX), Sound("bump_02", Channel.Identifier.SFX));
		sounds.heartbeatPlayer = EffectPlayer(soundObject, "Heartbeat", Sound("heartbeat", Channel.Identifier.SFX));
		// The heartbeat controller shares the heartbeat player's object and AudioSource, and its
		// pitch ranges from 0.8 to 1.6.
		HeartbeatController heartbeat = sounds.heartbeatPlayer.gameObject.AddComponent<HeartbeatController>();
		heartbeat.soundEffectsPlayer = sounds.heartbeatPlayer;
		heartbeat.audioSource = sounds.heartbeatPlayer.GetComponent<AudioSource>();
		heartbeat.heartbeatPitchMin = 0.8f;
		heartbeat.heartbeatPitchMax = 1.6f;
		// The swipe phase's feedback, whose chaos weight drives the heartbeat.
		new GameObject("CharacterFeedback").AddComponent<CharacterFeedback>();
		sounds.button = Sound("button", Channel.Identifier.INTERFACE, 0.2f);
		sounds.notificationChat = Sound("notificationChat", Channel.Identifier.INTERFACE);
		sounds.notificationOxygenRefill = Sound("notificationOxygenRefill", Channel.Identifier.INTERFACE);
		sounds.notificationRepairOther = Sound("notificationRepairOther", Channel.Identifier.INTERFACE);
		sounds.notificationRepairYou = Sound("notificationRepairYou", Channel.Identifier.INTERFACE);
		sounds.notificationRoomEnter = Sound("notificationRoomEnter", Channel.Identifier.INTERFACE);
		sounds.notificationRoomLeave = Sound("notificationRoomLeave", Channel.Identifier.INTERFACE);
		sounds.soundEffects = new[] { Sound("ITV_Explosion", Channel.Identifier.SFX, 2f) };
		// The only background track is a 120-second MUSIC clip, the one the "sound bgm" verb plays
		// through TYPE.GAMEBGM_01.
		sounds.bgms = new[] { Sound("GameBGM_01", Channel.Identifier.MUSIC, 120f) };
		sounds.musicPlayer = soundObject.AddComponent<AudioPlayer>();

		// The menu music object gets two AudioSources and an AudioPlayer before PlayMusic;
		// PlayMusic plays at 0.8 volume with a two-second fade.
		GameObject music = new GameObject("MenuMusic");
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioPlayer>();
		PlayMusic playMusic = music.AddComponent<PlayMusic>();
		playMusic.asset = Sound("MenuMusic", Channel.Identifier.MUSIC, 90f);
		playMusic.volume = 0.8f;
		playMusic.fadeDuration = 2f;
		PlayOnStart ambience = new GameObject("Ambience").AddComponent<PlayOnStart>();
		ambience.asset = Sound("StationAmbience", Channel.Identifier.SFX, 30f);

		// clearprefs: the ClearPrefs utility script wipes the prefs and quits.
		Commands["clearprefs"] = args => new GameObject("ClearPrefs").AddComponent<ClearPrefs>();
		// sound button|effect NAME|bgm|thruster|heartbeat|stop: plays through the SoundEffectsManager;
		// sound chaos WEIGHT: the character feedback's chaos weight (0 to 1), which the heartbeat follows.
		Commands["sound"] = args =>
		{
			// An unknown first argument matches no case and does nothing; "effect" needs a second
			// argument naming a sound, and ITV_Explosion is the only one set up here.
			SoundEffectsManager s = SoundEffectsManager.Instance;
			switch (args[0])
			{
				case "button": s.PlayButton(); break;
				case "effect": s.PlaySoundEffect(args[1]); break;
				case "bgm": s.playBGM(SoundEffectsManager.TYPE.GAMEBGM_01); break;
				case "thruster": s.StartThruster(); break;
				case "heartbeat": s.StartHeartbeat(); break;
				// "stop" ends both the thruster and the heartbeat in one command.
				case "stop": s.StopThruster(); s.StopHeartbeat(); break;
				// The weight is parsed with the invariant culture, so "0.5" reads the same
				// whatever the machine's locale; it sets chaosWeight on the CharacterFeedback
				// object made above.
				case "chaos": UnityEngine.Object.FindObjectOfType<CharacterFeedback>().chaosWeight = float.Parse(args[1], System.Globalization.CultureInfo.InvariantCulture); break;
			}
		};
	}
}
