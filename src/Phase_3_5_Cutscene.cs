/*
 * Plays a death cutscene. The constructor unlocks the cursor, starts a static coroutine, spawns
 * the dead character prefab for the phase and death animation under the phase's camera target, and
 * plays its clip once alongside the player's animation. The coroutine waits 0.95 s, disables the
 * player's walker, stops the thruster sounds, and freezes time for cutsceneTime real seconds. It
 * then sets completed and restores time.
 */
using UnityEngine;
using System.Collections;

public class Phase_3_5_Cutscene
{
    public  float cutsceneTime = 4.5f;
    public float minSqrDistanceToPlayer1 = 900.0f;
    public bool completed = false;

    public Phase_3_5_Cutscene(GameObject player1, CameraControl currentCameraScript, string phase, string deathAnimation)
    {
        WebPlayerCursor.LockCenter = false;
        WebPlayerCursor.EnableLock = false;

        // The coroutine runs only up to its first wait here, so none of its effects happen within
        // the first 0.95 s.
        StaticCoroutine.Start(RunCutscene(currentCameraScript, player1));


        // The phase string names the target. Example: "Phase3" finds Phase3_game_camera_target.
        GameObject gameTarget = GameObject.Find(phase+"_game_camera_target");


        // The Resources path is the phase plus "_dead_character/" plus the animation name, such as
        // Phase3_dead_character/ followed by deathAnimation.
        GameObject prefab = Resources.Load(phase + "_dead_character/" + deathAnimation) as GameObject;
        GameObject deadCharacter = MonoBehaviour.Instantiate(prefab, gameTarget.transform.position, gameTarget.transform.rotation) as GameObject;

        deadCharacter.transform.localRotation = gameTarget.transform.rotation;
        deadCharacter.transform.localScale = gameTarget.transform.localScale;
        
        // Rotation and scale are set before parenting, so they act on world space at that point;
        // the position is zeroed under the target.
        deadCharacter.transform.parent = gameTarget.transform;
        deadCharacter.transform.localPosition = new Vector3(0, 0, 0);


        Animation animation_component = deadCharacter.GetComponentInChildren<Animation>();


        // The clip plays once, from time 0 at normal speed.
        animation_component.animation.wrapMode = WrapMode.Once;
        string animation_name_rest = animation_component.clip.name;
        AnimationState state = animation_component.animation[animation_name_rest];
        state.time = 0;
        state.speed = 1.0f;
        state.wrapMode = WrapMode.Once;

        player1.animation.Stop();


        animation_component.animation.Play();
        player1.animation.Play();
    }

    IEnumerator RunCutscene(CameraControl _currentCameraScript, GameObject _player1)
    {
        yield return new WaitForSeconds(0.95f); // delay due to getting push despite character disabled, lol. (seems like the rope still pushed the character);
        
        if (_player1) ((MonoBehaviour)_player1.GetComponent("FPSWalker")).enabled = false;

        AudioSfxManager.instance.mainCharacter.StopBurstAndBrakes();
        ApplicationContext.backend.MessageAudioManager("soundStopThrusterSfx");
        // A timeScale of 0 freezes scaled time, so the loop below measures real time instead.
        Time.timeScale = 0;

        // The three-second sound is sent only when no MelodyPlayer instance exists.
        if (!MelodyPlayer.instance)
        {
            ApplicationContext.backend.MessageAudioManager("soundVfx3Sec");
        }

        float startTime = Time.realtimeSinceStartup;

        // Example: with cutsceneTime 4.5 the loop yields every frame for 4.5 real seconds, and
        // each press of S calls the emergency terminal.
        while (Time.realtimeSinceStartup - startTime < cutsceneTime)
        {
            //OST terminal
            if (Input.GetKeyDown(KeyCode.S)) GameManager.Instance.emergencyTerminal();
            //End OST
            yield return 0;
        }

        completed = true;

        Time.timeScale = 1;
    }
}
