/*
 * Asks a PrinterDiscoveryServiceAgent, on a separate background thread, to set the current process
 * priority, so the caller of SetPriority does not wait for the agent. Errors inside the thread are
 * logged and go no further. Only a failure to create or start the thread reaches the caller, after
 * being logged.
 */
using System;
using System.Threading;

using Galdevia.SBCC.Services;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.printerDiscoveryService;

using System.Diagnostics;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public static class ProcessPriorityHelper
    {
        /// <summary>
        /// The requested priority is the Normal value of the printerDiscoveryService
        /// ProcessPriorityClass, fixed at compile time.
        /// </summary>
        private const Galdevia.SBCC.Services.printerDiscoveryService.ProcessPriorityClass m_prioritySet = Galdevia.SBCC.Services.printerDiscoveryService.ProcessPriorityClass.Normal;

        public static void SetPriority()
        {
            try
            {
                Thread t = new Thread
                (
                    () =>
                        {
                            try
                            {
                                //use a proxy agent for process priority set
                                using (PrinterDiscoveryServiceAgent agent = new PrinterDiscoveryServiceAgent(true))
                                {
                                    // The using block disposes the agent as soon as this single
                                    // call returns or throws.
                                    agent.SetProcessPriority(Process.GetCurrentProcess().Id, m_prioritySet);
                                }
                            }
                            catch (Exception e)
                            {
                                // ThreadAbortException is left unlogged, because the runtime
                                // rethrows it at the end of the catch block anyway.
                                if (!(e is ThreadAbortException))
                                {
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());

                                    // Log the exception but do swallow it, because we are running asynchronously, and we
                                    // need to minimize any attack window.
                                    EventLogger.LogNonResource(
                                        EventLogger.EventLogSource.Application,
                                        EventLogEntryType.Error,
                                        e.ToString());
                                }
                            }
                        }
                )
                {
                    // IsBackground lets the process exit without waiting for this thread to
                    // finish.
                    Name = "PrioritySetThread",
                    IsBackground = true
                };

                t.Start();
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                // A bare throw rethrows the same exception with its original stack trace after
                // logging.
                throw;
            }
        }
    }
}
