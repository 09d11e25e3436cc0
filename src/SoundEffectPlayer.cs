/*
 * Plays one randomly chosen asset from audioAssets through audioPlayer, first stopping the asset
 * it played last. An empty array plays nothing, and on quit the player fades out over 0.2 seconds.
 */
using System;
using UnityEngine;
using Game.Pooling;

public class SoundEffectPlayer : MonoBehaviour 
{
	public AudioAsset[] audioAssets;
	public AudioPlayer audioPlayer;
	
	AudioAsset playingAsset = null;
	bool isQuitting = false;
	
	public void PlaySound( bool randomOffset = false )
	{
		if (playingAsset != null)
			playingAsset.Stop();
		
		if (audioAssets.Length == 0)
			return;
		
		int index = UnityEngine.Random.Range(0, audioAssets.Length);
		playingAsset = audioAssets[ index ];
	
		audioPlayer.PlaySound( playingAsset, randomOffset );
	}
	
	void OnApplicationQuit()
	{
		isQuitting = true;
		audioPlayer.FadeOut(0.2f);
	}
}
