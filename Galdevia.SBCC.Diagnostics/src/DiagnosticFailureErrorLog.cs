#region Namespaces

using System;
using System.IO;
using System.Diagnostics;
using System.Web;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
	#region Diagnostic Failure Error Log

	/// <summary>
	/// Provides a robust mechanism to log encounter exception to internal file.
	/// </summary>
	/// <remarks>This mechanism works, as is, when no other resource is available. 
	///          It dumps error log to local IPOCCRDiagnosticsErrorLog.txt and overwrites if necessary.</remarks>
    public static class DiagnosticFailureErrorLog
	{
		#region Fields

        /// <summary>
        /// The file name is fixed, so every dump replaces the previous one and only the most recent
        /// error survives.
        /// </summary>
        private const string m_errorLogFilename = "IPOCCRDiagnosticsErrorLog.txt";
		private static readonly object m_syncDumpObject = new object();
		private static string m_filePath;

		#endregion

		#region Methods

		/// <summary>
		/// Dump error and other debug information to error log file when possible.
		/// </summary>
		/// <param name="ex">A System.Exception object</param>
		/// <param name="list">An array of objects</param>
        public static void DumpError(Exception ex, params object[] list)
		{
			// Do not publish ThreadAbortExceptions and AppDomainUnloadedException.
			if(!(ex is System.Threading.ThreadAbortException) && !(ex is AppDomainUnloadedException))
			{
				// Each debug value is written on its own line, followed by the exception text.
				object[] args = new object[(list != null ? list.Length : 0) + 1];
				if (list != null) list.CopyTo(args, 0);
				args[args.Length - 1] = ex.ToString();
				DumpError(args);
			}
		}

        /// <summary>
        /// Dump error and other debug information to error log file when possible.
        /// </summary>
        /// <param name="args">An array of objects</param>
        private static void DumpError(params object[] args)
        {
            // Every failure is swallowed, because this is the last-resort path and must never
            // throw back into the caller's error handling.
            try
            {
                // The lock keeps concurrent dumps from opening the same file together and also
                // guards the one-time path setup.
                lock (m_syncDumpObject)
                {
                    // Setup may leave the path empty; it is retried on every later dump until it
                    // succeeds.
                    if (string.IsNullOrEmpty(m_filePath)) SetupLogFilePath();
                    if (!string.IsNullOrEmpty(m_filePath))
                    {
                        // CreateText truncates an existing file, so each dump overwrites rather
                        // than appends.
                        using (TextWriter tw = File.CreateText(m_filePath))
                        {
                            if (args != null)
                            {
                                for (int index = 0; index < args.Length; index++)
                                {
                                    // A null element would throw here; the catch below absorbs it
                                    // and the file is left partly written.
                                    tw.WriteLine(args[index].ToString());
                                }
                                tw.Flush();
                                tw.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                if (Debugger.IsAttached) Debugger.Break();
            }
        }

        /// <summary>
        /// Set up the log file path
        /// </summary>
        private static void SetupLogFilePath()
        {
            // Under a web host the application root is used instead of the process directory,
            // since the host executable lives elsewhere.
            if (Process.GetCurrentProcess().MainModule != null)
            {
                string filePath;

                if (HttpContext.Current != null && HttpContext.Current.Server != null)
                {
                    filePath = HttpContext.Current.Server.MapPath("~");
                }
                else
                {
                    string fileName = Process.GetCurrentProcess().MainModule.FileName;
                    filePath = Path.GetDirectoryName(fileName);
                }
                DiagnosticFailureErrorLog.m_filePath = Path.Combine(filePath, m_errorLogFilename);
            }
        }

        #endregion
    }

	#endregion
}
