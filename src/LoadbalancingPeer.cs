/*
 * Extends PhotonPeer with a protected hook that sets a room property by byte code.
 */
using ExitGames.Client.Photon;

internal class LoadbalancingPeer : PhotonPeer 
{	
	protected void OpSetPropertyOfRoom(byte propCode, object value)
	{

	}
}
