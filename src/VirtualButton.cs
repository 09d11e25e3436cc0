using UnityEngine;

public class VirtualButton : MonoBehaviour 
{
	// The name of the Button GUITexture defined in the Spaghetti Machine
	public GUILink_hud elementId;

	private void Start() 
	{
	}
}
