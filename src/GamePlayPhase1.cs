/*
 * Declares the inspector settings and run-time state of the first game phase screen. The settings
 * cover the camera and intro nodes, animation clip names, the player prefab and spawn point, thumb
 * areas, click and misclick limits and click timing. The state covers the current thumb area,
 * click counters, a click timer and feedback flags. It declares fields only.
 */
using UnityEngine;

public class GamePlayPhase1 : InterfaceScreen
{
	public CharacterStateManager characterStateManager;

	protected Camera _mainCam;
	protected CameraControl _camControl;
	protected SceneManager _sceneManager;
	AstronautBeltAnimation _playerAnim;

	public Phase1_Game theGame;

	public Transform cameraNode;
	public Transform introNode;
	public Transform earthPos;

	public string clip_idle;
	public string clip_fumbling;
	public string clip_release;

	public Transform outroLookPosition;

	public GameObject playerPrefab;
	public Transform playerSpawnPoint;
	GameObject _playerObject;

	public GUILink_hud[] thumbAreas;
	public int clicksForSuccess;
	public int misclicksForFail;
	public float timeForSingleClickBegin;
	public float timeForSingleClickEnd;
	public Material thumbMaterial;

	public GUIStyleAsset buttonStyle;
	public Texture2D feedbackBackgroundGradient;

	/// <summary>
	/// These fields hold per-run state, in contrast to the public inspector settings above.
	/// </summary>
	int currentThumbAreaIndex;
	bool listeningToInput;
	int clicksCorrect;
	int clicksIncorrect;
	Rect thumbDrawRect;
	Timer clickTimer;
	bool showingFeedback;
	float thumbTimerProgress;
}
