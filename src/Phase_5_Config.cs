/*
 * Sets up stage five. On enable it turns on the tracers, the HUD and mini map, refreshes the
 * brightness slider, and hooks the main menu start button to tear the stage down. Start finds
 * Player1 and this object's Target child, spawns a second character beside Player1 with start
 * physics, builds a rope with two graphics and a collision model, and spawns the target prefab and
 * a waypoint. Each physics step then draws and processes the rope until DestroyPhase5Only removes
 * it. A broken rope gets one connector per piece.
 */
using UnityEngine;
using System.Collections.Generic;

public class Phase_5_Config :  MonoBehaviour 
{
	const float addForceForSecs = 1.0f;

    public GameObject player2_prefab;

    public GameObject waypointPrefab;

    public GameObject player1 { get; private set; }
    public GameObject player2 { get; private set; }

    public GameObject target { get; private set; }


public GameObject target_prefab;
public Transform targetPosition;


public Material cableMaterial;

SpringJoint a1HandleJoint;


SpringJoint a2BodyJoint;
SpringJoint a2HandleJoint;

Rope rope;
RopeGraphics ropeGraphics;
RopeGraphics ropeGraphics2;
RopeCollision ropeCollision;

RopeConnector ropeConnector1;
RopeConnector ropeConnector2;
public string deathAnimation;


	void OnEnable()
	{
        GameManager.Instance.ActivateTracers();
        if (GameManager.Instance.userInterface)
        {
            GameManager.Instance.userInterface.gameObject.SetActive(true);
            GameManager.Instance.userInterface.miniMap.gameObject.SetActive(true);
        }
        else
        {
            // Without a user interface on the game manager, a scene object named HUD is activated
            // instead.
            GameObject.Find("HUD").SetActive(true);
        }

        UpdateSettingsMenu.instance.SetBrightnessSlider();

        // Added on each enable and removed on each disable, so the listener is registered only
        // while this component is enabled.
        AutoMainMenu.instance.startButton.onClick.AddListener(DestroyPhase5Only);//this will destroy everything for phase 5 only
    }

	void OnDisable()
	{
        AutoMainMenu.instance.startButton.onClick.RemoveListener(DestroyPhase5Only);//this will destroy everything for phase 5 only
	}

    void Start()
    {
        // The order is required: MakeMainCharacter sets player1 and target, which the other two
        // steps read.
        MakeMainCharacter();
        MakeSecondCharacter();
        SpawnTarget();
    }

	void SpawnTarget()
	{
        GameObject waypoint = Instantiate(waypointPrefab, targetPosition.position, Quaternion.identity) as GameObject;
        waypoint.transform.parent = transform;

        GameObject spawnedTarget = Instantiate(target_prefab, targetPosition.position, Quaternion.identity) as GameObject;
        // The spawned target prefab goes under the Target child found by MakeMainCharacter.
        spawnedTarget.transform.parent = target.transform;
	}

    void MakeMainCharacter()
    {
        player1 = transform.parent.FindChild("Player1").gameObject;

        target = transform.Find("Target").gameObject;


        a1HandleJoint = player1.GetComponent<SpringJoint>() ?? player1.AddComponent<SpringJoint>();
        // The handle joint already on player1 is reused.
        a2HandleJoint = a1HandleJoint;
        // A new joint is added to the target here, and MakeRope destroys it again.
        a2BodyJoint = target.gameObject.AddComponent<SpringJoint>();

        player1.transform.LookAt(target.transform);

    }

    void SetStartPhysics()
    {
        // Colliders are off while masses and drags change and are switched back on afterward.
        player1.collider.enabled = false;
        target.collider.enabled = false;

        player1.rigidbody.drag = 0;
        player1.rigidbody.angularDrag = 100;
        // Masses are 40 for player1, 20 for player2 and 10 for the target. Angular drag 100 on
        // player1 and the target damps their spin.
        player1.rigidbody.mass = 40;

        player2.rigidbody.mass = 20;

        target.rigidbody.useGravity = false;
        target.rigidbody.drag = 0;
        target.rigidbody.angularDrag = 100;
        target.rigidbody.mass = 10;

        player1.collider.enabled = true;
        target.collider.enabled = true;
    }

    void MakeSecondCharacter()
    {
        // Spawned at Player1's position under this object. SetStartPhysics runs next because it
        // sets player2's mass, and player2 then takes Player1's velocity and facing.
        player2 = Instantiate(player2_prefab, player1.transform.position, Quaternion.identity) as GameObject;
        player2.transform.parent = transform;
        SetStartPhysics();

        target.tag = "Player"; // for character animation controller
        player2.rigidbody.velocity = player1.rigidbody.velocity;
        player2.transform.forward = player1.transform.forward;
        player2.transform.position = player1.transform.position;

        rope = new Rope(target.transform, 2, true);

        ropeGraphics = new RopeGraphics(target.transform, rope, 125, 3.3f, cableMaterial);
        // Two graphics on the same rope, both drawn each physics step between player1 and player2.
        ropeGraphics2 = new RopeGraphics(target.transform, rope, 125, 3.3f, cableMaterial);

        ropeCollision = new RopeCollision(rope, target, player1, player2, 100, true, 0.0f);
        // HandleBroken receives the transforms of each piece.
        ropeCollision.OnRopeBroken += HandleBroken;

        MakeRope();
    }

    void MakeRope()
    {
        target.rigidbody.angularVelocity = Vector3.zero; // avoids wobbling, as specific details on the target is better, and this is the simplest solution
        // Removes the joint that MakeMainCharacter added to the target. Destroy takes effect at
        // the end of the frame.
        MonoBehaviour.Destroy(a2BodyJoint);

    }

    void HandleBroken(List<Transform> rope1, List<Transform> rope2)
    {
        // Each piece gets a connector from the target to one character, with the same mode values
        // on both.
        ropeConnector1 = new RopeConnector(target, player1, ref rope1);
        ropeConnector2 = new RopeConnector(target, player2, ref rope2);

        ropeConnector1.SetMode(1.0f, 2.0f, float.PositiveInfinity, false);
        ropeConnector2.SetMode(1.0f, 2.0f, float.PositiveInfinity, false);

    }

    void DestroyPhase5Only()
    {
        Destroy(player2);
        // Both cable objects are destroyed and the rope is no longer processed; player1 and the target stay.
        Destroy(ropeGraphics._cable);
        Destroy(ropeGraphics2._cable);
        ropeCollision = null;
    }

    void Update()
    {
        // Keeps player1 facing the target every frame.
        player1.transform.LookAt(target.transform);
    }

	void FixedUpdate()
	{
		// Runs only while the rope exists, that is after MakeSecondCharacter and until DestroyPhase5Only.
		if (ropeCollision != null)
		{
            ropeGraphics.DrawRope(player1.transform, player2.transform);
            ropeGraphics2.DrawRope(player1.transform, player2.transform);

			ropeCollision.Preprocess();
			ropeCollision.Process();
		}
	}
}
