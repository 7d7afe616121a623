/*
 * Turns strings into Base64 cipher text and back with AES, and makes hex SHA-256 digests cut to a
 * chosen length. Both encrypt and decrypt get their cipher from CreateAes, so both sides turn the
 * key and iv strings into bytes the same way. A value decrypts back only when the same key and iv
 * strings are given as at encryption.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace IxleLix
{
    // AES-256-CBC (PKCS7) of the values Encrypter keeps in the settings file; cipher text in Base64
    public class CryptLib
    {
        /// <summary>
        /// Each digest byte becomes two lowercase hex digits, so the full hash has 64 characters. A
        /// length of 10 returns the first 10, a length above 64 returns all 64, and a negative
        /// length makes Substring throw.
        /// </summary>
        public static string getHashSha256(string text, int length)
        {
            using (SHA256 sha = SHA256.Create())
            {
                string hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
                return hash.Substring(0, Math.Min(length, hash.Length));
            }
        }

        public string encrypt(string plainText, string key, string iv)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            using (Aes aes = CreateAes(key, iv))
            using (ICryptoTransform transform = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(transform.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        public string decrypt(string cipherText, string key, string iv)
        {
            byte[] bytes = Convert.FromBase64String(cipherText);
            using (Aes aes = CreateAes(key, iv))
            using (ICryptoTransform transform = aes.CreateDecryptor())
            {
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        private static Aes CreateAes(string key, string iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // The key string's UTF-8 bytes are cut to at most 32. If 16, 24 or 32 bytes remain,
            // the key is accepted. Any other count makes the Key setter throw.
            aes.Key = Encoding.UTF8.GetBytes(key).Take(32).ToArray();
            // The IV must come to exactly 16 bytes, the AES block size. A shorter iv string makes
            // the setter throw.
            aes.IV = Encoding.UTF8.GetBytes(iv).Take(16).ToArray();
            return aes;
        }
    }
}
