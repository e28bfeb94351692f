/*
 * Starts, inspects and terminates Windows processes, and launches a program into the interactive
 * user's session from a process running as local system.
 * CreateUIProcessForServiceRunningAsLocalSystem finds the first active session through
 * GetActiveSessionID, takes that session's user token, builds the user's environment block, loads
 * the user's profile and calls CreateProcessAsUser, then hands the profile handle back through its
 * out parameter. That handle is what the public UnloadUserProfile takes; it fetches the active
 * session's token again and releases the profile, so the two calls pair up around the child
 * process's lifetime. In both session methods, native failures become Exceptions carrying the
 * Win32 last-error code, and native handles are released in finally blocks. The other helpers wrap
 * System.Diagnostics.Process for starting, finding and killing processes by name, and enable one
 * named privilege on a process token.
 */
using Galdevia.SBCC.Diagnostics;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Xml.Serialization;

namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Helper class that starts, inspects and terminates processes, including
    /// spawning a process in the active user session when running as a service.
    /// </summary>
    public class ProcessManager
    {
        #region DLL Imports
        
        /// <summary>
        /// Called with exactly one privilege and no buffer for the previous state, so BufferLength
        /// is passed as 0 together with a zero PreviousState pointer.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true),]
        private static extern bool AdjustTokenPrivileges
        (
            IntPtr              in_hToken,
            [MarshalAs( UnmanagedType.Bool )]  
            Boolean             DisableAllPrivileges,
            ref TOKEN_PRIVILEGES   NewState,
            UInt32              BufferLength,
            IntPtr              PreviousState,
            IntPtr              ReturnLength
        );

        /// <summary>
        /// Opens the token of the given process with the rights in DesiredAccess and returns the
        /// token handle through TokenHandle.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken
        (
            IntPtr      ProcessHandle,
            UInt32      DesiredAccess,
            out IntPtr  TokenHandle
        );

        /// <summary>
        /// Maps a privilege name to the LUID that identifies that privilege on the system named by
        /// lpSystemName.
        /// </summary>
        [DllImport( "advapi32.dll", SetLastError = true, CharSet = CharSet.Auto )]
        static extern bool LookupPrivilegeValue
        (
            string  lpSystemName,
            string  lpName,
            out LUID  lpLuid
        );

        /// <summary>
        /// Builds the environment variables of the user behind the token. Passing false for
        /// inheritance keeps this process's own variables out of the block. A block from this call
        /// is released with DestroyEnvironmentBlock.
        /// </summary>
        [DllImport( "userenv.dll", SetLastError = true )]
        private static extern Boolean CreateEnvironmentBlock
        (
            out IntPtr out_ptrEnvironmentBlock,
            IntPtr in_ptrTokenHandle,
            Boolean in_bInheritProcessEnvironment
        );

        [DllImport( "userenv.dll", SetLastError = true )]
        static extern Boolean DestroyEnvironmentBlock
        ( 
            IntPtr in_ptrEnvironmentBlock 
        );

        [DllImport( "kernel32.dll", SetLastError = true )]
        static extern Boolean CloseHandle( IntPtr handle );

        /// <summary>
        /// Returns the primary token of the user logged on to a session. The call needs the caller
        /// to run as local system, which is why the failure paths below report the process identity
        /// when it is not NT AUTHORITY\SYSTEM.
        /// </summary>
        [DllImport( "wtsapi32.dll", SetLastError = true )]
        static extern bool WTSQueryUserToken
        ( 
            UInt32 in_nSessionID,
            out IntPtr out_ptrTokenHandle 
        );

        /// <summary>
        /// Allocates an array of WTS_SESSION_INFO in ppSessionInfo and writes the number of entries
        /// to pCount. The array is released with WTSFreeMemory.
        /// </summary>
        [DllImport( "wtsapi32.dll", SetLastError = true )]
        static extern int WTSEnumerateSessions
        (
            IntPtr hServer,
            Int32 Reserved,
            Int32 Version,
            ref IntPtr ppSessionInfo,
            ref Int32 pCount
        );

        /// <summary>
        /// Allocates ppBuffer for the requested information class. The buffer belongs to the
        /// caller, who releases it with WTSFreeMemory.
        /// </summary>
        [DllImport( "Wtsapi32.dll", SetLastError = true )]
        static extern bool WTSQuerySessionInformation
        (
             IntPtr hServer,
             int sessionId,
             WTS_INFO_CLASS wtsInfoClass,
             out IntPtr ppBuffer,
             out uint pBytesReturned 
        );
 
        [DllImport( "wtsapi32.dll" )]
        static extern void WTSFreeMemory
        (
            IntPtr memory
        );


        /// <summary>
        /// Loads the user's profile and writes the resulting handle into hProfile of the
        /// PROFILEINFO passed by reference.
        /// </summary>
        [DllImport( "userenv.dll", SetLastError = true, CharSet = CharSet.Unicode )]
        static extern bool LoadUserProfile
        (
            IntPtr hToken,
            ref PROFILEINFO lpProfileInfo
        );

        [DllImport( "userenv.dll", SetLastError = true )]
        static extern bool UnloadUserProfile
        (
            IntPtr hToken,
            IntPtr hProfile
        );

        /// <summary>
        /// With CharSet.Auto the string arguments are marshalled as Unicode, which matches the
        /// CREATE_UNICODE_ENVIRONMENT flag passed by the caller.
        /// </summary>
        [DllImport( "advapi32.dll", SetLastError = true, CharSet = CharSet.Auto )]
        static extern bool CreateProcessAsUser
        (
            IntPtr in_ptrUserTokenHandle,
            string in_strApplicationName,
            string in_strCommandLine,
            ref SECURITY_ATTRIBUTES in_oProcessAttributes,
            ref SECURITY_ATTRIBUTES in_oThreadAttributes,
            bool in_bInheritHandles,
            CreationFlags in_eCreationFlags,
            IntPtr in_ptrEnvironmentBlock,
            string in_strCurrentDirectory,
            ref STARTUPINFO in_oStartupInfo,
            ref PROCESS_INFORMATION in_oProcessInformation
        );

        #endregion
        
        /// <summary>
        /// Structure used in the call to CreateProcessAsUser
        /// </summary>
        [StructLayout( LayoutKind.Sequential )] 
        private struct PROCESS_INFORMATION 
        {
            /// <summary>
            /// Handles to the new process and its main thread. The finally block closes them;
            /// closing them does not end the process.
            /// </summary>
            public IntPtr hProcess;
            public IntPtr hThread;
            public int dwProcessID;
            public int dwThreadID;
        } 
 
 
        /// <summary>
        /// Structure used in the call to CreateProcessAsUser
        /// </summary>
        [StructLayout( LayoutKind.Sequential )] 
        private struct SECURITY_ATTRIBUTES 
        {
            /// <summary>
            /// Must hold the size of this struct before the native call; a zero
            /// lpSecurityDescriptor requests the default security.
            /// </summary>
            public Int32 Length; 
            public IntPtr lpSecurityDescriptor; 
            public bool bInheritHandle; 
        }
 
 
        /// <summary>
        /// Structure used in the call to CreateProcessAsUser
        /// </summary>
        [StructLayout( LayoutKind.Sequential )] 
        private struct STARTUPINFO 
        { 
            /// <summary>
            /// Must hold the size of this struct; fields left at zero request default behaviour.
            /// </summary>
            public Int32 cb; 
            public string lpReserved; 
            public string lpDesktop; 
            public string lpTitle; 
            public Int32 dwX; 
            public Int32 dwY; 
            public Int32 dwXSize; 
            public Int32 dwYSize; 
            public Int32 dwXCountChars; 
            public Int32 dwYCountChars; 
            public Int32 dwFillAttribute; 
            public Int32 dwFlags; 
            public Int16 wShowWindow; 
            public Int16 cbReserved2; 
            public IntPtr lpReserved2; 
            public IntPtr hStdInput; 
            public IntPtr hStdOutput; 
            public IntPtr hStdError; 
        } 


        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct LUID
        {
            /// <summary>
            /// A LUID is one 64-bit value split into two 32-bit halves, low part first.
            /// </summary>
            public uint m_nLowPart;
            public uint m_nHighPart;
        } 

        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
        private struct WTS_SESSION_INFO
        {
            public Int32 SessionID;
            /// <summary>
            /// The station name arrives as a pointer to an ANSI string and is copied into a managed
            /// string by PtrToStructure.
            /// </summary>
            [MarshalAs( UnmanagedType.LPStr )]
            public String pWinStationName;
            public WTS_CONNECTSTATE_CLASS State;
        }

        [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
        struct TOKEN_PRIVILEGES 
        {
            /// <summary>
            /// The native structure has a count followed by an inline array; here the array holds
            /// room for only one LUID and attribute pair, so the count must stay 1.
            /// </summary>
            public int m_nPrivilegeCount;
            public LUID m_oLUID;
            public int m_nAttributes;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct PROFILEINFO 
        {
            /// <summary>
            /// Must hold the size of this struct before LoadUserProfile; lpUserName must also be
            /// set.
            /// </summary>
            public Int32 dwSize;
            public Int32 dwFlags;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpUserName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpProfilePath;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpDefaultPath;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpServerName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpPolicyPath;
            public IntPtr hProfile;
        }


        /// <summary>
        /// Session information classes
        /// </summary>
        private enum WTS_INFO_CLASS : int
        {
            /// <summary>
            /// Values start at 0 and follow the native order, so WTSUserName is 5. Inserting or
            /// reordering members would change the numbers sent to WTSQuerySessionInformation.
            /// </summary>
            WTSInitialProgram ,
            WTSApplicationName,
            WTSWorkingDirectory,
            WTSOEMId,
            WTSSessionId,
            WTSUserName,
            WTSWinStationName,
            WTSDomainName ,
            WTSConnectState,
            WTSClientBuildNumber,
            WTSClientName,
            WTSClientDirectory,
            WTSClientProductId,
            WTSClientHardwareId,
            WTSClientAddress,
            WTSClientDisplay,
            WTSClientProtocolType
        }

        /// <summary>
        /// Values are bits and can be OR'ed; only CREATE_UNICODE_ENVIRONMENT is passed anywhere in
        /// this class.
        /// </summary>
        [Flags]
        private enum CreationFlags : int
        {
            CREATE_SUSPENDED        = 0x00000004,
            CREATE_NEW_CONSOLE      = 0x00000010,
            CREATE_NEW_PROCESS_GROUP = 0x00000200,
            CREATE_UNICODE_ENVIRONMENT = 0x00000400,
            CREATE_SEPARATE_WOW_VDM = 0x00000800,
            CREATE_DEFAULT_ERROR_MODE = 0x04000000, 
        }

        private enum WTS_CONNECTSTATE_CLASS : int
        {
            /// <summary>
            /// WTSActive is 0, the state GetActiveSessionID looks for; the member order must match
            /// the native enumeration.
            /// </summary>
            WTSActive,
            WTSConnected,
            WTSConnectQuery,
            WTSShadow,
            WTSDisconnected,
            WTSIdle,
            WTSListen,
            WTSReset,
            WTSDown,
            WTSInit
        }

        /// <summary>
        /// OR'ed with TOKEN_ADJUST_PRIVILEGES when opening the token: 0x20 | 0x08 gives 0x28,
        /// enough to query the token and change its privileges.
        /// </summary>
        private const Int32 TOKEN_QUERY = 0x00000008;
        private const Int32 TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        private const Int32 SE_PRIVILEGE_ENABLED = 0x00000002;
        /// <summary>
        /// The last error WTSQueryUserToken sets when no user is logged on to the session.
        /// </summary>
        private const Int32 ERROR_NO_TOKEN = 1008;
        private const Int32 RPC_S_INVALID_BINDING = 1702;

        /// <summary>
        /// Adjusts the given process's token privileges
        /// </summary>
        /// <param name="in_ptrProcessHandle">Process handle</param>
        /// <param name="in_strTokenToEnable">Token to enable</param>
        public static bool AdjustProcessTokenPrivileges
        (
            IntPtr  in_ptrProcessHandle,
            string  in_strTokenToEnable
        )
        {
            // adjust the handle for the SE DEBUG ACCESS
            IntPtr adjHandle;

            // open the access token
            if(!OpenProcessToken( in_ptrProcessHandle, ( TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY ), out adjHandle ))
            {
                // Returning false leaves the cause to the caller, who can read it through
                // Marshal.GetLastWin32Error because the imports set SetLastError.
                return false;
            }

            // initialize the privileges
            LUID luidDebugPrivilege;
            if (!LookupPrivilegeValue( string.Empty, in_strTokenToEnable, out luidDebugPrivilege ))
            {
                return false;
            }
            TOKEN_PRIVILEGES tkpDebugPrivilege;
            // One entry, matching the single inline slot of TOKEN_PRIVILEGES.
            tkpDebugPrivilege.m_nPrivilegeCount = 1;

            tkpDebugPrivilege.m_oLUID = luidDebugPrivilege;
            tkpDebugPrivilege.m_nAttributes = SE_PRIVILEGE_ENABLED;

            // DisableAllPrivileges is false, so only the entry in NewState is applied and the rest
            // of the token stays as it was.
            if (!AdjustTokenPrivileges(adjHandle, false, ref tkpDebugPrivilege, 0, IntPtr.Zero, IntPtr.Zero))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Starts the given process with the given options.
        /// </summary>
        /// <param name="in_strTarget">The target process</param>
        /// <param name="in_strArguments">The command line arguments</param>
        /// <param name="process">The started process</param>
        /// <returns>The process id, or -1 if the process was not started</returns>
        public static int SimpleProcessStart( string in_strTarget, string in_strArguments, out Process process, 
            bool useShell = false, string shellVerb = null, ProcessPriorityClass priority = ProcessPriorityClass.Normal, 
            bool loadProfile = false, bool noWindow = false, ProcessWindowStyle windowStyle = ProcessWindowStyle.Normal)
        {
            // The Process object is handed out before Start, so the caller receives it even when
            // Start returns false.
            process = new Process();
            process.StartInfo.FileName = in_strTarget;
            process.StartInfo.Arguments = in_strArguments;
            process.StartInfo.LoadUserProfile = loadProfile;
            process.StartInfo.CreateNoWindow = noWindow;
            process.StartInfo.WindowStyle = windowStyle;
            process.StartInfo.UseShellExecute = useShell;
            // The verb is set only when one is given; verbs take effect only when useShell is
            // true.
            if (!string.IsNullOrEmpty(shellVerb))
            {
                process.StartInfo.Verb = shellVerb;
            }

            // The priority class can only be set on a running process, so it is applied after
            // Start. Start returns false when no new process was started, for example when the
            // shell hands the request to an existing one, and the method then returns -1.
            if (process.Start())
            {
                process.PriorityClass = priority;
                return process.Id;
            }

            return -1;
        }

        /// <summary>
        /// Create a process when the service acting as the parent ig running as local system
        /// </summary>
        /// <param name="in_strTarget">The target process</param>
        /// <param name="in_strArguments">The command line arguments</param>
        /// <param name="l_ptrProfile">The loaded user profile handle</param>
        /// <returns></returns>
        public static int CreateUIProcessForServiceRunningAsLocalSystem( string in_strTarget, string in_strArguments, out IntPtr l_ptrProfile )
        {
            // All structs start zeroed, so the handle fields stay IntPtr.Zero until a call fills
            // them and the finally block can tell what was opened.
            PROCESS_INFORMATION ProcessInformation = new PROCESS_INFORMATION();
            SECURITY_ATTRIBUTES l_oSecurityAttributes = new SECURITY_ATTRIBUTES();
            STARTUPINFO l_oStartupInfo = new STARTUPINFO();
            PROFILEINFO l_oProfileInfo = new PROFILEINFO();
            int l_nActiveSessionId;

            IntPtr l_ptrEnvironmentBlock = IntPtr.Zero;
            IntPtr l_ptrUserToken = IntPtr.Zero;
            try
            {
                // get the user token
                l_nActiveSessionId = (int)GetActiveSessionID();

                // GetActiveSessionID signals no active session with 0xFFFFFFFF, which the int cast
                // above turns into -1 in the default unchecked context.
                if (l_nActiveSessionId == -1)
                    throw new Exception("The call to WTSGetActiveConsoleSessionId failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());

                // query the user name of the active session
                IntPtr l_ptrUserNameBuffer = IntPtr.Zero;

                uint l_uiBytesReturned;
                Int32 l_nLastWin32Error;
                WindowsIdentity l_oIdentity;

                // IntPtr.Zero as server means the local server; the user name of the active
                // session is needed later for PROFILEINFO.
                if (!WTSQuerySessionInformation(IntPtr.Zero, l_nActiveSessionId, WTS_INFO_CLASS.WTSUserName, out l_ptrUserNameBuffer, out l_uiBytesReturned))
                {
                    l_nLastWin32Error = Marshal.GetLastWin32Error();
                    if (l_nLastWin32Error != RPC_S_INVALID_BINDING)
                    {
                        throw new Exception("The call to WTSQuerySessionInformation failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());
                    }
                    else
                    {
                        throw new Exception("The call to WTSQuerySessionInformation failed, GetLastError returns: RPC_S_INVALID_BINDING");
                    }
                }

                // The name is copied into a managed string before WTSFreeMemory, because the
                // native buffer is no longer valid after it is freed.
                string l_strSessionUserName = Marshal.PtrToStringAnsi(l_ptrUserNameBuffer);
                WTSFreeMemory(l_ptrUserNameBuffer);


                // This token is the identity the new process runs under and is also the input for
                // the environment block and the profile load.
                if (!WTSQueryUserToken((uint)l_nActiveSessionId, out l_ptrUserToken))
                {
                    l_nLastWin32Error = Marshal.GetLastWin32Error();
                    if (ERROR_NO_TOKEN != l_nLastWin32Error)
                    {
                        // report the identity of the current process when it is not local system
                        l_oIdentity = WindowsIdentity.GetCurrent();
                        if (null != l_oIdentity)
                        {
                            // The identity check only chooses the message text; every branch
                            // throws.
                            if ("NT AUTHORITY\\SYSTEM" != l_oIdentity.Name)
                            {
                                throw new Exception("The call to WTSQueryUserToken failed and querying the process' account identity results in an identity which does not match 'NT AUTHORITY\\SYSTEM' but instead returns the name:" + l_oIdentity.Name + ", GetLastError returns: " + l_nLastWin32Error.ToString() );                            
                            }
                            else
                            {
                                throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: " + l_nLastWin32Error.ToString());
                            }
                        }
                        else
                        {
                            throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: " + l_nLastWin32Error.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: ERROR_NO_TOKEN");
                    }
                }


                // The block is built from the session user's token, so the child sees that user's
                // variables rather than this process's.
                if (!CreateEnvironmentBlock( out l_ptrEnvironmentBlock, l_ptrUserToken, false ))
                {
                    throw new Exception("The call to CreateEnvironmentBlock failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());
                }


                // set the structure sizes expected by the native calls
                l_oSecurityAttributes.Length = Marshal.SizeOf( l_oSecurityAttributes);

                // Sizes must be filled in before the native calls read these structures.
                l_oStartupInfo.cb = Marshal.SizeOf( l_oStartupInfo );
                l_oStartupInfo.lpDesktop = string.Empty;

                l_oProfileInfo.dwSize = Marshal.SizeOf( l_oProfileInfo );
                l_oProfileInfo.lpUserName = l_strSessionUserName;

                // On success hProfile inside l_oProfileInfo holds the loaded profile handle
                // returned to the caller below.
                if (!LoadUserProfile( l_ptrUserToken, ref l_oProfileInfo ))
                {
                    throw new Exception("The call to LoadUserProfile failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());
                }


                // create the process
                if (!CreateProcessAsUser( 
                    l_ptrUserToken,                                     // 1UserTokenHandle
                    in_strTarget,                                       // 2
                    "\"" + in_strTarget + "\" " + in_strArguments,      // 3
                    ref l_oSecurityAttributes,                          // 4
                    ref l_oSecurityAttributes,                          // 5
                    false,                                              // 6
                    CreationFlags.CREATE_UNICODE_ENVIRONMENT,           // 7
                    l_ptrEnvironmentBlock,                              // 8
                    null,                                               // 9
                    ref l_oStartupInfo,                                 // 10
                    ref ProcessInformation                              // 11
                    ))
                {
                    // Reached when CreateProcessAsUser fails. The call passes in_strTarget as the
                    // application name and, quoted, as the first token of the command line: target
                    // C:\Tools\app.exe with arguments -x gives "C:\Tools\app.exe" -x. A null
                    // current directory makes the child start in this process's current directory.
                    throw new Exception("The call to CreateProcessAsUser failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());
                }

                // The profile handle leaves the method only on success; the caller releases it
                // later through UnloadUserProfile.
                l_ptrProfile = l_oProfileInfo.hProfile;
                return ProcessInformation.dwProcessID;
            }
            catch (Exception ex)
            {
                // Every failure above, including the exceptions thrown on purpose, surfaces as a
                // new Exception whose message adds this prefix to the original message.
                throw new Exception("An unhandled exception was caught spawning the process, the exception was: " + ex.Message );
            }
            finally // Cleanup
            {
                // Close process and thread handles. 
                if (ProcessInformation.hProcess != IntPtr.Zero)
                {
                    // The finally block also runs after success; only handles are closed here, the
                    // spawned process keeps running.
                    CloseHandle(ProcessInformation.hProcess);
                }
                if (ProcessInformation.hThread != IntPtr.Zero)
                {
                    CloseHandle(ProcessInformation.hThread);
                }
                if (l_ptrEnvironmentBlock != IntPtr.Zero)
                {
                    // The new process has received its environment at creation, so the block is
                    // released here in every case.
                    DestroyEnvironmentBlock(l_ptrEnvironmentBlock);
                }
                if (l_ptrUserToken != IntPtr.Zero)
                {
                    CloseHandle(l_ptrUserToken);
                }

            }
        }


        /// <summary>
        /// Unloads the given user profile of the active session user.
        /// </summary>
        /// <param name="l_ptrProfile">The profile handle</param>
        public static void UnloadUserProfile( IntPtr l_ptrProfile )
        {
            IntPtr l_ptrUserToken = IntPtr.Zero;

            try
            {
                // Get the user token for the active session.
                uint l_uiSessionId = GetActiveSessionID();

                // 0xFFFFFFFF from GetActiveSessionID equals uint.MaxValue and means no active
                // session was found.
                if (l_uiSessionId == uint.MaxValue)
                    throw new Exception("The call to WTSGetActiveConsoleSessionId failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());

                // The token comes from whichever session is active at the time of this call, not
                // from the session in which the profile was loaded.
                if (!WTSQueryUserToken(l_uiSessionId, out l_ptrUserToken))
                {
                    Int32 l_nLastWin32Error = Marshal.GetLastWin32Error();
                    if (ERROR_NO_TOKEN != l_nLastWin32Error)
                    {
                        // report the identity of the current process when it is not local system
                        WindowsIdentity l_oIdentity = WindowsIdentity.GetCurrent();
                        if (null != l_oIdentity)
                        {
                            if ("NT AUTHORITY\\SYSTEM" != l_oIdentity.Name)
                            {
                                throw new Exception("The call to WTSQueryUserToken failed and querying the process' account identity results in an identity which does not match 'NT AUTHORITY\\SYSTEM' but instead returns the name:" + l_oIdentity.Name + ", GetLastError returns: " + l_nLastWin32Error.ToString() );                            
                            }
                            else
                            {
                                throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: " + l_nLastWin32Error.ToString());
                            }
                        }
                        else
                        {
                            throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: " + l_nLastWin32Error.ToString());
                        }
                    }
                    else
                    {
                        throw new Exception("The call to WTSQueryUserToken failed, GetLastError returns: ERROR_NO_TOKEN");
                    }
                }


                // Overload resolution picks the two-argument native import here, not this
                // one-argument public method.
                if (!UnloadUserProfile(l_ptrUserToken, l_ptrProfile))
                {                    
                    throw new Exception("The call to UnloadUserProfile failed, GetLastError returns: " + Marshal.GetLastWin32Error().ToString());                    
                }
            }
            catch ( Exception l_oException)
            {
                // Failures are rewrapped in the same way as in
                // CreateUIProcessForServiceRunningAsLocalSystem, message text included.
                throw new Exception("An unhandled exception was caught spawning the process, the exception was: " + l_oException.Message);
            }
            finally
            {
                // The token is closed whether the unload succeeded or threw.
                if (l_ptrUserToken != IntPtr.Zero)
                {
                    CloseHandle(l_ptrUserToken);
                }
            }
        }

        /// <summary>
        /// Terminates all processes with the given process name.
        /// </summary>
        /// <param name="name">The process name</param>
        public static void Terminate(string name)
        {
            // Process names are matched without the file extension, so "notepad" finds
            // notepad.exe.
            Process[] processes = Process.GetProcessesByName(name);
            if (processes.Length == 0)
            {
                return;
            }

            foreach (Process process in processes)
            {
                if (process != null)
                {
                    // Each match is killed, and its Process object is then closed and disposed to
                    // release the handle it holds.
                    process.Kill();
                    process.Close();
                    process.Dispose();
                }
            }
        }

        /// <summary>
        /// Determines whether the process with the given name exists
        /// </summary>
        /// <param name="name">The name</param>
        /// <returns></returns>
        public static bool DoesProcessExist(string name)
        {
            Process[] processes = Process.GetProcessesByName(name);
            // True when at least one running process has the given name.
            return (0 != processes.Length);
        }

        /// <summary>
        /// Gets the identifier of the active session by enumerating the
        /// sessions on the current server and picking the first active one
        /// </summary>
        /// <returns>The active session id, or 0xFFFFFFFF if none is active</returns>
        private static uint GetActiveSessionID()
        {
            // IntPtr.Zero means the current server
            IntPtr l_ptrServerZero = IntPtr.Zero;
            // Sentinel for no active session; callers compare against 0xFFFFFFFF, or -1 after an
            // int cast.
            uint l_uiActiveSessionId = 0xFFFFFFFF;
            IntPtr l_ptrBuffer = IntPtr.Zero;
            int l_nSessionCount = 0;
                       

            // Version must be 1 and Reserved 0. If the call fails and leaves the count at 0, the
            // loop does nothing and the sentinel is returned.
            WTSEnumerateSessions(l_ptrServerZero, 0, 1, ref l_ptrBuffer, ref l_nSessionCount);            
            
            // The struct size is the stride through the native array: in a 64-bit process an entry
            // is 24 bytes (int, padding, pointer, int, padding), so the second entry starts at
            // buffer + 24.
            Int32 lngDataSize = Marshal.SizeOf(typeof(WTS_SESSION_INFO));
            long lngNextItem = l_ptrBuffer.ToInt64();
            for (int l_nSessionIndex = 0; l_nSessionIndex < l_nSessionCount; l_nSessionIndex++)
            {
                WTS_SESSION_INFO l_ptrTypedBuffer = (WTS_SESSION_INFO)Marshal.PtrToStructure(
                    new IntPtr(lngNextItem), typeof(WTS_SESSION_INFO));

                // The first active session wins; the loop breaks before advancing to the next
                // entry.
                if (WTS_CONNECTSTATE_CLASS.WTSActive == l_ptrTypedBuffer.State)
                {
                    l_uiActiveSessionId = (uint)l_ptrTypedBuffer.SessionID;
                    break;
                }

                lngNextItem += lngDataSize;                

            }

            // Freed only after every read, because PtrToStructure reads straight from this buffer.
            WTSFreeMemory(l_ptrBuffer);

            return l_uiActiveSessionId;
        }
    }
}
