using UnityEngine;

/// <summary>
/// Screen positions of windows that follow points in the world.
/// </summary>
public static class WindowPositions
{
	/// <summary>
	/// A window of the given size centred on where the main camera sees the world position.
	/// </summary>
	public static Settings.Window PositionInfo(Vector3 worldPosition, Vector2 size)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(worldPosition);
		return new Settings.Window(new Rect(screen.x - size.x / 2, Screen.height - screen.y - size.y / 2, size.x, size.y));
	}

	/// <summary>
	/// A marker window for a world position out of view: kept on the screen's edge, widthOffset in
	/// from it, on the side the position lies (a point behind the camera is mirrored).
	/// </summary>
	public static Settings.Window WaypointPositionInfo(Vector3 worldPosition, Vector2 size, float widthOffset)
	{
		Vector3 screen = Camera.main.WorldToScreenPoint(worldPosition);
		if (screen.z < 0)
		{
			// Mirrored about the centre and pushed out past the edge, where the clamp keeps it
			Vector2 away = new Vector2(Screen.width / 2f - screen.x, Screen.height / 2f - screen.y).normalized * (Screen.width + Screen.height);
			screen.x = Screen.width / 2f + away.x;
			screen.y = Screen.height / 2f + away.y;
		}
		float x = Mathf.Clamp(screen.x - size.x / 2, widthOffset, Screen.width - size.x - widthOffset);
		float y = Mathf.Clamp(Screen.height - screen.y - size.y / 2, 0, Screen.height - size.y);
		return new Settings.Window(new Rect(x, y, size.x, size.y));
	}
}
