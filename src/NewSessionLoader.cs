/*
 * ISessionLoader that holds the social user and platform to load a session for. It starts Idle
 * with a null session and exposes status and session as read-only properties. onSessionLoaded is
 * raised through explicit add and remove accessors over a private event. Loading is an iterator
 * that yields null once, so a coroutine runner would resume it on the following frame.
 */
using System;
using System.Collections;
using PlayerPrefs = UnityEngine.PlayerPrefs;

public class NewSessionLoader : ISessionLoader
{
    private event System.Action<Session> _onSessionLoaded;
    private readonly SocialUser user;
    private readonly SocialPlatform platform;
    private SessionLoaderStatus _status;
    private Session _session;

    public NewSessionLoader(SocialUser user, SocialPlatform platform)
    {
        this.user = user;
        this.platform = platform;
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
