/// <summary>
/// Small integer helpers.
/// </summary>
public static class MathExt
{
    /// <summary>
    /// a modulo b in 0 .. b-1, also for negative a: PositiveModulo(-1, 4) is 3.
    /// </summary>
    public static int PositiveModulo(int a, int b)
    {
        return ((a % b) + b) % b;
    }
}
