/*
 * Raises the current web process to the High priority class by asking the printer discovery
 * service agent to do it, without making the caller wait. SetPriority starts a background thread.
 * That thread creates an agent, sends it this process's id and the fixed priority, and disposes
 * it. Any failure is logged to both the trace log and the event log instead of being thrown.
 * Because the thread is a background thread, it never keeps the process alive, and the caller gets
 * no sign of success or failure.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Threading;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Diagnostics;
using printerDiscoveryService = Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Helper class to call into the WCF annonomyous function which sets the WarWolf and AdminC application processes to high priority.
    /// </summary>
    public static class ProcessPriorityHelper
    {
        #region Private const members

        /// <summary>
        /// Fixed priority class sent with every request; no other level can be requested.
        /// </summary>
        private const printerDiscoveryService.ProcessPriorityClass m_prioritySet = printerDiscoveryService.ProcessPriorityClass.High;

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the priority.
        /// </summary>
        public static void SetPriority()
        {
                ThreadStart handler = delegate
                {
                    try
                    {
                        PrinterDiscoveryServiceAgent printerDiscvoreyAgent = new PrinterDiscoveryServiceAgent(true);
                        using (printerDiscvoreyAgent)
                        {
                            printerDiscvoreyAgent.SetProcessPriority(Process.GetCurrentProcess().Id, m_prioritySet);
                        }
                    }
                    catch (Exception eX)
                    {
                        // Suppress this type of exception, probably it will mean the service is not running.
                        if (!(eX is ThreadAbortException))
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.WebService, EventLogEntryType.Error, eX.ToString());
                        }
                    }
                    return;
                };
            Thread handlerThread = new Thread(handler) { Name = "PrioritySetThread", IsBackground = true };
            handlerThread.Start();
        }

        #endregion
    }
}
