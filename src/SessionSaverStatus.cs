/// <summary>
/// Mirrors SessionLoaderStatus, with Saving in place of Loading.
/// </summary>
public enum SessionSaverStatus {
    /// <summary>
    /// The data is being saved.
    /// </summary>
    Saving,
    /// <summary>
    /// An error has ocurred.
    /// </summary>
    Error,
    /// <summary>
    /// The data has been saved.
    /// </summary>
    Done,
    Idle
}
