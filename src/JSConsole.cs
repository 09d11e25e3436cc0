/*
 * An in-game console that evaluates typed JavaScript in the hosting page and shows the reply.
 * Start adds key names from a config file to toggleKeys. OnGUI toggles the console on those keys,
 * and Evaluate sends the text as a RawJSRequest.
 */
using UnityEngine;

public class JSConsole : MonoBehaviour
{
	public string configFile;
	
	string script;
	string output;
	
	public KeyCode[] toggleKeys;
	
	RawJSRequest req;
	bool open;
	
	public JSConsole() {
	
	}
	
	System.Collections.IEnumerator Start() {
		var config = new SimpleConfigReader();
		config.AddAllowed("[[^:]+]", "?([^:]+)");
		yield return StartCoroutine(config.ParseConfigFile(configFile));
		// The keys of every keys entry are added to toggleKeys.
		foreach (var keyList in config["[[keys]]"]) {
			int i = toggleKeys.Length;
			// Grows the array by the number of space-separated names, e.g. "F1 F2" adds two slots
			// after the existing keys.
			System.Array.Resize(ref toggleKeys, i + keyList.Split(' ').Length);
			foreach (var keyName in keyList.Split(' ')) {
				// Enum.Parse throws on a name that is not a KeyCode, which ends this coroutine.
				toggleKeys[i] = (KeyCode)System.Enum.Parse(typeof(KeyCode), keyName);
				++i;
			}
		}
	}
	
	void OnGUI() {
		for (int i=0; i<toggleKeys.Length; i++) {
			var kc = toggleKeys[i];
			if (Input.GetKeyDown(kc)) {
				Invoke("Toggle", 0.2f);
			}
		}
		if (!open) return;
		// TextField needs a non-null string, so a null script shows as empty.
		script = GUILayout.TextField(script ?? "");
		if (GUILayout.Button("Evaluate")) Evaluate();
		if (output != null) GUILayout.Label(output);
	}
	
	void Toggle() {
		open = !open;
	}
	
	public void Evaluate() {
		// A request the page never answered is cancelled first, which frees its object.
		if (req != null) req.Cancel();
		req = new RawJSRequest(script);
		Debug.Log("EVALUATE");
		req.onComplete += (rq) => {
			Debug.Log("completingevaluation");
			output = req.result;
			req = null;
		};
		req.Start();
	}
}
