/*
 * Start waits delay seconds when delay is positive, then fades this object's AudioPlayer to asset
 * at volume over fadeDuration on channel 1.
 */
using UnityEngine;

public class PlayMusic : MonoBehaviour
{
    public enum Mode
    {
        CROSSFADE,
        BLEND
    }

    public Mode mode;
    public AudioAsset asset;
    public float volume;
    public float fadeDuration;
    public float delay;

    private System.Collections.IEnumerator Start()
    {
        if (delay > 0)
        {
            yield return new WaitForSeconds(delay);
        }

        GetComponent<AudioPlayer>().FadeTo(asset, fadeDuration, volume, forceChannel: 1);
    }
}
