using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Notification popup with optional retry result and a delay before closing is allowed.
/// </summary>
public class Notifiers : SpaghettiStateManager
{
	public class RetryResult {
		public bool retry;
		/// <summary>Set by the caller when only the mission's time ran out.</summary>
		public bool isTimeoutOnlyMission;
		/// <summary>True once the player has chosen.</summary>
		public bool answered;

		/// <summary>A new result for the retry asked when the oxygen ran out.</summary>
		public static RetryResult OxygenDepleted {
			get { return new RetryResult(); }
		}
	}

	/// <summary>
	/// A notification sent to the Notifiers: its text key, who it is for (-1 for everyone) and, for a
	/// retry, the RetryResult the answer goes to.
	/// </summary>
	public class Notifier {
		public const string RetryMessage = "retryMessage";

		public int TargetIndex;
		public string Message;
		public object Payload;

		public static Notifiers Instance {
			get { return Notifiers.Instance; }
		}
	}

	/// <summary>What is left of the heat shield (Phase9), drawn under the notices once set.</summary>
	public class HeatShieldBar {
		public int health { get; private set; }
		public bool shown { get; private set; }

		public void SetHealth(int health) {
			this.health = health;
			shown = true;
		}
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

	Action onRetry;
	Action onQuit;
	HeatShieldBar heatShieldBar = new HeatShieldBar();

	static Notifiers instance;

	/// <summary>The scene's Notifiers.</summary>
	static Notifiers Instance {
		get {
			if (instance == null) instance = FindObjectOfType(typeof(Notifiers)) as Notifiers;
			return instance;
		}
	}

	public static HeatShieldBar ShieldBar {
		get { return Instance.heatShieldBar; }
	}

	public static void OxygenLow() {
		Instance.Show(Localization.Get("oxygenLow"), null, true, null);
	}

	public static void OxygenDanger() {
		Instance.Show(Localization.Get("oxygenDanger"), null, true, null);
	}

	/// <summary>Asks whether to retry; the choice calls onRetry or onQuit.</summary>
	public static void RetryGame(string message, Action onRetry, Action onQuit) {
		Instance.Show(Localization.Get(message), null, true, new RetryResult());
		Instance.onRetry = onRetry;
		Instance.onQuit = onQuit;
	}

	/// <summary>While a retry question is open the message goes under it, so the question stays.</summary>
	public static void ShowHelmetMessageMedium(string message, bool showButton) {
		if (Instance.result != null) Instance.subtext = Instance.lastSubtext = Localization.Get(message);
		else Instance.Show(Localization.Get(message), null, showButton, null);
	}

	/// <summary>Asks whether to retry after the time ran out; the answer is written to the result.</summary>
	public static RetryResult OutOfTime() {
		RetryResult result = new RetryResult();
		Instance.Show(Localization.Get("outOfTime"), Localization.Get("retryMessage"), true, result);
		return result;
	}

	public void SendNotification(Notifier notification) {
		Show(Localization.Get(notification.Message), null, true, notification.Payload as RetryResult);
	}

	/// <summary>Notices stay up across changes of screens.</summary>
	public override void UpdateState(List<InterfaceScreen> activeScreens) {
	}

	void Show(string text, string subtext, bool showButton, RetryResult result) {
		this.text = text;
		this.subtext = subtext;
		this.showButton = showButton;
		this.result = result;
		onRetry = null;
		onQuit = null;
		lastNotification = text;
		lastSubtext = subtext;
		closeAllowedTimer = new Timer(waitTime);
	}

	void Close() {
		text = null;
		subtext = null;
		result = null;
	}

	/// <summary>Closes the retry popup with the player's choice and calls its handler.</summary>
	void Answer(bool retry) {
		RetryResult answered = result;
		Action handler = retry ? onRetry : onQuit;
		Close();
		answered.retry = retry;
		answered.answered = true;
		if (handler != null) handler();
	}

	/// <summary>
	/// The notice with its text and subtext; its buttons show only once waitTime has passed, so it
	/// cannot be dismissed sooner.
	/// </summary>
	void OnGUI() {
		if (heatShieldBar.shown)
			GUI.Label(new Rect(10, 10, 200, 30), Localization.Get("heatShield") + " " + heatShieldBar.health, textStyle);
		if (text == null) return;
		Rect area = new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.5f, Screen.height * 0.4f);
		GUI.Box(area, "", background);
		GUI.Label(new Rect(area.x, area.y + area.height * 0.1f, area.width, area.height * 0.3f), text, textStyle);
		if (subtext != null)
			GUI.Label(new Rect(area.x, area.y + area.height * 0.4f, area.width, area.height * 0.2f), subtext, subtextStyle);
		if (!showButton || !closeAllowedTimer.complete) return;
		Rect left = new Rect(area.x + area.width * 0.1f, area.y + area.height * 0.7f, area.width * 0.35f, area.height * 0.2f);
		Rect right = new Rect(area.x + area.width * 0.55f, left.y, left.width, left.height);
		if (result == null) {
			if (GUI.Button(right, Localization.Get("close"), buttonStyle)) Close();
		}
		else {
			if (GUI.Button(left, Localization.Get("retry"), buttonStyle)) Answer(true);
			else if (GUI.Button(right, Localization.Get("quit"), buttonStyle)) Answer(false);
		}
	}
}
