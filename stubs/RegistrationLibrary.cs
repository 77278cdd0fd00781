// Stand-in for the maker's registration COM library (PrjSensysPFExpressRegDLL), which can't be had.
// It holds only the two calls the program makes: a keyed, reversible encryption of text. AES takes
// its key and starting vector from a SHA-256 hash of the key text, so the same text and key always
// give the same result.

using System;
using System.Security.Cryptography;
using System.Text;

namespace PrjSensysPFExpressRegDLL
{
    public class ClsSensysRegClass
    {
        public string NetDataEncrypt1(ref string plainText, ref string keys)
        {
            using (ICryptoTransform transform = CreateAes(keys).CreateEncryptor())
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        public string NetDataDecrypt1(ref string cipherText, ref string keys)
        {
            using (ICryptoTransform transform = CreateAes(keys).CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(transform.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static Aes CreateAes(string keys)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(keys));
            }
            Aes aes = Aes.Create();
            aes.Key = hash;
            byte[] vector = new byte[16];
            Array.Copy(hash, 16, vector, 0, 16);
            aes.IV = vector;
            return aes;
        }
    }
}
