using System;
using UnityEngine;

public static class SingletonFactory {
	// The component the finder gives, else a new one on its own object of that name.
	public static T Create<T>(string name, Func<T> find) where T : Component {
		T t = find();
		if (t == null) t = new GameObject(name).AddComponent<T>();
		return t;
	}
}
