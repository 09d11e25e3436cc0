/*
 * Once the player comes within the set distance, sets this debris' level of detail to Moving and
 * switches itself off.
 */
using UnityEngine;
using Corelib;

public class Phase9DistanceFromPlayer : MonoBehaviour
{
    private CharacterStateManager characterStateManager;
    
    private float storedDistance;
    /// <summary>
    /// Write-only, and it takes a squared distance because Update compares squared distances. Until
    /// it is set the value is 0, so the check never fires.
    /// </summary>
    public float distance{
        set{
            storedDistance = value;
        }
    }
    
    protected void Start()
    {
        characterStateManager = GameObject.Find( "Player" ).GetComponent< CharacterStateManager >();
    }
    
    protected void Update()
    {
        if( MathUtil.SqrDistance( transform, characterStateManager.transform ) < storedDistance ) {
            GetComponent<Phase9DebrisLOD>().SetLODMode( Phase9DebrisLODManager.LODLevel.Moving );
            enabled = false;
        }
    }
}
