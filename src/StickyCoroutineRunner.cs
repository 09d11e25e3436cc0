using UnityEngine;

/// <summary> Coroutine manager, allows for easy stopping/creating dependencies and pausing. </summary>
public class StickyCoroutineRunner : MonoBehaviour {
    /// <summary>
    /// One static instance shared by every caller.
    /// </summary>
    static StickyCoroutineRunner _instance = null;
}
