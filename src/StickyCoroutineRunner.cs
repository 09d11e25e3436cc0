using UnityEngine;
using System.Collections;

/// <summary> Coroutine manager, allows for easy stopping/creating dependencies and pausing. </summary>
public class StickyCoroutineRunner : MonoBehaviour {
    /// <summary>
    /// One static instance shared by every caller.
    /// </summary>
    static StickyCoroutineRunner _instance = null;

    /// <summary>
    /// Runs the routine on the shared runner (made on first use, kept across levels). The handle
    /// pauses or stops it; a dependency set on it runs to its end first.
    /// </summary>
    public static StickyCoroutine Run(IEnumerator routine) {
        if(_instance == null) {
            GameObject go = new GameObject("StickyCoroutineRunner");
            DontDestroyOnLoad(go);
            _instance = go.AddComponent<StickyCoroutineRunner>();
        }
        StickyCoroutine coroutine = new StickyCoroutine(routine);
        _instance.StartCoroutine(_instance.Drive(coroutine));
        return coroutine;
    }

    IEnumerator Drive(StickyCoroutine coroutine) {
        while(!coroutine.stopped) {
            if(coroutine.depend != null) {
                StickyCoroutine dependency = coroutine.depend;
                coroutine.depend = null;
                yield return StartCoroutine(Drive(dependency));
                continue;
            }
            if(coroutine.paused) {
                yield return null;
                continue;
            }
            if(!coroutine.enumerator.MoveNext())
                yield break;
            yield return coroutine.enumerator.Current;
        }
    }
}
