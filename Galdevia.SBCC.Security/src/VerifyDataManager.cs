using System;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// One-way hashing of small data such as passwords, through the Enterprise Library hash provider named
    /// by the caller (the default one for text). The hash is returned Base64-encoded, so equal input gives
    /// an equal string that can be stored and compared.
    /// </summary>
    public static class VerifyDataManager
    {
        private const String m_defaultHashProviderName = "DefaultHashProvider";

        public static String HashData(String plainText)
        {
            return HashData(Encoding.UTF8.GetBytes(plainText ?? String.Empty), m_defaultHashProviderName);
        }

        public static String HashData(byte[] data, String hashProviderName)
        {
            return Convert.ToBase64String(Cryptographer.CreateHash(hashProviderName, data));
        }

        /// <summary>
        /// True when hashedText is the hash of plainText.
        /// </summary>
        public static bool VerifyHash(String plainText, String hashedText)
        {
            return String.Equals(HashData(plainText), hashedText, StringComparison.Ordinal);
        }
    }
}
