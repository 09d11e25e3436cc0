/// <summary>
/// Ordered by verbosity from 0 to 2, so higher values log more.
/// </summary>
public enum PhotonLogLevel
{
    /// <summary>
    /// Only errors.
    /// </summary>
    ErrorsOnly,
    /// <summary>
    /// Shows more debugging information.
    /// </summary>
    Informational,
    /// <summary>
    /// Logs almost everything, including serialization messages.
    /// </summary>
    Full
}
