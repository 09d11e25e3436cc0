using UnityEngine;
using Corelib;

/// <summary>
/// Toggles renderers, colliders and the Moving flag for one debris piece according to the LOD
/// level.
/// </summary>
public class Phase9DebrisLOD : MonoBehaviour
{
	private Collider[] _colliders;
    private Transform _trans;
	
	[SerializeField] private Phase9DebrisLODManager.LODLevel lodLevel;
	
	[SerializeField] private Renderer highDetail;
	[SerializeField] private Renderer lowDetail;

	public bool Moving { get; private set; }
	public bool ShowMarker { get; private set; }
	
	// ---------------------------
	
	private void Start()
	{
		_colliders = GetComponentsInChildren<Collider>();
        _trans = transform;
		// Goes to Off from the serialized level; from Low this hides everything and disables the
		// colliders.
		SwitchLODMode( Phase9DebrisLODManager.LODLevel.Off );
	}
	
	public void SetLODMode( Phase9DebrisLODManager.LODLevel lod )
	{
		if( lodLevel == lod )
			return;
		
		SwitchLODMode( lod );
	}
	
	private void SwitchLODMode( Phase9DebrisLODManager.LODLevel lod )
	{
		// Shrink and Grow act on the current level, so one step covers what lies between the old
		// and new levels; only the transitions listed below are handled. The same level changes nothing.
		if( lod < lodLevel ) // shrink
			Shrink();
		else if( lod > lodLevel ) // grow
			Grow ( lod );
		
		lodLevel = lod;
	}
	
	private void Shrink()
	{
		// From Low, everything is hidden and colliders are disabled, whatever the target level.
		if( lodLevel == Phase9DebrisLODManager.LODLevel.Low )
		{
			SetHighDetail(false);
			
			SetMoving(false);
			
			SetLowDetail(false);
			
			SetColliders(false);
		}
		else if( lodLevel == Phase9DebrisLODManager.LODLevel.High )
		{
		    SetHighDetail(false);
			
		    SetMoving(false);
		}
	}
	
	private void Grow( Phase9DebrisLODManager.LODLevel lod )
	{
		// From Low, high detail and movement are added; the low renderer and colliders are already
		// on.
		if( lodLevel == Phase9DebrisLODManager.LODLevel.Low )
		{
		    SetHighDetail(true);
			
		    SetMoving(true);
		}
		else if( lodLevel == Phase9DebrisLODManager.LODLevel.Off )
		{
		    // To Low only the low renderer and colliders come on; above Low, high detail and movement too.
		    SetMoving( lod > Phase9DebrisLODManager.LODLevel.Low );
			
		    SetLowDetail(true);
		    SetHighDetail( lod > Phase9DebrisLODManager.LODLevel.Low );
			
		    SetColliders(true);
		}
	}
	
	private void SetHighDetail( bool to )
	{
		highDetail.enabled = to;
	}
	
	private void SetLowDetail( bool to )
	{
		lowDetail.enabled = to;
	}
	
	private void SetMoving( bool to )
	{
		Moving = to;
	}
	
	private void SetColliders( bool to )
	{
		// _colliders is filled in Start, so calling this before Start throws.
		foreach( Collider c in _colliders )
			c.enabled = to;
	}
}
