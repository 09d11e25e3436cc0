/*
 * Holds a response's code, message and data, which only the constructor sets; SUCCESS is 1 and
 * each failure code is negative.
 */
using UnityEngine;

public class ResponseObject : MonoBehaviour {
	
	public enum ResponseCode {
		SUCCESS = 1,
		INVALID_PARAMETERS = -1,
		NOT_LOGGED_IN = -2,
		UNAUTHORIZED = -3
	}
	
	public ResponseCode code { get; private set; }
	public string message { get; private set; }
	public object data { get; private set; }
	
	public ResponseObject(ResponseCode code, string message, object data) {
		this.code = code;
		this.message = message;
		this.data = data;
	}
}
