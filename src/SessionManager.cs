using System;
using PlayerPrefs = UnityEngine.PlayerPrefs;

//Some notes on using this class.
//If you want to modify someone else's session from the front end, you have to force refresh
//his session after you save its data, even if you are the same user (it has to refresh the session to make the
//changes you made last accesible.

//Note that there are two delegate routes. One that runs whenever the session is saved, and another one
//,the one we use in our code, that is run after we update the values through its functions.
public static class SessionManager
{
    /// <summary>
    /// Private backing events, so only SessionManager can raise them. Outside code subscribes
    /// through the public accessors.
    /// </summary>
    private static event System.Action<Session> _onSessionObtained;
    private static event System.Action<Session> _onSessionRefreshed;
    /// <summary>
    /// The single current session, shared by the whole game because the class is static.
    /// </summary>
    private static Session _session;

    private static ProfanityFilter _profanityFilter;

    //A session gets saved.
    private static event System.Action<Session> _onSessionSaved;
    //A session used for internal purposes gets refreshed.
    private static event System.Action<Session> _onSessionForceRefreshed;

    //Called after a session is saved.
    private static event System.Action<Session> _onSessionFullySaved;
    //A session used for internal purposes gets refreshed.
    private static event System.Action<Session> _onSessionFullyRefreshed;

    //Called after the profanity filter is ready or when it errors
    private static event System.Action _onProfanityFilterReady;

    //Methods

    //When the player obtains a session it triggers this.
    public static event System.Action<Session> onSessionObtained
    {
        // Adding the same handler twice makes it run twice; removing it takes off one copy.
        add { _onSessionObtained += value; }
        remove { _onSessionObtained -= value; }
    }

    //Whenever the player's session is feshed it triggers this.
    public static event System.Action<Session> onSessionRefreshed
    {
        add { _onSessionRefreshed += value; }
        remove { _onSessionRefreshed -= value; }
    }


    //Obtain a guest Session from the server.
    public static void GetGuestSession() {}

    //Force the game to re-request the Session next time OnFullySave is called.
    public static void MarkSessionDirty() {}

    //Only SessionManager can read the session.
    //Methods like GetGuestSession, MarkSessionDirty or a new SessionLoader
    //needs to be used if the session needs to be obtained/created/modified.
    public static Session session
    {
        // The getter is public and the setter is private, so only SessionManager replaces the
        // session.
        get { return _session; }
        private set { _session = value; }
    }

    public static ProfanityFilter profanityFilter
    {
        // Same pattern as session: others read the filter, and only SessionManager assigns it.
        get { return _profanityFilter; }
        private set { _profanityFilter = value; }
    }

    //Resets internal variables
    public static void DestroySession() {}


    //Events that are called when the session is obtained/refreshed. We call these.

    private static void OnSessionObtained(Session session) {}
    /// <summary>
    /// Runs after values change through SessionManager's own functions, unlike the save route.
    /// </summary>
    private static void OnSessionRefreshed(Session session) {}


    //Event used to forcibly reload the session and make the values
    //being modified accesible.
    private static void OnSessionFullyRefreshed(Session session) {}

    //Event responsible for handling the saving of a session.
    private static void OnSessionFullySaved(Session session) {}

    /// <summary>
    /// The save route, which runs on every save.
    /// </summary>
    private static void OnSessionSaved(Session session) {}

    /// <summary>
    /// Signals both the ready and the error outcomes of the filter.
    /// </summary>
    private static void OnProfanityFilterReady() {}
}
