/*
 * IPhotonConnector that reports a status, starting at Error, and raises onConnected through
 * explicit accessors over a private event. Loading is an iterator that yields null once.
 */
using System;
using System.Collections;

public class PhotonConnector : IPhotonConnector
{
    private event System.Action _onConnected;
    private PhotonConnectorStatus _status;

    public PhotonConnector()
    {
        status = PhotonConnectorStatus.Error;
    }

    public event System.Action onConnected
    {
        add { _onConnected += value; }
        remove { _onConnected -= value; }
    }

    public PhotonConnectorStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    private static void HandleOnConnected()
    {}

    IEnumerator Loading()
    {
        yield return null;
    }
}
