/*
 * Mirrors the player's oxygen onto a first person helmet display. Start finds an OxygenHUD and an
 * Oxygen and switches the component off if either is missing, so Update only runs when both exist.
 * Each frame it picks a localized status text, shows the HUD's oxygen value, and sets the bar
 * material's fill from the Oxygen component.
 */
using UnityEngine;

public class FPSOxygenHUD : MonoBehaviour {
	public Material oxygenMaterial;

	Oxygen oxygen;
	OxygenHUD oxygenHUD;
	
	public TextMesh percentageText;
	public TextMesh descriptionText;
	
	public string normalOxygenKey;
	public string lowOxygenKey;
	
	public Renderer oxygenBarRenderer;
	
	// Use this for initialization
	void Start () {
		oxygenHUD = FindObjectOfType(typeof(OxygenHUD)) as OxygenHUD;
		if (oxygenHUD == null) {
			enabled = false;
			return;
		}
		oxygen = FindObjectOfType(typeof(Oxygen)) as Oxygen;
		if (oxygen == null) {
			enabled = false;
			return;
		}

	}
	
	// Update is called once per frame
	void Update () {

		// The normal key is used only above 40% of the maximum. For example, 30 of 100 gives 0.3,
		// which picks lowOxygenKey.
		string loc = Localization.Get(oxygenHUD.playerOxygen / oxygenHUD.maxOxygen > .4f ? normalOxygenKey : lowOxygenKey);
		if(descriptionText != null)
			descriptionText.text = loc;
			
		if(percentageText != null)
			percentageText.text = oxygenHUD.playerOxygen.ToString();
		
		//Update oxygen dial value:
		if(oxygenMaterial == null) {
			// A copy of the shared material is made once and given to the renderer, so changing
			// _FillValue leaves other users of the shared material unchanged.
			oxygenMaterial = new Material(oxygenBarRenderer.sharedMaterial);
			oxygenBarRenderer.material = oxygenMaterial;
		}
		oxygenMaterial.SetFloat("_FillValue", oxygen.GetOxygen() / oxygen.maxOxygen);
	}
}
