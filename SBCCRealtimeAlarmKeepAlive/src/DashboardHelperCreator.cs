/*
 * Keeps a separate dashboard helper process alive while the service runs. Start launches one
 * foreground worker thread, DoCreateHelper, which checks every IntervalSecs seconds (60 by
 * default) whether the helper process exists. If it does not, the thread launches it through
 * ProcessManager and keeps the profile handle that comes back. Stop clears the shared
 * m_threadRunning flag and joins the thread. The thread then asks the helper to shut down and
 * unloads the last profile. Progress and errors go to the optional FormMain through AddOutput, and
 * the latest exception is kept for the Exception property.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Threading;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic;

namespace SBCCRealtimeAlarmKeepAlive
{
    internal class DashboardHelperCreator
    {
        #region Private constants

        // The sleep interval between running the next thread cycle
        private const int THREAD_SLEEP_INTERVAL_MS = 1000;

        // Default wake up interval cycle
        private const int THREAD_DEFAULT_WAKE_INTERVAL_SECS = 60;

        // Constants
        private const string FOLDER_PATH = @"CCRWebClient\CCRDashboardHelper\";
        /// <summary>
        /// The launch path is built from the folder and this file name, relative to the parent of
        /// the assembly's directory. The existence checks and the forced termination use
        /// PROCESS_NAME, which has no extension.
        /// </summary>
        private const string EXECUTABLE = "SBCCDashboardHelper.exe";
        private const string PROCESS_NAME = "SBCCDashboardHelper";

        #endregion

        #region Private members

        // Exception from thread
        private static Exception m_ex = null;

        // Main form for testing
        private static FormMain m_mainForm = null;

        // Thread
        private static Thread m_thread = null;

        // Flag
        private static bool m_threadRunning = true;

        // Thread lock
        private readonly static Object m_lock = new Object();

        #endregion

        #region Internal members

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock in the common case, and the
        /// inner test ensures only one thread is created when two callers race. A second call while
        /// the thread exists does nothing and keeps the first form.
        /// </summary>
        internal static void Start(FormMain form)
        {
            if (m_thread == null)
            {
                lock (m_lock)
                {
                    if (m_thread == null)
                    {
                        m_mainForm = form;
                        m_thread = new Thread(new ThreadStart(DoCreateHelper));
                        m_thread.Name = "DoCreateHelper";
                        // A foreground thread keeps the process from exiting before the loop ends,
                        // so the helper shutdown at the end of DoCreateHelper still runs.
                        m_thread.IsBackground = false;
                        m_thread.Start();
                    }
                }
            }
        }

        internal static void Stop()
        {
            if (m_thread != null)
            {
                lock (m_lock)
                {
                    if (m_thread != null)
                    {
                        // Terminate thread
                        m_threadRunning = false;
                        // Join blocks until the loop sees the cleared flag, which can take up to
                        // one sleep interval plus any launch in progress. It then also waits for
                        // the helper shutdown and the profile unload.
                        m_thread.Join();
                        m_thread = null;
                        AddOutput("DoCreateHelper Thread Stopped");
                    }
                }
            }
        }

        /// <summary>
        /// Holds the most recent exception from the worker thread; nothing clears it, so a later
        /// successful cycle does not reset it.
        /// </summary>
        internal static Exception Exception { get { return m_ex; } }

        #endregion

        #region Thread methods

        private static void DoCreateHelper()
        {
            try
            {
                IntPtr profilePtr;
                int helperIntervalSecs;
                int helperIntervalSecsCycle;
                bool dashboardHelperRunning;

                AddOutput("DoCreateHelper Thread Started...");

                // Get polling interval
                helperIntervalSecs = THREAD_DEFAULT_WAKE_INTERVAL_SECS;
                if (System.Configuration.ConfigurationManager.AppSettings["IntervalSecs"] != null)
                {
                    // A non-numeric value throws here, before the loop starts, and the outer catch
                    // then ends the thread without ever launching the helper.
                    helperIntervalSecs = Int32.Parse(ConfigurationManager.AppSettings["IntervalSecs"]);
                }

                // Do polling
                helperIntervalSecsCycle = helperIntervalSecs;
                dashboardHelperRunning = false;
                profilePtr = IntPtr.Zero;
                // A helper that already exists is treated as running, so the first check does not
                // launch a second copy.
                if (ProcessManager.DoesProcessExist(PROCESS_NAME))
                {
                    dashboardHelperRunning = true;
                }

                while (m_threadRunning)
                {
                    // Sleep
                    Thread.Sleep(THREAD_SLEEP_INTERVAL_MS);

                    // Update cycle
                    helperIntervalSecsCycle++;

                    try
                    {
                        // Create helper
                        if (helperIntervalSecsCycle >= helperIntervalSecs)
                        {
                            // Restart cycle
                            helperIntervalSecsCycle = 0;
                            if (dashboardHelperRunning)
                            {
                                if (!ProcessManager.DoesProcessExist(PROCESS_NAME))
                                {
                                    // Need to start again
                                    dashboardHelperRunning = false;
                                }
                            }

                            if (!dashboardHelperRunning)
                            {
                                // Create using relative path
                                Assembly executingAssy;
                                string executingDir;
                                
                                executingAssy = Assembly.GetExecutingAssembly();
                                executingDir = Path.GetDirectoryName(executingAssy.Location);

                                // Steps up one more level, so an assembly at C:\App\Bin\x.exe
                                // gives
                                // C:\App\CCRWebClient\CCRDashboardHelper\SBCCDashboardHelper.exe.
                                // GetDirectoryName returns null at a drive root, and then no
                                // launch is tried in this cycle.
                                executingDir = Path.GetDirectoryName(executingDir);
                                if (executingDir != null)
                                {
                                    executingDir = Path.Combine(executingDir, FOLDER_PATH);
                                    executingDir = Path.Combine(executingDir, EXECUTABLE);

                                    // Attempt to create helper as it does not exist
                                    if (profilePtr != IntPtr.Zero)
                                    {
                                        // Tidy up old profile
                                        ProcessManager.UnloadUserProfile(profilePtr);
                                    }

                                    // The out parameter replaces profilePtr, which is why the
                                    // previous profile is unloaded just above.
                                    int processId = ProcessManager.CreateUIProcessForServiceRunningAsLocalSystem(executingDir, string.Empty, out profilePtr);
                                    // A zero id leaves the flag false, so the launch is tried
                                    // again at the next check.
                                    if (processId != 0)
                                    {
                                        // Assume this means helper has been started
                                        dashboardHelperRunning = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors within one cycle are recorded and the loop keeps polling, so a
                        // failed launch does not end the thread.
                        m_ex = ex;
                        AddOutput("Exception in DoCreateHelper Thread (Attempt) - Exception = " + ex.ToString());
                    }
                }

                // Shutdown and profile cleanup run only when the helper is believed running and its
                // process still exists.
                if ((dashboardHelperRunning) && (ProcessManager.DoesProcessExist(PROCESS_NAME)))
                {
                    // If dashboard helper is running we need to terminate it
                    try
                    {
                        // A graceful shutdown is tried first; the process is killed by name only
                        // if that attempt throws.
                        using (DashboardHelperServiceAgent dhsa = new DashboardHelperServiceAgent())
                        {
                            // Gracefully terminate helper service
                            dhsa.ShutdownHelper();
                        }
                    }
                    catch (Exception ex)
                    {
                        AddOutput("Exception in DoCreateHelper Thread (End) - Exception = " + ex.ToString());
                        EventLogger.LogNonResource(EventLogger.EventLogSource.RTCE, EventLogEntryType.Error, ex.ToString());

                        // Ensure helper is stopped
                        ProcessManager.Terminate(PROCESS_NAME);
                    }

                    // Tidy up used profile
                    try
                    {
                        if (profilePtr != IntPtr.Zero)
                        {
                            ProcessManager.UnloadUserProfile(profilePtr);
                        }
                    }
                    catch (Exception ex)
                    {
                        AddOutput("Exception in DoCreateHelper Thread (End) - Exception = " + ex.ToString());
                        EventLogger.LogNonResource(EventLogger.EventLogSource.RTCE, EventLogEntryType.Error, ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for setup failures, such as a bad IntervalSecs, and for errors outside
                // the inner try blocks; the thread then ends, so Join in Stop returns.
                m_ex = ex;
                AddOutput("Exception in DoCreateHelper Thread - Exception = " + ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.RTCE, EventLogEntryType.Error, ex.ToString());
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Output is dropped when Start was given no form.
        /// </summary>
        private static void AddOutput(string message)
        {
            if (m_mainForm != null)
            {
                m_mainForm.AddOutput(message);
            }
        }

        #endregion
    }
}
