/*
 * Holds serialized references to a DebrisTimer, two GUI style assets and a gradient overlay
 * texture, for an OnGUI pass that draws nothing.
 */
using UnityEngine;
using Game.Pooling;

public class DebrisTimerHUD : MonoBehaviour
{
	[SerializeField]
	private DebrisTimer debrisTimer;

	[SerializeField]
	private GUIStyleAsset counterGuiStyle;

	[SerializeField]
	private GUIStyleAsset textGuiStyle;

	[SerializeField]
	private Texture2D gradientOverlay;

	private void OnGUI()
	{
	}
}
