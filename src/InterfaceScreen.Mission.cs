using System.Collections;
using UnityEngine;

/// <summary>
/// The members of InterfaceScreen that lead out of the screen into the mission: the next phase and the
/// fade to another level.
/// </summary>
public abstract partial class InterfaceScreen {

	/// <summary>The screen is finished; the mission's state machine goes on to the next phase from it.</summary>
	protected void StartNextPhase() {
		hasFinished = true;
		RepairISSTSM machine = FindObjectOfType(typeof(RepairISSTSM)) as RepairISSTSM;
		machine.SendEvent(this, Mission.NEXT_PHASE_EVENT);
	}

	/// <summary>Fades the overlay to black, then loads the level.</summary>
	protected IEnumerator FadeTo(string level, string overlay) {
		FadeManager.FadeHandle handle = FadeManager.Instance.FadeTo(overlay, Color.black, 1f);
		while(!handle.complete)
			yield return null;
		Application.LoadLevel(level);
	}
}
