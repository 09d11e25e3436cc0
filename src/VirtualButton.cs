using UnityEngine;

public class VirtualButton : MonoBehaviour 
{
	// The name of the Button GUITexture defined in the Spaghetti Machine
	public GUILink_hud elementId;

	private void Start() 
	{
	}

	/// <summary>
	/// True while a touch, or the left mouse button, is held inside the button's HUD rectangle.
	/// </summary>
	public bool Pressed
	{
		get
		{
			Rect rect = elementId.SuggestRect();
			foreach (Touch touch in Input.touches)
			{
				if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && rect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
					return true;
			}
			return Input.GetMouseButton(0) && rect.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}
}
