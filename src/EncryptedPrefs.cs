/*
 * A string store held inside PlayerPrefs. The whole dictionary is serialized into one PlayerPrefs
 * string, and an MD5 checksum of that string is kept under a second key. The store loads lazily on
 * the first Set or DebugContent. Each Set rewrites both keys, and each value goes through
 * EncryptString or DecryptString with a cipher key hashed from its entry key and pass.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using System;

public partial class EncryptedPrefs {

    /// <summary>
    /// These name the PlayerPrefs slots for the serialized data and for its checksum.
    /// </summary>
    const string key = "_ep";
    const string hash = "_sp";

    /// <summary>
    /// pass is appended to the data before the checksum is hashed and to each entry key before its
    /// cipher key is hashed.
    /// </summary>
    const string pass = "PREFS_PASSPHRASE_PLACEHOLDER";

    /// <summary>
    /// The stored form is "key#value|key#value|". Keys and stored values must not contain these
    /// characters, or Load splits them in the wrong places.
    /// </summary>
    const char mainSep = '|';
    const char valueSep = '#';

    /// <summary>
    /// Load sets this to true before it checks anything, so a store that fails the check still
    /// counts as loaded and is not read again.
    /// </summary>
    static bool loaded = false;

    static Dictionary<string, string> content = null;

    public static void Set(string key, int value) {
        Set(key, value.ToString());
    }

    /// <summary>
    /// Every Set re-serializes and re-encrypts the whole dictionary. With 50 entries, one Set
    /// hashes 50 cipher keys plus one checksum.
    /// </summary>
    public static void Set(string key, string value) {
        if(!loaded)
            Load();
        content[key] = value;

        Save();
    }

    public static void DebugContent(string pre) {
        if(!loaded)
            Load();

        pre += '\n';

        Dictionary<string, string>.Enumerator enumerator = content.GetEnumerator();
        while(enumerator.MoveNext()) {
            KeyValuePair<string, string> d = enumerator.Current;
            pre += '\t' + d.Key + " = " + d.Value + '\n';
        }

        Debug.Log(pre);
    }

    static void Load() {

        loaded = true;

        content = new Dictionary<string, string>();

        // If either key is missing, content stays empty.
        if(PlayerPrefs.HasKey(key) && PlayerPrefs.HasKey(hash)) {
            string data = PlayerPrefs.GetString(key);
            string storedChecksum = PlayerPrefs.GetString(hash);

            string checksum;
            using(MD5 md5 = MD5.Create()) {
                checksum = GetMd5Hash(md5, data + pass);
            }

            // On a checksum mismatch, nothing is read and content stays empty. The next Set then
            // saves only the entries set since.
            if(storedChecksum == checksum) {
                string[] slots = data.Split(mainSep);
                foreach(string slot in slots) {
                    string[] entry = slot.Split(valueSep);
                    // The trailing '|' leaves an empty last slot, which this skips. "a#x|" splits
                    // into "a#x" and "".
                    if(entry.Length < 2 || string.IsNullOrEmpty(entry[0]))
                        continue;
                    string cipherKey;
                    using(MD5 md5 = MD5.Create()) {
                        cipherKey = GetMd5Hash(md5, entry[0] + pass);
                    }
                    // Empty values are stored and read back as "" without passing through the
                    // cipher.
                    if(!string.IsNullOrEmpty(entry[1]))
                        entry[1] = DecryptString(entry[1], cipherKey);
                    // If a key appears twice in the data, the later slot wins.
                    content[entry[0]] = entry[1];
                }
            }
        }
    }

    static void Save() {
        string serialized = "";

        Dictionary<string, string>.Enumerator enumerator = content.GetEnumerator();
        while(enumerator.MoveNext()) {
            KeyValuePair<string, string> kp = enumerator.Current;

            // This local key hides the class constant key, which is why the PlayerPrefs write
            // below names EncryptedPrefs.key explicitly.
            string key = kp.Key;

            string cipherKey;
            using(MD5 md5 = MD5.Create()) {
                cipherKey = GetMd5Hash(md5, key + pass);
            }
            string data = kp.Value;

            if(!string.IsNullOrEmpty(data)) {
                data = EncryptString(data, cipherKey);
            }

            // For one entry a = "1", serialized becomes "a#" plus the encrypted "1" plus "|".
            serialized += key + valueSep + data + mainSep;
        }

        string checksum;
        using(MD5 md5 = MD5.Create()) {
            checksum = GetMd5Hash(md5, serialized + pass);
        }

        PlayerPrefs.SetString(EncryptedPrefs.key, serialized);
        PlayerPrefs.SetString(hash, checksum);
    }

    /// <summary>
    /// data must already be in the serialized form. The checksum is recomputed so that Load accepts
    /// it, and loaded = false makes the next Set or DebugContent read it back into content.
    /// </summary>
    public static void SetData(string data) {
        loaded = false;
        PlayerPrefs.SetString(key, data);

        string checksum;
        using(MD5 md5 = MD5.Create()) {
            checksum = GetMd5Hash(md5, data + pass);
        }
        PlayerPrefs.SetString(hash, checksum);
    }

}
