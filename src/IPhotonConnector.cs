/*
 * Raises onConnected and reports progress as Connecting, Error or Done.
 */
using System;

public interface IPhotonConnector {

	event Action onConnected;
	
    PhotonConnectorStatus status { get; }

	
}
