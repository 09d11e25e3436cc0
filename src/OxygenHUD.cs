/*
 * Shows the oxygen level on every GUI pass in three ways: two GUI labels, optional TextMesh copies
 * of the same text, and a fill value on a material. It reads the level from an Oxygen, which is
 * either assigned through oxygenObject or looked up in the scene in Start. Display and Hide switch
 * the drawing on and off.
 */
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

    public Renderer oxygenBar;

    public TextMesh percentageText;

    public TextMesh descriptionText;

    private bool visible = true;

    public Oxygen oxygenObject
    {
        get { return oxygen; }
        set { oxygen = value; }
    }

    public float playerOxygen
    {
        // Needs an Oxygen to be assigned or found first.
        get { return oxygen.GetOxygen(); }
    }

    public float maxOxygen
    {
        get { return oxygen.maxOxygen; }
    }

    private void Start()
    {
        // An Oxygen assigned before Start is kept; the scene lookup runs only when none is set.
        if (oxygen == null)
            oxygen = FindObjectOfType(typeof(Oxygen)) as Oxygen;
    }

    public void SetMaterial(Material material)
    {
        oxygenMaterial = material;
        // The material is stored even without a bar, because OnGUI updates its fill value.
        if (oxygenBar != null)
            oxygenBar.material = material;
    }
    
    public void Display()
    {
        visible = true;
    }
    
    public void Hide()
    {
        visible = false;
    }

    private void OnGUI()
    {
        // Also returns while no Oxygen exists, which the properties used below depend on.
        if (!visible || oxygen == null)
            return;

        // Under alertThreshold (a fraction of the maximum) the low text is shown.
        float fraction = playerOxygen / maxOxygen;
        // Equal to the threshold counts as low: with alertThreshold 0.2, 20 of 100 uses the low
        // key.
        string description = Localization.Get(fraction > alertThreshold ? oxygenKey : oxygenLowKey);
        // For example, 33.6 of 100 gives "34%".
        string percentage = Mathf.RoundToInt(fraction * 100f) + "%";

        GUI.Label(new Rect(20, 20, 200, 30), description, textStyle.GetGUIStyle());
        GUI.Label(new Rect(20, 50, 200, 30), percentage, percentageStyle.GetGUIStyle());

        if (descriptionText != null)
            descriptionText.text = description;
        if (percentageText != null)
            percentageText.text = percentage;
        if (oxygenMaterial != null)
            oxygenMaterial.SetFloat("_FillValue", fraction);
    }
}
