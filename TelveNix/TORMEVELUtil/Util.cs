using System;
using System.Security.Cryptography;
using System.Text;

namespace TORMEVELUtil
{
    public static class Util
    {
        /// <summary>
        /// Returns def when s is not a whole number.
        /// </summary>
        public static int StringToInt(string s, int def)
        {
            int ret;
            return int.TryParse(s, out ret) ? ret : def;
        }

        /// <summary>
        /// The stored and compared form of a password: MD5 of its UTF-8 bytes as 32 lower-case hex
        /// characters.
        /// </summary>
        public static string GetMD5FromString(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(s ?? ""));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
