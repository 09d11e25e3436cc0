using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's hub for what the player looks through: the camera control and the objects that
/// follow the player's transforms. Instance is the one in the scene.
/// </summary>
public class InputManager : MonoBehaviour
{
	public static InputManager Instance;

	public CameraControl cameraControl;
	public List<FollowTransform> myFollowers = new List<FollowTransform>();

	protected void Awake()
	{
		Instance = this;
		if (cameraControl == null)
			cameraControl = (CameraControl)FindObjectOfType(typeof(CameraControl));
	}

	protected void OnDestroy()
	{
		if (Instance == this)
			Instance = null;
	}
}
