/*
 * Holds the settings and runtime state for character and camera animation feedback: animation
 * names and speeds, thumb and colour textures, a thruster threshold, a button style and per-swipe
 * bookkeeping. The behaviour shown passes a chaos weight on to the scene's HeartbeatController,
 * which OnEnable looks up. Because of that lookup, chaosWeight must only be set after the
 * component has been enabled. It also needs a HeartbeatController to exist in the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterFeedback : MonoBehaviour
{
    public CharacterStateManager characterStateManager;
    
    public Animation animCamera;
    
    public string tumblingAnimation;
    
    public string tumblingUnderControlAnimation;
    
    public string deathAnimation;
    
    public string cameraAnimation;
    
    public float characterChaosAnimSpeed;
    
    public float camChaosAnimSpeed;
    
    public Texture2D thumbTexture;
    
    public Texture2D colorTexture;
    
    public float minThrusterThreshold;
    
    public GUIStyleAsset buttonStyle;
    
    public Texture2D bgGradient;
    
    private Animation animCharacter;
    
    private Phase2Thrusters thrusters;
    
    private float initialAnimationSpeed;
    
    private float preSwipeCharacterRotation;
    
    private float preSwipeCameraRotationX;
    
    private float preSwipeCameraRotationY;
    
    private List<SwipeManager.SwipeHandle> swipeHandles;
    
    private string feedbackText;
    
    private float feedbackAlpha;
    
    private int badSamplesThisSwipe;
    
    private SoundEffectsManager soundEffectsManager;
    
    private HeartbeatController heartbeatController;
    
    private float _initialCharacterRotation;
    
    private float _initialCameraRotation;
    
    private float _characterRotation;
    
    private float _cameraRotationX;
    
    private float _cameraRotationY;
    
    private GamePlayPhase2.Subphases _subphase;
    
    private float _chaosWeight;

    public float initialCharacterRotation
    {
        set
        {
        }
    }

    public float initialCameraRotation
    {
        set
        {
        }
    }

    public float characterRotation
    {
        set
        {
        }
    }

    public float cameraRotationX
    {
        set
        {
        }
    }

    public float cameraRotationY
    {
        set
        {
        }
    }

    public GamePlayPhase2.Subphases subphase
    {
        set
        {
        }
    }

    public float chaosWeight
    {
        set
        {
            // The value is kept in _chaosWeight and pushed straight to the heartbeat controller.
            // This relies on OnEnable having found one; before that the field is still null.
            _chaosWeight = value;
            heartbeatController.chaosWeight = _chaosWeight;
        }
    }

    private void OnEnable()
    {
        // FindObjectOfType returns an active HeartbeatController in the scene, or null if none
        // exists. The lookup runs again each time the component is enabled, so a replaced
        // controller is picked up.
        heartbeatController = FindObjectOfType<HeartbeatController>();
    }

    private void OnDisable()
    {
    }

    public void UpdateFeedback()
    {
    }
    
    public void Death()
    {
    }

    public void StartSwipe(SwipeManager.SwipeHandle swipeHandle)
    {
    }

    public void EndSwipe(SwipeManager.SwipeHandle swipeHandle)
    {
    }
    
    public void PreSwipe()
    {
    }

    public void PostSwipe()
    {
    }

    private void UpdateThrusters()
    {
    }
    
    private void DrawOutlineText(Rect r, string text, float alpha = 0.6f)
    {
    }

    private void OnGUI()
    {
    }
}
