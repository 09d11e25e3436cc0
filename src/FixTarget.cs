/*
 * A fly-to target that must also be fixed by holding an on-screen button. On Awake it registers
 * itself as the phase's current repair target. Activate places a waypoint, and reaching the
 * waypoint shows a 90-pixel "Fix" box. Update watches the mouse inside that box: pressing starts
 * holdButtonTimer, and releasing or moving out stops it. Leaving the waypoint does the same. When
 * the hold lasts pressTime seconds, the target may count on the monitor and the base target's
 * reached handling runs. While fixing, the phase's two restart objects are shown.
 */
using UnityEngine;
using System.Collections;

public partial class FixTarget : FlyToTarget
{
	[SerializeField]
	private float			pressTime			= 1f;
	[SerializeField]
	private Material		thumbMaterial		= null;

	private bool 			prevPressed;
	
	// timer for Fix
	private bool 			displayFixButton	= false;
	private Timer			fixTimer			= new Timer();
	
	private Rect 			fixRect				= new Rect();		
	private bool 			fixing				= false;

	[SerializeField]
	private bool 			countAsFixPoint		= false;

	protected override void Awake()
	{
		base.Awake();
		
		// Each FixTarget under a phase overwrites currentRepairTarget, so the last one to wake is
		// the one recorded.
		repairTargetMissionPhase.currentRepairTarget		= this;
	}

	private InitializeRepairISSMission repairTargetMissionPhase
	{
		// The phase is looked up on every access, never cached.
		get { return GetComponentInParent<InitializeRepairISSMission>(); }
	}

	/// <summary>
	/// The waypoint goes on this repair target.
	/// </summary>
	protected override void Activate()
	{
		// The checklist shows this target's goal text while it is active.
		_mission.checklist.goalText = goalText;
		waypoint = Waypoint.Create(gameObject, waypointPrefab);
		// Both handlers are attached to the new waypoint created just above.
		waypoint.OnWaypointReached += OnTargetReached;
		waypoint.OnWaypointLeft += OnTargetLeft;
	}
	
	protected override void Deactivate()
	{
		// The waypoint is destroyed only when it exists, so Deactivate is safe before Activate.
		if(waypoint != null)
			Destroy(waypoint.gameObject);
		displayFixButton = false;
		fixing = false;
	}
	
	protected override void OnTargetReached(Collider other)
	{
		DebugConsole.Log("Robot Point Reached", LogLevel.Debug36);
		displayFixButton = true;
	}
	

	protected override void OnTargetLeft(Collider other) 
	{
		displayFixButton = false;
		
		// Leaving the waypoint hides both restart objects and cancels a running hold.
		repairTargetMissionPhase.restartCutsceneObjectA.SetActiveRecursively(false);
		
		repairTargetMissionPhase.restartCutsceneObjectB.SetActiveRecursively(false);
		
		StopAllCoroutines();

		fixing = false;

		thumbMaterial.color = Color.white;
	}

	protected void Start()
	{
		// The rect uses GUI coordinates, with the origin at the top left. On a 1920x1080 screen it
		// is (1800, 930, 90, 90), near the bottom-right corner.
		fixRect = new Rect(Screen.width - 120, Screen.height - 150, 90, 90);
	}

	protected void OnGUI()
	{
		if(!displayFixButton)
			return;
		GUI.Box(fixRect, "Fix");
		if(fixing)
		{
			// The restart objects are switched on every GUI pass while the hold is running.
			repairTargetMissionPhase.restartCutsceneObjectA.SetActiveRecursively(true);
			
			repairTargetMissionPhase.restartCutsceneObjectB.SetActiveRecursively(true);
		}
	}

	/// <summary>
	/// Pressing inside the fix button starts the hold timer; letting go or leaving it stops it.
	/// </summary>
	protected void Update()
	{
		if(!displayFixButton)
			return;
		// The mouse y is flipped, so it uses the same top-left origin as fixRect.
		Vector2 mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		bool pressed = Input.GetMouseButton(0) && fixRect.Contains(mouse);
		// Only changes are acted on. Holding the button inside the box starts the timer once, on
		// the first frame it is pressed.
		if(pressed && !prevPressed)
			InsideQTEButton();
		else if(!pressed && prevPressed)
			OutsideQTEButton();
		// prevPressed is not updated while the button is hidden, because of the early return
		// above.
		prevPressed = pressed;
	}

	/// <summary>
	/// Held for pressTime, the target is fixed: it counts on the monitor when it is a fix point,
	/// and the mission goes on.
	/// </summary>
	private IEnumerator holdButtonTimer()
	{
		fixing = true;
		thumbMaterial.color = Color.green;
		// With the default pressTime of 1, the fix completes after one second of continuous
		// holding.
		yield return new WaitForSeconds(pressTime);
		fixing = false;
		displayFixButton = false;
		thumbMaterial.color = Color.white;
		if(countAsFixPoint)
			monitor.CurrentCount++;
		DebugConsole.Log("Robot Point Fixed", LogLevel.Debug36);
		// OnTargetReached of the base class runs with a null collider, after the fix button is
		// hidden.
		base.OnTargetReached(null);
	}

	private void InsideQTEButton()
	{
		// Stopping first ensures that only one hold timer runs at a time.
		StopAllCoroutines();
		StartCoroutine(holdButtonTimer());
	}
	
	private void OutsideQTEButton()
	{
		StopAllCoroutines();
		fixing = false;
		thumbMaterial.color = Color.white;
		
		// Releasing the button before the time is up hides both restart objects again.
		repairTargetMissionPhase.restartCutsceneObjectA.SetActiveRecursively(false);
		
		repairTargetMissionPhase.restartCutsceneObjectB.SetActiveRecursively(false);
	}
}
