/// <summary>
/// Sync modes: off, reliable with delta compression, or unreliable.
/// </summary>
public enum ViewSynchronization { Off, ReliableDeltaCompressed, Unreliable }
