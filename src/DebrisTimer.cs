using System;
using UnityEngine;

/// <summary>
/// Countdown for the debris phase. It fires its callbacks once when time runs out.
/// </summary>
public class DebrisTimer : MonoBehaviour
{
	private const float TOTAL_TIME = 210f;
	
	private float _timeLeft;
	private Action onOutOfTime;

	/// <summary>
	/// Write-only. It lets callers set the remaining time directly.
	/// </summary>
	public float timeLeft { set{_timeLeft = value;} }

	/// <summary>
	/// The countdown's text, on the timer's own canvas.
	/// </summary>
	public UnityEngine.UI.Text text;

	public float timeRemaining { get { return _timeLeft; } }

	public float startTime { get { return TOTAL_TIME; } }

	/// <summary>
	/// Makes the timer's own object (with its canvas and text) under go.
	/// </summary>
	public static DebrisTimer CreateComponentOnGameObject(GameObject go)
	{
		GameObject timerObject = new GameObject("DebrisTimer");
		timerObject.transform.parent = go.transform;
		GameObject canvas = new GameObject("Canvas", typeof(Canvas));
		canvas.transform.parent = timerObject.transform;
		DebrisTimer timer = timerObject.AddComponent<DebrisTimer>();
		timer.text = canvas.AddComponent<UnityEngine.UI.Text>();
		return timer;
	}

	/// <summary>
	/// Starts the countdown from the full time; running out expires the mission it belongs to.
	/// </summary>
	public void Begin()
	{
		this.Reset();
		this.StopTimer(OnMissionTimeOut);
		this.StartTimer(OnMissionTimeOut);
	}

	private void OnMissionTimeOut()
	{
		InitializeRepairISSMission phase = GetComponentInParent<InitializeRepairISSMission>();
		if (phase != null)
			phase.Expire();
	}

	private void Awake()
	{
		// Awake only fills the time. The component stays enabled, so it counts from the first
		// frame unless it starts disabled.
		this.Reset();
	}

	public void Reset()
	{
		this._timeLeft = TOTAL_TIME;
		base.enabled = true;
	}

	public void StartTimer( Action outOfTimeCallback )
	{
		// Callbacks stack, so the same one added twice fires twice. StopTimer removes one copy per
		// call.
		onOutOfTime=(Action)Delegate.Combine(onOutOfTime, outOfTimeCallback);
		base.enabled = true;
	}

	public void StopTimer( Action outOfTimeCallback )
	{
		onOutOfTime=(Action)Delegate.Remove(onOutOfTime, outOfTimeCallback);
		base.enabled = false;
	}

	private void Update()
	{
		this._timeLeft -= Time.deltaTime;
		if (this.text != null)
			this.text.text = string.Format("{0}:{1:00}", (int)Mathf.Max(this._timeLeft, 0f) / 60, (int)Mathf.Max(this._timeLeft, 0f) % 60);
		if (this._timeLeft <= 0f)
		{
			Debug.LogWarning("TODO: Create an interface for finishing a mission you've failed.");
			// Clamped at zero, and the component disables itself, so callbacks fire once. Reset
			// enables it again.
			this._timeLeft = 0f;
			if (this.onOutOfTime != null)
			{
				this.onOutOfTime();
			}
			base.enabled = false;
		}
	}
}
