/*
 * Relays DoFade and SetFPSMode calls to the assigned Phase2_Outro_Cutscene receiver, which must be
 * set.
 */
using UnityEngine;

public class Phase3IntroCutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Phase2_Outro_Cutscene receiver;

    public void DoFade()
    {
        receiver.DoFade();
    }
    
    public void SetFPSMode()
    {
        receiver.SetFPSMode();
    }
}
