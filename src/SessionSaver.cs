/*
 * ISessionSaver holding save data keyed by an int id. It starts Idle and raises onSessionSaved
 * through explicit accessors over a private event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SessionSaver : ISessionSaver
{
    private event System.Action _onSessionSaved;
    private readonly IDictionary<int, SessionSaveData> saveData;
    private SessionSaverStatus _status;

    public SessionSaver(int id, SessionSaveData saveData)
    {
        // The single-entry constructor wraps one id and its data in a new dictionary, so both
        // constructors store the same shape, e.g. id 7 becomes {7: data}.
        this.saveData = new Dictionary<int, SessionSaveData> {{id, saveData}};
        status = SessionSaverStatus.Idle;
    }

    public SessionSaver(IDictionary<int, SessionSaveData> saveData)
    {
        // This keeps the caller's dictionary itself rather than a copy, so any later change the
        // caller makes to it is seen here.
        this.saveData = saveData;
        status = SessionSaverStatus.Idle;
    }

    public event System.Action onSessionSaved
    {
        add { _onSessionSaved += value; }
        remove { _onSessionSaved -= value; }
    }

    public SessionSaverStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    private static void HandleOnSessionSaved()
    {}

    IEnumerator Saving()
    {
        yield return null;
    }
}
