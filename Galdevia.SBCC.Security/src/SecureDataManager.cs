using System;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    /// <summary>
    /// This class offers encryption/decryption functionality for small amounts of data, 
    /// such as passwords. This class provides two types of encryption; one is based 
    /// on DPAPI also known as ProtectedData class and another is based on the EntLib security service.
    /// </summary>
    public sealed class SecureDataManager
    {
        /// <summary>
        /// Name of the symmetric provider that must be configured in the Enterprise Library
        /// cryptography settings; the static Protect and Unprotect fail without it.
        /// </summary>
        private const String m_defaultEncryptionProviderName = "DefaultEncryptionProvider";
        /// <summary>
        /// Returned when the crypto call yields zero bytes; exceptions are rethrown, not turned
        /// into this value.
        /// </summary>
        private static readonly String failedReturn = String.Empty;
        /// <summary>
        /// Null with the default constructor, meaning no extra entropy; the same entropy must be
        /// passed again to decrypt.
        /// </summary>
        private readonly byte[] entropy;
        private readonly DataProtectionScope scope;

        /// <summary>
        /// Creates an instance of SecureDataManager class with a default constructor.
        /// The Scope is default to LOCAL_MACHINE.
        /// </summary>
        public SecureDataManager()
        {
            // Any process on this machine can unprotect data sealed with the LocalMachine scope.
            this.scope = DataProtectionScope.LocalMachine;
        }

        /// <summary>
        /// Creates an instance of SecureDataManager class with parameters.
        /// </summary>
        /// <param name="entropy">Entropy or a random key for secure data encryption.</param>
        /// <param name="scope">Scope for local or currentuser protected data</param>
        public SecureDataManager(byte[] entropy, DataProtectionScope scope)
        {
            this.scope = scope;
            // The array is stored by reference, so later changes by the caller affect later calls.
            this.entropy = entropy;
        }

        /// <summary>
        /// Protect (encrypt) data.
        /// </summary>
        /// <param name="dataToBeEncrypted">Data to be encrypted.</param>
        /// <returns>Cipher of regular data.</returns>
        /// <remarks>May return failed return (empty string) if encryption fails.</remarks>
        public String ProtectData(String dataToBeEncrypted)
        {
            // Stays empty only when encryption produced no bytes.
            String returnVal = failedReturn;
            try
            {
                // An empty string is allowed and is encrypted like any other value.
                if (dataToBeEncrypted == null)
                    throw new ArgumentNullException("dataToBeEncrypted", "Data must be non-null");
                // UTF-16 bytes; UnprotectData must decode with Encoding.Unicode to round-trip.
                byte[] bytesToBeEncrypted = Encoding.Unicode.GetBytes(dataToBeEncrypted);
                byte[] encryptedBytes;

                //Protect - encrypt the data
                int encryptedBytesCount = EncryptDataToStream(bytesToBeEncrypted, this.entropy, this.scope, out encryptedBytes);
                // Output is Base64 so the cipher can be stored as text.
                if (encryptedBytesCount > 0)
                    returnVal = Convert.ToBase64String(encryptedBytes);

                // Wipes the plain-text copy. It is skipped if encryption throws, and the input
                // string itself is left intact.
                SecurityCommon.SecureClearBuffer(bytesToBeEncrypted);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }

            // Base64 cipher text, or empty if no bytes were produced.
            return returnVal;
        }

        /// <summary>
        /// Unprotect (decrypt) data.
        /// </summary>
        /// <param name="dataToBeDecrypted">ProtectedData to be decrypted.</param>
        /// <returns>Regular (clear/original) data of cipher text.</returns>
        /// <remarks>May return failed return (empty string) if decryption fails.</remarks>
        public String UnprotectData(String dataToBeDecrypted)
        {
            // Also returned when the decrypted bytes are empty, so an empty original string and a
            // failure cannot be told apart.
            String returnVal = failedReturn;
            try
            {
                // Null is rejected; malformed Base64 throws FormatException below.
                if (dataToBeDecrypted == null)
                    throw new ArgumentNullException("dataToBeDecrypted", "Data must be non-null");
                // Input must be the Base64 text produced by ProtectData with the same entropy and
                // scope.
                byte[] bytesToBeDecrypted = Convert.FromBase64String(dataToBeDecrypted);
                byte[] decryptedBytes;

                //Unprotect - decrypt the data
                int decryptedBytesCount = DecryptDataFromStream(bytesToBeDecrypted, this.entropy, this.scope, out decryptedBytes);
                // An empty plaintext decrypts to zero bytes and leaves the empty default.
                if (decryptedBytesCount > 0)
                    returnVal = System.Text.Encoding.Unicode.GetString(decryptedBytes);

                // Wipes the decrypted bytes; the returned string remains in managed memory.
                SecurityCommon.SecureClearBuffer(decryptedBytes);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            // Decrypted text, or empty.
            return returnVal;
        }

        /// <summary>
        /// Protect (encrypt) data.
        /// </summary>
        /// <param name="dataToBeEncrypted">Data to be encrypted.</param>
        /// <returns>Cipher of regular data.</returns>
        /// <remarks>May return failed return (empty string) if encryption fails.</remarks>
        public static String Protect(String dataToBeEncrypted)
        {
            // The static pair uses the Enterprise Library symmetric provider, not DPAPI; its
            // output cannot be read by UnprotectData.
            String returnVal = failedReturn;
            try
            {
                // An empty string is accepted.
                if (dataToBeEncrypted == null)
                    throw new ArgumentNullException("dataToBeEncrypted", "Data must be non-null");
                // UTF-16 encoding, matched by Unprotect.
                byte[] bytesToBeEncrypted = Encoding.Unicode.GetBytes(dataToBeEncrypted);
                byte[] encryptedBytes;

                //Protect - encrypt the data
                int encryptedBytesCount = EncryptDataToStream(bytesToBeEncrypted, out encryptedBytes);

                // Zero-length output leaves the empty default.
                if (encryptedBytesCount > 0)
                    returnVal = Convert.ToBase64String(encryptedBytes);

                // Clears the plain-text byte copy.
                SecurityCommon.SecureClearBuffer(bytesToBeEncrypted);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            // Base64 cipher text, or empty.
            return returnVal;
        }

        /// <summary>
        /// Unprotect (decrypt) data.
        /// </summary>
        /// <param name="dataToBeDecrypted">ProtectedData to be decrypted.</param>
        /// <returns>Regular (clear/original) data of cipher text.</returns>
        /// <remarks>May return failed return (empty string) if decryption fails.</remarks>
        public static String Unprotect(String dataToBeDecrypted)
        {
            // Must receive text produced by Protect, not ProtectData.
            String returnVal = failedReturn;
            try
            {
                // Null is rejected.
                if (dataToBeDecrypted == null)
                    throw new ArgumentNullException("dataToBeDecrypted", "Data must be non-null");
                // Malformed Base64 throws and is logged by the catch below.
                byte[] bytesToBeDecrypted = Convert.FromBase64String(dataToBeDecrypted);
                byte[] decryptedBytes;

                //Unprotect - decrypt the data
                int decryptedBytesCount = DecryptDataFromStream(bytesToBeDecrypted, out decryptedBytes);
                // Empty plaintext gives the empty default.
                if (decryptedBytesCount > 0)
                    returnVal = Encoding.Unicode.GetString(decryptedBytes);
                // Clears the decrypted byte copy.
                SecurityCommon.SecureClearBuffer(decryptedBytes);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }

            // Decrypted text, or empty.
            return returnVal;
        }

        #region Helpers
        /// <summary>
        /// DPAPI wrapper; returns the cipher length so callers can test for empty output.
        /// </summary>
        private static int EncryptDataToStream(byte[] buffer, byte[] entropy, DataProtectionScope scope, out byte[] encrypted)
        {
            encrypted = ProtectedData.Protect(buffer, entropy, scope);
            return encrypted.Length;
        }

        /// <summary>
        /// Throws CryptographicException on a wrong scope, wrong entropy or tampered input.
        /// </summary>
        private static int DecryptDataFromStream(byte[] buffer, byte[] entropy, DataProtectionScope scope, out byte[] decrypted)
        {
            decrypted = ProtectedData.Unprotect(buffer, entropy, scope);
            return decrypted.Length;
        }

        /// <summary>
        /// Uses the Enterprise Library provider named by m_defaultEncryptionProviderName.
        /// </summary>
        private static int EncryptDataToStream(byte[] buffer, out byte[] encrypted)
        {
            encrypted = Cryptographer.EncryptSymmetric(m_defaultEncryptionProviderName, buffer);
            return encrypted.Length;
        }

        /// <summary>
        /// Decrypts with the same named provider; the key comes from its configuration.
        /// </summary>
        private static int DecryptDataFromStream(byte[] buffer, out byte[] decrypted)
        {
            decrypted = Cryptographer.DecryptSymmetric(m_defaultEncryptionProviderName, buffer);
            return decrypted.Length;
        }
        #endregion
    }
}
