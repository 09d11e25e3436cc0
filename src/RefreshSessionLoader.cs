/*
 * ISessionLoader keyed by a numeric id. It starts Idle with a null session and exposes status and
 * session as read-only properties. onSessionLoaded is raised through explicit add and remove
 * accessors over a private event, and Loading is an iterator that yields null once.
 */
using System;
using System.Collections;
using UnityEngine;

public class RefreshSessionLoader : ISessionLoader
{
    private event System.Action<Session> _onSessionLoaded;
    private readonly int id;
    private SessionLoaderStatus _status;
    private Session _session;

    public RefreshSessionLoader(int id)
    {
        this.id = id;
        status = SessionLoaderStatus.Idle;
        session = null;
    }

    public event System.Action<Session> onSessionLoaded
    {
        add { _onSessionLoaded += value; }
        remove { _onSessionLoaded -= value; }
    }

    public SessionLoaderStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public Session session
    {
        get { return _session; }
        private set { _session = value; }
    }

    private static void HandleOnSessionLoaded(Session session)
    {}

    IEnumerator Loading()
    {
        yield return null;
    }
}
