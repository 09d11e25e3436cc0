/*
 * Forwards each public call, such as a cutscene animation event, to the method of the same name on
 * the assigned Cutscene_Phase1 receiver. These cover the camera switches, the broken arm, the
 * pulled and wildly moving animations, five impacts, the Earth position, thrust and the impact
 * sound. Every method dereferences receiver, so it must be set before any call arrives.
 */
using UnityEngine;

public class Phase1CutsceneAnimationEventsDistributor : MonoBehaviour
{
    public Cutscene_Phase1 receiver;

    public void SetCam2()
    {
        receiver.SetCam2();
    }

    public void SetCam()
    {
        receiver.SetCam();
    }

    public void SetArmBroken()
    {
        receiver.SetArmBroken();
    }

    public void DoPulledAnim()
    {
        receiver.DoPulledAnim();
    }

    public void DoWildlyMovingAnim()
    {
        receiver.DoWildlyMovingAnim();
    }
    
    public void Impact1()
    {
        receiver.Impact1();
    }

    public void Impact2()
    {
        receiver.Impact2();
    }

    public void Impact3()
    {
        receiver.Impact3();
    }

    public void Impact4()
    {
        receiver.Impact4();
    }

    public void Impact5()
    {
        receiver.Impact5();
    }

    public void SetEarthPos()
    {
        receiver.SetEarthPos();
    }

    public void Thrust()
    {
        receiver.Thrust();
    }
    
    public void PlayImpactSFX()
    {
        receiver.PlayImpactSFX();
    }
}
