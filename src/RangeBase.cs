using QP;
using UnityEngine;

public class RangeBase : MonoBehaviour, IRangeEntity {
	
	public float sleepRange;
	
	public float range { get { return sleepRange; } }
	
	public virtual void OnEnterRange(IRangeEntity other)
	{}
	
	public virtual void OnExitRange(IRangeEntity other)
	{}
	
	// Variables cashing
	private Transform _cached;
	
	#if UNITY_EDITOR
	void OnDrawGizmosSelected()
	{
		Gizmos.color = new Color(1f,0f,0f, 0.05f);
		Gizmos.DrawSphere(this.transform.position, this.sleepRange);
		
		Gizmos.color = new Color(0.8f,0.4f,0f, 0.15f);
		Gizmos.DrawSphere(this.transform.position, this.sleepRange * 0.75f);
		
		Gizmos.color = new Color(0.6f,0.6f,0f, 0.25f);
		Gizmos.DrawSphere(this.transform.position, this.sleepRange * 0.5f);
		
		Gizmos.color = new Color(0f,1f,0f,  1f);
		Gizmos.DrawSphere(this.transform.position, this.sleepRange * 0.25f);
	}
	#endif

	
}
