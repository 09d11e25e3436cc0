/// <summary>
/// Base of the networked player objects: who owns the object and the hooks a subclass fills for
/// input, logic, sending and receiving its data, and smoothing.
/// </summary>
public abstract class BaseMultiplayerObject : Photon.MonoBehaviour
{
	public enum OwnerState
	{
		Local,
		Remote
	}

	protected abstract void StateChanged(OwnerState state);

	protected abstract void ProcessInput();

	protected abstract void ProcessLogic();

	protected abstract void SendObjectData();

	protected abstract void ReceivedObjectData(byte[] data, PhotonMessageInfo info);

	protected abstract void SendInputData();

	protected abstract void ReceivedInputData(byte[] data, PhotonMessageInfo info);

	protected abstract void ApplySmoothing();
}
