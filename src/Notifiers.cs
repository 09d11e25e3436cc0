using UnityEngine;

/// <summary>
/// Notification popup with optional retry result and a delay before closing is allowed.
/// </summary>
public class Notifiers : SpaghettiStateManager
{
	public class RetryResult {
		public bool retry;
	}

	string text;
	string subtext;

	public GUIStyleAsset textStyle;
	public GUIStyleAsset subtextStyle;
	public GUIStyleAsset buttonStyle;
	public GUIStyleAsset background;

	RetryResult result;
	bool showButton;

	/// <summary>
	/// waitTime feeds closeAllowedTimer, which limits how soon the notice can be dismissed.
	/// </summary>
	public float waitTime;
	Timer closeAllowedTimer;

	public string lastNotification { get; private set; }
	public string lastSubtext { get; private set; }
}
