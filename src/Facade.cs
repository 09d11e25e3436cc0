using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>The game's entry points: the empty parents of tagged groups, and named commands.</summary>
public class Facade
{
	static Facade instance;
	public static Facade Instance { get { return instance ?? (instance = new Facade()); } }

	public Dictionary<string, Action<object, object>> commands = new Dictionary<string, Action<object, object>>();

	/// <summary>The scene's empty object of that name, made when there is none.</summary>
	public Transform GetOrCreateEmptyParentOf(string tag)
	{
		GameObject parent = GameObject.Find(tag);
		return (parent != null ? parent : new GameObject(tag)).transform;
	}

	public void ExecuteNamedCommand(string name, object arg1 = null, object arg2 = null)
	{
		Action<object, object> command;
		if (commands.TryGetValue(name, out command))
			command(arg1, arg2);
		else
			WJLogger.Log("no command " + name);
	}
}

public static class Tags
{
	public const string Ships = "Ships", Slots = "Slots", TransformMarker = "TransformMarker";
}
