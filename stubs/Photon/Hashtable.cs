// Stand-in for Photon PUN (Photon Unity Networking, ExitGames.Client.Photon): not Photon itself.
// Hashtable (Photon's property table) and PhotonPeer (the base of the game's LoadbalancingPeer).
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
	/// <summary>Photon's property table: a missing key reads as null.</summary>
	public class Hashtable : Dictionary<object, object>
	{
		public new object this[object key]
		{
			get { object value; return TryGetValue(key, out value) ? value : null; }
			set { base[key] = value; }
		}
	}

	/// <summary>The low-level peer; the stand-in's cloud lives in PhotonNetwork, so it holds nothing.</summary>
	public class PhotonPeer
	{
	}
}
