/*
 * Base component for a phase 1 minigame. It holds a game state (Pending, Busy, Success or Fail),
 * the names of the idle, controlled-idle and buckle clips, and swipe, slider, score and try-count
 * fields for its GUI.
 */
using UnityEngine;

public class Phase1_Game : MonoBehaviour
{
	public enum GameState
	{
		Pending = 0,
		Busy = 1,
		Success = 2,
		Fail = 3
	}

	private const float MAX_DURATION = 10f;

	public CharacterStateManager characterStateManager;
	public string clip_idle;
	public string clip_idle_controlled;
	public string clip_buckle_fiddle;
	public string clip_buckle_release_fail;

	protected Camera _mainCam;
	private AstronautBeltAnimation _playerAnim;
	private SwipeManager _swipeManager;
	private SwipeManager.SwipeHandle currentSwipe;

	private Rect buttonRect;
	private Rect scaleRect;
	private Rect slider;
	private float sliderWidth;
	private float sliderHeight;
	private float dragPos;
	private float score;
	private int tries;
	private int requiredTries;
	private bool drawGUI;

	public Transform bucklePosition { get; private set; }
	/// <summary>
	/// Subclasses may set the state; other code can only read it.
	/// </summary>
	public GameState gameState { get; protected set; }

	private void OnSwipeDetected( SwipeManager.SwipeHandle swipe )
	{
	}

	private void OnGUI()
	{
	}
}
