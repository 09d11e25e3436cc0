using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using System;

public partial class EncryptedPrefs {

    /// <summary>
    /// PlayerPrefs keys for the serialized data and its checksum.
    /// </summary>
    const string key = "_ep";
    const string hash = "_sp";

    const string pass = "PREFS_PASSPHRASE_PLACEHOLDER";

    /// <summary>
    /// Entries are stored as name#value| with names in plain text. Names and values must not
    /// contain either separator.
    /// </summary>
    const char mainSep = '|';
    const char xtSep = '#';

    static bool loaded = false;

    static Dictionary<string, string> content = null;

    public static void Set(string key, int value) {
        Set(key, value.ToString());
    }

    /// <summary>
    /// Every Set rewrites and re-hashes the whole store.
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

        // The store is marked loaded before the check. A checksum mismatch leaves it empty, and
        // the next Set overwrites the stored data.
        loaded = true;

        content = new Dictionary<string, string>();

        if(PlayerPrefs.HasKey(key) && PlayerPrefs.HasKey(hash)) {
            string data = PlayerPrefs.GetString(key);
            string chk = PlayerPrefs.GetString(hash);

            string hash2;
            using(MD5 md5 = MD5.Create()) {
                hash2 = GetMd5Hash(md5, data + pass);
            }

            // On a checksum mismatch, every entry is discarded.
            if(chk == hash2) {
                string[] slots = data.Split(mainSep);
                foreach(string slot in slots) {
                    string[] td = slot.Split(xtSep);
                    // The trailing separator leaves an empty last slot, which is skipped here.
                    if(td.Length < 2 || string.IsNullOrEmpty(td[0]))
                        continue;
                    string k;
                    using(MD5 md5 = MD5.Create()) {
                        // The cipher key comes from the entry's name plus the passphrase, so a
                        // value only decrypts under the name it was saved with.
                        k = GetMd5Hash(md5, td[0] + pass);
                    }
                    // Empty values are stored as they are, without encryption.
                    if(!string.IsNullOrEmpty(td[1]))
                        td[1] = DecryptString(td[1], k);
                    content[td[0]] = td[1];
                }
            }
        }
    }

    static void Save() {
        string d = "";

        Dictionary<string, string>.Enumerator enumerator = content.GetEnumerator();
        while(enumerator.MoveNext()) {
            KeyValuePair<string, string> kp = enumerator.Current;

            string key = kp.Key;

            string k;
            using(MD5 md5 = MD5.Create()) {
                k = GetMd5Hash(md5, key + pass);
            }
            string data = kp.Value;

            if(!string.IsNullOrEmpty(data)) {
                data = EncryptString(data, k);
            }

            d += key + xtSep + data + mainSep;
        }

        string hash2;
        using(MD5 md5 = MD5.Create()) {
            hash2 = GetMd5Hash(md5, d + pass);
        }

        PlayerPrefs.SetString(EncryptedPrefs.key, d);
        PlayerPrefs.SetString(hash, hash2);
    }

    /// <summary>
    /// Stores already-serialized data with a fresh checksum. The next access reloads from it.
    /// </summary>
    public static void SetData(string data) {
        loaded = false;
        PlayerPrefs.SetString(key, data);

        string hash2;
        using(MD5 md5 = MD5.Create()) {
            hash2 = GetMd5Hash(md5, data + pass);
        }
        PlayerPrefs.SetString(hash, hash2);
    }

}
