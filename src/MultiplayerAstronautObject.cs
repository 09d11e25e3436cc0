using UnityEngine;

// This class derives from BaseMultiplayerObject, which holds info about remote players and authoritative ownership
// It can only exist with a player hard-attached (Cannot unparent current player, spawning additional players is allowed
[RequireComponent(typeof(AstronautInputController))]
public class MultiplayerAstronautObject : BaseMultiplayerObject
{
	[HideInInspector]
	public CameraSwitcher CamSwitcher;
	
	/// <summary>
	/// A component that controls keyboard and gamepad input to this object
	/// </summary>
	private AstronautInputController controller;

	private CameraControl _camControl;
	
	private IInterpolation interpolation;

	private UnitySerializer serializer;
	
	/// <summary>
	/// Get a reference to controller
	/// </summary>
	private void Awake()
	{
	}
	
	private void OnEnable()
	{	
	}

	private void OnDestroy()
	{
	}
	
	/// <summary>
	/// Happens when the master client owns this object, as they control it
	/// </summary>
	/// <param name="state">The ownership state of this object</param>
	protected override void StateChanged(BaseMultiplayerObject.OwnerState state)
	{
	}
	
	/// <summary>
	/// Process received input buffers every FixedUpdate()
	/// </summary>
	protected override void ProcessInput()
	{
	}
	
	/// <summary>
	/// Process logic for movement, rotation, canjump, moving platforms, etc.
	/// </summary>
	protected override void ProcessLogic()
	{
	}

	/// <summary>
	/// Send buffered <see cref="RObject"/> data to server 
	/// </summary>
	protected override void SendObjectData()
	{
	}

	/// <summary>
	/// Receive buffered RObject data from server
	/// </summary>
	/// <param name="data">Serialized byte[] of <see cref="RObject"/></param>
	/// <param name="info">unused, but must define this method</param>
	protected override void ReceivedObjectData(byte[] data, PhotonMessageInfo info)
	{
	}
	
	/// <summary>
	/// Send buffered <see cref="RInput"/> data to server 
	/// </summary>
	protected override void SendInputData()
	{
	}

	/// <summary>
	/// Receive buffered RInput data from server
	/// </summary>
	/// <param name="data">Serialized byte[] of <see cref="RInput"/></param> 
	/// <param name="info">unused, but must define this method</param>
	protected override void ReceivedInputData(byte[] data, PhotonMessageInfo info)
	{
	}

	protected override void ApplySmoothing()
	{
	}
}
