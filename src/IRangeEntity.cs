/// <summary>
/// Object with a range that is told when others enter or leave it; the file also declares the
/// three-value PhotonConnectorStatus.
/// </summary>
public interface IRangeEntity {
	
	float range{ get; }
	
	void OnEnterRange(IRangeEntity other);
	
	void OnExitRange(IRangeEntity other);
}
public enum PhotonConnectorStatus {
    Connecting,
    Error,
    Done
}
