/*
 * Waits one frame, then positions the popup from slot A by its int value.
 */
using UnityEngine;
using System.Collections;

public partial class HelpPopup : MonoBehaviour
{
	IEnumerator Hack() {
		yield return null;
		CalcPositionFromSlot((int)Slot.A);
	}
}
