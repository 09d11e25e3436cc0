/// <summary>
/// Loading is 0, so a default status reads as still loading.
/// </summary>
public enum SessionLoaderStatus {
    /// <summary>
    /// The data is being requested.
    /// </summary>
    Loading,
    /// <summary>
    /// An error has ocurred.
    /// </summary>
    Error,
    /// <summary>
    /// The data has been loaded.
    /// </summary>
    Done,
    Idle
}
