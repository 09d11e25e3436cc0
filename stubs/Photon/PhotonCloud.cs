// Stand-in for Photon PUN (Photon Unity Networking): not Photon itself.
// PhotonCloud: the in-process stand-in of Photon's servers. It holds the rooms, their players (this
// client's and other clients'), their masters and their cached events (networked objects, buffered
// RPCs). A test or the start plays the other clients through its public calls: AddRoom, AddPlayer,
// Instantiate, RPC; what another client was sent is kept in Received(player).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;

public static class PhotonCloud
{
	/// <summary>One view ID range per player: actor number * 1000 + n (as PUN allots them).</summary>
	public const int MAX_VIEW_IDS = 1000;

	/// <summary>An RPC as another client got it.</summary>
	public class Message
	{
		public PhotonPlayer sender;
		public int viewID;
		public string method;
		public object[] args;

		public override string ToString()
		{
			return method + "(" + string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())) + ") on view " + viewID + " from " + sender;
		}
	}

	/// <summary>A room's cached event: a networked object (prefab set) or a buffered RPC.</summary>
	internal class CachedEvent
	{
		public PhotonPlayer sender;
		public string prefab;
		public Vector3 position;
		public Quaternion rotation;
		public int group;
		public int[] viewIDs;
		public Message rpc;
	}

	internal static readonly List<Room> rooms = new List<Room>();
	static readonly Queue<Action> answers = new Queue<Action>();
	static PhotonHandler handler;
	static readonly Dictionary<PhotonPlayer, List<Message>> received = new Dictionary<PhotonPlayer, List<Message>>();

	/// <summary>Empties the cloud and gives this client a new, unconnected player.</summary>
	public static void Reset()
	{
		rooms.Clear();
		received.Clear();
		answers.Clear();
		PhotonNetwork.ResetClient();
	}

	/// <summary>A room other clients made, with their players in it (the first is its master).</summary>
	public static Room AddRoom(string name, int maxPlayers, Hashtable customRoomProperties, params string[] playerNames)
	{
		var added = new Room(name, new RoomOptions { maxPlayers = maxPlayers, customRoomProperties = customRoomProperties });
		rooms.Add(added);
		foreach (string playerName in playerNames) AddToRoom(added, new PhotonPlayer(false, -1, playerName));
		return added;
	}

	/// <summary>Another client's player joins the room this client is in.</summary>
	public static PhotonPlayer AddPlayer(string name)
	{
		Room current = PhotonNetwork.room;
		if (current == null)
		{
			Debug.LogError("PhotonCloud.AddPlayer: this client is in no room.");
			return null;
		}
		var joined = new PhotonPlayer(false, -1, name);
		AddToRoom(current, joined);
		ReplayCacheTo(current, joined);
		PhotonNetwork.SendMonoMessage("OnPhotonPlayerConnected", joined);
		return joined;
	}

	public static PhotonPlayer FindPlayer(string name)
	{
		return PhotonNetwork.playerList.FirstOrDefault(p => p.name == name);
	}

	/// <summary>Another client's networked object (PhotonNetwork.Instantiate on that client).</summary>
	public static GameObject Instantiate(PhotonPlayer owner, string prefabName, Vector3 position, Quaternion rotation)
	{
		return InstantiateFor(owner, PhotonNetwork.room, prefabName, position, rotation, 0);
	}

	/// <summary>Another client's RPC on a view; this client runs it when it is among the targets.</summary>
	public static void RPC(PhotonPlayer sender, int viewID, string methodName, PhotonTargets target, params object[] parameters)
	{
		PhotonView view = PhotonView.Find(viewID);
		if (view == null)
		{
			Debug.LogError("PhotonCloud.RPC: no PhotonView " + viewID);
			return;
		}
		SendRPC(sender, view, methodName, target, null, parameters);
	}

	/// <summary>The RPCs another client's player was sent, in order (buffered ones when it joined).</summary>
	public static List<Message> Received(PhotonPlayer player)
	{
		List<Message> list;
		if (!received.TryGetValue(player, out list)) received[player] = list = new List<Message>();
		return list;
	}

	/// <summary>Runs the server's answers that are due (PhotonHandler calls it every frame).</summary>
	public static void Service()
	{
		int due = answers.Count;
		while (due-- > 0 && answers.Count > 0) answers.Dequeue()();
	}

	// ---- the server's side ----

	/// <summary>Queues an answer of the server for the next frame.</summary>
	internal static void Later(Action answer)
	{
		answers.Enqueue(answer);
		if (handler == null)
		{
			var go = new GameObject("PhotonMono");
			UnityEngine.Object.DontDestroyOnLoad(go);
			handler = go.AddComponent<PhotonHandler>();
		}
	}

	internal static Room FindRoom(string name)
	{
		return rooms.FirstOrDefault(r => r.name == name);
	}

	internal static void AddToRoom(Room target, PhotonPlayer joining)
	{
		joining.ID = ++target.lastActorID;
		target.players.Add(joining);
		if (target.master == null) target.master = joining;
	}

	internal static void RemoveFromRoom(Room target, PhotonPlayer leaving)
	{
		target.players.Remove(leaving);
		if (target.cleanupCacheOnLeave) target.cache.RemoveAll(e => e.sender == leaving);
		if (target.players.Count == 0)
		{
			rooms.Remove(target);
			target.master = null;
		}
		else if (target.master == leaving)
		{
			// The player with the lowest actor number takes over.
			target.master = target.players.OrderBy(p => p.ID).First();
		}
	}

	/// <summary>Sends a room's cached events to a player who has just joined it.</summary>
	internal static void ReplayCacheTo(Room target, PhotonPlayer joined)
	{
		foreach (CachedEvent cached in target.cache.ToArray())
		{
			if (cached.sender == joined) continue;
			if (cached.rpc == null)
			{
				if (joined.isLocal) Spawn(cached);
			}
			else if (joined.isLocal)
			{
				Execute(cached.rpc);
			}
			else
			{
				Received(joined).Add(cached.rpc);
			}
		}
	}

	internal static GameObject InstantiateFor(PhotonPlayer owner, Room target, string prefabName, Vector3 position, Quaternion rotation, int group)
	{
		GameObject prefab = Resources.Load(prefabName, typeof(GameObject)) as GameObject;
		if (prefab == null)
		{
			Debug.LogError("PhotonNetwork error: Could not Instantiate the prefab [" + prefabName + "]. Please verify you have this gameobject in a Resources folder.");
			return null;
		}
		int views = prefab.GetComponentsInChildren<PhotonView>(true).Length;
		if (views == 0)
		{
			Debug.LogError("PhotonNetwork error: Could not Instantiate the prefab [" + prefabName + "] as it has no PhotonView attached to the root.");
			return null;
		}
		var cached = new CachedEvent { sender = owner, prefab = prefabName, position = position, rotation = rotation, group = group, viewIDs = new int[views] };
		int ownerKey = owner.ID < 0 ? 1 : owner.ID;
		int next = UnityEngine.Object.FindObjectsOfType(typeof(PhotonView)).Cast<PhotonView>().Where(v => v.viewID / MAX_VIEW_IDS == ownerKey).Select(v => v.viewID % MAX_VIEW_IDS).DefaultIfEmpty(0).Max();
		if (target != null) next = System.Math.Max(next, target.cache.Where(e => e.viewIDs != null && e.viewIDs[0] / MAX_VIEW_IDS == ownerKey).Select(e => e.viewIDs.Max() % MAX_VIEW_IDS).DefaultIfEmpty(0).Max());
		for (int i = 0; i < views; i++) cached.viewIDs[i] = ownerKey * MAX_VIEW_IDS + next + 1 + i;
		if (target != null) target.cache.Add(cached);
		return Spawn(cached);
	}

	/// <summary>This client's copy of a networked object: the views get their IDs and owner before Awake runs.</summary>
	static GameObject Spawn(CachedEvent cached)
	{
		GameObject prefab = Resources.Load(cached.prefab, typeof(GameObject)) as GameObject;
		PhotonView[] prefabViews = prefab.GetComponentsInChildren<PhotonView>(true);
		var saved = prefabViews.Select(v => new[] { v.viewID, v.ownerId, v.instantiationId, v.group }).ToArray();
		for (int i = 0; i < prefabViews.Length; i++)
		{
			prefabViews[i].viewID = cached.viewIDs[i];
			prefabViews[i].ownerId = cached.sender.ID;
			prefabViews[i].instantiationId = cached.viewIDs[0];
			prefabViews[i].group = cached.group;
		}
		GameObject copy;
		try
		{
			copy = (GameObject)UnityEngine.Object.Instantiate(prefab, cached.position, cached.rotation);
		}
		finally
		{
			for (int i = 0; i < prefabViews.Length; i++)
			{
				prefabViews[i].viewID = saved[i][0];
				prefabViews[i].ownerId = saved[i][1];
				prefabViews[i].instantiationId = saved[i][2];
				prefabViews[i].group = saved[i][3];
			}
		}
		// A prefab the host registered is an inactive template; the networked copy is live.
		if (!copy.activeSelf) copy.SetActive(true);
		copy.SendMessage("OnPhotonInstantiate", new PhotonMessageInfo(cached.sender, PhotonNetwork.time, copy.GetComponent<PhotonView>()), SendMessageOptions.DontRequireReceiver);
		return copy;
	}

	/// <summary>Drops a networked object's cached events (its instantiation and the buffered RPCs of its views).</summary>
	internal static void RemoveCachedEventsOf(Room target, GameObject go)
	{
		int[] ids = go.GetComponentsInChildren<PhotonView>(true).Select(v => v.viewID).ToArray();
		target.cache.RemoveAll(e => (e.viewIDs != null && ids.Contains(e.viewIDs[0])) || (e.rpc != null && ids.Contains(e.rpc.viewID)));
	}

	/// <summary>
	/// Delivers an RPC: to one player when targetPlayer is given, else to the players the target names.
	/// This client runs it at once; other clients' players get it in Received(player).
	/// </summary>
	internal static void SendRPC(PhotonPlayer sender, PhotonView view, string methodName, PhotonTargets target, PhotonPlayer targetPlayer, object[] parameters)
	{
		if (view == null)
		{
			Debug.LogError("RPC " + methodName + " has no PhotonView.");
			return;
		}
		var message = new Message { sender = sender, viewID = view.viewID, method = methodName, args = parameters ?? new object[0] };
		Room current = PhotonNetwork.room;
		if (PhotonNetwork.offlineMode)
		{
			// Offline there is nobody else: only this client's own calls run.
			bool toSelf = targetPlayer != null ? targetPlayer.isLocal : target != PhotonTargets.Others && target != PhotonTargets.OthersBuffered;
			if (toSelf) Execute(message);
			return;
		}
		if (current == null)
		{
			Debug.LogError("PhotonView.RPC(\"" + methodName + "\") failed: the client is not in a room.");
			return;
		}
		IEnumerable<PhotonPlayer> recipients;
		if (targetPlayer != null)
			recipients = current.players.Contains(targetPlayer) ? new[] { targetPlayer } : new PhotonPlayer[0];
		else if (target == PhotonTargets.All || target == PhotonTargets.AllBuffered)
			recipients = current.players;
		else if (target == PhotonTargets.MasterClient)
			recipients = new[] { current.master };
		else
			recipients = current.players.Where(p => p != sender);
		if (targetPlayer == null && (target == PhotonTargets.AllBuffered || target == PhotonTargets.OthersBuffered))
			current.cache.Add(new CachedEvent { sender = sender, rpc = message });
		foreach (PhotonPlayer recipient in recipients.ToArray())
		{
			if (recipient.isLocal) Execute(message);
			else Received(recipient).Add(message);
		}
	}

	/// <summary>Runs an RPC on this client: the [RPC] methods of that name on the view's MonoBehaviours.</summary>
	internal static void Execute(Message message)
	{
		PhotonView view = PhotonView.Find(message.viewID);
		if (view == null)
		{
			Debug.LogError("Received RPC \"" + message.method + "\" for viewID " + message.viewID + " but this PhotonView does not exist!");
			return;
		}
		var info = new PhotonMessageInfo(message.sender, PhotonNetwork.time, view);
		bool found = false;
		foreach (UnityEngine.MonoBehaviour mono in view.GetComponents<UnityEngine.MonoBehaviour>())
		{
			if (mono == null) continue;
			for (Type type = mono.GetType(); type != null && type != typeof(UnityEngine.MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == message.method && m.IsDefined(typeof(RPC), true) && Fits(m, message.args));
				if (method == null) continue;
				found = true;
				object[] args = message.args;
				if (method.GetParameters().Length == args.Length + 1) args = args.Concat(new object[] { info }).ToArray();
				try
				{
					method.Invoke(mono, args);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogException(e.InnerException, mono);
				}
				break;
			}
		}
		if (!found)
			Debug.LogError("PhotonView with ID " + message.viewID + " has no method \"" + message.method + "\" marked with the [RPC](C#) or @RPC(JS) property! Args: " + string.Join(", ", message.args.Select(a => a == null ? "null" : a.GetType().Name)));
	}

	static bool Fits(MethodInfo method, object[] args)
	{
		ParameterInfo[] ps = method.GetParameters();
		int count = ps.Length;
		if (count == args.Length + 1 && ps[count - 1].ParameterType == typeof(PhotonMessageInfo)) count--;
		if (count != args.Length) return false;
		for (int i = 0; i < count; i++)
			if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) return false;
		return true;
	}
}

/// <summary>Runs the stand-in cloud's answers once a frame, as PUN's PhotonHandler dispatches incoming messages.</summary>
public class PhotonHandler : UnityEngine.MonoBehaviour
{
	void Update()
	{
		PhotonCloud.Service();
	}
}
