/*
 * Facebook implementation of ISocialObject. It reports a fixed platform, a status that starts at
 * Idle, and the logged-in user's data. Listeners can subscribe to onLoggedIn, which is exposed
 * through explicit add and remove accessors over a private delegate. Callers can read status and
 * userData, but both are set only inside the class. The private success and failure handlers take
 * the Prime31 P31Error type for errors.
 */
using System;
using Prime31;

public class FacebookObject : ISocialObject
{
    private event System.Action<SocialUser> _onLoggedIn;
    private SocialStatus _status;
    private SocialUser _userData;

    public FacebookObject()
    {
        status = SocialStatus.Idle;
    }

    public event System.Action<SocialUser> onLoggedIn
    {
        add { _onLoggedIn += value; }
        remove { _onLoggedIn -= value; }
    }

    public SocialPlatform platform
    {
        get { return SocialPlatform.Facebook; }
    }

    public SocialStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public SocialUser userData
    {
        get { return _userData; }
        private set { _userData = value; }
    }

    public void Login()
    {}

    public void Logout()
    {}

    private void GetId()
    {}

    public void Post(string message)
    {}

    private void LoginSuccessful()
    {}

    private void LoginFailed(P31Error error)
    {}

    private void PostingCompleted(string url)
    {}

    private void PostingFailed(P31Error error)
    {}

    public void Cleanup()
    {}

    private void DebugWarning(string error, object obj)
    {}
}
