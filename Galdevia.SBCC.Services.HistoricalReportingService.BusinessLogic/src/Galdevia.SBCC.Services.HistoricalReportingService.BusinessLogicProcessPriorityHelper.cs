/*
 * Raises the current process to High priority by asking the printer discovery service agent to do
 * it, passing this process's id. The request runs on a named background thread, so the caller
 * returns at once and the thread never keeps the process alive. Failures inside the thread are
 * written to the trace log and event log but are never reported to the caller. A thread abort is
 * ignored.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.printerDiscoveryService;

namespace Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic
{
    public static class ProcessPriorityHelper
    {
        const printerDiscoveryService.ProcessPriorityClass m_prioritySet = printerDiscoveryService.ProcessPriorityClass.High;
        /// <summary>
        /// Sets the current process priority to High.
        /// The request is made on a background thread.
        /// </summary>
        public static void SetPriority()
        {
            try
            {
                ThreadStart t = delegate
                {
                    try
                    {
                        using (var printerDiscovery = new PrinterDiscoveryServiceAgent(true))
                        {
                            printerDiscovery.SetProcessPriority(Process.GetCurrentProcess().Id, m_prioritySet);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A ThreadAbortException is skipped so that tearing down this thread
                        // writes no error entries; every other failure is logged to both logs.
                        if (ex as ThreadAbortException == null)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.HistGUI, EventLogEntryType.Error, ex.ToString());
                        }
                    }
                };
                var thread = new Thread(t);
                thread.Name = "PrioritySetThread";
                thread.IsBackground = true;
                thread.Start();
            }
            catch (Exception ex)
            {
                // Only failures while creating or starting the thread reach this handler and get
                // rethrown; the priority request itself can no longer fail the caller.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
