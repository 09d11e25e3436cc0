using UnityEngine;

public abstract class JSRequest<T>
	: Request<T> {

/*
JSRequest is the basis for all communication with the browser inside a webviewer.
It
- defines temporary JS code that will be evaluated,
- sets up a callback on a temporary gameobject
- parses the response sent by the browser
*/

public const string CALLBACK_FUNCTION_NAME = "cb";
/// <summary>
/// Doubled braces are literal braces for string.Format; the slots are object name, method name,
/// callback name and script.
/// </summary>
const string CODE_TEMPLATE = "(function() {{ var go = '{0}'; var fn = '{1}'; " +
	"var {2} = function(msg) {{ GetUnity().SendMessage(go, fn, msg); }}; {3} }})();";
/// <summary>
/// Each temporary object is named from this prefix and a per-request id.
/// </summary>
const string GAMEOBJECT_NAME_FORMAT = "JSRequest_{0}";
static int lastId;

int _id;

GameObject gameObject;
JSReceiver receiver;
bool waiting;

static Transform _groupingTransform = null;
public string response { get; private set; }

protected abstract string CreateRequest();
protected abstract T ParseResponse(string message);

protected JSRequest() {
	_id = ++lastId;
	if (_groupingTransform == null) _groupingTransform = new GameObject("JSRequests").transform;
	gameObject = new GameObject(string.Format(GAMEOBJECT_NAME_FORMAT, _id));
	gameObject.transform.parent = _groupingTransform;
	receiver = gameObject.AddComponent<JSReceiver>();
	receiver.onResponse += OnResponse;
	onCancelled += OnCancel;
}

// Hands the wrapped script to the page and waits for its answer.
protected System.Collections.IEnumerator Dispatch() {
	waiting = true;
	Application.ExternalEval(string.Format(CODE_TEMPLATE, gameObject.name, JSReceiver.RESPONSE_FUNCTION_NAME, CALLBACK_FUNCTION_NAME, CreateRequest()));
	while (waiting) yield return null;
}

void CleanUp() {
	Object.Destroy(gameObject);
	receiver = null;
	gameObject = null;
}

/// <summary>
/// Cancelling frees the temporary object right away.
/// </summary>
void OnCancel(Request<T> req) {
	CleanUp();
}


void OnResponse(string message) {
	response = message;
	result = ParseResponse(message);
	waiting = false;
	CleanUp();
}

}
