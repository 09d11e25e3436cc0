using UnityEngine;

public class Phase2CutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Cutscene_Phase1_WIN receiver;

    public void SetCam2()
    {
    }

    public void SetCam()
    {
    }

    public void DoTumblingAnim()
    {
    }

    public void SetFPSMode()
    {
    }
    
    public void DoFade()
    {
    }
}
