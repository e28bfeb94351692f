// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer
// (symmetric part, the members this code calls). A symmetric provider is named in the application's config:
// <appSettings><add key="symmetricCryptoProvider:NAME" value="BASE64 KEY (16, 24 or 32 bytes)" /></appSettings>.
// The cipher is AES-CBC with PKCS7 padding; the random IV is written in front of the cipher text.
// Hash providers: every named provider hashes with SHA-256, unsalted (the providers' settings aren't modelled).
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;

namespace Microsoft.Practices.EnterpriseLibrary.Security.Cryptography
{
    public static class Cryptographer
    {
        public const string ProviderKeyPrefix = "symmetricCryptoProvider:";

        public static byte[] EncryptSymmetric(string symmetricInstance, byte[] plaintext)
        {
            if (plaintext == null) throw new ArgumentNullException("plaintext");
            using (Aes aes = CreateAlgorithm(symmetricInstance))
            {
                aes.GenerateIV();
                using (MemoryStream output = new MemoryStream())
                {
                    output.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        crypto.Write(plaintext, 0, plaintext.Length);
                        crypto.FlushFinalBlock();
                    }
                    return output.ToArray();
                }
            }
        }

        public static byte[] DecryptSymmetric(string symmetricInstance, byte[] ciphertext)
        {
            if (ciphertext == null) throw new ArgumentNullException("ciphertext");
            using (Aes aes = CreateAlgorithm(symmetricInstance))
            {
                int ivLength = aes.BlockSize / 8;
                if (ciphertext.Length < ivLength) throw new CryptographicException("The cipher text is too short");
                byte[] iv = new byte[ivLength];
                Array.Copy(ciphertext, iv, ivLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(ciphertext, ivLength, ciphertext.Length - ivLength);
                }
            }
        }

        public static byte[] CreateHash(string hashInstance, byte[] plaintext)
        {
            if (plaintext == null) throw new ArgumentNullException("plaintext");
            // hashInstance is ignored here, so any provider name, even one that is not configured,
            // hashes the same way; Enterprise Library instead looks up the named hash provider in
            // its configuration.
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(plaintext);
            }
        }

        private static Aes CreateAlgorithm(string symmetricInstance)
        {
            string key = ConfigurationManager.AppSettings[ProviderKeyPrefix + symmetricInstance];
            if (string.IsNullOrEmpty(key))
                throw new ConfigurationErrorsException("The symmetric crypto provider \"" + symmetricInstance + "\" is not configured (appSettings key \"" + ProviderKeyPrefix + symmetricInstance + "\")");
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Convert.FromBase64String(key);
            return aes;
        }
    }
}
