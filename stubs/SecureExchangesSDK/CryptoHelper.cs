// Stand-in for the service's SDK (not served by any registry here): the hashing and AES decryption the plug-in calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SecureExchangesSDK.Helpers
{
    public static class CryptoHelper
    {
        public static byte[] GetMD5Bytes(string text)
        {
            using (MD5 md5 = MD5.Create())
                return md5.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        public static string GetMD5HashOfString(string text)
        {
            return BitConverter.ToString(GetMD5Bytes(text)).Replace("-", "").ToLowerInvariant();
        }

        public static byte[] GetSHA512Bytes(string text)
        {
            using (SHA512 sha = SHA512.Create())
                return sha.ComputeHash(Encoding.UTF8.GetBytes(text));
        }

        public static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherText, 0, cipherText.Length));
        }
    }
}
