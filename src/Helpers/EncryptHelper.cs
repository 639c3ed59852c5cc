using System;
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
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                byte[] data = new byte[16 + cipher.Length];
                aes.IV.CopyTo(data, 0);
                cipher.CopyTo(data, 16);
                return Convert.ToBase64String(data);
            }
        }

        public static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = Create(key))
            {
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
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
