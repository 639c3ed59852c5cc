/*
 * Encrypts and decrypts text with AES, using the SHA-256 hash of the UTF-8 key text as a 256-bit
 * key. EncryptString puts the random IV that Aes.Create made in front of the cipher text and
 * Base64-encodes both. DecryptString reads the first 16 bytes back as the IV and decrypts the
 * rest, so both sides must use the same key text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace com._belbenex.convertimageex.helpers
{
    /// <summary>AES with a key made from the given text; the result is the IV and the cipher text in Base64.</summary>
    public static class EncryptHelper
    {
        public static string EncryptString(string text, string key)
        {
            using (Aes aes = Create(key))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
            }
        }

        public static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Create(key))
            {
                aes.IV = data.Take(16).ToArray();
                // Data under 16 bytes gives a negative count here, and the transform rejects it
                // rather than returning text.
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }

        private static Aes Create(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            return aes;
        }
    }
}
