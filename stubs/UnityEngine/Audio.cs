// Stand-in for the Unity engine (UnityEngine): not Unity itself.
// Audio keeps state and makes no sound: AudioSource plays for the clip's length, AudioClip, AudioListener.

namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic = 0, Linear = 1, Custom = 2 }

	public sealed class AudioClip : Object
	{
		public AudioClip() { }
		/// <summary>For the host: a silent clip of the given name and length in seconds.</summary>
		public AudioClip(string name, float length) : this(name, Mathf.Max(0, Mathf.RoundToInt(length * 44100f)), 1, 44100) { }
		AudioClip(string name, int lengthSamples, int channels, int frequency)
		{
			this.name = name;
			samples = lengthSamples;
			this.channels = channels;
			this.frequency = frequency;
		}

		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public float length { get { return frequency > 0 ? (float)samples / frequency : 0f; } }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public sealed class AudioSource : Behaviour
	{
		bool playing, paused, startHandled;
		float delay, oneShotLeft;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }
		public bool playOnAwake { get; set; } = true;
		public int priority { get; set; } = 128;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		public float spatialBlend { get; set; } = 1f;
		public float dopplerLevel { get; set; } = 1f;
		public float spread { get; set; }
		public bool ignoreListenerPause { get; set; }

		/// <summary>True while a clip plays (or is waiting for its delay), and while a one-shot sounds.</summary>
		public bool isPlaying { get { return (playing && !paused) || oneShotLeft > 0f; } }

		public void Play()
		{
			startHandled = true;
			playing = true;
			paused = false;
			delay = 0f;
			time = 0f;
		}
		public void Stop()
		{
			startHandled = true;
			playing = false;
			paused = false;
			time = 0f;
			oneShotLeft = 0f;
		}
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			if (clip == null) return;
			var go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.spatialBlend = 1f;
			source.Play();
			Object.Destroy(go, clip.length);
		}

		/// <summary>
		/// Playback is only simulated and no sound is mixed. A source with playOnAwake and a clip
		/// starts on its first engine update, where Unity starts it on awake.
		/// </summary>
		internal override void EngineUpdate(float dt)
		{
			if (!startHandled)
			{
				startHandled = true;
				if (playOnAwake && clip != null) Play();
			}
			if (AudioListener.pause && !ignoreListenerPause) return;
			float step = Time.unscaledDeltaTime;
			// Negative pitch still moves time forward here, where Unity plays the clip backwards.
			float rate = Mathf.Abs(pitch);
			if (oneShotLeft > 0f) oneShotLeft = Mathf.Max(0f, oneShotLeft - step);
			if (!playing || paused) return;
			if (delay > 0f)
			{
				delay -= step;
				if (delay > 0f) return;
				step = -delay;
				delay = 0f;
			}
			if (clip == null) { playing = false; time = 0f; return; }
			time += step * rate;
			float len = clip.length;
			if (time >= len)
			{
				if (loop && len > 0f) time %= len;
				else { playing = false; time = 0f; }
			}
		}
	}
}
