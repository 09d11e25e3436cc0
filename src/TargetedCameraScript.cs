/*
 * Base for camera scripts aimed at a target. Starting to move registers a command named Deactivate
 * plus the object's name that disables this component. A following camera then stops after
 * duration seconds, while any other waits until OnStopMoving marks it completed. Stopping either
 * runs that command at once or first plays the object's animation to its end.
 */
using System.Collections;
using UnityEngine;

public abstract partial class TargetedCameraScript : CameraScript
{	
	private Transform _target;
	public bool followTarget;
	public float duration;
	protected bool completed;
	protected Vector3 _targetPosition;
	protected CurvedInterpolator curvedInterpolator = new CurvedInterpolator();
	
	public override void OnStartMoving()
	{
		// The command this camera runs when it has stopped: it switches itself off.
		Facade.Instance.commands["Deactivate" + this.name] = (a, b) => enabled = false;
		if (followTarget)
		{
			StartCoroutine(StopMovingAfterDuration());
		}
		else
		{
			// Cleared before PlayEnd starts, so a completed flag left from an earlier run does not
			// end this one at once.
			completed = false;
			StartCoroutine(PlayEnd());
		}
	}

	public override void OnStopMoving()
	{
		Debug.Log("Cam "+gameObject.name+"got onstop");
		
		if (followTarget)
		{
			Facade.Instance.ExecuteNamedCommand("Deactivate"+this.name);
		}
		else
		{
			completed=true;
			WJLogger.Log("HIT  completed");
			if(animation!=null)
			{
				StartCoroutine(playDuringAndStopMoving());
			}
			else
			{
				Facade.Instance.ExecuteNamedCommand("Deactivate"+this.name);
			}
		}
	}

	/// <summary>
	/// Plays the object's animation to its end, then asks for this camera to be deactivated.
	/// </summary>
	protected IEnumerator playDuringAndStopMoving()
	{
		animation.Play();
		while (animation.isPlaying)
		{
			yield return null;
		}
		Facade.Instance.ExecuteNamedCommand("Deactivate"+this.name);
	}

	private IEnumerator StopMovingAfterDuration()
	{
		yield return new WaitForSeconds(duration);
		camControl.StopMoving();
		yield break;
	}

	private IEnumerator PlayEnd()
	{
		while (!completed)
		{
			yield return null;
		}
		camControl.StopMoving();
		yield break;
	}

	public Transform target
	{
		set
		{
			_target = value;
			// The target's position is read once here, so later movement of the target does not
			// update _targetPosition; a null value throws.
			_targetPosition = value.position;
		}
	}

	public Vector3 targetPosition
	{
		set
		{
			_target = null;
			_targetPosition = value;
		}
	}
}
