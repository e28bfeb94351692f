/*
 * Registers a fixed set of named event sources in the Windows "Application" event log and writes
 * entries to them on behalf of the callers. Setup runs CreateEventSources, which may grow the log
 * and then deletes and recreates every source bound to one message resource file;
 * DeleteEventSources removes them on uninstall. Callers pick a source through the EventLogSource
 * enum, whose value indexes m_eventSourceNames, and the Log overloads all end in the six-argument
 * Log, either directly or after a delay on a background thread. Each entry carries binary data
 * that starts with the caller's assembly version. Every public method passes a failure to
 * LoggingManager.Instance.AddEntry as an error and rethrows it.
 */
#region USING DIRECTIVES

using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.IO;
using System.Web;
using System.Threading;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
    /// <summary>
    /// EventLogger provides access to write custom information in the Windows event logger.
    /// </summary>
    public class EventLogger
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Position in this array is the contract with EventLogSource: index 0 to 15 match the
        /// sixteen base enum members in order, so adding a source means appending a name here and a
        /// member there at the same position.
        /// </summary>
        private static readonly string[] m_eventSourceNames = new string[]
        {
            "Galdevia IPOCCR Data Analyzer Service", // = 0,
            "Galdevia IPOCCR Realtime Calculation Service", // = 1,
            "Galdevia IPOCCR Management Service", // = 2,
            "Galdevia IPOCCR Historical Reporting Service", // = 3,
            "Galdevia IPOCCR Client", // = 4,
            "Galdevia IPOCCR Report Scheduler Task", // = 5,
            "Galdevia IPOCCR Database Monitor Service", // = 6,
            "Galdevia IPOCCR Printer Discovery and Task Scheduler Service", // = 7,
            "Galdevia IPOCCR Maintenance Task", // = 8,
            "Galdevia IPOCCR Wallboard Message Task", // = 9,
            "Galdevia IPOCCR Wallboard Message Broker", // =10,
            "Galdevia IPOCCR Dashboard Helper" // =11
            ,"Galdevia IPOCCR Realtime Alarms Keep Alive Service" // =12,
            ,"Galdevia IPOCCR CSTA Integration Service" //13
            ,"Galdevia IPOCCR Custom Report Scheduler Task" //14
            ,"Galdevia IPOCCR Custom Reporting Service" //15
        };

        #endregion

        #region CONSTANTS

        public const string VersionDataPrefix = "Version=";
        public const string InstanceDataPrefix = "Instance=";
        /// <summary>
        /// Written as one ASCII byte between the version text and any raw data the caller supplies.
        /// </summary>
        public const char DataSuffix = ',';
        private const string m_logName = "Application";
        /// <summary>
        /// The event id LogNonResource uses for every entry it writes.
        /// </summary>
        private const int m_nonResourceEventId = 4001;
        /// <summary>
        /// Multiplied by KB_IN_MB because the log size is set in kilobytes: 30 * 1024 = 30720 KB.
        /// </summary>
        private const int m_minimumLogSizeMB = 30;
        private const int KB_IN_MB = 1024;

        #endregion

        #region ENUMERATION

        /// <summary>
        /// Values 0 to 15 are the real sources; every later member is an alias that takes the value
        /// of one of them, so it needs no name of its own in m_eventSourceNames and writes under
        /// that source's name.
        /// </summary>
        public enum EventLogSource
        {
            SBCCDataAnalyzerService = 0,
            SBCCRealtimeCalculationService,
            SBCCManagementService,
            SBCCHistoricalReportingService,
            SBCCClient,
            SBCCReportSchedulerTask,
            SBCCDatabaseMonitorService,
            SBCCPrinterDiscoveryService,
            SBCCMaintenanceTask,
            SBCCWallboardMessageTask,
            SBCCWallboardMessageBroker,
            SBCCDashboardHelper,
            SBCCRealtimeAlarmsKeepAliveService,
            SBCCCSTAIntegrationService,
            SBCCCustomReportSchedulerTask,
            SBCCCustomReportingService,

            // The names the callers use, each standing for the source of the program it runs in.
            AES = SBCCReportSchedulerTask,
            ActiveX = SBCCClient,
            Application = SBCCManagementService,
            AuraDashboards = SBCCClient,
            BLTier = SBCCManagementService,
            CustomReportScheduler = SBCCCustomReportSchedulerTask,
            CustomReportingService = SBCCCustomReportingService,
            Dashboard_UserControl = SBCCClient,
            DataAccess = SBCCHistoricalReportingService,
            DataTier = SBCCRealtimeCalculationService,
            GaldeviaSBCCRealtime = SBCCDatabaseMonitorService,
            GaldeviaSbccDBH = SBCCDashboardHelper,
            GaldeviaSoftwareForSBC = SBCCClient,
            HistGUI = SBCCHistoricalReportingService,
            HistoricalReportingService = SBCCWallboardMessageBroker,
            IPECCustomWebClient = SBCCClient,
            IpoMaintenanceApplication = SBCCMaintenanceTask,
            IvrReporting = SBCCClient,
            Management = SBCCClient,
            ManagementService = SBCCRealtimeAlarmsKeepAliveService,
            ManagementServiceComponent = SBCCManagementService,
            MobileVariantFrontEnd = SBCCClient,
            PrinterDiscovery = SBCCPrinterDiscoveryService,
            PrinterDiscoveryWin32AppPath = SBCCPrinterDiscoveryService,
            RTCE = SBCCRealtimeAlarmsKeepAliveService,
            RealTimeService = SBCCRealtimeCalculationService,
            RealtimeStatsWebsite = SBCCClient,
            ReportDataConnectionManager = SBCCHistoricalReportingService,
            SBCCDataAccess = SBCCHistoricalReportingService,
            SBCCMaintTasks = SBCCMaintenanceTask,
            SBCC_WALLBOARD_MESSAGE = SBCCWallboardMessageTask,
            SchedulerTask = SBCCCustomReportSchedulerTask,
            SecurityClient = SBCCClient,
            SourceName = SBCCClient,
            StatisticsViewer = SBCCClient,
            SupervisorViewManager = SBCCClient,
            WallboardMessageBroker = SBCCWallboardMessageBroker,
            WebClient = SBCCClient,
            WebService = SBCCClient
        }

        /// <summary>
        /// Numbering starts at 1 and has no aliases, so the 38 names run 1 to 38 and Enum.GetNames
        /// gives 38, the CategoryCount registered for each source; each value is passed as the
        /// entry's category id.
        /// </summary>
        public enum EventLogCategory
        {
            Started = 1,
            Stopped,
            LinkUp,
            LinkDown,
            Initialising,
            LinkInitialising,
            LinkIncompatible,
            // The categories the callers use.
            ApplicationLifecycle,
            Auditing,
            DataAccessLayer,
            Database,
            Default,
            End,
            Error,
            ErrorRecovery,
            FileSystem,
            General,
            HistoricalReportingService_Lookup,
            HistoricalReportingService_LookupComplete,
            HistoricalReportingService_LookupStart,
            Informational,
            LogDebugHIGH,
            LogPerformance,
            PrintDiscovery,
            Process,
            ProcessProgress,
            SQL_Request,
            SQL_Response,
            ServiceLoad,
            ServiceShutdown,
            ServiceWork,
            Shutdown,
            SourceName,
            Start,
            Startup,
            TaskEnd,
            TaskStart,
            Web
        }

        /// <summary>
        /// Event ids of the management service's life cycle (info 1xxx, as the other callers number
        /// theirs).
        /// </summary>
        public static class EventId
        {
            public const int ApplicationStarted = 1001;
            public const int ApplicationStopped = 1002;
            public const int ManagementServiceWillInitialize = 1003;
        }

        /// <summary>
        /// Event ids of the printer discovery client: progress 1xxx, failure 2xxx.
        /// </summary>
        public enum WSPrintDiscoveryFileEvent
        {
            AttemptingFindPrinter = 1030,
            PrinterLookupSucceeded = 1031,
            Exception = 2030
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Must run with rights to create event sources; it fails before touching any source if the
        /// path is null, empty, not an existing file, or the Application log is missing.
        /// </summary>
        public void CreateEventSources(string messageResourceFilePath)
        {
            try
            {
                if (messageResourceFilePath == null || messageResourceFilePath == string.Empty)
                    throw new ArgumentNullException("messageResourceFilePath", "Message resource file path must be non-null and non-empty");
                else if (!File.Exists(messageResourceFilePath))
                    throw new ArgumentNullException("messageResourceFilePath", "Message resource file path must be a valid file path");
                else if (!EventLog.Exists(m_logName))
                    throw new ApplicationException("Event log does not exist");
                else
                {
                    try
                    {
                        // A failure to resize the log is only recorded, so sources are still
                        // created when the log settings cannot be changed.
                        EnsureMinimumLogSize();
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                        // Do nothing - continue
                    }

                    // Deleting and then recreating each source makes it take the current resource
                    // file path and category count even if it was registered before.
                    foreach (string eventSourceName in m_eventSourceNames)
                    {
                        if (EventLog.SourceExists(eventSourceName))
                            EventLog.DeleteEventSource(eventSourceName);

                        // Category and message texts both come from the same resource file, so the
                        // category ids passed to Log must exist in that file.
                        if (!EventLog.SourceExists(eventSourceName))
                            EventLog.CreateEventSource(new EventSourceCreationData(eventSourceName, m_logName)
                            {
                                CategoryResourceFile = messageResourceFilePath,
                                CategoryCount = Enum.GetNames(typeof(EventLogCategory)).Length,
                                MessageResourceFile = messageResourceFilePath
                            });
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Static entry point for installers; it builds a throwaway instance because
        /// CreateEventSources uses no instance state.
        /// </summary>
        public static void CreateNTEventSources(string messageResourceFilePath)
        {
            EventLogger myLogger = new EventLogger();
            myLogger.CreateEventSources(messageResourceFilePath);
        }

        /// <summary>
        /// Deletes all event sources, to be called as part of command line uninstallation
        /// </summary>
        public void DeleteEventSources()
        {
            try
            {
                // Only the sources in m_eventSourceNames are removed; a missing source is skipped,
                // so a second uninstall does nothing.
                foreach (string eventSourceName in m_eventSourceNames)
                {
                    if (EventLog.SourceExists(eventSourceName))
                        EventLog.DeleteEventSource(eventSourceName);
                }

            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void DeleteNTEventSources()
        {
            try
            {
                EventLogger myLogger = new EventLogger();
                myLogger.DeleteEventSources();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// The one overload that writes; every other Log overload ends here. A failure is recorded
        /// and rethrown, so when it is reached through a wrapper overload the same failure is
        /// recorded once per level.
        /// </summary>
        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, byte[] rawData)
        {
            try
            {
                // An enum value beyond the array throws here; a negative value passes this check
                // and fails at the array index instead, which also lands in the catch below.
                if (!EventLog.Exists(m_logName))
                    throw new ApplicationException("Event log does not exist");
                else if (m_eventSourceNames.Length <= (int)eventSource)
                    throw new ApplicationException("Mismatched event sources names and enumerated type");
                else
                {
                    // For example DataTier has the value of SBCCRealtimeCalculationService, 1, so
                    // the second name in the array is used.
                    string eventSourceName = m_eventSourceNames[(int)eventSource];
                    if (!EventLog.SourceExists(eventSourceName))
                        throw new ApplicationException("Event source does not exist");
                    else
                    {
                        // Categories run 1 to 38, so the cast to short never loses a value.
                        short categoryShort = (short)category;

                        // Built on every call, so each entry records the version of the code that
                        // wrote it.
                        string metaDataString = VersionDataPrefix + GetAssemblyVersionNumber();
                        byte[] metaData;

                        if (rawData != null)
                        {
                            byte[] metaDataBytes = Encoding.ASCII.GetBytes(metaDataString);
                            metaData = new byte[rawData.Length + metaDataBytes.Length + 1];

                            metaDataBytes.CopyTo(metaData, 0);
                            metaData[metaDataBytes.Length] = (byte)DataSuffix;
                            rawData.CopyTo(metaData, metaDataBytes.Length + 1);
                        }
                        else
                            metaData = Encoding.ASCII.GetBytes(metaDataString);

                        // The source must be registered on this machine; otherwise the check above
                        // has already thrown.
                        EventLog.WriteEntry(eventSourceName, description, type, eventId, categoryShort, metaData);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns as soon as the thread starts; errors thrown while logging later cannot reach the
        /// caller, so the thread records them itself.
        /// </summary>
        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, byte[] rawData, int delayMs)
        {
            try
            {
                // The delegate captures the arguments, so a rawData array changed by the caller
                // before the delay ends is written as it is then.
                ThreadStart starter = delegate()
                {
                    try
                    {
                        Thread.Sleep(delayMs);
                        Log(eventSource, type, category, eventId, description, rawData);
                    }
                    catch (Exception ex)
                    {
                        // An aborted thread is not recorded as an error.
                        if (!(ex is ThreadAbortException))
                            LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    }
                };

                Thread delayedLoggingThread = new Thread(starter);
                delayedLoggingThread.Name = "EventLoggerThread";
                delayedLoggingThread.Priority = ThreadPriority.BelowNormal;
                // A background thread does not keep the process alive, so a pending entry is lost
                // if the process exits before the delay and the write finish.
                delayedLoggingThread.IsBackground = true;
                delayedLoggingThread.Start();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Writes with no raw data, so the binary data holds only the version text.
        /// </summary>
        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description)
        {
            try
            {
                Log(eventSource, type, category, eventId, description, (byte[])null);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, int delayMs)
        {
            try
            {
                Log(eventSource, type, category, eventId, description, (byte[])null, delayMs);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Passes a null description, so the entry's message comes from the resource file alone.
        /// </summary>
        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId)
        {
            try
            {
                Log(eventSource, type, category, eventId, null, (byte[])null);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, int delayMs)
        {
            try
            {
                // With a null description and an int this resolves to the delayed overload that
                // takes a description, which in turn passes null raw data.
                Log(eventSource, type, category, eventId, null, delayMs);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Writes a plain message with the fixed non-resource event id and no category or binary
        /// data; the same log, range and source checks as Log apply.
        /// </summary>
        public static void LogNonResource(EventLogSource eventSource, EventLogEntryType type, string description)
        {
            try
            {
                if (!EventLog.Exists(m_logName))
                    throw new ApplicationException("Event log does not exist");
                else if (m_eventSourceNames.Length <= (int)eventSource)
                    throw new ApplicationException("Mismatched event sources names and enumerated type");
                else
                {
                    string eventSourceName = m_eventSourceNames[(int)eventSource];
                    if (!EventLog.SourceExists(eventSourceName))
                        throw new ApplicationException("Event source does not exist");
                    else
                    {
                        EventLog.WriteEntry(eventSourceName, description, type, m_nonResourceEventId);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// This routine determines call context before attempting to get assembly version
        /// </summary>
        /// <returns></returns>
        private static string GetAssemblyVersionNumber()
        {
            // With no web request and an entry assembly, the version is that of the running
            // executable. Otherwise the version comes from the assembly that holds this class, not
            // from the caller.
            if (HttpContext.Current == null && Assembly.GetEntryAssembly() != null)
            {
                // Executed in context other than a web service, return executable version
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
            else
            {
                // Executed in context of a web service, return web service application version
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Raises the Application log to at least 30720 KB and makes it overwrite old entries when
        /// full; a log that is already larger keeps its size.
        /// </summary>
        private static void EnsureMinimumLogSize()
        {
            // Lists every log on the machine and looks for the one whose name matches m_logName.
            EventLog[] allLogs = System.Diagnostics.EventLog.GetEventLogs();

            foreach (EventLog log in allLogs)
            {
                if (log.Log.Equals(m_logName))
                {
                    if (log.MaximumKilobytes < m_minimumLogSizeMB * KB_IN_MB)
                        log.MaximumKilobytes = m_minimumLogSizeMB * KB_IN_MB;

                    // Retention 0 goes with OverwriteAsNeeded, so any entry may be overwritten
                    // once the log is full.
                    if (!log.OverflowAction.Equals(OverflowAction.OverwriteAsNeeded))
                        log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);

                    // Only the first log with a matching name is changed.
                    return;
                }
            }
        }
        #endregion
    }
}
