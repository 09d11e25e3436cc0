/// <summary>
/// bool as a number, for summing pressed buttons into an axis.
/// </summary>
public static class BoolExtensions
{
	public static int ToBit(this bool value)
	{
		return value ? 1 : 0;
	}
}
