using UnityEngine;

public class Phase1CutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Cutscene_Phase1 receiver;

    public void SetCam2()
    {
    }

    public void SetCam()
    {
    }

    public void SetArmBroken()
    {
    }

    public void DoPulledAnim()
    {
    }

    public void DoWildlyMovingAnim()
    {
    }
    
    public void Impact1()
    {
    }

    public void Impact2()
    {
    }

    public void Impact3()
    {
    }

    public void Impact4()
    {
    }

    public void Impact5()
    {
    }

    public void SetEarthPos()
    {
    }

    public void Thrust()
    {
    }
    
    public void PlayImpactSFX()
    {
    }
}
