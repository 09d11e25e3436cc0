/*
 * Plays asset once through the required AudioPlayer when the object starts.
 */
using UnityEngine;

[RequireComponent(typeof(AudioPlayer))]
public class PlayOnStart : MonoBehaviour
{
    public AudioAsset asset;

    private void Start()
    {
        GetComponent<AudioPlayer>().Play(asset);
    }
}
