using System;
using System.Runtime.InteropServices;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;

namespace Galdevia.SBCC.Core
{
	/// <summary>
	/// Provides interoperability with system-provided unmanaged code.
	/// </summary>
    public static class NativeMethods
    {
        /// <summary>
        /// Closes an open object handle.
        /// </summary>
        /// <param name="handle">A valid handle to an open object.</param>
        /// <returns>True if the function succeeds.</returns>
		[DllImport("kernel32.dll", EntryPoint = "CloseHandle")]
        private static extern bool Native_CloseHandle(SafeHandle handle);
		
		///<summary>
		/// Closes an open object handle.
		///</summary>
		///<param name="handle">A valid handle to an open object.</param>
		///<returns>True if the function succeeds.</returns>
		public static bool CloseHandle(SafeHandle handle)
        {
            try
            {
                // An invalid handle is reported as ArgumentNullException, not passed to the native
                // call; a null handle throws NullReferenceException here instead.
                if (handle.IsInvalid)
                {
                    throw new ArgumentNullException("handle", "Handle must be non-null");
                }

                // The native result is returned as is; false means the close failed.
                bool closed = Native_CloseHandle(handle);
                if (closed)
                {
                    handle.SetHandleAsInvalid();
                }
                return closed;
            }
            catch (Exception ex)
            {
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
