using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>  
    /// Manages data we wish to protect using the Data 
    /// Protection API (DPAPI). 
    /// </summary>  
    public sealed class SecureDataManager
    {
        // Defines where data is to be protected:  
        // DataProtectionScope.CurrentUser  
        //      Data can be unencrypted only by the same user on the same computer.  
        // DataProtectionScope.LocalMachine  
        //      Data can be unencrypted by any process running on the same computer.  
        private readonly DataProtectionScope scope;

        // Optional additional entropy  
        private readonly byte[] entropy;

        private const string m_defaultEncryptionProviderName = "DefaultEncryptionProvider";

        /// <summary>
        /// Failure is signalled by an empty string rather than null, so callers cannot tell a
        /// failure apart from encrypting an empty input.
        /// </summary>
        private static readonly string failedReturn = String.Empty;

        /// <summary>  
        /// Constructor  
        /// </summary>  
        public SecureDataManager()
        {
            // The default uses machine scope with no entropy. Any process on this computer can
            // decrypt the data, but only on this computer.
            scope = DataProtectionScope.LocalMachine;
        }

        /// <summary>  
        /// Constructor that allows for creation machine scope and  
        /// custom entropy data. 
        /// This was the original call before converting to non interop method.
        /// </summary>  
        /// <param name="entropy"></param>  
        /// <param name="scope"></param>  
        public SecureDataManager(byte[] entropy, DataProtectionScope scope)
        {
            this.scope = scope;
            this.entropy = entropy;
        }
 
        /// <summary>  
        /// This was the original call before converting to native EnterpriseLibrary method.   
        /// Encrypt (using DPAPI) the string with optional entropy.  
        /// </summary>  
        /// <param name="dataToBeEncrypted">String that is to be protected/encrypted</param>  
        /// <returns>Base-64 encoded string representing the encrypted data.</returns>  
        public string ProtectData(string dataToBeEncrypted)
        {
            // Failure returns an empty string  
            string sEncryptedData = failedReturn;

            // Someone is going to try to encrypt a null string  
            if (dataToBeEncrypted == null)
            {
                throw new ArgumentNullException("dataToBeEncrypted", "Data must be non-null");
            }

            // Note the conversion from String to byte[] requires Unicode encoding  
            // Pad string with known information if return of lengths are too little in decrypt
            byte[] unencryptedBytes = System.Text.Encoding.Unicode.GetBytes(dataToBeEncrypted);

            // Raw array to receive the encrypted data  
            byte[] encryptedBytes;

            int bytesWritten = EncryptDataToStream(unencryptedBytes, entropy, scope, out encryptedBytes);
            // Protect output is never empty, even for empty input. So an empty result string here
            // comes only from an exception, which is not caught and reaches the caller.
            if (bytesWritten > 0)
            {
                // Encryption succeeded transform to Base64              
                sEncryptedData = Convert.ToBase64String(encryptedBytes);            
            }

            // Fill arrays with zeros as they are not needed anymore
            SecurityCommon.SecureClearBuffer(unencryptedBytes);
            return sEncryptedData;
        }

        /// <summary>  
        /// This was the original call before converting to native EnterpriseLibrary method.   
        /// Decrypt (using DPAPI) the string with option entropy.  
        /// </summary>  
        /// <param name="dataToBeDecrypted">Base 64-encoded string representing the data to be decrypted</param>  
        /// <returns>String representing unencrypted (but protected) data</returns>  
        public string UnprotectData(string dataToBeDecrypted)
        {
            // Failure returns an empty string  
            string sUnencryptedData = failedReturn;

            // Someone is going to try to decrypt a null string  
            if (dataToBeDecrypted == null)
            {
                throw new ArgumentNullException("dataToBeDecrypted", "Data must be non-null");
            }

            // Convert to a byte[] to read by DecryptDataFromStream  
            byte[] sEncryptedData = Convert.FromBase64String(dataToBeDecrypted);
            byte[] decryptedBytes;

            // Entropy and scope must be the same ones used when the data was protected. Otherwise
            // Unprotect throws CryptographicException.
            int bytesDecrypted = DecryptDataFromStream(sEncryptedData, entropy, scope, out decryptedBytes);
            if (bytesDecrypted > 0)
            {
                sUnencryptedData = System.Text.Encoding.Unicode.GetString(decryptedBytes);
            }

            // Fill array with zeros as they are not needed anymore
            SecurityCommon.SecureClearBuffer(decryptedBytes);
            return sUnencryptedData;
        }

        /// <summary>  
        /// New call that uses native library for DPAPI
        /// Encrypt (using DPAPI) the string.  
        /// </summary>  
        /// <param name="dataToBeEncrypted">String that is to be protected/encrypted</param>  
        /// <returns>Base-64 encoded string representing the encrypted data.</returns>  
        public static string Protect(string dataToBeEncrypted)
        {
            // Failure returns an empty string  
            string sEncryptedData = failedReturn;

            // Someone is going to try to encrypt a null string  
            if (dataToBeEncrypted == null)
            {
                throw new ArgumentNullException("dataToBeEncrypted", "Data must be non-null");
            }

            // Note the conversion from String to byte[] requires Unicode encoding  
            // Pad string with known information if return of lengths are too little in decrypt
            byte[] unencryptedBytes = System.Text.Encoding.Unicode.GetBytes(dataToBeEncrypted);

            // Raw array to receive the encrypted data  
            byte[] encryptedBytes;

            int bytesWritten = EncryptDataToStream(unencryptedBytes, out encryptedBytes);
            if (bytesWritten > 0)
            {
                // Encryption succeeded transform to Base64              
                sEncryptedData = Convert.ToBase64String(encryptedBytes);
            }

            // Fill arrays with zeros as they are not needed anymore
            SecurityCommon.SecureClearBuffer(unencryptedBytes);
            return sEncryptedData;
        }

        /// <summary>  
        /// New call that uses native library for DPAPI
        /// Decrypt (using DPAPI) the string.  
        /// </summary>  
        /// <param name="dataToBeDecrypted">Base 64-encoded string representing the data to be decrypted</param>  
        /// <returns>String representing unencrypted (but protected) data</returns>  
        public static string Unprotect(string dataToBeDecrypted)
        {
            // Failure returns an empty string  
            string sUnencryptedData = failedReturn;

            // Someone is going to try to decrypt a null string  
            if (dataToBeDecrypted == null)
            {
                throw new ArgumentNullException("dataToBeDecrypted", "Data must be non-null");
            }

            // Convert to a byte[] to read by DecryptDataFromStream  
            byte[] sEncryptedData = Convert.FromBase64String(dataToBeDecrypted);
            byte[] decryptedBytes;

            int bytesDecrypted = DecryptDataFromStream(sEncryptedData, out decryptedBytes);

            if (bytesDecrypted > 0)
            {
                sUnencryptedData = System.Text.Encoding.Unicode.GetString(decryptedBytes);
            }

            // Fill array with zeros as they are not needed anymore
            SecurityCommon.SecureClearBuffer(decryptedBytes);
            return sUnencryptedData;
        }

        /// <summary>  
        /// This was the original call before converting to native EnterpriseLibrary method.  
        /// Uses the DPAPI ProtectedData.Protect with optional entropy that is provided. 
        /// Hidden function so you cannot directly call it - user class methods above. 
        /// </summary>  
        /// <param name="buffer">data we need to encrypt</param>  
        /// <param name="entropy">salt for encryption</param>  
        /// <param name="scope">scope where data can be unencrypted (CurrentUser or Local Machine)</param>  
        /// <returns>number of bytes encrypted</returns>  
        private static int EncryptDataToStream(byte[] buffer, byte[] entropy, DataProtectionScope scope, out byte[] encrypted)
        {
            encrypted = ProtectedData.Protect(buffer, entropy, scope);
            return encrypted.Length;
        }

        /// <summary>  
        /// This was the original call before converting to native EnterpriseLibrary method.  
        /// Uses the DPAPI ProtectedData.Unprotect with optional entropy that is provided. 
        /// Hidden function so you cannot directly call it - user class methods above. 
        /// </summary>  
        /// <param name="buffer">data we need to decrypt</param>  
        /// <param name="entropy">salt for decryption</param>  
        /// <param name="scope">scope where data can be unencrypted (CurrentUser or Local Machine)</param>  
        /// <returns>size of unencrypted data</returns>  
        private static int DecryptDataFromStream(byte[] buffer, byte[] entropy, DataProtectionScope scope, out byte[] decrypted)
        {
            decrypted = ProtectedData.Unprotect(buffer, entropy, scope);
            return decrypted.Length;
        }

        /// <summary>  
        /// This new version uses the EnterpriseLibrary Encryption classes.    
        /// Uses the DPAPI ProtectedData.Protect with optional entropy that is provided. 
        /// Hidden function so you cannot directly call it - user class methods above. 
        /// </summary>  
        /// <param name="buffer">data we need to encrypt</param>  
        /// <param name="scope">scope where data can be unencrypted (CurrentUser or Local Machine)</param>  
        /// <returns>number of bytes encrypted</returns>  
        private static int EncryptDataToStream(byte[] buffer, out byte[] encrypted)
        {
            // The provider with this name must be present in the application's Enterprise Library
            // configuration, or the call fails.
            encrypted = Cryptographer.EncryptSymmetric(m_defaultEncryptionProviderName, buffer);
                return encrypted.Length;
        }

        /// <summary>  
        /// This new version uses the EnterpriseLibrary Encryption classes.    
        /// Uses the DPAPI ProtectedData.Unprotect with optional entropy that is provided. 
        /// Hidden function so you cannot directly call it - user class methods above. 
        /// </summary>  
        /// <param name="buffer">data we need to decrypt</param>  
        /// <param name="scope">scope where data can be unencrypted (CurrentUser or Local Machine)</param>  
        /// <returns>size of unencrypted data</returns>  
        private static int DecryptDataFromStream(byte[] buffer, out byte[] decrypted)
        {
                   decrypted = Cryptographer.DecryptSymmetric(m_defaultEncryptionProviderName, buffer);
                return decrypted.Length;
        }
    }

    /// <summary>
    /// These helpers overwrite managed memory in place through a pinned handle. They depend on the
    /// object being pinned, so the garbage collector cannot move it during the write.
    /// </summary>
    public static class SecurityCommon
    {
        // Methods to Zero out strings in memory
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        static extern void ZeroMemory(IntPtr destination, int length);
        
        /// <summary>  
        /// This method will overwrite the sensitive data in memory
        /// Arguments: string to zero out 
        /// </summary>  
        public static void SecureClearString(string toBeZeroed)
        {
            // Null and empty strings are ignored. Interned or literal strings would be overwritten
            // for every user that shares them.
            if (!String.IsNullOrEmpty(toBeZeroed))
            {
                // Non-algorithmic optimization vulnerability - doesn't matter it is the string we want to overwrite not a byte copy.
                GCHandle pinnedObject = GCHandle.Alloc(toBeZeroed, GCHandleType.Pinned);
                if (IntPtr.Zero != GCHandle.ToIntPtr(pinnedObject))
                {
                    // Zero out 2 bytes for every string as they are Unicode
                    ZeroMemory(pinnedObject.AddrOfPinnedObject(), toBeZeroed.Length*2);
                    pinnedObject.Free();
                }
            }
        }  
        
        /// <summary>  
        /// This method will overwrite the sensitive data in memory
        /// Arguments: byte stream to zero out 
        /// </summary>  
        public static void SecureClearBuffer(byte[] toBeZeroed)
        {
            if (toBeZeroed != null)
            {
                GCHandle pinnedObject = GCHandle.Alloc(toBeZeroed, GCHandleType.Pinned);
                if (IntPtr.Zero != GCHandle.ToIntPtr(pinnedObject))
                {
                    ZeroMemory(pinnedObject.AddrOfPinnedObject(), toBeZeroed.Length);
                    pinnedObject.Free();
                }
            }
        }

        /// <summary>
        /// This method converts a string to a System.Security.SecureString instance.
        /// Use this method to set the properties on the object.  This method will move
        /// the contents of the clear text argument to a SecureString instance. The string
        /// argument will still need to be "zero'd" out after returning from this call.
        /// </summary>
        /// <param name="toBeSecured">The clear text string which will be converted to a SecureString.</param>
        /// <returns>An instance of System.Security.SecureString holding the contents of toBeSecured.  If
        /// null or an empty string is passed in an empty SecureString instance will be returned to the caller.</returns>
        public static System.Security.SecureString CreateSecureString(string toBeSecured)
        {
            System.Security.SecureString secureString = new System.Security.SecureString();

            // A null input gives an empty SecureString and not an exception.
            if (!String.IsNullOrEmpty(toBeSecured))
            {
                for (int i = 0; i < toBeSecured.Length; i++ )
                {
                    secureString.AppendChar(toBeSecured[i]);
                }
            }

            return secureString;
        }

        /// <summary>
        /// This method performs the complement of the conversion back to string
        /// method.  The contents of the SecureString are transferred to a clear
        /// text instance of a String class and returned to the caller.  It should be
        /// noted that the returned string value will not be protected.
        /// </summary>
        /// <param name="secureString">The SecureString instance which contains contents to be decrypted.</param>
        /// <returns>A string instance containing the cleartext data held by the secureString argument.  If
        /// secureString contains no data or a null is passed in an empty string will be returned to the caller.</returns>
        public static string RecoverSecureString(System.Security.SecureString secureString)
        {
            // Despite the summary, a null argument returns null, not an empty string.
            string clearText = null;

            if (secureString != null)
            {
                System.IntPtr bstr = Marshal.SecureStringToBSTR(secureString);
                clearText = Marshal.PtrToStringUni(bstr);
                // This zeroes the unmanaged BSTR copy. The managed string in clearText stays
                // readable.
                Marshal.ZeroFreeBSTR(bstr);
            }

            return clearText;
        }
    }     
}
