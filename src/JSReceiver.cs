/*
 * OnJSResponse, named by RESPONSE_FUNCTION_NAME, passes each page message to the onResponse
 * subscribers.
 */
using System;
using UnityEngine;

public class JSReceiver : MonoBehaviour {

	public const string RESPONSE_FUNCTION_NAME = "OnJSResponse";

	public event Action<string> onResponse;

	public void OnJSResponse(string message) {
		if (onResponse != null) {
			onResponse(message);
		}
	}
}
