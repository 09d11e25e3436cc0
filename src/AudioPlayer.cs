using System.Collections;
using UnityEngine;

/// <summary>
/// Plays AudioAssets on two AudioSources of its object (two so that one can fade out while the other
/// fades in). A source's volume is the level it is faded to times the volume of the asset's channel.
/// </summary>
public class AudioPlayer : MonoBehaviour {
	AudioSource[] sources = new AudioSource[2];
	AudioAsset[] assets = new AudioAsset[2];
	float[] levels = new float[2];
	IEnumerator[] fades = new IEnumerator[2];

	void Awake() {
		// AudioSources already on the object are used first.
		AudioSource[] own = GetComponents<AudioSource>();
		for(int i = 0; i < own.Length && i < sources.Length; i++)
			sources[i] = own[i];
	}

	public void Play(AudioAsset asset) {
		PlaySound(asset, false);
	}

	/// <summary>
	/// Plays the asset at once at its desired volume; randomOffset starts it at a random time of its clip.
	/// </summary>
	public void PlaySound(AudioAsset asset, bool randomOffset) {
		StartOn(0, asset, asset.desiredVolume);
		if(randomOffset && asset.clip != null)
			sources[0].time = Random.Range(0f, asset.clip.length);
	}

	/// <summary>
	/// Fades the asset in to volume over duration on the channel forceChannel (0 or 1; -1 takes the one
	/// not playing) while the other channel fades out.
	/// </summary>
	public void FadeTo(AudioAsset asset, float duration, float volume, int forceChannel = -1) {
		int channel = forceChannel >= 0 ? forceChannel : (assets[0] == null ? 0 : 1);
		StartOn(channel, asset, 0f);
		Fade(channel, volume, duration, false);
		if(assets[1 - channel] != null)
			Fade(1 - channel, 0f, duration, true);
	}

	public void FadeOut(float duration) {
		for(int i = 0; i < sources.Length; i++)
			if(assets[i] != null)
				Fade(i, 0f, duration, true);
	}

	public void Stop(AudioAsset asset) {
		for(int i = 0; i < sources.Length; i++)
			if(assets[i] == asset)
				StopChannel(i);
	}

	void StartOn(int channel, AudioAsset asset, float level) {
		if(fades[channel] != null)
			StopCoroutine(fades[channel]);
		if(sources[channel] == null)
			sources[channel] = gameObject.AddComponent<AudioSource>();
		AudioSource source = sources[channel];
		source.Stop();
		source.clip = asset.clip;
		source.pitch = asset.pitch;
		source.minDistance = asset.minDistance;
		source.maxDistance = asset.maxDistance;
		source.dopplerLevel = asset.dopplerLevel;
		source.spread = asset.spread;
		source.priority = asset.priority;
		source.rolloffMode = asset.rolloffMode;
		assets[channel] = asset;
		levels[channel] = level;
		asset.player = this;
		ApplyVolume(channel);
		source.Play();
	}

	void StopChannel(int channel) {
		if(fades[channel] != null)
			StopCoroutine(fades[channel]);
		sources[channel].Stop();
		assets[channel] = null;
	}

	void Fade(int channel, float level, float duration, bool stopAtEnd) {
		if(fades[channel] != null)
			StopCoroutine(fades[channel]);
		fades[channel] = FadeRoutine(channel, level, duration, stopAtEnd);
		StartCoroutine(fades[channel]);
	}

	IEnumerator FadeRoutine(int channel, float level, float duration, bool stopAtEnd) {
		float from = levels[channel];
		for(float t = 0f; t < duration; t += Time.deltaTime) {
			levels[channel] = Mathf.Lerp(from, level, t / duration);
			yield return null;
		}
		levels[channel] = level;
		fades[channel] = null;
		if(stopAtEnd)
			StopChannel(channel);
	}

	void ApplyVolume(int channel) {
		sources[channel].volume = levels[channel] * Channel.Get(assets[channel].channelIdentifier).level;
	}

	void Update() {
		for(int i = 0; i < sources.Length; i++)
			if(assets[i] != null)
				ApplyVolume(i);
	}
}
