/*
 * Fires debris at random intervals. Each shot takes a random part, places it within half a unit of
 * the cannon on each axis, and sends it backward along the cannon's forward axis with no gravity.
 * Start arms the first timer. FirePart adds each shot to firedParts, and Update sees that the list
 * grew and arms the next timer, so the shots form one chain.
 */
using UnityEngine;
using System.Collections.Generic;
using Corelib;

public class Phase9DebrisCannon : MonoBehaviour
{
    [SerializeField] private float minRandomInterval;
    [SerializeField] private float maxRandomInterval;
    
    [SerializeField] private float debrisSpeedPerSecond;
    
    [SerializeField] private GameObject[] debrisParts;
    
    private CharacterStateManager characterStateManager;
    
    private List< GameObject > firedParts;
    private float currentWaitTime = 0f;
    
    // ---------------------------------------
    
    protected void Start()
    {
        characterStateManager = GameObject.Find( "Player" ).GetComponent< CharacterStateManager >();
        
        firedParts = new List<GameObject>();
        StartTimer();
    }
    
    private int armedShots = 0;

    /// <summary>
    /// Each fired part arms the timer for the next one.
    /// </summary>
    protected void Update()
    {
        // Comparing the counts makes each new shot arm exactly one timer.
        if( firedParts.Count > armedShots ) {
            armedShots = firedParts.Count;
            StartTimer();
        }
    }
    
    private void StartTimer()
    {
        // Records the chosen wait and calls FirePart once the timer ends.
        StartCoroutine( Util.TimedCoroutine( minRandomInterval, maxRandomInterval, ( i, start, max ) =>
            currentWaitTime = max, FirePart ) );
    }
    
    private void FirePart() {
        
        Vector3 startPosition = new Vector3( transform.position.x + Random.Range( -0.5f, 0.5f ), transform.position.y + Random.Range( -0.5f, 0.5f ), transform.position.z + Random.Range( -0.5f, 0.5f ) );
        Vector3 dir = ( -transform.forward ).normalized;
        
        GameObject newPart = (GameObject)GameObject.Instantiate( debrisParts[ Random.Range( 0, debrisParts.Length ) ], startPosition, Quaternion.identity );
        newPart.transform.forward *= Random.Range( -1f, 1f );
        
        Rigidbody rb = newPart.AddComponent< Rigidbody >();
        rb.useGravity = false;
        // The speed is divided by the player's mass: 100 with a mass of 50 gives 2 units per
        // second.
        rb.velocity = dir * ( debrisSpeedPerSecond / characterStateManager.getCharacterMass() );
        
        // The replacer component passes the part's collisions on to the Phase 9 screen as hits.
        newPart.AddComponent< Phase9DebrisReplacer >();
        
        firedParts.Add( newPart );
    }
}
