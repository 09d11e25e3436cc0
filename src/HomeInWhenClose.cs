using UnityEngine;
using Corelib;

public partial class HomeInWhenClose: MonoBehaviour {
	
	[SerializeField] private float activationDistance;
	[SerializeField] private float homeinSpeed;
	
	private Transform _playerTrans;
	private Transform _trans;
	
	bool homingIn = false;
	
	// Use this for initialization
	void Start () {
		_trans = transform;
		StartCoroutine(SetInitialTarget());
	}
	
	// Update is called once per frame
	void Update () {
		// Waits until the player is known, then latches homing on once inside activationDistance;
		// it never switches back off.
		if( !homingIn ) {
			if( _playerTrans == null ) return;
			
			// Squared distances are compared, so the radius is squared too.
			if( MathUtil.SqrDistance(_trans, _playerTrans) < activationDistance * activationDistance ) {
				homingIn = true;
			}
		} else {
			Vector3 forward = transform.forward;
			Vector3 direction = _playerTrans.position - transform.position;
			Vector3 up = transform.up;
			
			float angle = Vector3.Angle( forward, direction );
			Vector3 axis = Vector3.Cross( forward, direction );
			
			// Vector3.Angle is unsigned, so the sign comes from which way the cross product points
			// relative to up.
			if( Vector3.Dot( up, axis ) < 0 ) 
				angle = -angle;
				
			// Turns about its up axis, proportional to the remaining angle.
			transform.Rotate( 0, angle * homeinSpeed * Time.deltaTime, 0 );
		}
	}
	
	// Waits until the player is in the scene and takes its transform as the target.
	System.Collections.IEnumerator SetInitialTarget() {
		GameObject player;
		while( ( player = GameObject.FindWithTag( "Player" ) ) == null )
			yield return null;
		_playerTrans = player.transform;
	}
	
	void OnDrawGizmos() {
		Gizmos.color = Color.red;
		Gizmos.DrawWireSphere(transform.position, activationDistance);
	}
}
