using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Screen rectangles (GUI coordinates) of the HUD elements named by GUILink_hud, as the interface
/// definition lays them out; the scene registers them in hudRects.
/// </summary>
public static class GUILinkExtensions
{
	public static readonly Dictionary<GUILink_hud, Rect> hudRects = new Dictionary<GUILink_hud, Rect>();

	/// <summary>
	/// The element's rectangle; an element with no layout gets an empty one.
	/// </summary>
	public static Rect SuggestRect(this GUILink_hud id)
	{
		Rect rect;
		hudRects.TryGetValue(id, out rect);
		return rect;
	}
}
