/*
 * Behaviour holding a camera script and camera control, with a SetActive entry point.
 */
using UnityEngine;

public class SetCamActive : MonoBehaviour
{
	protected CameraControl _camControl;
	public CameraScript cam;

	public void SetActive(){}
}
