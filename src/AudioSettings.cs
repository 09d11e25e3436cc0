/*
 * Keeps a global on/off audio mode, stored in PlayerPrefs under "aud" and applied by setting
 * AudioListener.volume to 0 or 1.
 */
using UnityEngine;
using System.IO.Compression;

public class AudioSettings : MonoBehaviour {
	public enum AudioMode {
		off,
		on
	}
	
	public static AudioMode audioMode = AudioMode.off;
	
	void Awake() {
		Load();
	}
	
	public static void Load() {
		// With nothing stored, audio starts on; the static field stays off until Load runs.
		int stored = PlayerPrefs.GetInt("aud", (int)AudioMode.on);
		
		SetAudio((AudioMode)stored);
		
		ApplyAudio();	
	}
	public static void SetAudio(AudioMode target) {
		audioMode = target;

		ApplyAudio();
	}
	
	static void ApplyAudio() {
		PlayerPrefs.SetInt("aud", (int)audioMode);

		if(audioMode == AudioMode.off)
			AudioListener.volume = 0f;
		if(audioMode == AudioMode.on)
			AudioListener.volume = 1f;		
	}
}
