using UnityEngine;
using BraleTra.Serialization;

public partial class RawJSRequest : JSRequest<string> {
	string script;
	
	/// <summary>
	/// Stores the script text that this request will evaluate.
	/// </summary>
	public RawJSRequest(string script) {
		this.script = script;
	}

	// The page hands the script's value to the callback as it is.
	protected override string CreateRequest() {
		return CALLBACK_FUNCTION_NAME + "(" + script + ");";
	}

	protected override string ParseResponse(string message) {
		return message;
	}

	protected override System.Collections.IEnumerator DoHandle() {
		return Dispatch();
	}
}
