using System;
using System.Windows;
using System.Threading;
using System.Diagnostics;
using Galdevia.SBCC.Foundation;
using System.ComponentModel;

namespace Galdevia.SBCC.CallMapping.BusinessLogic {

    /// <summary>
    /// Management thread to perform supervisor keep alive and timeout operations etc.
    /// </summary>
    public static class KeepAliveManager {

        #region Local Constants

        /// <summary>
        /// Management thread interval in ms
        /// </summary>
        private const int MANAGEMENT_THREAD_INTERVAL_MS = 2000; // 2s

        /// <summary>
        /// Management thread shut down loop count
        /// </summary>
        private const int MANAGEMENT_THREAD_SHUTDOWN_COUNT = 2; // 4s

        /// <summary>
        /// Keep alive intervals to run keep alive message
        /// </summary>
        private const int KEEP_ALIVE_INTERVALS = 120; // 120 x 2s = 240s

        /// <summary>
        /// Initial thread pause in ms
        /// </summary>
        private const int INITIAL_DELAY_MS = 5000; // 5s

        #endregion


        #region Local Variables

        /// <summary>
        /// Management thread
        /// </summary>
        private static Thread m_managementThread;

        /// <summary>
        /// Management thread run
        /// </summary>
        private static bool m_managementThreadRun;

        /// <summary>
        /// Management thread last exception
        /// </summary>
        private static Exception m_managementThreadException;

        /// <summary>
        /// Management service manager to use for the operations
        /// </summary>
        private static ManagementServiceManager m_managementManager;

        /// <summary>
        /// Perform no management service requests if true
        /// </summary>
        private static bool m_demoMode;

        #endregion


        /// <summary>
        /// Static class constructor
        /// </summary>
        static KeepAliveManager() {

            // Create management thread
            m_managementThread = new Thread(ManagementThreadRun);
            // As a foreground thread it keeps the process alive until Stop ends the loop.
            m_managementThread.IsBackground = false;
            m_managementThread.Name = "KeepAliveManagerThread";
        }


        /// <summary>
        /// Last exception that occurred in the management thread
        /// </summary>
        public static Exception ManagementThreadException {
            get { return m_managementThreadException; }
        }


        /// <summary>
        /// Perform no management service activities if true
        /// </summary>
        public static bool DemoMode {
            get { return m_demoMode; }
            set { m_demoMode = value; }
        }


        /// <summary>
        /// Start the keep alive manager
        /// </summary>
        /// <param name="managementService">Management Service Manager object</param>
        public static void Start(ManagementServiceManager managementService) {

            // Assign the management service
            if (managementService == null) {
                throw new ArgumentNullException("managementService", "Management service manager was null");
            }
            else {
                m_managementManager = managementService;
            }

            // Start the management thread if it's not already running
            if (!m_managementThreadRun) {
                m_managementThreadRun = true;
                // A thread can be started only once. After Stop sets the thread to null, calling
                // Start again throws a NullReferenceException.
                m_managementThread.Start();
            }
        }


        /// <summary>
        /// Stop the keep alive manager
        /// </summary>
        public static void Stop() {

            // Stop the management thread if running
            if (m_managementThreadRun) {

                // Signal management thread to exit
                m_managementThreadRun = false;


                // Wait atleast one cycle for thread to finish (4s = 2xloop)
                m_managementThread.Join(4000);
                // Cleared even if Join timed out, while the thread may still be sleeping; the run
                // flag is already false, so it exits on its next check.
                m_managementThread = null;
            }
        }


        /// <summary>
        /// Management thread
        /// </summary>
        private static void ManagementThreadRun() {

            try {

                // The count starts at its limit, so the first keep-alive is sent straight after
                // the initial delay.
                int keepAliveIntervalCount = KEEP_ALIVE_INTERVALS;
                Thread.Sleep(INITIAL_DELAY_MS);

                // While thread is running
                while (m_managementThreadRun) {

                    // Send a keep alive
                    if (!m_demoMode) {
                        // Sent once every 120 loops of 2 s each, which is 240 s apart.
                        if (KEEP_ALIVE_INTERVALS <= keepAliveIntervalCount) {

                            try {
                                // A failure to send is recorded and the loop carries on; if this
                                // exception were not caught, it would end the thread.
                                m_managementManager.SupervisorKeepAlive(ManagementServiceManager_SupervisorKeepAlive);
                            }
                            catch (Exception ex) {
                                m_managementThreadException = ex;

                                // Persist the exception
                                ExceptionManager.SaveLastException(ex, DebugTools.STORAGE_APPLICATION_NAME);

                                if (Debugger.IsAttached) {
                                    Debugger.Break();
                                }
                            }

                            // The count is reset only when a keep-alive is sent. In demo mode it
                            // keeps growing, so a keep-alive goes out on the first loop after demo
                            // mode is switched off.
                            keepAliveIntervalCount = 0;
                        }
                    }
                    keepAliveIntervalCount++;


                    // Pause between management thread processing
                    Thread.Sleep(MANAGEMENT_THREAD_INTERVAL_MS);
                }
            }
            catch (Exception ex) {
                // Aborting the thread is treated as a normal shutdown and is not recorded.
                if (!(ex is ThreadAbortException)) {
                    m_managementThreadException = ex;

                    // Persist the exception
                    ExceptionManager.SaveLastException(ex, DebugTools.STORAGE_APPLICATION_NAME);

                    if (Debugger.IsAttached) {
                        Debugger.Break();
                    }
                }
            }
        }


        /// <summary>
        /// Handle the event when a supervisor keep alive response has been sent
        /// </summary>
        /// <param name="sender">Object that sent the event</param>
        /// <param name="e">Event args</param>
        private static void ManagementServiceManager_SupervisorKeepAlive(object sender, AsyncCompletedEventArgs e) {
            
            try {
                if (null != e.Error) {
                    // A failure reported by the service is wrapped here so that it is stored
                    // through the same path as a local exception.
                    throw new ManagementServiceException("The Call Mapper experienced communication failure with the Management Service. ManagementServiceManager.SupervisorKeepAlive failed", e.Error);
                }
            }
            catch (Exception ex) {
                m_managementThreadException = ex;

                // Persist the exception
                ExceptionManager.SaveLastException(ex, DebugTools.STORAGE_APPLICATION_NAME);

                if (Debugger.IsAttached) {
                    Debugger.Break();
                }
            }
        }
    }
}
