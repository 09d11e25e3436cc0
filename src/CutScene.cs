using UnityEngine;

/// <summary>
/// Base cutscene screen drawing a skip button 150 by 50, centred and 70 pixels above the bottom of
/// the screen rect.
/// </summary>
public class CutScene : InterfaceScreen
{
	public GUIStyleAsset buttonStyle;
	
	public Texture2D bgGradient;
	
	/// <summary>The station the cutscene shows.</summary>
	public GameObject station;
	
	/// <summary>Whether the end of the cutscene takes the mission on to its next phase.</summary>
	public bool doTransition = true;
	
	/// <summary>
	/// Ends the cutscene: on to the next phase, or (no transition) the screen is closed and switched
	/// off, as a panel leaves it, so its skip button goes with it.
	/// </summary>
	public override void Skip() {
		StopAllCoroutines();
		hasFinished = true;
		if (doTransition)
			StartNextPhase();
		else {
			InterfaceManager.Instance.CloseScreen(this);
			gameObject.SetActive(false);
		}
	}
	

	protected virtual void OnGUI()
	{						
		Rect drawRect = new Rect(GetGUIRect().center.x - 75, GetGUIRect().yMax - 70, 150, 50);
		// Skip Button
		if (GUI.Button (drawRect, Localization.Get ("skip"), buttonStyle.GetGUIStyle ())) {
			this.Skip ();
		}
	}
}
