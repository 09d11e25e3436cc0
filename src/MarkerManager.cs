/// <summary>
/// Switches the EV navigation markers on and off for the modes that do without them.
/// </summary>
public static class MarkerManager
{
	public static bool EVNavigationEnabled { get; private set; }

	static MarkerManager()
	{
		EVNavigationEnabled = true;
	}

	public static void SetEnableEVNavigation(bool enable)
	{
		EVNavigationEnabled = enable;
	}
}
