using System;
using UnityEngine;

/// <summary>
/// A GUILayout area at a window position, drawn with a style, holding what the delegate lays out.
/// </summary>
public class GuiWindow
{
	private readonly Settings.Window window;
	private readonly GUIStyle style;

	public GuiWindow(Settings.Window window, GUIStyle style)
	{
		this.window = window;
		this.style = style;
	}

	public void Draw(Action content)
	{
		GUILayout.BeginArea(window.rect, style);
		content();
		GUILayout.EndArea();
	}

	/// <summary>
	/// Same, with the content centred in the window both ways.
	/// </summary>
	public void DrawCentered(Action content)
	{
		GUILayout.BeginArea(window.rect, style);
		GUILayout.FlexibleSpace();
		GUILayout.BeginHorizontal();
		GUILayout.FlexibleSpace();
		content();
		GUILayout.FlexibleSpace();
		GUILayout.EndHorizontal();
		GUILayout.FlexibleSpace();
		GUILayout.EndArea();
	}
}
