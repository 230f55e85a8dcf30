using System.Security.Cryptography;
using System.Text;

namespace TORMEVEL.Security
{
    /// <summary>
    /// Hashes a fingerprint source (see TORMEVELFingerPrintFast.Value) to the MD5 hex string sent as
    /// customer_app_key.
    /// </summary>
    public static class TORMEVELFingerPrint
    {
        public static string GetHash(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(s)))
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
