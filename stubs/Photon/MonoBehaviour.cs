// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// Photon.MonoBehaviour: a MonoBehaviour with its PhotonView at hand.
namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView
		{
			get { return PhotonView.Get(this); }
		}
	}
}
