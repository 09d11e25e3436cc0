/*
 * Declares a hash choice of MD5, SHA256 or None, beside static hash fields.
 */
using System.Security.Cryptography;
using UnityEngine;


public static class Encryption {
	static MD5 md5;
	static SHA256 sha = null;

	public enum Type {
		MD5,
		SHA256,
		None
	}
}
