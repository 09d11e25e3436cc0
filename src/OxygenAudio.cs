/*
 * Component tying an AudioAsset and an AudioPlayer to an OxygenHUD, with a private Oxygen
 * reference.
 */
using UnityEngine;

public class OxygenAudio : MonoBehaviour
{
    public AudioAsset audioAsset;
    
    public AudioPlayer audioPlayer;
    
    public OxygenHUD oxygenHUD;
    
    private Oxygen oxygen;

    private void Start()
    {
    }

    private void Update()
    {
    }
}
