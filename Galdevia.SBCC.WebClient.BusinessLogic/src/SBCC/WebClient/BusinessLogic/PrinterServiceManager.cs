#region Using directives

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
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
        private const string m_localHostname = "LOCALHOST";
        #endregion

        #region Private static data members

        private static readonly ServiceAgentFactory m_serviceAgentFactory;

        #endregion

        #region Constructor

        static PrinterServiceManager()
        {
            try
            {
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

            eventLogEntries = null;
            eventLogEntriesQueryApi = null;




            PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.GetPrinterDiscoveryServiceAgent(m_localHostname, true);

            using (discoveryAgent)
            {
                bool useQueryApi;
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
                        EventRecord eventLogEntry = DeserializeEventLogEntry(rawEvent, typeof(EventRecord)) as EventRecord;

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
                        EventLogEntry eventLogEntry = DeserializeEventLogEntry(rawEvent, typeof(EventLogEntry)) as EventLogEntry;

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
                        EventRecord eventLogEntry = DeserializeEventLogEntry(rawEvent, typeof(EventRecord)) as EventRecord;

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
                        EventLogEntry eventLogEntry = DeserializeEventLogEntry(rawEvent, typeof(EventLogEntry)) as EventLogEntry;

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

            using (PrinterDiscoveryServiceAgent discoveryAgent = m_serviceAgentFactory.GetPrinterDiscoveryServiceAgent(hostname, false))
            {
                discoveryAgent.RestartService(serviceType, machineName);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Rebuilds one event log entry from the bytes the printer discovery service sent (its RemoteEventLogAccessor
        /// serializes each entry alone); the bytes may name no type but the entry's, and bytes that name another come
        /// back as null, as bytes that do not deserialize.
        /// </summary>
        /// <param name="rawEvent">The serialized entry.</param>
        /// <param name="entryType">The entry type the service reported (EventRecord or EventLogEntry).</param>
        private static object DeserializeEventLogEntry(byte[] rawEvent, Type entryType)
        {
            try
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Binder = new EventLogEntryBinder(entryType);
                using (MemoryStream stream = new MemoryStream(rawEvent))
                {
                    return formatter.Deserialize(stream);
                }
            }
            catch (SerializationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Binds only the given entry type (or a type derived from it); any other type the bytes name is refused.
        /// </summary>
        private sealed class EventLogEntryBinder : SerializationBinder
        {
            private readonly Type m_entryType;

            public EventLogEntryBinder(Type entryType)
            {
                m_entryType = entryType;
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !m_entryType.IsAssignableFrom(type))
                {
                    throw new SerializationException("Event log entry names an unexpected type: " + typeName);
                }
                return type;
            }
        }

        #endregion

    }

}
