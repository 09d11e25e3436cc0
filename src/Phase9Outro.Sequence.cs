using System.Collections;
using UnityEngine;

/// <summary>
/// The pans of the Phase9 outro: docking, decoupling (explosions, flame trail, the burning hull),
/// final; then the cutscene has finished.
/// </summary>
public partial class Phase9Outro
{
	private IEnumerator coroutine;

	private void Update()
	{
		if(coroutine == null) return;
		StartCoroutine(coroutine);
		coroutine = null;
	}

	private IEnumerator PlayCutscene(Transform character)
	{
		_camControl.SwitchToCamera(new CamCut { cam = dockingPanCamera }, 0f);
		yield return new WaitForSeconds(dockingPanAnimationComponent[dockingPanAnimationString].length);
		_camControl.SwitchToCamera(new CamCut { cam = decopPanCamera }, 0f);
		decopPanAnimationComponent.Play(decopPanAnimationString);
		SetEarthPos(decopPanEarthTransform);
		explosion1FX.transform.position = explosion1Trans.position;
		flameTrailFX.transform.position = explosion2Trans.position;
		explosion1FX.SetActive(true);
		flameTrailFX.SetActive(true);
		foreach(Renderer ren in RenderersRoot.GetComponentsInChildren<Renderer>())
			ren.sharedMaterial = burnyMat;
		yield return new WaitForSeconds(decopPanAnimationComponent[decopPanAnimationString].length);
		_camControl.SwitchToCamera(new CamCut { cam = finalPanCamera }, 0f);
		finalPanAnimationComponent.Play(finalPanAnimationString);
		SetEarthPos(finalPanEarthTransform);
		yield return new WaitForSeconds(finalPanAnimationComponent[finalPanAnimationString].length);
		Skip();
	}

	/// <summary>Back to the docking pan: the effects off, its clip at its start.</summary>
	private void DockingPan()
	{
		explosion1FX.SetActive(false);
		flameTrailFX.SetActive(false);
		dockingPanAnimationComponent.Rewind(dockingPanAnimationString);
	}
}
