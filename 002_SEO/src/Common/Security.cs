/*
 * The web API's protocol encoding and the hashes. EncryptString turns any UTF-8 text into Base64
 * text (AES with the program's fixed key) and DecryptString turns it back; Md5 and the file hash
 * are 32 lower-case hex digits.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    public static class Security
    {
        private const string KeyText = "SEO.Common.Security";
        private const string SnSalt = "SEO.Common.SnParam";

        public static string EncryptString(string plain)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plain ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>Inverse of EncryptString; throws on text that it did not make.</summary>
        public static string DecryptString(string cipher)
        {
            using (Aes aes = CreateAes())
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(cipher ?? "");
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public static string Md5(string text)
        {
            return Hex(Encoding.UTF8.GetBytes(text ?? ""));
        }

        /// <summary>The token of the phone API: the MD5 of the value with the program's salt.</summary>
        public static string SnParam(string value)
        {
            return Md5(value + SnSalt);
        }

        /// <summary>MD5 of a file's bytes; "" when it can't be read.</summary>
        public static string GetMD5HashFromFile(string path)
        {
            try
            {
                return Hex(File.ReadAllBytes(path));
            }
            catch (Exception)
            {
                return "";
            }
        }

        private static string Hex(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(data).Select(b => b.ToString("x2")));
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(KeyText));
                aes.Key = hash;
                aes.IV = hash.Take(16).ToArray();
            }
            return aes;
        }
    }
}
