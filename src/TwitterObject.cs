/*
 * Twitter implementation of ISocialObject. It reports a fixed platform, a status that starts at
 * Idle, and the logged-in user's data, and exposes onLoggedIn through explicit accessors over a
 * private event. Callers can read status and userData, but both are set only inside the class. Its
 * callbacks take a username or error string, unlike the error object the Facebook version uses.
 */
using System;
using PlayerPrefs = UnityEngine.PlayerPrefs;

public class TwitterObject : ISocialObject
{
    private const string CONSUMER_KEY = "YOUR_TWITTER_CONSUMER_KEY";
    private const string CONSUMER_SECRET = "YOUR_TWITTER_CONSUMER_SECRET";

    private event System.Action<SocialUser> _onLoggedIn;
    private SocialStatus _status;
    private SocialUser _userData;

    public TwitterObject()
    {
        status = SocialStatus.Idle;
    }

    public event Action<SocialUser> onLoggedIn
    {
        add { _onLoggedIn += value; }
        remove { _onLoggedIn -= value; }
    }

    /// <summary>
    /// Because the platform is fixed, callers can tell this object from the Facebook one without a
    /// type check.
    /// </summary>
    public SocialPlatform platform
    {
        get { return SocialPlatform.Twitter; }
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

    private void LoginSuccessful(string username)
    {}

    private void LoginFailed(string error)
    {}

    private void RequestFailed(string error)
    {}

    private void RequestSucceeded(object obj)
    {}

    public void Cleanup()
    {}
}
