/*
 * Overwrites the memory of strings and byte arrays with zeros through a native call, and copies
 * text into and out of SecureString. The clear methods pin the object so the garbage collector
 * cannot move it while its bytes are zeroed.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Security
{
    public static class SecurityCommon
    {
        /// <summary>
        /// Binds the kernel32 export RtlZeroMemory under the name ZeroMemory.
        /// </summary>
        [DllImport("KERNEL32.DLL", EntryPoint = "RtlZeroMemory")]
        static extern void ZeroMemory(IntPtr destination, Int32 length);

        public static void SecureClearString(String toBeZeroed)
        {
            if (String.IsNullOrEmpty(toBeZeroed))
                return;
            GCHandle pinnedString = GCHandle.Alloc(toBeZeroed, GCHandleType.Pinned);
            if (IntPtr.Zero != GCHandle.ToIntPtr(pinnedString))
            {
                // Length counts chars, and each char is two bytes, so a 5-char string clears 10
                // bytes. The string object is changed in place, so every reference to it sees the
                // zeros, including a shared literal.
                ZeroMemory(pinnedString.AddrOfPinnedObject(), toBeZeroed.Length * 2);
                pinnedString.Free();
            }
        }
        public static void SecureClearBuffer(byte[] toBeZeroed)
        {
            if (toBeZeroed == null)
                return;
            GCHandle pinnedBuffer = GCHandle.Alloc(toBeZeroed, GCHandleType.Pinned);
            if (IntPtr.Zero != GCHandle.ToIntPtr(pinnedBuffer))
            {
                // Byte arrays clear exactly Length bytes; an empty array pins and clears nothing.
                ZeroMemory(pinnedBuffer.AddrOfPinnedObject(), toBeZeroed.Length);
                pinnedBuffer.Free();
            }
        }

        /// <summary>
        /// Null or empty input gives an empty SecureString rather than an exception, and the result
        /// is left writable.
        /// </summary>
        public static SecureString CreateSecureString(String toBeSecured)
        {
            SecureString secureString = new SecureString();

            if (!String.IsNullOrEmpty(toBeSecured))
                foreach (Char chr in toBeSecured)
                    secureString.AppendChar(chr);

            return secureString;
        }

        /// <summary>
        /// Copies the contents into a BSTR, builds a managed string from it, then zeroes and frees
        /// the BSTR. Null input returns null, and the returned managed string is not cleared.
        /// </summary>
        public static String RecoverSecureString(SecureString secureString)
        {
            String results = null;

            if (secureString != null)
            {
                IntPtr toBeRecovered = Marshal.SecureStringToBSTR(secureString);
                results = Marshal.PtrToStringUni(toBeRecovered);
                Marshal.ZeroFreeBSTR(toBeRecovered);
            }

            return results;
        }
    }
}
