/*
 * A cutscene that holds references for the outro of the second phase: animations, oxygen display
 * parts, first person renderers and camera nodes. DoFade starts a one second fade out and keeps
 * its handle in fadeHandle. SetFPSMode switches on every renderer listed in fpsRenderers.
 */
using UnityEngine;

public class Phase2_Outro_Cutscene : CutScene
{
	protected CameraControl _camControl;
	protected SceneManager _sceneManager;

	public Material oxygenMaterial;
	Oxygen oxygen;
	OxygenHUD oxygenHUD;

	public Animation cutsceneAnimation;
	public string[] pans;
	public Animation astronautAnimation;
	public string stableAnim;

	public TextMesh percentageText;
	public TextMesh descriptionText;

	public string normalOxygenKey;
	public string lowOxygenKey;

	public Renderer oxygenBarRenderer;
	public Renderer[] fpsRenderers;

	public CameraParentedPosition parentedCamScript;
	public Transform earthNode;

	Renderer[] rennies;
	bool cutsceneComplete;
	bool fadeComplete;
	FadeManager.FadeHandle fadeHandle;

	public void DoFade()
	{
		// The handle is kept in a field so other members can check the fade later.
		fadeHandle = FadeManager.Instance.FadeOut(1f, null);
	}

	/// <summary>The helmet's first person renderers are shown.</summary>
	public void SetFPSMode()
	{
		// Each renderer is enabled in place; none is ever switched off.
		foreach (Renderer ren in fpsRenderers)
			ren.enabled = true;
	}
}
