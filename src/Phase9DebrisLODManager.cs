/*
 * Gives every Phase9DebrisLOD in the scene a level of detail by its distance from the player,
 * handling a few debris each frame. When it has no subscribers, it collects all the debris in the
 * scene. A debris gets one HUD waypoint once it lands below Moving or is not moving. Clear empties
 * the lists, so the next frame collects the debris again.
 */
using UnityEngine;
using System.Collections.Generic;
using Corelib;

public class Phase9DebrisLODManager : MonoBehaviour
{
	/// <summary>
	/// The order of these levels matters: the below-Moving test and the debris' shrink and grow
	/// steps compare these values.
	/// </summary>
	public enum LODLevel
	{
		Off = 0,
		Low = 1,
		High = 2,
		Moving = 3,
		Marker = 4,
		Everything = 5
	}
	
	[System.Serializable]
	public class LODLevelPreset
	{
		public LODLevel level;
		public float range;
		
		private float sqrRange;
	}
	
	[SerializeField] private List<LODLevelPreset> presets;
	[SerializeField] private int increment = 3;
	
	[SerializeField] private float markerDistance = 100f;
	
	private List<Phase9DebrisLOD> subscribers;
	
	private Dictionary<Phase9DebrisLOD, Waypoint> waypoints;
	
	private Transform _player;
    private Rigidbody _playerBody;
    public GameObject waypoinyPrefab;

	private List<Phase9DebrisLOD> movers;
	private int startIndex;
	
	public void Subscribe( Phase9DebrisLOD lod )
	{
		subscribers.Add( lod );
	}
	
	private void Awake()
	{
		subscribers = new List<Phase9DebrisLOD>();
		waypoints = new Dictionary<Phase9DebrisLOD, Waypoint>();
	}
	
	private void Start()
	{
		_player = GameObject.Find( "Player" ).transform;

		// After sorting and reversing, the list runs from the highest level down. BatchUpdate
		// reads from the end, so it tries the lowest level first.
		presets.Sort( ( x, y ) => ( int )x.level - ( int )y.level );
		presets.Reverse ();
		
		movers = new List<Phase9DebrisLOD>();
		startIndex = 0;
	}
	
    public void Clear() {
        subscribers.Clear();
        waypoints.Clear();
        if ( movers != null )
            movers.Clear();
    }
    
	private void Update()
	{
		// While there are no subscribers, the scene is searched again every frame.
		if( subscribers.Count == 0 )
			UpdateLODLevels();
		BatchUpdate( startIndex, startIndex + increment );
	}
	
	/// <summary>
	/// Subscribes the scene's debris; their proximity check uses the marker distance.
	/// </summary>
	public void UpdateLODLevels()
	{
		foreach( Phase9DebrisLOD lod in FindObjectsOfType<Phase9DebrisLOD>() )
		{
			Subscribe( lod );
			// Proximity checks compare squared distances, so the marker distance is stored
			// squared: 100 becomes 10000.
			Phase9DistanceFromPlayer proximity = lod.GetComponent<Phase9DistanceFromPlayer>();
			if( proximity != null )
				proximity.distance = markerDistance * markerDistance;
		}
	}
	
	private void BatchUpdate( int startIndex, int endIndex )
	{
		int count = subscribers.Count;
		// With 7 subscribers and an increment of 3, the frames cover indices 0 to 2, then 3 to 5,
		// then 6. After that the next batch starts at 0 again.
		int max = (endIndex <= count ) ? endIndex : count;
		Vector3 playerPos = _player.position;
		
        for( int i = startIndex; i < max; ++i )
        {
            Phase9DebrisLOD lod = subscribers[i];
            Transform lodTarget = lod.transform;
                
            float currentSquareDistance = MathUtil.SqrDistance( lodTarget.position, playerPos );
            
			for( int pi = presets.Count - 1; pi >= 0; --pi )
			{
				LODLevelPreset preset = presets[pi];
				// The first preset whose range reaches past the debris wins. A debris beyond every
				// range keeps its current level.
				if( preset.range * preset.range > currentSquareDistance )
				{
                    lod.SetLODMode( preset.level );
                    //if the debris has not the correct lod level or is not moving, show marker
					if( ( preset.level < LODLevel.Moving || !lod.Moving ) && !waypoints.ContainsKey( lod ) )
                    {
						Waypoint waypoint;
                        waypoint = ( ( GameObject )Instantiate( waypoinyPrefab ) ).GetComponent<Waypoint>();
						waypoint.Set( lod.transform );
						HUDObjectController.GetInstance().RegisterPersistentHUDObject( waypoint );
						waypoints[lod] = waypoint;
					}
					break;
				}
			}
		}
        if( max == count )
            this.startIndex = 0;
        else
		    this.startIndex = max;
	}
}
