/*
 * Forwards printer lookup, scheduler-task, event-log and service-restart requests to the printer
 * discovery service agent. The static constructor builds one ServiceAgentFactory that every call
 * shares. Each method asks that factory for a new agent and disposes it in a using block before
 * returning, so no agent outlives a call. Local operations use the factory's default agent or one
 * addressed to LOCALHOST, and the overloads taking a hostname address that host instead. Both
 * GetEventLog overloads rebuild event objects from the serialized byte arrays the agent returns.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Core;
using System.Diagnostics.Eventing.Reader;
using printerDiscoveryService = Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;
#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{

    /// <summary>
    /// Centralizes all printer discovery services operations since different services use it.
    /// </summary>
    public static class PrinterServiceManager
    {
        #region Private const members
        /// <summary>
        /// Host name given to the factory when the local GetEventLog overload needs an explicitly
        /// addressed agent.
        /// </summary>
        private const string m_localHostname = "LOCALHOST";
        #endregion

        #region Private static data members

        /// <summary>
        /// Shared by all callers for the life of the application domain. Only the agents it hands
        /// out are created and disposed per call.
        /// </summary>
        private static readonly ServiceAgentFactory m_serviceAgentFactory;

        #endregion

        #region Constructor

        static PrinterServiceManager()
        {
            try
            {
                // If the factory cannot be created, the error is logged and rethrown. The runtime
                // then reports a TypeInitializationException on this use and on every later use of
                // the class.
                m_serviceAgentFactory = new ServiceAgentFactory();
            }
            catch (Exception eX)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                throw;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Retrieves the printers available in this system.
        /// </summary>
        /// <returns>A <see cref="List{T}"/> representing all avaialable printers in this system.</returns>
        public static List<string> FindPrinters()
        {
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                // Copies the agent's results into a new list before the agent is disposed, so the
                // returned list is independent of the collection the agent produced.
                return (new List<string>(discoveryAgent.FindPrinters()));
            }
        }

        /// <summary>
        /// Creates the Scheduler task on the web client machine.
        /// </summary>
        /// <param name="task">The schedule task.</param>
        public static void CreateSchedulerTask(printerDiscoveryService.ScheduleTask task)
        {
            if (null == task)
            {
                // Null is rejected here before any agent is created, so an invalid call opens no
                // connection.
                throw new ArgumentNullException("task", "Scheduled task must be non-null");
            }
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                discoveryAgent.CreateSchedulerTask(task);
            }
        }

        /// <summary>
        /// Deletes the Scheduler task on the web client machine.
        /// </summary>
        /// <param name="task">The task.</param>
        public static void DeleteSchedulerTask(printerDiscoveryService.ScheduleTask task)
        {
            // Sends a single delete for the given task details. DeleteAllSchedulerTasks is the
            // variant for several tasks that share the same details.
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                discoveryAgent.DeleteSchedulerTask(task);
            }
        }

        /// <summary>
        /// Verifies the Scheduler task exists on the web client machine with the details provided.
        /// </summary>
        /// <param name="task">The task.</param>
        /// <returns>Boolean value specifying for the presence of the task</returns>
        public static bool VerifySchedulerTask(printerDiscoveryService.ScheduleTask task)
        {
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                // The agent's answer is returned from inside the using block, and the agent is
                // still disposed after the value is produced.
                return discoveryAgent.VerifySchedulerTask(task);
            }
        }

        /// <summary>
        /// Deletes the multiple Scheduler tasks on the web client machine with same task detail.
        /// </summary>
        /// <param name="task">The task.</param>
        public static void DeleteAllSchedulerTasks(printerDiscoveryService.ScheduleTask task)
        {
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                discoveryAgent.DeleteAllSchedulerTasks(task);
            }
        }

        /// <summary>
        /// Gets the event log from the running local machine.
        /// </summary>
        /// <param name="machineName">Name of the machine to retrieve the event log from.</param>
        /// <param name="eventLogEntries">The event log entries.</param>
        /// <param name="eventLogEntriesQueryApi">The event log entries query API.</param>
        public static void GetEventLog(string machineName, out List<EventLogEntry> eventLogEntries, out List<EventRecord> eventLogEntriesQueryApi)
        {
            if (string.IsNullOrEmpty(machineName))
            {
                throw new ArgumentException("Machine name must be non-null and non-empty", "machineName");
            }

            // Both outputs start as null. After a successful call, exactly one of them is a list,
            // possibly empty, and the other stays null. The useQueryApi flag returned by the agent
            // chooses which one.
            eventLogEntries = null;
            eventLogEntriesQueryApi = null;




            // The agent is addressed to LOCALHOST, while machineName is passed on unchanged to the
            // agent's GetEventLog call.
            PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.GetPrinterDiscoveryServiceAgent(m_localHostname, true);

            using (discoveryAgent)
            {
                bool useQueryApi;
                // Each element is one serialized event. useQueryApi tells whether the elements
                // decode to EventRecord or to EventLogEntry objects.
                byte[][] eventLogEntriesRawData = discoveryAgent.GetEventLog(machineName, out useQueryApi);

                if (useQueryApi)
                {
                    eventLogEntriesQueryApi = new List<EventRecord>();
                }
                else
                {
                    eventLogEntries = new List<EventLogEntry>();
                }

                // Example: with useQueryApi true and three raw entries, each one is deserialized,
                // cast to EventRecord and appended in the agent's order. The result is a
                // three-item eventLogEntriesQueryApi, and eventLogEntries stays null.
                foreach (byte[] rawEvent in eventLogEntriesRawData)
                {
                    if (useQueryApi)
                    {
                        EventRecord eventLogEntry = ObjectBinarySerializer.ByteArrayToObject(rawEvent) as EventRecord;

                        if (eventLogEntry != null)
                        {
                            eventLogEntriesQueryApi.Add(eventLogEntry);
                        }
                        else
                        {
                            // A payload that does not deserialize to the expected type ends the
                            // whole call with an ApplicationException; the entry is not skipped.
                            throw new ApplicationException("Invalid entry log entry received");
                        }
                    }
                    else
                    {
                        EventLogEntry eventLogEntry = ObjectBinarySerializer.ByteArrayToObject(rawEvent) as EventLogEntry;

                        if (eventLogEntry != null)
                        {
                            eventLogEntries.Add(eventLogEntry);
                        }
                        else
                        {
                            throw new ApplicationException("Invalid entry log entry received");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the event log from a remote host.
        /// </summary>
        /// <param name="hostname">The hostname.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="eventLogEntries">Event log entries.</param>
        /// <param name="eventLogEntriesQueryApi">The event log entries query API.</param>
        public static void GetEventLog(string hostname, string machineName, out List<EventLogEntry> eventLogEntries, out List<EventRecord> eventLogEntriesQueryApi)
        {
            // Works like the local overload, except that the agent is created for hostname, so
            // both names must be supplied.
            if (string.IsNullOrEmpty(hostname))
            {
                throw new ArgumentException("Host name must be non-null and non-empty", "hostname");
            }
            if (string.IsNullOrEmpty(machineName))
            {
                throw new ArgumentException("Machine name must be non-null and non-empty", "machineName");
            }

            eventLogEntries = null;
            eventLogEntriesQueryApi = null;




            PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.GetPrinterDiscoveryServiceAgent(hostname, true);

            using (discoveryAgent)
            {
                bool useQueryApi;
                // Decoding below is the same as in the local overload. Only the host the agent
                // talks to differs.
                byte[][] eventLogEntriesRawData = discoveryAgent.GetEventLog(machineName, out useQueryApi);

                if (useQueryApi)
                {
                    eventLogEntriesQueryApi = new List<EventRecord>();
                }
                else
                {
                    eventLogEntries = new List<EventLogEntry>();
                }

                foreach (byte[] rawEvent in eventLogEntriesRawData)
                {
                    if (useQueryApi)
                    {
                        EventRecord eventLogEntry = ObjectBinarySerializer.ByteArrayToObject(rawEvent) as EventRecord;

                        if (eventLogEntry != null)
                        {
                            eventLogEntriesQueryApi.Add(eventLogEntry);
                        }
                        else
                        {
                            throw new ApplicationException("Invalid entry log entry received");
                        }
                    }
                    else
                    {
                        EventLogEntry eventLogEntry = ObjectBinarySerializer.ByteArrayToObject(rawEvent) as EventLogEntry;

                        if (eventLogEntry != null)
                        {
                            eventLogEntries.Add(eventLogEntry);
                        }
                        else
                        {
                            throw new ApplicationException("Invalid entry log entry received");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restarts a service.
        /// </summary>
        /// <param name="serviceType">Type of service to restart.</param>
        /// <param name="machineName">Name of the machine to restart.</param>
        public static void RestartService(printerDiscoveryService.SystemServiceType serviceType, string machineName)
        {
            // Only machineName is checked here. The service type is forwarded unchanged through
            // the factory's default agent.
            if (string.IsNullOrEmpty(machineName))
            {
                throw new ArgumentException("Machine name must be non-null and non-empty", "machineName");
            }

            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.PrinterDiscoveryServiceAgent)
            {
                discoveryAgent.RestartService(serviceType, machineName);
            }
        }

        /// <summary>
        /// Restarts a service on a remote host.
        /// </summary>
        /// <param name="hostname">The hostname.</param>
        /// <param name="serviceType">Type of service to restart.</param>
        /// <param name="machineName">Name of the machine.</param>
        public static void RestartService(string hostname, printerDiscoveryService.SystemServiceType serviceType, string machineName)
        {
            if (string.IsNullOrEmpty(hostname))
            {
                throw new ArgumentException("Host name must be non-null and non-empty", "hostname");
            }

            // This overload passes false as the factory's second argument, whereas the GetEventLog
            // overloads pass true. machineName is forwarded to the agent without a check here.
            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.GetPrinterDiscoveryServiceAgent(hostname, false))
            {
                discoveryAgent.RestartService(serviceType, machineName);
            }
        }

        #endregion

    }

}
