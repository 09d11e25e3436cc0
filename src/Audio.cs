/*
 * Describes playable sounds and routes their volume through one Channel per identifier, which a
 * static constructor creates under a shared object. Listeners get a channel's level through
 * onVolumeChange: changing volume while muted only stores it, and muting or unmuting fades the
 * level over 0.1 s.
 */
using System.Collections.Generic;
using UnityEngine;
using QP;

public class AudioAsset : ScriptableObject {
	public AudioClip clip;
	public Channel.Identifier channelIdentifier;
	public float desiredVolume;
	public float pitch;
	public float minDistance;
	public float maxDistance;
	public float dopplerLevel;
	public float spread;
	public int priority;
	public AudioRolloffMode rolloffMode;

	/// <summary>
	/// The player that played this asset last.
	/// </summary>
	[System.NonSerialized]
	public AudioPlayer player;

	public AudioClip audio { get { return clip; } }

	/// <summary>
	/// Works only after a player has set player, which is not serialized, so the field is empty
	/// after loading.
	/// </summary>
	public void Stop() {
		if(player != null)
			player.Stop(this);
	}
}

// AudioChannel
public partial class Channel : MonoBehaviour {
	static Dictionary<Channel.Identifier, Channel> channelMap;
	static GameObject _go;
	float _volume = 1f;
	bool _muted;
	float _level = 1f;
	/// <summary>
	/// Starts with an empty handler, so raising it needs no null check.
	/// </summary>
	public event System.Action<float> onVolumeChange = delegate { };
	public enum Identifier {
		MUSIC,
		SFX,
		INTERFACE,
		VOICES
	}
	protected struct FadeData {
		public float volume;
		public float duration;
		public FadeData(float volume, float duration) {
			this.volume = volume;
			this.duration = duration;
		}
	}
	static Channel() {
		Channel.InitChannelMap ();
	}
	private static void InitChannelMap()	{
		Channel.channelMap = new Dictionary<Channel.Identifier, Channel>();
		Channel._go = new GameObject("AudioChannels");
		Channel._go.AddComponent<VolumeControl>();
		foreach (Channel.Identifier identifier in System.Enum.GetValues(typeof(Channel.Identifier)))
		{
			GameObject gameObject = new GameObject("AudioChannel_" + identifier.ToString());
			gameObject.transform.parent = Channel._go.transform;
			Channel.channelMap[identifier] = gameObject.AddComponent<Channel>();
		}
	}
	public float volume {
		get { return this._volume; }
		set {
			if (value != this._volume)
			{
				this._volume = value;
				if (this._muted)
				{
					return;
				}
				this.SetLevel(value);
			}
		}
	}

	/// <summary>
	/// The volume heard now: the stored volume, 0 while muted, or a value on the way during a fade.
	/// </summary>
	public float level { get { return this._level; } }

	void SetLevel(float level) {
		this._level = level;
		this.onVolumeChange(level);
	}

	/// <summary>
	/// The channel of an identifier; the channels are made again if their object is gone.
	/// </summary>
	public static Channel Get(Channel.Identifier identifier) {
		// Unity's null check is true once the object is destroyed, such as after a scene unload,
		// so every channel is rebuilt.
		if (Channel._go == null)
			Channel.InitChannelMap();
		return Channel.channelMap[identifier];
	}

	public System.Collections.IEnumerator DoFade(float volume, float duration) {
		float from = this._level;
		// With steady 0.025 s frames, a fade from 1 to 0 over 0.1 s gives roughly 1, 0.75, 0.5,
		// 0.25, then exactly 0; a duration of 0 sets the target at once.
		for (float t = 0f; t < duration; t += Time.deltaTime)
		{
			this.SetLevel(Mathf.Lerp(from, volume, t / duration));
			yield return null;
		}
		this.SetLevel(volume);
	}

	public bool muted {
		set {
			if (value != this._muted)
			{
				this._muted = value;
				if (value)
				{
					this.StartCoroutine (this.DoFade(0f, 0.1f));
					return;
				}

				this.StartCoroutine(this.DoFade(this._volume, 0.1f));
			}
		}
	}
}

// Music
public class Music : MonoBehaviour {
	static Music _instance;
	Dictionary<AudioAsset, AudioPlayer> playing;
	
	Dictionary<AudioAsset, float> cleanupList;
}
