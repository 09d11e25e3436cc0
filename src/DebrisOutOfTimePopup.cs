using System.Collections.Generic;
using Game.Core;
using Game.GalaxyBuilder;
using UnityEngine;

public partial class DebrisOutOfTimePopup : BaseMissionInterfaceScreen
{
	/// <summary>
	/// When the popup closes, the repair count goes back to zero and every fix screen is
	/// reactivated, so the repairs must be redone.
	/// </summary>
	[SerializeField]
	private Phase8FixedMonitor fixedCounter;
	[SerializeField]
	private List<InterfaceScreen> fixesToReset;

	/// <summary>
	/// The popup's one way out: it closes at once, and asks its question as it closes.
	/// </summary>
	protected override void Activate()
	{
		(FindObjectOfType(typeof(RepairISSTSM)) as RepairISSTSM).SendEvent(this, "RETRY");
	}

	protected override void Deactivate()
	{
		Game.Core.Galaxy galaxy;
		galaxy = WorldController.Instance.Galaxies[Scenario.Instance.CurrentUserGalaxy];
		this.fixedCounter.CurrentCount = 0;
		FadeManager.Instance.FadeOut(0.5f, null);
		Notifiers.RetryResult result;
		result = Notifiers.OutOfTime();
		// The result is flagged as timeout-only before it is handed to the coroutine.
		result.isTimeoutOnlyMission = true;
		for(int i = 0; i < this.fixesToReset.Count;i++)
		{
		this.fixesToReset[i].gameObject.SetActive(true);
		}
		// The retry coroutine runs only for missions where things are stationed, on the shared
		// runner: this screen is switched off as it closes, which would stop its own coroutines.
		if (galaxy.IsCurrentMissionAMissionWhereYouStationThings())
		{
			StaticCoroutine.Start(this.HandleTimerOut(result));
		}
	}

	/// <summary>
	/// Waits for the player's answer: a retry fades the screen back in and starts the mission again,
	/// otherwise the game goes back to the first level.
	/// </summary>
	private System.Collections.IEnumerator HandleTimerOut(Notifiers.RetryResult result)
	{
		while (!result.answered)
			yield return null;
		if (result.retry)
		{
			FadeManager.Instance.FadeIn(0.5f);
			Phase8FixedMonitor.OnMissionRestart();
		}
		else
			Application.LoadLevel(0);
	}
}
