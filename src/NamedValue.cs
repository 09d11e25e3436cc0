/*
 * A name paired with any value, passed along with screen events.
 */
using UnityEngine;

public struct NamedValue {
	public string name;
	public object value;
	
	public NamedValue(string name, object value) {
		this.name = name;
		this.value = value;
	}
}
