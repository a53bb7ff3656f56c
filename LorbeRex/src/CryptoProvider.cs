using System;
using System.Text;
using System.Security.Cryptography;

namespace LorbeRex
{
    /// <summary>
    /// Password hashing for the value lock; the hash is stored as the .PSW entry of a package.
    /// </summary>
    public static class CryptoProvider
    {
        /// <summary>
        /// MD5 of the UTF-8 text as upper-case hex digits.
        /// </summary>
        public static string CalculateHashMD5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
