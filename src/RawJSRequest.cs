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
}
