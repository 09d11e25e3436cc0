/*
 * Static web settings: success and fail response markers, a settable base URL, the encryption type
 * (None by default) and the last parsed text.
 */
using UnityEngine;

public static class Web {
	public const string API_BASE_URL = "http://game-live.example/";
	public const string RESPONSE_SUCCESS = "RESPONSE_SUCCESS";
	public const string RESPONSE_FAIL = "RESPONSE_FAIL";

	const string HASH_KEY = "HASH_KEY_PLACEHOLDER";

	public static string baseUrl;
	public static Encryption.Type encryptionType = Encryption.Type.None;
	
	public static string lastParsedText { get; private set; }
}
