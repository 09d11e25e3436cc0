using UnityEngine;

/// <summary>
/// On the death GUI prefab (Phase_Death_GUI) that Phase3 and Phase5 instantiate when the oxygen runs
/// out: the phase has it play its death cutscene (Phase_3_5_Cutscene) on the player.
/// </summary>
public class Phase_3_5_DeathCutscene : MonoBehaviour
{
    /// <summary>Plays the death cutscene of the stage ("Phase3" or "Phase5") with its config's death animation.</summary>
    public void Play(string phase, string deathAnimation)
    {
        new Phase_3_5_Cutscene(GameManager.Instance.playerObject, InputManager.Instance.cameraControl, phase, deathAnimation);
    }
}
