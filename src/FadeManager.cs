using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary> 
/// Ways to fade the screen using GUI: Create an instance of this class or grab its singleton instance and call 'Fade'.
/// </summary>
public class FadeManager : MonoBehaviour {
    /// <summary>
    /// Caller's handle to one fade entry. Release removes the entry from the shared list after d
    /// seconds.
    /// </summary>
    public class FadeHandle {
        InternalFadeHandle fade;

        public FadeHandle(InternalFadeHandle fade) {
            this.fade = fade;
        }

        public enum FadeState { Fading, ShouldKill }

        /// <summary>
        /// ShouldKill once the fade has run its time.
        /// </summary>
        public FadeState state {
            get { return complete ? FadeState.ShouldKill : FadeState.Fading; }
        }

        public bool complete {
            get { return fade == null || fade.timer.complete; }
        }

        /// <summary>Set: the fade is at its end at once.</summary>
        public bool skip {
            set { if(value && fade != null) fade.timer.Reset(0f); }
        }

        public void Release(float d) {
            StickyCoroutineRunner.Run(StickyRelease(d));
        }

        IEnumerator StickyRelease(float d) {
            yield return new WaitForSeconds(d);

            // Entries after fade shift down one slot and the last slot is dropped. This removes fade
            // and keeps the order of the rest. fade must still be in the list.
            int lastFade = fades.Count - 1;
            int index = fades.IndexOf(fade);
            for(int i = index; i < fades.Count - 1; ++i) {
                fades[i] = fades[i + 1];
            }
            fades[lastFade] = null;
            fades.RemoveAt(lastFade);
            fade = null;
        }
    }

    public class InternalFadeHandle {
        internal Timer timer;
        internal float baseAlpha;
        /// <summary>The alpha a fade in starts from, and the alpha last drawn.</summary>
        internal float startAlpha, shownAlpha;

        bool fading;
        public bool fadingOut {
            get { return fading; }
            private set { fading = value; }
        }

        private bool isOrphan;
        public bool orphan {
            set {
                isOrphan = value;
                CheckCompletion();
            }
        }

        public InternalFadeHandle(Color c, float duration) {
            timer = new Timer(duration, CheckCompletion);
            timer.Start();

            baseAlpha = c.a;
        }

        public void Release(float d) {
            fadingOut = true;
            timer.Reset(d);
        }

        private void CheckCompletion() {
            // The entry removes itself only when it is orphaned and either not fading out or
            // finished fading out.
            if(!isOrphan || (!timer.complete && fadingOut)) return;

            fades.Remove(this);
        }
    }

    List<InternalFadeHandle> del;

    private static FadeManager _instance;

    /// <summary>
    /// Static and shared by every FadeManager. OnGUI draws nothing while it is null.
    /// </summary>
    private static List<InternalFadeHandle> fades = null;

    /// <summary>
    /// The scene's FadeManager, made on its own GameObject if the scene has none.
    /// </summary>
    public static FadeManager Instance {
        get {
            if(_instance == null) _instance = FindObjectOfType(typeof(FadeManager)) as FadeManager;
            if(_instance == null) _instance = new GameObject("FadeManager").AddComponent<FadeManager>();
            return _instance;
        }
    }

    /// <summary>
    /// The screen goes black over duration; onDone runs when it is.
    /// </summary>
    public FadeHandle FadeOut(float duration, System.Action onDone = null) {
        FadeHandle handle = FadeTo(null, Color.black, duration);
        StartCoroutine(WhenComplete(handle, () => { if(onDone != null) onDone(); if(FadeOutComplete != null) FadeOutComplete(); }));
        return handle;
    }

    /// <summary>Runs whenever a FadeOut is complete.</summary>
    public System.Action FadeOutComplete;

    /// <summary>As FadeOut; with release, the overlay is dropped releaseDelay seconds after the call.</summary>
    public FadeHandle FadeOut(string overlay, bool release, float duration, float releaseDelay, System.Action onDone) {
        FadeHandle handle = FadeOut(duration, onDone);
        if(release) handle.Release(releaseDelay);
        return handle;
    }

    /// <summary>The black overlays give way to one that clears over duration.</summary>
    public FadeHandle FadeIn(float duration) {
        if(fades == null) fades = new List<InternalFadeHandle>();
        fades.RemoveAll(f => !f.fadingOut);
        InternalFadeHandle fade = new InternalFadeHandle(Color.black, duration);
        fade.Release(duration);
        fades.Add(fade);
        return new FadeHandle(fade);
    }

    /// <summary>
    /// The overlays on screen give way to one that goes from what they show to color's alpha over
    /// duration (the overlay is drawn as a plain color); a clear color leaves the screen clear.
    /// </summary>
    public FadeHandle FadeTo(string overlay, Color color, float duration) {
        if(fades == null) fades = new List<InternalFadeHandle>();
        float shown = 0f;
        foreach(InternalFadeHandle f in fades) shown = 1f - (1f - shown) * (1f - f.shownAlpha);
        fades.Clear();
        InternalFadeHandle fade = new InternalFadeHandle(color, duration);
        fade.startAlpha = fade.shownAlpha = shown;
        fades.Add(fade);
        return new FadeHandle(fade);
    }

    IEnumerator WhenComplete(FadeHandle handle, System.Action onDone) {
        while(!handle.complete) yield return null;
        onDone();
    }

    void OnGUI() {
        if(fades == null)   return;

        for(int i = 0; i < fades.Count; i++) {
            InternalFadeHandle fade = fades[i];

            fade.timer.Update();
            float fraction;
            // Fading in goes from startAlpha to baseAlpha; fading out goes from 1 down to 0 and
            // ignores baseAlpha. With startAlpha 0, baseAlpha 0.8 and progress 0.25, fading in gives
            // 0.2 and fading out gives 0.75.
            if(fade.fadingOut)
                fraction = 1f - fade.timer.progress;
            else
                fraction = fade.timer.progress;
            
            Color c = Color.black;
            c.a = fade.baseAlpha;
            if(fade.fadingOut)
                c.a = fraction;
            else
                c.a = Mathf.Lerp(fade.startAlpha, fade.baseAlpha, fraction);
            fade.shownAlpha = c.a;
            Color prev = GUI.color;
            GUI.color = c;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), ButtonUtils.GetColorTexture());

            GUI.color = prev;

            // Stepping i back after RemoveAt keeps the next entry from being skipped. A fade to a
            // clear color goes when it is done.
            if((fade.fadingOut || fade.baseAlpha <= 0f) && fade.timer.complete) {
                fades.RemoveAt(i);
                fade = null;
                i--;
            }
        }

    }
}
