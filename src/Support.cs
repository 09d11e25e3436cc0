/*
 * Shared constants and hashing objects: a key string, an enum of two hash kinds, SHA256 and MD5
 * instances made once when the class is first used, and two web roots.
 */
using System.Security.Cryptography;
using System.IO;
using UnityEngine;
using System;

public class Support {
	public const string hashKey = "HASH_KEY_PLACEHOLDER";

	public enum Encryption {
		MD5,
		SHA256
	}

	static SHA256 sha = SHA256.Create();
	static MD5 md5 = MD5.Create();

	public static readonly Version unityVersion;
	
	static string webRoot = "https://localizer.example/assets/PROJECT_ID/";
	static string editorWebRoot = "https://localizer.example/assets/PROJECT_ID/";
}
