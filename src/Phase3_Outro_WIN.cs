/*
 * Cutscene that plays cutsceneAnimation with named camera pans, a pair of tether animations and
 * three groups of thruster particle systems. It overrides CutScene's Initialize, Activate and
 * Deactivate. It exposes DoFade, ThrustTurn and ThrustMove for its event relay. It also keeps a
 * Renderer array handled by private deactivate and activate helpers, plus flags for the cutscene
 * and its fade being complete.
 */
using UnityEngine;

public class Phase3_Outro_WIN : CutScene
{
    protected CameraControl _camControl;
    
    protected SceneManager _sceneManager;
    
    protected SoundEffectsManager _soundFXManager;
    
    public Animation cutsceneAnimation;
    
    public string[] pans;
    
    public Transform earthPos;
    
    public CameraParentedPosition parentedCamScript;
    
    public Animation tetherer;
    
    public Animation tetheree;
    
    public string tetherAnim;
    
    public string getTetheredAnim;
    
    public float cutsceneSpeedMultiplier;
    
    private bool cutsceneComplete;
    
    private bool fadeComplete;
    
    private Renderer[] rennies;
    
    public ParticleSystem[] thrustersBackLeft;
    
    public ParticleSystem[] thrustersBackRight;
    
    public ParticleSystem[] thrustersFrontLeft;
    
    private FadeManager.FadeHandle fadeHandle;

    protected override void Initialize()
    {
    }

    protected override void Activate()
    {
    }

    private void DeactivateRennies()
    {
    }

    private void ActivateRennies()
    {
    }

    protected override void Deactivate()
    {
    }

    public void DoFade()
    {
    }

    public void ThrustTurn()
    {
    }

    public void ThrustMove()
    {
    }
}
