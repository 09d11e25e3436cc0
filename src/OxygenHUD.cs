using UnityEngine;

public class OxygenHUD : MonoBehaviour
{
    public Material oxygenMaterial;
    
    public GUIStyleAsset textStyle;
    
    public GUIStyleAsset percentageStyle;
    
    public float alertThreshold;
    
    public string oxygenPercentageKey;
    
    public string oxygenKey;
    
    public string oxygenLowKey;
    
    private Oxygen oxygen;

    private void Start()
    {
    }
    
    public void Display()
    {
    }
    
    public void Hide()
    {
    }

    private void OnGUI()
    {
    }
}
