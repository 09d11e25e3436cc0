using UnityEngine;

/// <summary> Applies a color-correct lut to any surface by overlaying it with an OnGUI-texture. </summary>
[ExecuteInEditMode]
public class SetColorCorrect : MonoBehaviour {
    public bool expensiveCC;
    
    public Texture2D basicCC;

    Texture2D _cc;
    float _gamma;
    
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
    
    void CreateCC() {
    }
}
