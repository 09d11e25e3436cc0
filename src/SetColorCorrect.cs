using UnityEngine;

/// <summary> Applies a color-correct lut to any surface by overlaying it with an OnGUI-texture. </summary>
[ExecuteInEditMode]
public class SetColorCorrect : MonoBehaviour {
    public bool expensiveCC;
    
    public Texture2D basicCC;

    Texture2D _cc;
    float _gamma = 1f;

    /// <summary>
    /// Brightness of the correction; pImmediateRender rebuilds the overlay at the next Update.
    /// </summary>
    public float colorBrightness = 1f;
    public bool pImmediateRender;
    
    public float gamma {
        set {
            // An exact float comparison skips rebuilding when gamma is unchanged.
            if(_gamma == value) return;
            _gamma = value;
            CreateCC();
        }
    }

    void Awake(){
    }
    
    void Update() {
        if(pImmediateRender) {
            pImmediateRender = false;
            CreateCC();
        }
    }

    /// <summary>
    /// The overlay is the lut with gamma and brightness applied to its colours.
    /// </summary>
    void CreateCC() {
        if(basicCC == null) return;
        if(_cc == null || _cc.width != basicCC.width || _cc.height != basicCC.height)
            _cc = new Texture2D(basicCC.width, basicCC.height);
        for(int x = 0; x < basicCC.width; x++) {
            for(int y = 0; y < basicCC.height; y++) {
                Color c = basicCC.GetPixel(x, y);
                _cc.SetPixel(x, y, new Color(Correct(c.r), Correct(c.g), Correct(c.b), c.a));
            }
        }
        _cc.Apply();
    }

    float Correct(float v) {
        return Mathf.Clamp01(Mathf.Pow(v, 1f / _gamma) * colorBrightness);
    }

    void OnGUI() {
        if(_cc != null)
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), _cc);
    }
}
