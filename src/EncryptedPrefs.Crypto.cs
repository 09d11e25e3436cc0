using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public partial class EncryptedPrefs {

    public static string Get(string key, string defaultValue = null) {
        if(!loaded)
            Load();
        string value;
        return content.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static int GetInt(string key, int defaultValue = 0) {
        int value;
        return int.TryParse(Get(key), out value) ? value : defaultValue;
    }

    /// <summary>
    /// Lower-case hex of the MD5 of the UTF-8 text.
    /// </summary>
    static string GetMd5Hash(MD5 md5, string input) {
        byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
        StringBuilder sb = new StringBuilder();
        foreach(byte b in data)
            sb.Append(b.ToString("x2"));
        return sb.ToString();
    }

    /// <summary>
    /// AES with the 32 characters of the key (an MD5 hex) as its 256-bit key; a fresh IV goes in
    /// front of the cipher text, all in Base64, which holds neither separator.
    /// </summary>
    static string EncryptString(string text, string key) {
        using(Aes aes = Aes.Create()) {
            aes.Key = Encoding.ASCII.GetBytes(key);
            aes.GenerateIV();
            using(MemoryStream ms = new MemoryStream()) {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using(CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    cs.Write(plain, 0, plain.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }

    static string DecryptString(string text, string key) {
        byte[] data = Convert.FromBase64String(text);
        using(Aes aes = Aes.Create()) {
            aes.Key = Encoding.ASCII.GetBytes(key);
            byte[] iv = new byte[aes.BlockSize / 8];
            Array.Copy(data, iv, iv.Length);
            aes.IV = iv;
            using(ICryptoTransform decryptor = aes.CreateDecryptor())
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
        }
    }
}
