/// <summary>
/// Two shared static flags, LockCenter and EnableLock, false by default.
/// </summary>
public static class WebPlayerCursor
{
	public static bool LockCenter;
	public static bool EnableLock;
}
