/*
 * Builds a status snapshot of a fixed set of services on one machine from Windows event log
 * entries. GetServiceStatus gets the entries in one of two ways: for the local machine it reads
 * the log directly, with EventLogReader on OS major version 6 and above or EventLog below; for any
 * other machine it calls PrinterServiceManager.GetEventLog. It keeps only entries whose source
 * appears in m_eventSourceNames and passes each one's event ID and payload to UpdateCommunication.
 * That method turns the ID into a create-or-update of one ServiceStatus in a per-call map. The map
 * is then copied out, each status gets Update called, and the result is wrapped in a
 * ServiceStatusCollection. The log name, category limit, source list and one lock object are
 * static and set once by the static constructor, so every instance and thread shares them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Instances differ only in the optional printer service host, which decides how remote logs
    /// are fetched; everything else the parser uses is static and fixed at type initialization.
    /// </summary>
    public class EventLogParser
    {
        /// <summary>
        /// Log read when the SystemStatusLogName app setting is absent; the static constructor
        /// copies it into m_logName before checking configuration.
        /// </summary>
        private const string m_defaultLogName = "Application";
        /// <summary>
        /// Prefix for map keys of per-instance entries; the suffix is the Instance value that the
        /// ServiceStatus constructor derives from the event payload, so each instance gets its own
        /// entry.
        /// </summary>
        private const string m_eventSourceIPOfficePrefix = "Galdevia IP Office: ";
        /// <summary>
        /// Prefix for the per-machine Data Analyzer key; with the machine name appended it never
        /// equals the bare source name, so these entries never receive LastEventTime in
        /// GetServiceStatus.
        /// </summary>
        private const string m_eventSourceDAPrefix = "Galdevia IPOCCR Data Analyzer Service: ";
        /// <summary>
        /// Prefix for the per-machine printer/scheduler key; like the Data Analyzer key, the
        /// appended machine name keeps it from matching any source name during timestamping.
        /// </summary>
        private const string m_eventSourcePrinterPrefix = "Galdevia IPOCCR Printer Discovery and Task Scheduler Service: ";
        /// <summary>
        /// Fixed key for the single database entry that several services report connections to; it
        /// is not a source name, so it is only ever created by UpdateCommunication and never
        /// timestamped.
        /// </summary>
        private const string m_eventSourceDatabase = "Database";
        /// <summary>
        /// Compared against the upper-cased caller input, so "localhost" in any letter case is
        /// treated as the local machine.
        /// </summary>
        private const string m_localHostname = "LOCALHOST";
        /// <summary>
        /// Loopback address compared as exact text; other spellings of a loopback address fall
        /// through to the remote path.
        /// </summary>
        private const string m_localIP = "127.0.0.1";
        /// <summary>
        /// Upper-cased copy of the constructor argument; it stays null when the parameterless
        /// constructor is used, which sends remote reads through the two-argument-plus-outs
        /// GetEventLog overload.
        /// </summary>
        private readonly string m_printerServiceHostname;
        /// <summary>
        /// Number of records EventLogReader fetches per internal batch; it affects only how reads
        /// are chunked, since the loop below still drains every matching record.
        /// </summary>
        private const int m_readerBatchSize = 128;
        /// <summary>
        /// Index of "Galdevia IPOCCR Database Monitor Service" in m_eventSourceNames (the seventh
        /// entry, index 6). It is used in place of an enum cast, so it must move with that entry if
        /// the array is reordered.
        /// </summary>
        private const int m_databaseMonitorSourceIndex = 6;
        /// <summary>
        /// XPath filter for the local Vista-and-above read that keeps only event IDs 1001–1021,
        /// 2001–2020 and 3001–3020, the same ranges UpdateCommunication handles; an ID such as 1500
        /// is excluded here and never reaches the switch. The legacy and remote paths do not apply
        /// this filter.
        /// </summary>
        private const string m_queryText = "*[(System/EventID >= 1001 and System/EventID <= 1021) or (System/EventID >= 2001 and System/EventID <= 2020) or (System/EventID >= 3001 and System/EventID <= 3020)]";
        /// <summary>
        /// Set once in the static constructor, either to the default or to the configured name, and
        /// used by both local read paths.
        /// </summary>
        private static readonly string m_logName;
        /// <summary>
        /// Count of names declared in EventLogger.EventLogCategory, used as the inclusive upper
        /// bound for accepted category numbers. If the enum declared five names, categories 1 to 5
        /// are processed, 0 is skipped and 6 throws.
        /// </summary>
        private static readonly int m_maxCategory;
        /// <summary>
        /// Static lock shared by every instance and thread; it serializes local log reads and the
        /// copy of the status map.
        /// </summary>
        private static readonly object m_logEntriesLockObj;
        /// <summary>
        /// Source names whose entries are processed, in a fixed order: several handlers index this
        /// array with (int)SystemServiceType values, so each enum value used there must equal the
        /// position of that service's name.
        /// </summary>
        private static readonly String[] m_eventSourceNames;

        /// <summary>
        /// Runs once, before the first use of the type. If reading configuration or the enum fails,
        /// the error is logged and rethrown, which surfaces as a TypeInitializationException and
        /// leaves the type unusable for the rest of the process.
        /// </summary>
        static EventLogParser()
        {
            // Assigned before the try block so that, when the app setting is missing, the default
            // log name is already in place.
            m_logName = m_defaultLogName;
            m_logEntriesLockObj = new object();
            // The order of this list is significant; see the field comment and
            // m_databaseMonitorSourceIndex before inserting or moving entries.
            m_eventSourceNames = new [] {
                "Galdevia IPOCCR Data Analyzer Service",
                "Galdevia IPOCCR Realtime Calculation Service",
                "Galdevia IPOCCR Management Service",
                "Galdevia IPOCCR Historical Reporting Service",
                "Galdevia IPOCCR Client",
                "Galdevia IPOCCR Report Scheduler Task",
                "Galdevia IPOCCR Database Monitor Service",
                "Galdevia IPOCCR Printer Discovery and Task Scheduler Service"
            };

            try
            {
                // An absent key returns null and leaves the default in place; any value that is
                // present, including one differing only in case, is used as given.
                if (ConfigurationManager.AppSettings["SystemStatusLogName"] != null)
                {
                    m_logName = ConfigurationManager.AppSettings["SystemStatusLogName"];
                }
                // Counts enum names, not the largest enum value, so the bound assumes the
                // categories are numbered consecutively from 1.
                m_maxCategory = Enum.GetNames(typeof(EventLogger.EventLogCategory)).Length;
            }
            catch (Exception ex)
            {
                // Logged before rethrowing because the caller sees only the type-initialization
                // wrapper.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Use this overload when remote logs must be obtained through a specific printer discovery
        /// service host; the host name is stored upper-cased.
        /// </summary>
        public EventLogParser(string printerServiceHostname)
        {
            // ToUpper is called directly on the argument, so the argument has to be a string
            // object.
            m_printerServiceHostname = printerServiceHostname.ToUpper();
        }

        /// <summary>
        /// Leaves m_printerServiceHostname null, so remote reads ask for the target machine's log
        /// without going through a separate host.
        /// </summary>
        public EventLogParser()
        {
        }

        /// <summary>
        /// Returns the status of every service that has matching events on the given machine, or an
        /// empty collection when none match. Any failure, including the argument check, is logged
        /// and rethrown to the caller.
        /// </summary>
        public ServiceStatusCollection GetServiceStatus(string machineName)
        {
            // Local to this call, so concurrent calls never share status objects. Keys are source
            // names, "Database", or a prefix plus an instance or machine name; see
            // UpdateCommunication.
            Dictionary<string, ServiceStatusManager.ServiceStatus> statusMap = new Dictionary<string, ServiceStatusManager.ServiceStatus>();
            try
            {
                // Null and empty are both rejected with ArgumentNullException; the catch below
                // logs it before rethrowing.
                if (string.IsNullOrEmpty(machineName))
                {
                    throw new ArgumentNullException("machineName", "Machine name must be non-null and non-empty");
                }
                // Upper-cased so that the local-host checks and the map keys built from
                // machineName do not depend on the caller's letter case.
                machineName = machineName.ToUpper();

                // At most one of these lists is used: the local branches fill only one, and if the
                // remote call fills both, the Vista list wins at the check below.
                List<EventRecord> logEntriesVista = null;
                List<EventLogEntry> logEntriesPrior = null;

                //
                // localhost
                //
                if (machineName.Equals(m_localHostname) ||
                    machineName.Equals(m_localIP) ||
                    machineName.Equals(Environment.MachineName.ToUpper()))
                {
                    machineName = Environment.MachineName.ToUpper();
                    //
                    // Vista and Above
                    //
                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        // Holds the shared lock for the whole read, so only one thread reads the
                        // local log at a time across all instances.
                        lock (m_logEntriesLockObj)
                        {
                            // Queries the log by name with m_queryText, so only events in the
                            // three handled ID ranges are returned.
                            EventLogQuery query = new EventLogQuery(m_logName, PathType.LogName, m_queryText);
                            EventLogReader reader = new EventLogReader(query);
                            reader.BatchSize = m_readerBatchSize;
                            logEntriesVista = new List<EventRecord>();
                            // ReadEvent returns null once no more records match; the loop collects
                            // every record in the order the reader yields them.
                            EventRecord eventRecord = reader.ReadEvent();
                            while (null != eventRecord)
                            {
                                logEntriesVista.Add(eventRecord);
                                eventRecord = reader.ReadEvent();
                            }
                        }
                    }
                    //
                    // XP and below
                    // 
                    else
                    {
                        // Opens the legacy log on the normalized local machine name; its Entries
                        // collection holds every entry, with no event ID filter.
                        EventLog log = new EventLog(m_logName, machineName);

                        // With an empty log, logEntriesPrior stays null, neither processing loop
                        // runs and an empty collection is returned.
                        if (log.Entries.Count > 0)
                        {
                            lock (m_logEntriesLockObj)
                            {
                                // Copies the entries into an array under the shared lock and wraps
                                // them in a list, so processing works on this copy.
                                EventLogEntry[] logEntriesArray = new EventLogEntry[log.Entries.Count];
                                log.Entries.CopyTo(logEntriesArray, 0);
                                logEntriesPrior = new List<EventLogEntry>(logEntriesArray);
                            }
                        }
                    }
                }
                //
                // Remote
                //
                else
                {
                    // With a configured printer service host, the request goes through that host
                    // on behalf of machineName; otherwise the overload that takes only the target
                    // machine is used. Either way the callee decides which list it fills.
                    if (!string.IsNullOrEmpty(m_printerServiceHostname))
                    {
                        PrinterServiceManager.GetEventLog(m_printerServiceHostname, machineName, out logEntriesPrior, out logEntriesVista);
                    }
                    else 
                    {
                        PrinterServiceManager.GetEventLog(machineName, out logEntriesPrior, out logEntriesVista);
                    }
                }

                // The Vista-style list is checked first, so a remote result that fills both lists
                // is processed from EventRecord data only.
                if (null != logEntriesVista)
                {
                    // Walks from the last index down to index 0. Every matching entry is applied
                    // in turn, so a later iteration overwrites values set by an earlier one for
                    // the same key.
                    for (int logIndex = logEntriesVista.Count - 1; logIndex >= 0; logIndex--)
                    {
                        // The cast is redundant because the list is already typed as EventRecord.
                        EventRecord logEntry = (EventRecord)logEntriesVista[logIndex];
                        //
                        // loop through the subset of event-sources that we care about
                        //
                        foreach (string eventSourceName in m_eventSourceNames)
                        {
                            // Ordinal, case-sensitive comparison, so the provider name must match
                            // the array text exactly.
                            if (eventSourceName.Equals(logEntry.ProviderName))
                            {
                                // Task holds the event category for EventRecord; a missing
                                // category on a configured source aborts the whole call through
                                // the outer catch.
                                if (null != logEntry.Task)
                                {
                                    // Category 0 or below is skipped without a status change, but
                                    // the entry is still considered for the timestamp step below;
                                    // for example, Task = 0 updates nothing but can still set
                                    // LastEventTime.
                                    if ((logEntry.Task.Value >= 1) && (logEntry.Task.Value <= m_maxCategory))
                                    {
                                        // Passes the Vista payload as property data and null raw
                                        // data; UpdateCommunication forwards both to
                                        // ServiceStatus, which reads whichever one is present.
                                        UpdateCommunication(statusMap, logEntry.Id, null, logEntry.Properties, machineName);
                                    }
                                    // A category above the enum count aborts the whole call rather
                                    // than skipping the entry.
                                    if (logEntry.Task.Value > m_maxCategory)
                                    {
                                        throw new ApplicationException("Unexpected event log category Id for configured event source");
                                    }
                                }
                                else
                                {
                                    throw new ApplicationException("Unexpected empty event log category Id for configured event source");
                                }
                                //
                                // only capture the most recent event time for a given machine-name/event-source combination
                                //
                                if (statusMap.ContainsKey(eventSourceName))
                                {
                                    // TimeCreated is nullable on EventRecord; a matched key with
                                    // no creation time aborts the call.
                                    if (null != logEntry.TimeCreated)
                                    {
                                        statusMap[eventSourceName].LastEventTime = (DateTime)logEntry.TimeCreated;
                                    }
                                    else
                                    {
                                        throw new ApplicationException("Unexpected empty event log time for configured event source");
                                    }
                                }
                                // Stops searching sources once one matches; source names are
                                // unique, so no other entry could match anyway.
                                break;
                            }
                        }
                    }
                }
                else if (null != logEntriesPrior)
                {
                    // Same backward walk as the Vista branch, over the legacy EventLogEntry copy.
                    for (int logIndex = logEntriesPrior.Count - 1; logIndex >= 0; logIndex--)
                    {
                        EventLogEntry logEntry = (EventLogEntry)logEntriesPrior[logIndex];
                        //
                        // loop through the subset of event-sources that we care about
                        //
                        foreach (string eventSourceName in m_eventSourceNames)
                        {
                            // Legacy entries expose their provider as Source; the match is the
                            // same exact, case-sensitive comparison.
                            if (eventSourceName.Equals(logEntry.Source))
                            {
                                // CategoryNumber is a non-nullable short, so there is no
                                // empty-category case here: values of 0 or below are skipped and
                                // values above m_maxCategory throw.
                                if (logEntry.CategoryNumber >= 1 && logEntry.CategoryNumber <= m_maxCategory)
                                {
                                    // Passes InstanceId as the event ID and the entry's raw Data
                                    // bytes as payload, with null property data. Because no XPath
                                    // filter applied on this path, an unhandled ID from a
                                    // configured source reaches the switch's default and throws.
                                    UpdateCommunication(statusMap, logEntry.InstanceId, logEntry.Data, null, machineName);
                                }
                                else if (logEntry.CategoryNumber > m_maxCategory)
                                {
                                    throw new ApplicationException("Unexpected event log category Id for configured event source");
                                }

                                //
                                // only capture the most recent event time for a given machine-name/event-source combination
                                //
                                if (statusMap.ContainsKey(eventSourceName))
                                {
                                    // TimeWritten is always populated on legacy entries, so no
                                    // null check is needed here.
                                    statusMap[eventSourceName].LastEventTime = logEntry.TimeWritten;
                                }
                                break;
                            }
                        }
                    }
                }

                // An empty map, from no matching entries or no log at all, yields an empty
                // collection instead of a zero-length array.
                if (0 < statusMap.Count)
                {
                    ServiceStatusManager.ServiceStatus[] statusArray = null;
                    // The map values are copied into an array under the shared lock; the array's
                    // order follows the dictionary's enumeration order, not the log's.
                    lock (m_logEntriesLockObj)
                    {
                        statusArray = new ServiceStatusManager.ServiceStatus[statusMap.Count];
                        statusMap.Values.CopyTo(statusArray, 0);
                    }

                    // Update is called only after every entry has been applied, so each status
                    // works from its final accumulated state; it runs outside the lock.
                    foreach (ServiceStatusManager.ServiceStatus status in statusArray)
                    {
                        status.Update();
                    }
                    return new ServiceStatusCollection(statusArray);
                }
                else
                {
                    return new ServiceStatusCollection();
                }
   
            }
            catch (Exception ex)
            {
                // Logs the full exception text, including argument and category errors raised
                // above, then rethrows it unchanged.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Applies one event to the status map. Each case finds or creates the entry for its key,
        /// then sets running state, communication state from a named source, instance and version.
        /// Exactly one of rawData (legacy) or propertyData (Vista) is non-null from the callers
        /// here. Because every add is guarded by ContainsKey, repeated events for one key never
        /// throw; they overwrite the fields they set.
        /// </summary>
        private static void UpdateCommunication(IDictionary<string, ServiceStatusManager.ServiceStatus> statusMap, long eventId, byte[] rawData, IList<EventProperty> propertyData, string machineName)
        {
            // Cases fall into groups. Connection events set communication from a source to Open,
            // Faulted or Incompatibility on the target's entry. Lifecycle events set Running,
            // instance and version on the service's own entry. Listed no-op IDs return unchanged,
            // and any other ID throws.
            switch (eventId)
            {
                //
                // setting status: running
                //
                case 1001:
                    {
                        // The status is built before the lookup because its Instance, derived from
                        // the payload, forms the key; if the key already exists, this new object
                        // is discarded and the stored entry is updated instead.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.EG2Service, rawData, propertyData);
                        // For example, a payload yielding Instance "A" gives the key "Galdevia IP
                        // Office: A", so events for different instances produce separate entries.
                        string keyName = m_eventSourceIPOfficePrefix + status.Instance;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        // Records the Data Analyzer link to this instance as Open and marks the
                        // instance running; the 2001 and 2020 handlers set the same link to
                        // Faulted or Incompatibility.
                        statusMap[keyName].SetCommunicationOpenSource(SystemServiceType.DataAnalyserService, ServiceStatusManager.CommunicationState.Open);
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1002:
                    {
                        // Uses the Realtime Calculation Service's source name as the key, via the
                        // enum-to-array index; the entry is created with only its type, so
                        // instance and version stay unset unless a lifecycle event supplies them.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService));
                        }
                        // Marks the Data Analyzer link into the realtime service as Open and the
                        // service as Running; event 2002 sets the same link to Faulted without
                        // touching Running.
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetCommunicationOpenSource(
                            SystemServiceType.DataAnalyserService, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1003:
                    {
                        // Events 1003, 1004, 1005 and 1020 all update the one "Database" entry,
                        // each recording a different source's link as Open, so one database entry
                        // accumulates several source links.
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        // The realtime service's link to the database; 1004 and 1005 set the
                        // historical reporting and management links on the same entry.
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.RealtimeCalculationService, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceDatabase].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1004:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.HistoricalReportingService, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceDatabase].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1005:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.CCRManagementService, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceDatabase].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1006:
                    {
                        // Built with the machine name so it can serve as the stored entry when the
                        // key is new; when the key exists, the object is dropped and the stored
                        // entry is updated.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.DataAnalyserService, machineName, rawData, propertyData);
                        // One Data Analyzer entry per machine, for example "Galdevia IPOCCR Data
                        // Analyzer Service: SRV01" for machineName SRV01.
                        string keyName = m_eventSourceDAPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        // The start event sets Running; 2009 sets StoppedFaulted and 3006 sets
                        // Initializing on the same key, so whichever of these is applied last
                        // determines the state.
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Running;
                        statusMap[keyName].SetInstance(machineName);
                        // Version is read again from this event's payload even for an existing
                        // entry, so the entry shows the version carried by the last applied
                        // lifecycle event.
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1007:
                    {
                        // Management Service lifecycle entries share the bare source-name key with
                        // its connection events (1015, 1021, 2006, 2019), so both kinds of event
                        // update one object.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService, machineName, rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].Running = ServiceStatusManager.RunningState.Running;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1008:
                    {
                        // Shares its key with the connection handlers 1002, 1018, 2002 and 2007;
                        // whichever event arrives first decides which constructor creates the
                        // entry.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].Running = ServiceStatusManager.RunningState.Running;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1009:
                    {
                        // The historical reporting key is also used by 1013, 1016, 2008 and 2014,
                        // so lifecycle and connection state for that service end up on one entry.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].Running = ServiceStatusManager.RunningState.Running;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1010:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRClient]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRClient],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRClient, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].Running = ServiceStatusManager.RunningState.Running;
                        // Besides marking the client running, this records an Open link from
                        // CCRClient on the client's own entry; 2017 marks the client
                        // StoppedFaulted but leaves that link as it is.
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetCommunicationOpenSource(SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1012:
                    {
                        // One printer/scheduler entry per machine, typed ReportSchedulerService
                        // and keyed by the printer prefix; 1017 and 2016 update the same key with
                        // client link state.
                        string keyName = m_eventSourcePrinterPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.ReportSchedulerService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Running;
                        statusMap[keyName].SetInstance(machineName);
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1013:
                    {
                        // Records an Open link from the report scheduler task into the historical
                        // reporting entry; 2014 sets the same link to Faulted.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetCommunicationOpenSource(
                            SystemServiceType.ReportSchedulerTask, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1014:
                    {
                        // Uses the fixed index instead of an enum cast to reach the database
                        // monitor's source name, so this key equals that source name and can
                        // receive LastEventTime.
                        if (!statusMap.ContainsKey(m_eventSourceNames[m_databaseMonitorSourceIndex]))
                        {
                            statusMap.Add(m_eventSourceNames[m_databaseMonitorSourceIndex],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.DBMonitor,
                                                                       ServiceStatusManager.RealtimeHostname,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].Running = ServiceStatusManager.RunningState.Running;
                        // Sets CommunicationOpen directly instead of through
                        // SetCommunicationOpenSource, so no source service is recorded for this
                        // link.
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].CommunicationOpen = ServiceStatusManager.CommunicationState.Open;
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 1015:
                    {
                        // Records an Open link from the client on the management service entry;
                        // 2006 is the Faulted counterpart for the same key and source.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1016:
                    {
                        // Client link into historical reporting; 2008 is the Faulted counterpart
                        // for the same key and source.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1017:
                    {
                        // Same per-machine printer key as 1012, so the client link and the
                        // lifecycle state share one entry.
                        string keyName = m_eventSourcePrinterPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.ReportSchedulerService));
                        }
                        statusMap[keyName].SetCommunicationOpenSource(SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Open);
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1018:
                    {
                        // Client link into the realtime service; 2007 is the Faulted counterpart
                        // for the same key and source.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1020:
                    {
                        // The database monitor's link into the shared "Database" entry; 2018 sets
                        // it to Faulted.
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.DBMonitor, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceDatabase].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                case 1021:
                    {
                        // The report scheduler task's link into the management service; 2019 sets
                        // it to Faulted.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetCommunicationOpenSource(
                            SystemServiceType.ReportSchedulerTask, ServiceStatusManager.CommunicationState.Open);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].Running =
                            ServiceStatusManager.RunningState.Running;
                        return;
                    }
                //
                // setting status: faulted
                //
                case 2001:
                    {
                        // Faulted counterpart of 1001: it rebuilds the instance key from the
                        // payload and marks the Data Analyzer link Faulted, but does not change
                        // Running.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.EG2Service, rawData, propertyData);
                        string keyName = m_eventSourceIPOfficePrefix + status.Instance;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        statusMap[keyName].SetCommunicationOpenSource(SystemServiceType.DataAnalyserService, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2002:
                    {
                        // Faulted counterparts such as this one create the entry with only its
                        // type when it is missing and change only the link state, leaving Running
                        // at whatever value it already had.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetCommunicationOpenSource(
                            SystemServiceType.DataAnalyserService, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2003:
                    {
                        // Events 2003, 2004, 2005 and 2018 fault one source's link on the shared
                        // database entry; the other sources' links keep whatever state was set for
                        // them.
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.RealtimeCalculationService, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2004:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.HistoricalReportingService, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2005:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.CCRManagementService, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2006:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2007:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2008:
                    {
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetCommunicationOpenSource(
                            SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2009:
                    {
                        // Same per-machine Data Analyzer key as 1006, but this event sets the
                        // entry to StoppedFaulted while still refreshing instance and version from
                        // the payload.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.DataAnalyserService, machineName, rawData, propertyData);
                        string keyName = m_eventSourceDAPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[keyName].SetInstance(machineName);
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2010:
                    {
                        // Faulted stop of the management service; the entry is created with
                        // machine and payload data when this is the first event applied for that
                        // key.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2011:
                    {
                        // Faulted stop of the realtime service on the same source-name key used by
                        // its start and connection events.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService, machineName,
                                    rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2012:
                    {
                        // Faulted stop of historical reporting; it overwrites Running on the
                        // shared entry, while any link states already recorded there stay as they
                        // are.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2013:
                    {
                        // Faulted stop of the per-machine printer/scheduler entry.
                        string keyName = m_eventSourcePrinterPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.ReportSchedulerService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[keyName].SetInstance(machineName);
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2014:
                    {
                        // Faults the report scheduler task's link into historical reporting
                        // without changing Running.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetCommunicationOpenSource(
                            SystemServiceType.ReportSchedulerTask, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2015:
                    {
                        // Faulted stop of the database monitor; unlike 1014, the entry is created
                        // with machineName as its host argument.
                        if (!statusMap.ContainsKey(m_eventSourceNames[m_databaseMonitorSourceIndex]))
                        {
                            statusMap.Add(m_eventSourceNames[m_databaseMonitorSourceIndex],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.DBMonitor, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2016:
                    {
                        // Faults the client link on the per-machine printer entry without changing
                        // Running.
                        string keyName = m_eventSourcePrinterPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.ReportSchedulerService));
                        }
                        statusMap[keyName].SetCommunicationOpenSource(SystemServiceType.CCRClient, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2017:
                    {
                        // Faulted stop of the client entry, keyed by its bare source name.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRClient]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRClient],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRClient, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].Running = ServiceStatusManager.RunningState.StoppedFaulted;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 2018:
                    {
                        // Faults the database monitor's link on the shared database entry.
                        if (!statusMap.ContainsKey(m_eventSourceDatabase))
                        {
                            statusMap.Add(m_eventSourceDatabase,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.Database));
                        }
                        statusMap[m_eventSourceDatabase].SetCommunicationOpenSource(SystemServiceType.DBMonitor, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                case 2019:
                    {
                        // Faults the report scheduler task's link on the management service entry.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetCommunicationOpenSource(
                            SystemServiceType.ReportSchedulerTask, ServiceStatusManager.CommunicationState.Faulted);
                        return;
                    }
                //
                // setting status: incompatibility
                //
                case 2020:
                    {
                        // Like 1001 but records Incompatibility for the Data Analyzer link, while
                        // still marking the instance Running.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.EG2Service, rawData, propertyData);
                        string keyName = m_eventSourceIPOfficePrefix + status.Instance;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        statusMap[keyName].SetCommunicationOpenSource(SystemServiceType.DataAnalyserService, ServiceStatusManager.CommunicationState.Incompatibility);
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Running;
                        return;
                    }
                //
                // setting status: initializing
                //
                case 3006:
                    {
                        // Initializing counterpart of 1006 and 2009 on the same per-machine Data
                        // Analyzer key.
                        ServiceStatusManager.ServiceStatus status = new ServiceStatusManager.ServiceStatus(SystemServiceType.DataAnalyserService, machineName, rawData, propertyData);
                        string keyName = m_eventSourceDAPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName, status);
                        }
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[keyName].SetInstance(machineName);
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3007:
                    {
                        // Initializing state for the management service, with instance and version
                        // taken from this event.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRManagementService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRManagementService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRManagementService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRManagementService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3008:
                    {
                        // Initializing state for the realtime service.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.RealtimeCalculationService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.RealtimeCalculationService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3009:
                    {
                        // Initializing state for historical reporting.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.HistoricalReportingService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.HistoricalReportingService]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3010:
                    {
                        // Initializing state for the client; unlike 1010, it does not touch the
                        // client's link state.
                        if (!statusMap.ContainsKey(m_eventSourceNames[(int)SystemServiceType.CCRClient]))
                        {
                            statusMap.Add(m_eventSourceNames[(int)SystemServiceType.CCRClient],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.CCRClient, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[(int)SystemServiceType.CCRClient]].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3012:
                    {
                        // Initializing state for the per-machine printer/scheduler entry.
                        string keyName = m_eventSourcePrinterPrefix + machineName;
                        if (!statusMap.ContainsKey(keyName))
                        {
                            statusMap.Add(keyName,
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.ReportSchedulerService, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[keyName].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[keyName].SetInstance(machineName);
                        statusMap[keyName].SetVersion(rawData, propertyData);
                        return;
                    }
                case 3014:
                    {
                        // Initializing state for the database monitor, created with machineName
                        // when new.
                        if (!statusMap.ContainsKey(m_eventSourceNames[m_databaseMonitorSourceIndex]))
                        {
                            statusMap.Add(m_eventSourceNames[m_databaseMonitorSourceIndex],
                                new ServiceStatusManager.ServiceStatus(SystemServiceType.DBMonitor, machineName,
                                                                       rawData, propertyData));
                        }
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].Running = ServiceStatusManager.RunningState.Initializing;
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetInstance(machineName);
                        statusMap[m_eventSourceNames[m_databaseMonitorSourceIndex]].SetVersion(rawData, propertyData);
                        return;
                    }
                //
                // known events without a status change
                //
                case 1011:
                // These IDs lie inside the queried ranges but change no status. Listing them keeps
                // them out of the default case, which would otherwise abort the whole
                // GetServiceStatus call.
                case 1019:
                case 3001:
                case 3002:
                case 3003:
                case 3004:
                case 3005:
                case 3011:
                case 3013:
                case 3015:
                case 3016:
                case 3017:
                case 3018:
                case 3019:
                case 3020:
                    {
                        // Returns without touching the map, so a configured-source entry with one
                        // of these IDs can still receive a LastEventTime from its caller if its
                        // source key already exists.
                        return;
                    }
                default:
                    {
                        // Any event ID from a configured source that is not listed above throws,
                        // and the caller logs and rethrows it. Entries outside the XPath ranges
                        // can reach this only through the legacy or remote paths, because the
                        // local query filters them out.
                        throw new ApplicationException("Unexpected event log event Id for configured event source");
                    }
            }
        }
    }
}
