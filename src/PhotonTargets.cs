/// <summary>
/// Recipients of a Photon call: all, others, master client, or buffered all or others.
/// </summary>
public enum PhotonTargets {
	All,
	Others,
	MasterClient,
    AllBuffered,
    OthersBuffered
}
