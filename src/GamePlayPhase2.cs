/*
 * Declares the second game phase screen's subphases, its camera and character references, rotation
 * targets, swipe settings and its current rotation state. The Subphases enum lists the steps in
 * declaration order, from INTRO to the DEATH and SUCCESS outcomes.
 */
using UnityEngine;

public class GamePlayPhase2 : InterfaceScreen
{
	public enum Subphases {
		INTRO,
		CHARACTER_ROTATING,
		CHARACTER_STABILIZING,
		CHARACTER_STOPPED,
		CAMERA_STABILIZING,
		DEATH,
		SUCCESS,
	}

	public CameraScript cameraScript1;
	public CameraScript cameraScript2;
	public CharacterStateManager characterStateManager;
	public CharacterFeedback characterFeedback;

	public Transform camContainerTransform;
	public Transform cameraPivot;
	public Transform earthTransform;

	public float initialCharacterRotation;
	public float initialCameraRotation;
	public float minCharacterRotationToComplete;
	public float minCameraRotationToComplete;

	public bool useLinearSwipeMagnitude;
	public float swipeMultiplier;

	GameObject character;
	GameObject characterGraphics;
	CameraControl cameraControl;
	SwipeManager swipeManager;
	Camera cam;

	/// <summary>
	/// These fields hold the current rotation state, kept apart from the initial and minimum values
	/// set in the inspector.
	/// </summary>
	float characterRotation;
	float cameraRotationX;
	float cameraRotationY;

	Subphases subphase;
	bool showingHelp;
}
