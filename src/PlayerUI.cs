using UnityEngine;

/// <summary>
/// The player's on-screen notice: NotifyGetText shows a text for displayTime seconds.
/// </summary>
public class PlayerUI : MonoBehaviour
{
	public float displayTime = 5f;
	public GUIStyle textStyle;

	string text;
	float shownAt;

	public void NotifyGetText(string text)
	{
		this.text = text;
		shownAt = Time.time;
	}

	protected void OnGUI()
	{
		if (text != null && Time.time - shownAt < displayTime)
			GUI.Label(new Rect(0, Screen.height * 0.2f, Screen.width, 40), text, textStyle ?? GUI.skin.label);
	}
}
