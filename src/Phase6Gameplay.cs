/*
 * Gameplay component built around a wheel transform, near and far points, a handle and a high-poly
 * ISS prefab with a field for its instance. It tracks progress, a count and a swipeMatch flag. Its
 * constants are DOT_MARGIN 0.8, SLOWNESS 1 and VICTORY_TURNS 10. It has handlers for detected
 * swipes and running out of oxygen, plus TriggerVictory.
 */
using UnityEngine;
using System.Collections.Generic;

public class Phase6Gameplay : MonoBehaviour
{
    private const float DOT_MARGIN = 0.8f;
    
    private const float SLOWNESS = 1f;
    
    private const float VICTORY_TURNS = 10f;
    
    public Transform wheel;
    
    public Transform near;
    
    public Transform far;
    
    private List<SwipeManager.SwipeHandle> swipes;
    
    public Transform handle;
    
    private Transform handleHP;
    
    public GameObject highPolyISS;
    
    private GameObject highPolyISSInstance;
    
    public Transform referenceHighPolyISS;
    
    private Camera cam;
    
    private Animation _anim;
    
    private float _progress;
    
    private int count;
    
    public bool swipeMatch;

    public float progress
    {
        set
        {
        }
    }

    private void OnEnable()
    {
    }

    private void OnOutOfOxygen()
    {
    }

    private void OnSwipeDetected(SwipeManager.SwipeHandle swipe)
    {
    }

    private void OnDisable()
    {
    }

    private void TriggerVictory()
    {
    }
}
