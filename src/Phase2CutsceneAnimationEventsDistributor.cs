/*
 * Relays SetCam2, SetCam, DoTumblingAnim, SetFPSMode and DoFade to the same methods on the
 * assigned Cutscene_Phase1_WIN receiver, which must be set.
 */
using UnityEngine;

public class Phase2CutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Cutscene_Phase1_WIN receiver;

    public void SetCam2()
    {
        receiver.SetCam2();
    }

    public void SetCam()
    {
        receiver.SetCam();
    }

    public void DoTumblingAnim()
    {
        receiver.DoTumblingAnim();
    }

    public void SetFPSMode()
    {
        receiver.SetFPSMode();
    }
    
    public void DoFade()
    {
        receiver.DoFade();
    }
}
