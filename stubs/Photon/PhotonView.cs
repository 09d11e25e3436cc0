// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// PhotonView (a networked object's identity: view ID, owner, RPCs) and PhotonMessageInfo.
using UnityEngine;

public class PhotonView : Photon.MonoBehaviour
{
	/// <summary>Actor number of the owner; 0 for a view placed in the scene (the master client's).</summary>
	public int ownerId;

	public int viewIdField;

	/// <summary>View ID of the root view of a PhotonNetwork.Instantiate; 0 for scene views.</summary>
	public int instantiationId;

	public int group;

	public int viewID
	{
		get { return viewIdField; }
		set { viewIdField = value; }
	}

	public bool isSceneView
	{
		get { return ownerId == 0; }
	}

	/// <summary>The owner, or null for a scene view.</summary>
	public PhotonPlayer owner
	{
		get { return PhotonPlayer.Find(ownerId); }
	}

	public bool isMine
	{
		get { return PhotonNetwork.offlineMode || ownerId == PhotonNetwork.player.ID || (isSceneView && PhotonNetwork.isMasterClient); }
	}

	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		PhotonCloud.SendRPC(PhotonNetwork.player, this, methodName, target, null, parameters);
	}

	public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
	{
		PhotonCloud.SendRPC(PhotonNetwork.player, this, methodName, PhotonTargets.Others, targetPlayer, parameters);
	}

	public static PhotonView Get(Component component)
	{
		return component.GetComponent<PhotonView>();
	}

	public static PhotonView Find(int viewID)
	{
		foreach (PhotonView view in Object.FindObjectsOfType(typeof(PhotonView)))
			if (view.viewID == viewID) return view;
		return null;
	}

	public override string ToString()
	{
		return string.Format("View ({0}) {1}", viewID, gameObject != null ? gameObject.name : "GO==null");
	}
}

public class PhotonMessageInfo
{
	public readonly PhotonPlayer sender;
	public readonly double timestamp;
	public readonly PhotonView photonView;

	public PhotonMessageInfo(PhotonPlayer player, double timestamp, PhotonView view)
	{
		this.sender = player;
		this.timestamp = timestamp;
		this.photonView = view;
	}

	public override string ToString()
	{
		return string.Format("[PhotonMessageInfo: player='{1}' timestamp={0}]", timestamp, sender);
	}
}
