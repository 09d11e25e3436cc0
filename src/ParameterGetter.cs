using System;
using UnityEngine;
using System.Collections.Generic;
 
public class ParameterGetter : MonoBehaviour
{
	public const string GAMEOBJECT_NAME = "Parameters";

            private static Dictionary<string, string> _parameters;
	
	private static ParameterGetter _instance = null;
	
	public static bool ready { get; private set; }
	static bool started;
	
	void Awake() {
		_instance = this;
		ObtainParameters();
	}
	
	
	static void ObtainParameters() {
		if (!Application.isEditor) {
			var jsr = SingletonFactory.Create("JSReceiver", () => GameObject.FindObjectOfType(typeof(JSReceiver)) as JSReceiver);
			jsr.onResponse += _instance.ReceiveParameters;
		}
		started = true;
	}

	public void ReceiveParameters(string query) {
		_parameters=new Dictionary<string, string>();
		
		foreach (var pair in query.Split('&')) {
			var kv = pair.Split('=');
			if (kv.Length < 2) {
				continue;
			}
			var val = kv[1];
			#if UNITY_WEBPLAYER
			val = Uri.UnescapeDataString(kv[1]);
			#endif
			_parameters[kv[0]] = val;
		}
		
		ready = true;
	}
}
