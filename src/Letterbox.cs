using UnityEngine;
using System.Collections;

/// <summary> 
/// Apply GUI letterboxing to the cameras screen
/// </summary>
public class Letterbox : MonoBehaviour {
    /// <summary> Convenience aspect ratio </summary>
    public const float ASPECT_RATIO = 2.33f;
    /// <summary> Default duration </summary>
    public const float DURATION = 1.0f;
    /// <summary> Z depth of the texture. (near far) </summary>
    public const int fadeDepth = -900;
    
    /// <summary> Shows the letterboxing </summary>
    public void Show(){
        Fade(DURATION,1.0f);
    }

    /// <summary> Shows the letterboxing. </summary>
    public void Show(float duration){
        Fade(duration,1.0f);
    }
    
    /// <summary> Hides the letterboxing. </summary>
    public void Hide(){
        Fade(DURATION,0.0f);
    }
    
    /// <summary> Hides the letterboxing. </summary>
    public void Hide(float duration){
        Fade(duration,0.0f);
    }

    /// <summary> Fades the amount of letterboxing to destination over duration. </summary>
    public void Fade(float duration, float destination){
        // A new fade stops the previous one; it goes on from the current t.
        StopAllCoroutines();
        StartCoroutine(_Fade(duration,destination));
    }
    
    float t = 0.0f;

    IEnumerator _Fade(float duration, float destination) {
        // Starts from the current t, so an interrupted fade continues from where it stopped.
        float start = t;

        Timer fade = new Timer(duration);

        while (!fade.complete) {
            // Yields before the first update, so t first changes on the next frame.
            yield return null;
            fade.Update();

            t = Mathf.Lerp(start, destination, fade.progress);
        }
    }

    void OnGUI() {
        if (t > 0.0f){
            //Do the transition
            Color save = GUI.color;
            GUI.color = new Color(0,0,0,1);
            
            Rect cinemaScopeTop;
            
            // Bar height per side when fully shown. At 1920x1080: 1920 / 2.33 ≈ 824, and (1080 −
            // 824) / 2 ≈ 128. On screens wider than 2.33 this is negative.
            float h = (Screen.height - Screen.width / ASPECT_RATIO) / 2.0f;
            
            Rect cinemaScopeBottom = new Rect(0, Screen.height - t*h, Screen.width, h);
            // The top bar's height equals t·h, mirroring the bottom bar.
            cinemaScopeTop = new Rect(0, 0, Screen.width, Screen.height - cinemaScopeBottom.yMin);
            
            GUIUtils.Draw(cinemaScopeTop, ButtonUtils.GetColorTexture());
            GUIUtils.Draw(cinemaScopeBottom, ButtonUtils.GetColorTexture());
            GUI.color = save;
        }
    }

}
