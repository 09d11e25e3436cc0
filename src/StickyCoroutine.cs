using UnityEngine;
using System.Collections;

/// <summary> Proxy-object for coroutines. Allows special functionality to be layered ontop. </summary>
public class StickyCoroutine {

    /// <summary>
    /// Used as a jump-command.
    /// Assigned value will run coroutine before the current one.
    /// </summary>
    public readonly IEnumerator enumerator;
    /// <summary>
    /// Using the proxy-object as a return parameter allows for dependencies between individual coroutines.
    /// Nesting allowed.
    /// Assigned value will run before the current coroutine.
    /// </summary>
    public StickyCoroutine depend;

    /// <summary>
    /// Stop, Pause and Resume set flags; StickyCoroutineRunner halts a stopped coroutine and holds a
    /// paused one until Resume.
    /// </summary>
    bool _paused;
    public bool paused { get { return _paused; } private set { _paused = value; } }
    
    bool _stopped;
    public bool stopped { get { return _stopped; } private set { _stopped = value; } }

    public StickyCoroutine(IEnumerator enumerator) {
        this.enumerator = enumerator;
    }

    public void Stop() {
        stopped = true;
    }
    public void Pause() {
        paused = true;
    }
    public void Resume() {
        paused = false;
    }
}
