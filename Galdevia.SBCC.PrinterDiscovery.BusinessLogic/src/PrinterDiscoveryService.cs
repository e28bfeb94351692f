/*
 * Exposes the web methods behind the printer and task scheduler service, each of which hands its
 * work to a new helper object (printer detector, task scheduler, process priority setter, event
 * log accessor or service restarter) created for that one request. Every call goes through Call,
 * which writes any exception to both the trace log and the event log and then rethrows it, so
 * failures are recorded on the server and still reach the caller. The only shared state is the two
 * static permission lists, which the code only reads.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web.Services;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.SBCCWindowsTaskScheduler;
using Galdevia.SBCC.Services;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;
using Microsoft.Web.Services3;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    /// <summary>
    /// The printer discovery and task scheduler service: finds the printers installed on the
    /// server, keeps the scheduled tasks of the report and message schedulers, sets the priority of
    /// the service processes, reads their event log entries and restarts the SBCC services.
    /// </summary>
    [WebService(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10",
        Name = "PrinterDiscoveryService",
        Description = "Galdevia SBCC Printer Discovery and Task Scheduler Service")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true, Name = "PrinterDiscoveryService")]
    [Policy("usernameTokenPolicy")]
    public class PrinterDiscoveryService : WebService, IPrinterServiceContract
    {
        /// <summary>
        /// The processes whose priority may be set (the web service worker process) and the
        /// priority the services ask for.
        /// </summary>
        private static readonly List<string> m_permittedProcessNames = new List<string> { "w3wp" };
        /// <summary>
        /// Normal is the only permitted priority; both lists are handed unchanged to every
        /// ProcessPriority built in SetProcessPriority.
        /// </summary>
        private static readonly List<ProcessPriorityClass> m_permittedProcessPriorities = new List<ProcessPriorityClass> { ProcessPriorityClass.Normal };

        /// <summary>
        /// Runs the operation and returns its result; on any exception it logs ex.ToString(), which
        /// includes the type, message and stack trace, to two places before rethrowing.
        /// </summary>
        private static T Call<T>(Func<T> operation)
        {
            try
            {
                return operation();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                EventLogger.LogNonResource(EventLogger.EventLogSource.PrinterDiscovery, EventLogEntryType.Error, ex.ToString());
                // A bare throw keeps the original stack trace, and the caller still receives the
                // failure after it is logged.
                throw;
            }
        }

        private static void Call(Action operation)
        {
            // Adapts a void action to the generic overload by returning a throwaway true, so both
            // kinds of call share one logging path.
            Call(() => { operation(); return true; });
        }

        public List<string> FindPrinters()
        {
            return Call(() => InstalledPrinterDetector.GetInstalledPrinterNames());
        }

        public void CreateSchedulerTask(ScheduleTask scheduleTask)
        {
            // A new WindowsTaskScheduler is built for each request, so nothing is kept between
            // calls.
            Call(() => new WindowsTaskScheduler().CreateWindowsSchedulerTask(scheduleTask));
        }

        public void DeleteSchedulerTask(ScheduleTask scheduleTask)
        {
            Call(() => new WindowsTaskScheduler().DeleteWindowsSchedulerTask(scheduleTask));
        }

        public bool VerifySchedulerTask(ScheduleTask scheduleTask)
        {
            return Call(() => new WindowsTaskScheduler().VerifyWindowsSchedulerTask(scheduleTask));
        }

        public void DeleteAllSchedulerTasks(ScheduleTask scheduleTask)
        {
            Call(() => new WindowsTaskScheduler().DeleteAllWindowsSchedulerTasks(scheduleTask));
        }

        public void SetProcessPriority(int pid, ProcessPriorityClass priority)
        {
            Call(() => new ProcessPriority(pid, m_permittedProcessNames, m_permittedProcessPriorities).SetPriority(priority));
        }

        public List<byte[]> GetEventLog(string machineName, out bool queryApi)
        {
            bool api = false;
            // A lambda cannot capture an out parameter, so the flag is read into the local api and
            // copied to queryApi afterwards. If the accessor throws, the exception leaves the
            // method and queryApi is never assigned.
            List<byte[]> entries = Call(() => new RemoteEventLogAccessor(machineName).GetEventLog(out api));
            queryApi = api;
            return entries;
        }

        public void RestartService(SystemServiceType service, string machineName)
        {
            Call(() => new ServiceRestarter(service, machineName).Restart());
        }
    }
}
