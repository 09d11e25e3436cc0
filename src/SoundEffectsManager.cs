/*
 * Central access point for game sound, found lazily through Instance. Thruster and heartbeat have
 * dedicated players that start with PlaySound and fade out over 0.2 seconds, and bump has its own
 * player moved to each position. Button presses and named effects get a pooled player that is
 * returned once its clip stops. Background music crossfades on musicPlayer, and notifications play
 * as one-shot clips at the world origin at the button volume from Settings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Game.Pooling;

public class SoundEffectsManager : SpaghettiStateManager
{
	public SoundEffectPlayer thrusterPlayer;
	public SoundEffectPlayer bumpPlayer;
	public SoundEffectPlayer heartbeatPlayer;
	public AudioAsset[] bumpAssets;
	public AudioAsset button;
	public AudioAsset notificationChat;
	public AudioAsset notificationOxygenRefill;
	public AudioAsset notificationRepairOther;
	public AudioAsset notificationRepairYou;
	public AudioAsset notificationRoomEnter;
	public AudioAsset notificationRoomLeave;
	/// <summary>
	/// Effects played by name (PlaySoundEffect) and the background music tracks by TYPE (playBGM).
	/// </summary>
	public AudioAsset[] soundEffects;
	public AudioAsset[] bgms;
	public AudioPlayer musicPlayer;

	public enum TYPE {
		GAMEBGM_01
	}

	static SoundEffectsManager _instance;

	public static SoundEffectsManager Instance {
		get {
			// The first manager found is cached. If the scene has none, null is returned and the
			// search repeats on the next call.
			if(_instance == null)
				_instance = FindObjectOfType<SoundEffectsManager>();
			return _instance;
		}
	}

	public override void UpdateState( List<InterfaceScreen> activeScreens )
	{
	}
	
	public void StartThruster()
	{
		thrusterPlayer.PlaySound();
	}
	
	public void StopThruster()
	{
		thrusterPlayer.audioPlayer.FadeOut(0.2f);
	}
	
	public void PlayBump( Vector3 position )
	{
		// The bump player is moved to the given position before playing, which stops the bump it
		// played last.
		bumpPlayer.transform.position = position;
		bumpPlayer.PlaySound();
	}
	
	public void StartHeartbeat()
	{
		heartbeatPlayer.PlaySound();
	}
	
	public void StopHeartbeat()
	{
		heartbeatPlayer.audioPlayer.FadeOut(0.2f);
	}
	
	public void PlayButton()
	{
		// A pooled player is parented to this manager at its origin and given a one-asset array,
		// so PlaySound's random pick always lands on the button sound.
		GameObject go = Pool.Get(Prefabs.Instance.soundEffectPlayer);
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		SoundEffectPlayer player = go.GetComponent<SoundEffectPlayer>();
		player.audioAssets = new AudioAsset[] { button };
		player.PlaySound();
		StartCoroutine(BackToPool(go));
	}

	/// <summary>
	/// Plays the effect of that name from soundEffects on a pooled player, like a button press.
	/// </summary>
	public void PlaySoundEffect(string name)
	{
		// The first asset whose name matches exactly is used. An unknown name logs a warning and
		// plays nothing.
		AudioAsset asset = System.Array.Find(soundEffects, a => a.name == name);
		if(asset == null) {
			Debug.LogWarning("No sound effect " + name);
			return;
		}
		GameObject go = Pool.Get(Prefabs.Instance.soundEffectPlayer);
		go.transform.parent = transform;
		go.transform.localPosition = Vector3.zero;
		SoundEffectPlayer player = go.GetComponent<SoundEffectPlayer>();
		player.audioAssets = new AudioAsset[] { asset };
		player.PlaySound();
		StartCoroutine(BackToPool(go));
	}

	/// <summary>
	/// A pooled player whose clip has ended goes back to the pool (inactive, so Pool.Get hands it out again).
	/// </summary>
	IEnumerator BackToPool(GameObject go)
	{
		// Checked once per frame on the pooled object's own AudioSource.
		while(go.audio.isPlaying)
			yield return null;
		go.SetActive(false);
	}

	public void playBGM(TYPE type)
	{
		// The TYPE value indexes bgms, so GAMEBGM_01, the only member and valued 0, plays bgms[0].
		musicPlayer.FadeTo(bgms[(int)type], 1f, 1f, 1);
	}
	
	public void PlayNotificationChat()
	{
		// PlayClipAtPoint plays the clip on a temporary source at the world origin, at Settings'
		// button volume.
		AudioSource.PlayClipAtPoint(notificationChat.audio, Vector3.zero, Settings.Instance.btnVol);
	}
	
	public void PlayNotificationOxygenRefill()
	{
		AudioSource.PlayClipAtPoint(notificationOxygenRefill.audio, Vector3.zero, Settings.Instance.btnVol);
	}
	
	public void PlayNotificationRepairOther()
	{
		AudioSource.PlayClipAtPoint(notificationRepairOther.audio, Vector3.zero, Settings.Instance.btnVol);
	}
	
	public void PlayNotificationRepairYou()
	{
		AudioSource.PlayClipAtPoint(notificationRepairYou.audio, Vector3.zero, Settings.Instance.btnVol);
	}
	
	public void PlayNotificationRoomEnter()
	{
		AudioSource.PlayClipAtPoint(notificationRoomEnter.audio, Vector3.zero, Settings.Instance.btnVol);
	}
	
	public void PlayNotificationRoomLeave()
	{
		AudioSource.PlayClipAtPoint(notificationRoomLeave.audio, Vector3.zero, Settings.Instance.btnVol);
	}
}
