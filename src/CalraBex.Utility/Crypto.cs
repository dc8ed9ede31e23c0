/*
 * Encrypts and decrypts strings with AES, using a key derived from a passphrase by PBKDF2
 * (Rfc2898DeriveBytes) with a fixed salt and 1000 iterations. EncryptString writes a fresh IV
 * followed by the ciphertext into one buffer and Base64-encodes it. DecryptString splits the IV
 * back off by block size, so both methods depend on CreateAes deriving the key the same way.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CalraBex.Utility
{
    /// <summary>
    /// 文字列の暗号化と復号（AES、鍵は鍵文字列から導く）
    /// </summary>
    public static class Crypto
    {
        /// <summary>鍵を導くときのソルト</summary>
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("CalraBex.Utility.Crypto");

        /// <summary>
        /// 文字列を暗号化し、Base64 で返す（先頭 16 バイトは IV）
        /// </summary>
        public static string EncryptString(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                aes.GenerateIV();
                using (MemoryStream stream = new MemoryStream())
                {
                    // The IV is stored unencrypted at the front, and DecryptString reads it back
                    // as the first BlockSize/8 bytes, which is 16 for AES.
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(text);
                        crypto.Write(data, 0, data.Length);
                    }
                    // Disposing the CryptoStream above writes the final padded block; ToArray
                    // still works even though that disposal closed the memory stream.
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }

        /// <summary>
        /// EncryptString で暗号化した文字列を復号する
        /// </summary>
        public static string DecryptString(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (Aes aes = CreateAes(key))
            {
                // Input shorter than one block makes Array.Copy throw before any decryption.
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key, Salt, 1000))
            {
                // A 32-byte key selects AES-256; each caller sets the IV afterwards.
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
