/*
 * Keeps a periodically rebuilt snapshot of service status entries and the hosts they run on. The
 * static constructor reads optional settings and derives the management, historical, real-time and
 * database host names. Start launches a background loop that queries the event logs of each known
 * host in parallel on a worker pool, then sleeps, first at a short interval and later at a longer
 * one. Each pass polls the configured server hosts, then hosts found by reverse lookup of
 * connected switches, optionally attaches switch locations, and appends placeholders for expected
 * service types that reported nothing. The finished collection replaces CurrentStatus, and Stop
 * ends the loop and releases the pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Linq;
using System.Text;
using System.Threading;

using Amib.Threading;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Switch = Galdevia.SBCC.WebClient.ServiceAgents.managementService.Switch;

using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.printerDiscoveryService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class ServiceStatusManager
    {
        #region Constants
        /// <summary>
        /// Every local alias collapses to this name. The host list and ServiceStatus.SetInstance
        /// both compare against it in upper case.
        /// </summary>
        private const string m_localHostname = "LOCALHOST";
        /// <summary>
        /// This loopback address counts as a local alias, and ServiceStatus.SetInstance replaces it
        /// with the machine name.
        /// </summary>
        private const string m_localIP = "127.0.0.1";

        /// <summary>
        /// With the default cadence, iterations 0 to 19 each sleep 10 seconds and later ones sleep
        /// 30 seconds, so the slower rate starts after about 200 seconds of sleeping.
        /// </summary>
        private const int m_defaultHighFrequencyThreadIntervalMs = 10000;
        private const int m_defaultLowFrequencyThreadIntervalMs = 30000;
        private const int m_defaultHighFrequencyThreadIterations = 20;

        /// <summary>
        /// This upper-case key is searched for in the upper-cased tracing connection string to find
        /// where the database host begins.
        /// </summary>
        private const string m_dataSourceToken = "DATA SOURCE=";
        private const bool m_defaultPerformanceTracingEnabled = false;

        /// <summary>
        /// IndexOf and FindIndex return this sentinel when nothing is found.
        /// </summary>
        private const int m_invalidIndex = -1;
        #endregion

        #region Fields
        /// <summary>
        /// Holds the hosts polled in the first batch of every pass, filled once by
        /// SetupServerHosts. Creating this instance runs the HostNameList static constructor, which
        /// seeds the local alias list and the address map before the outer static constructor body
        /// runs.
        /// </summary>
        private static readonly HostNameList m_serverHostnames = new HostNameList();

        /// <summary>
        /// Read once when the background thread starts. It is copied into the CSTA integration
        /// entry only when that entry has no version of its own.
        /// </summary>
        private static string m_databaseVersion;

        /// <summary>
        /// These are upper-case host names taken from the configured service addresses, or
        /// LOCALHOST when a setting is absent. The database host stays null if no data source is
        /// found.
        /// </summary>
        private static string m_managementHost;
        private static string m_historicalHost;
        private static string m_realtimeHost;
        private static string m_databaseHost;

        /// <summary>
        /// The static constructor creates this thread, but only Start starts it. Stop joins it and
        /// clears the reference.
        /// </summary>
        private static Thread m_managementThread;
        /// <summary>
        /// The management thread reads this loop flag once per iteration. Clearing it lets the
        /// thread finish after its current pass and sleep.
        /// </summary>
        private static Boolean m_managementThreadRun;
        /// <summary>
        /// Records the most recent failure seen by the loop. Later successful passes do not clear
        /// it.
        /// </summary>
        private static Exception m_managementThreadException;

        /// <summary>
        /// Queries hosts in parallel. It is null until Start and null again after Stop.
        /// </summary>
        private static SmartThreadPool m_smartThreadPool;
        /// <summary>
        /// All work items of a pass share this failure slot. It is reset at the start of
        /// GetServiceStatus and checked after each batch, and when several hosts fail the last
        /// write is kept.
        /// </summary>
        private static Exception m_serviceStatusExeption;
        /// <summary>
        /// Set while GetServiceStatus is building a collection and reset in its finally block.
        /// </summary>
        private static Boolean m_statusPending;
        /// <summary>
        /// Counts finished loop iterations, which decides between the short and the long sleep
        /// interval.
        /// </summary>
        private static int m_threadIterations;
        /// <summary>
        /// Replaced as a whole by each freshly built collection, so a reader holding the old
        /// reference keeps a complete earlier snapshot. It starts empty, so CurrentStatus is not
        /// null before the first pass.
        /// </summary>
        private static ServiceStatusCollection m_currentStatus = new ServiceStatusCollection();
        /// <summary>
        /// Serialises GetServiceStatus so that only one pass at a time writes the shared failure
        /// slot and the pending flag.
        /// </summary>
        private static readonly object m_syncGetStatus = new object();

        /// <summary>
        /// Caches host names by IP address. It is seeded with the local addresses and grows with
        /// each switch address that resolves; failed lookups are not stored, so they are retried
        /// next pass.
        /// </summary>
        private static Dictionary<string, string> m_hostnameIPMap;
        #endregion

        #region Configuration
        /// <summary>
        /// The static constructor may overwrite these defaults from application settings, since
        /// static readonly fields can be assigned there.
        /// </summary>
        private static readonly int m_threadPoolSize = 10;
        private static readonly int m_threadIdleTimeoutMs = 60 * 1000;
        /// <summary>
        /// When true, the second batch, which polls hosts found through connected switches, is
        /// skipped.
        /// </summary>
        private static readonly bool m_localOnlyMode = false;
        /// <summary>
        /// When true, each pass attaches location data to the status entries of connected switches.
        /// </summary>
        private static readonly bool m_locationMode = false;

        private static readonly int m_highFrequencyThreadIntervalMs = m_defaultHighFrequencyThreadIntervalMs;
        private static readonly int m_lowFrequencyThreadIntervalMs = m_defaultLowFrequencyThreadIntervalMs;
        private static readonly int m_highFrequencyThreadIterations = m_defaultHighFrequencyThreadIterations;
        #endregion

        #region Debug Fields
        /// <summary>
        /// Guards the update count and the running average so that the two always change together.
        /// </summary>
        private static readonly object m_syncAverageObject = new object();
        private static readonly Boolean m_performanceTracingEnabled = m_defaultPerformanceTracingEnabled;
        /// <summary>
        /// Holds the running mean of GetServiceStatus durations in milliseconds, updated from the
        /// previous mean and the count.
        /// </summary>
        private static Single m_averageUpdateTimeMs = 0F;
        private static Int64 m_updateCount = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Static constructor, runs on first access to the class (not dependent upon initialization ordering)
        /// </summary>
        static ServiceStatusManager()
        {
            try
            {
                // Each setting is optional. A value that is present but malformed makes
                // Int32.Parse or Boolean.Parse throw, and that exception is logged and rethrown
                // below.
                if (null != ConfigurationManager.AppSettings["SystemStatusThreadPoolMaximumSize"])
                    m_threadPoolSize = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusThreadPoolMaximumSize"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusThreadPoolIdleTimeoutMs"])
                    m_threadIdleTimeoutMs = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusThreadPoolIdleTimeoutMs"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusLocalOnlyMode"])
                    m_localOnlyMode = Boolean.Parse(ConfigurationManager.AppSettings["SystemStatusLocalOnlyMode"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusLocationMode"])
                    m_locationMode = Boolean.Parse(ConfigurationManager.AppSettings["SystemStatusLocationMode"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusPerformanceTracingEnabled"])
                    m_performanceTracingEnabled = Boolean.Parse(ConfigurationManager.AppSettings["SystemStatusPerformanceTracingEnabled"]);

                if (null != ConfigurationManager.AppSettings["SystemStatusManagerHighFrequencyIntervalMs"])
                    m_highFrequencyThreadIntervalMs = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusManagerHighFrequencyIntervalMs"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusManagerLowFrequencyIntervalMs"])
                    m_lowFrequencyThreadIntervalMs = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusManagerLowFrequencyIntervalMs"]);
                if (null != ConfigurationManager.AppSettings["SystemStatusManagerHighFrequencyIterations"])
                    m_highFrequencyThreadIterations = Int32.Parse(ConfigurationManager.AppSettings["SystemStatusManagerHighFrequencyIterations"]);

                // Host names must be resolved before the thread runs, because every pass iterates
                // m_serverHostnames.
                SetupServerHosts();

                // As a background thread it does not keep the process alive, and its below-normal
                // priority lets normal-priority threads run first.
                m_managementThread = new Thread(ManagementThreadRun);
                m_managementThread.Priority = ThreadPriority.BelowNormal;
                m_managementThread.IsBackground = true;
                m_managementThread.Name = "ServiceStatusManagementThread";
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // Rethrowing from a static constructor fails type initialization, so every later
                // use of the class throws a TypeInitializationException.
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Read once when the management thread starts, so it must be set before Start to skip the
        /// schema version query.
        /// </summary>
        public static Boolean DisableSchemaVersion { get; set; }

        /// <summary>
        /// Accessor to the most recent Management exception encountered while attempting to update this cache
        /// </summary>
        public static Exception ManagementException
        {
            // A later successful pass does not clear this value, so a non-null result can describe
            // an earlier failure.
            get
            {
                return m_managementThreadException;
            }
        }

        /// <summary>
        /// Accessor to the most recent list of service status objects
        /// </summary>
        public static ServiceStatusCollection CurrentStatus
        {
            // Returns the last complete collection. A pass in progress builds a separate
            // collection, which is swapped in only if the pass succeeds.
            get
            {
                return m_currentStatus;
            }
        }

        /// <summary>
        /// Accessor to determine if the service status thread is already active and preparing a new status collection
        /// </summary>
        public static Boolean StatusPending
        {
            // True only between the start of a pass and its finally block, and read without a
            // lock.
            get
            {
                return m_statusPending;
            }
        }

        /// <summary>
        /// The host name getters return the values computed once by SetupServerHosts, which nothing
        /// else in this class reassigns.
        /// </summary>
        public static String RealtimeHostname
        {
            get
            {
                return m_realtimeHost;
            }
        }

        public static String ManagementHostname
        {
            get
            {
                return m_managementHost;
            }
        }

        public static String HistoricalHostname
        {
            get
            {
                return m_historicalHost;
            }
        }

        public static String DatabaseHostname
        {
            get
            {
                return m_databaseHost;
            }
        }

        /// <summary>
        /// Returns the live cache itself, which the management thread keeps adding to during
        /// passes.
        /// </summary>
        public static Dictionary<string, string> HostnameIPMap
        {
            get
            {
                return m_hostnameIPMap;
            }
        }

        /// <summary>
        /// Accessor to the most recently retrieved collection of Database monitoring alarms
        /// </summary>
        public static List<MonitorAlarm> DatabaseMonitorAlarms
        {
            get
            {
                // The management thread fills this on the first iteration where the cache is null
                // and the load succeeds. Until then it is null.
                return GlobalCache.DatabaseMonitorAlarms;
            }
        }

        /// <summary>
        /// Retrieves the number of times that this manager has updated the service status information
        /// </summary>
        public static Int64 DebugUpdateCount
        {
            get
            {
                // If the count reaches Int64.MaxValue, it resets to zero together with the
                // average.
                return m_updateCount;
            }
        }

        /// <summary>
        /// Retrieves the average duration between updates to the service status information in milliseconds
        /// </summary>
        public static Single DebugAverageUpdateTimeMs
        {
            get
            {
                // Each sample is one whole GetServiceStatus call, including the waits for all host
                // queries. The sleep between passes is not included.
                return m_averageUpdateTimeMs;
            }
        }

        #region Public Methods
        /// <summary>
        /// Launches a new background thread that can check the health of all services on a recurring basis
        /// </summary>
        public static void Start()
        {
            try
            {
                // The flag prevents starting the same thread twice, which Thread.Start does not
                // allow.
                if (!m_managementThreadRun)
                {
                    m_managementThreadRun = true;
                    m_managementThread.Start();
                }
                // The pool is created once and kept until Stop. Its size and idle timeout come
                // from configuration and default to ten workers and one minute.
                if (null == m_smartThreadPool)
                {
                    STPStartInfo info = new STPStartInfo();
                    info.MaxWorkerThreads = m_threadPoolSize;
                    info.IdleTimeout = m_threadIdleTimeoutMs;
                    info.ThreadPriority = ThreadPriority.Lowest;
                    info.ThreadPoolName = typeof(ServiceStatusManager).Name + "ThreadPool";
                    // Post-execute callbacks are turned off. Each work item already signals its
                    // own completion event.
                    info.CallToPostExecute = CallToPostExecute.Never;

                    m_smartThreadPool = new SmartThreadPool(info);
                    m_smartThreadPool.Start();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Terminates the background thread which is processing the health of the directly connected services
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Clearing the flag before Join lets the loop exit at its next check. Join can
                // therefore wait up to one full sleep interval plus any pass in progress.
                if (m_managementThreadRun)
                {
                    m_managementThreadRun = false;
                    m_managementThread.Join();
                    m_managementThread = null;
                }
                // The pool is shut down, disposed and cleared, so a later Start creates a new one.
                if (null != m_smartThreadPool)
                {
                    m_smartThreadPool.Shutdown();
                    m_smartThreadPool.Dispose();
                    m_smartThreadPool = null;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// A list used as a case-insensitive set. AddIfNotExists stores each value once, in upper
        /// case, but the inherited Contains compares exactly, so lookups match only upper-case
        /// text.
        /// </summary>
        private class SingleInstanceStringList : List<String>
        {
            #region Internal Methods
            /// <summary>
            /// Adds the specified value to a unique collection of strings
            /// </summary>
            /// <param name="newValue">Value to be added to the collection - case insensitive comparison</param>
            /// <seealso cref="ICollection"/>
            /// <seealso cref="List&lt;String&gt;"/>
            internal void AddIfNotExists(String newValue)
            {
                // Upper-casing on insert gives the case-insensitive behaviour. For example, adding
                // host01 and then HOST01 leaves a single HOST01.
                String newValueUpper = newValue.ToUpper();
                if (!base.Contains(newValueUpper))
                {
                    base.Add(newValueUpper);
                }
            }
            #endregion
        }

        /// <summary>
        /// A list of hosts to poll in which every alias of the local machine collapses to
        /// LOCALHOST. The static alias list holds the machine name, LOCALHOST, the loopback
        /// address, and whatever the reverse lookup of the machine name returns.
        /// </summary>
        private class HostNameList : SingleInstanceStringList
        {
            private static readonly SingleInstanceStringList m_localIPs = new SingleInstanceStringList();

            static HostNameList()
            {
                // Runs once, when the first HostNameList is created. It also seeds the outer
                // address map, so local addresses resolve to the machine name without a lookup.
                String localMachineName = System.Environment.MachineName.ToUpper();
                try
                {
                    // These plain Add calls come before the lookup, so the three basic aliases are
                    // kept even if the lookup below throws.
                    m_localIPs.Add(localMachineName);
                    m_localIPs.Add(m_localHostname);
                    m_localIPs.Add(m_localIP);

                    if (null == m_hostnameIPMap)
                    {
                        m_hostnameIPMap = new Dictionary<string, string>();
                    }
                    // The key checks let this seeding coexist with entries already in the map
                    // instead of throwing on a duplicate key.
                    if (false == m_hostnameIPMap.ContainsKey(m_localIP))
                    {
                        m_hostnameIPMap.Add(m_localIP, localMachineName);
                    }

                    List<String> ipAddresses;
                    // Returns the DNS host name and fills ipAddresses. Each address is recorded
                    // both as a local alias and as a map entry pointing to the machine name.
                    String dnsHostName = NetworkHelper.PerformReverseDNSLookup(localMachineName, out ipAddresses);
                    m_localIPs.AddIfNotExists(dnsHostName);
                    foreach (String singleAddress in ipAddresses)
                    {
                        m_localIPs.AddIfNotExists(singleAddress);
                        if (false == m_hostnameIPMap.ContainsKey(singleAddress))
                        {
                            m_hostnameIPMap.Add(singleAddress, localMachineName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed lookup only shortens the alias list, so it is logged as a warning
                    // instead of failing type initialization.
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString(), "Hostname", localMachineName);
                }
            }

            #region Internal Methods
            /// <summary>
            /// Adds the specified value to the unique collection of strings
            /// </summary>
            /// <param name="machineName">Value to be added to the collection - case insensitive comparison</param>
            /// <param name="exclusionList">List of values to be checked for already existing as non-local values</param>
            /// <seealso cref="ICollection"/>
            /// <seealso cref="List&lt;String&gt;"/>
            internal void AddHostName(String machineName, ICollection<String> exclusionList)
            {
                // A local alias is stored as LOCALHOST, and only when no entry of exclusionList is
                // itself a local alias. For example, if exclusionList holds LOCALHOST, a switch
                // that resolves to this machine's name adds nothing.
                if (m_localIPs.Contains(machineName))
                {
                    bool addLocalHost = true;
                    foreach (String singleCheck in exclusionList)
                    {
                        if (m_localIPs.Contains(singleCheck))
                        {
                            addLocalHost = false;
                            break;
                        }
                    }
                    if (addLocalHost)
                    {
                        AddIfNotExists(m_localHostname);
                    }
                }
                else if (false == exclusionList.Contains(machineName))
                {
                    // A non-local name is added only when exclusionList does not hold it exactly
                    // as passed. This keeps hosts already polled in the first batch out of the
                    // second batch.
                    AddIfNotExists(machineName);
                }
            }

            /// <summary>
            /// Adds the specified value to the unique collection of strings
            /// </summary>
            /// <param name="machineName">Value to be added to the collection - case insensitive comparison</param>
            /// <seealso cref="ICollection"/>
            /// <seealso cref="List&lt;String&gt;"/>
            internal void AddHostName(String machineName)
            {
                // With an empty exclusion list, every local alias becomes LOCALHOST and every
                // other name is added once.
                AddHostName(machineName, new List<String>());
            }
            #endregion
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Performs the directly connected service status processing
        /// </summary>
        private static void ManagementThreadRun()
        {
            try
            {
                // The schema version is fetched once per thread start, not once per pass.
                if (false == DisableSchemaVersion)
                {
                    m_databaseVersion = ManagementServiceManager.GetSchemaVersion();
                }

                // Each iteration runs one status pass and then sleeps. The flag is checked only
                // after the sleep, so Stop waits for the current iteration to finish.
                while (m_managementThreadRun)
                {
                    // The alarm list is retried on each iteration until it loads, after which the
                    // cached value is kept.
                    if (null == GlobalCache.DatabaseMonitorAlarms)
                    {
                        try
                        {
                            GlobalCache.DatabaseMonitorAlarms = ManagementServiceManager.GetMonitoringAlarms();
                        }
                        catch (Exception ex)
                        {
                            m_managementThreadException = ex;
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                            EventLogger.LogNonResource(EventLogger.EventLogSource.Management, EventLogEntryType.Error, ex.ToString());
                        }
                    }

                    try
                    {
                        // The stopwatch is read only after GetServiceStatus returns, so the timing
                        // covers the whole pass, including the waits for worker threads.
                        Stopwatch updateTimer = new Stopwatch();
                        updateTimer.Start();
                        // If the pass throws, this assignment is skipped and CurrentStatus keeps
                        // the previous snapshot.
                        m_currentStatus = ServiceStatusManager.GetServiceStatus();
                        lock (m_syncAverageObject)
                        {
                            // Resets the counters before the increment below could overflow.
                            if (m_updateCount == Int64.MaxValue)
                            {
                                m_updateCount = 0;
                                m_averageUpdateTimeMs = 0;
                            }
                            ++m_updateCount;
                            // The incremental mean is new = ((n - 1) * old + elapsed) / n. For
                            // example, one 200 ms pass gives a mean of 200, and a second pass of
                            // 400 ms gives ((1 * 200) + 400) / 2 = 300.
                            m_averageUpdateTimeMs = (((m_updateCount - 1) * m_averageUpdateTimeMs) + updateTimer.ElapsedMilliseconds) / m_updateCount;
                        }
                    }
                    catch (Exception ex)
                    {
                        m_managementThreadException = ex;
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                        EventLogger.LogNonResource(EventLogger.EventLogSource.Management, EventLogEntryType.Error, ex.ToString());
                    }

                    // Check if we are still in the high frequency portion of our processing or we are in the low frequency portion of our processing
                    if (m_threadIterations < m_highFrequencyThreadIterations)
                    {
                        Thread.Sleep(m_highFrequencyThreadIntervalMs);
                    }
                    else
                    {
                        Thread.Sleep(m_lowFrequencyThreadIntervalMs);
                    }
                    // The counter rises on every iteration, including failed ones, so the switch
                    // to the long interval depends only on how many iterations have run.
                    ++m_threadIterations;
                }
            }
            catch (Exception ex)
            {
                // A ThreadAbortException ends the thread without a log entry. Any other exception
                // that escapes the loop is recorded and logged, and the thread then ends without
                // restarting.
                if (false == (ex is ThreadAbortException))
                {
                    m_managementThreadException = ex;
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    EventLogger.LogNonResource(EventLogger.EventLogSource.Management, EventLogEntryType.Error, ex.ToString());
                }
            }
        }

        /// <summary>
        /// Thread pool has new "work" that had been queued for processing
        /// </summary>
        /// <param name="threadContext">Work item object</param>
        /// <returns>Nothing, void returns are not supported</returns>
        private static object ThreadPoolCallback(object threadContext)
        {
            // Both places that queue this callback pass a ThreadPoolCallbackData.
            ThreadPoolCallbackData threadData = (ThreadPoolCallbackData)threadContext;
            try
            {
                List<ServiceStatus> serviceStatusList = threadData.EventParser.GetServiceStatus(threadData.ThreadHostname);
                // The lock object and collection are shared by every work item of a pass, and the
                // lock stops concurrent AddRange calls from interleaving.
                lock (threadData.SyncServiceStatus)
                {
                    // this is an additive operation, so any incoming service not in the previous list will be put at the end of the list without updating the other services
                    threadData.ServiceStatus.AddRange(serviceStatusList);
                }
            }
            catch (Exception ex)
            {
                // A failure adds nothing for this host and marks the whole batch as failed through
                // the shared slot.
                m_serviceStatusExeption = ex;
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
            }
            finally
            {
                // Signalling in finally lets WaitAll return even when a host query throws.
                threadData.StatusThreadDone.Set();
            }
            // WorkItemCallback must return an object, so null stands for no result.
            return null;
        }

        private static void HandleSwitchLocationResponse(IPAddressLocator.LocationEventArgs eventArgs)
        {
            // A failed lookup changes nothing. A successful lookup whose switch has no matching
            // status entry is ignored as well.
            IPAddressLocator.Location locationResult = eventArgs.LocationResult;
            if (locationResult.Success)
            {
                // The status entry is matched by the switch IP address, which serves as the
                // instance name.
                ServiceStatusManager.ServiceStatus currentStatus = eventArgs.ServiceStatus.FindByInstance(eventArgs.IPAddress);
                if (null != currentStatus)
                {
                    // A public location keeps its description and coordinates. A non-public one is
                    // cleared to empty text and coordinates 0,0.
                    if (locationResult.Public)
                    {
                        currentStatus.IsLocationPublic = true;
                        currentStatus.LocationDescription = locationResult.Description;
                        currentStatus.LocationLatitude = locationResult.Latitude;
                        currentStatus.LocationLongitude = locationResult.Longitude;
                    }
                    else
                    {
                        currentStatus.IsLocationPublic = false;
                        currentStatus.LocationDescription = string.Empty;
                        currentStatus.LocationLatitude = 0;
                        currentStatus.LocationLongitude = 0;
                    }

                    // The values are written back to the switch, persisted, and mirrored into the
                    // cached switch list. A public location with a non-empty description stops
                    // later passes from looking the switch up again; a cleared description leads
                    // to another lookup.
                    eventArgs.SwitchDevice.LocationPublic = currentStatus.IsLocationPublic;
                    eventArgs.SwitchDevice.LocationDescription = currentStatus.LocationDescription;
                    eventArgs.SwitchDevice.LocationLatitude = currentStatus.LocationLatitude;
                    eventArgs.SwitchDevice.LocationLongitude = currentStatus.LocationLongitude;

                    ManagementServiceManager.UpdateSwitchLocation(eventArgs.SwitchDevice);

                    if (null != GlobalCache.Switches)
                    {
                        // FindIndex returns -1 when the switch id is no longer cached, and then
                        // only the persisted record changes.
                        int localSwitchIndex = GlobalCache.Switches.FindIndex(eventArgs.SwitchDevice.SwitchId);
                        if (m_invalidIndex != localSwitchIndex)
                        {
                            GlobalCache.Switches[localSwitchIndex].LocationPublic = currentStatus.IsLocationPublic;
                            GlobalCache.Switches[localSwitchIndex].LocationDescription = currentStatus.LocationDescription;
                            GlobalCache.Switches[localSwitchIndex].LocationLatitude = currentStatus.LocationLatitude;
                            GlobalCache.Switches[localSwitchIndex].LocationLongitude = currentStatus.LocationLongitude;
                        }
                    }
                }
            }
        }

        private static ServiceStatusCollection GetServiceStatus()
        {
            // Each pass builds its own collection, which is published through CurrentStatus only
            // after the whole method succeeds.
            ServiceStatusCollection serviceStatus = new ServiceStatusCollection();

            try
            {
                lock (m_syncGetStatus)
                {
                    // Resetting the slot under the lock keeps failures from an earlier pass out of
                    // this one.
                    m_serviceStatusExeption = null;
                    m_statusPending = true;

                    // A single parser created without a host argument serves every first-batch
                    // work item.
                    EventLogParser localEventParser = new EventLogParser();
                    object syncServiceStatus = new object();
                    List<WaitHandle> waitEventList = new List<WaitHandle>();
                    foreach (String singleHostname in m_serverHostnames)
                    {
                        String threadHostname = singleHostname;
                        // Each host gets its own event, which the worker sets when it finishes,
                        // whether it succeeded or not.
                        AutoResetEvent newEvent = new AutoResetEvent(false);
                        waitEventList.Add(newEvent);

                        // Work Item code: begin
                        ThreadPoolCallbackData threadContext = new ThreadPoolCallbackData(localEventParser, threadHostname, syncServiceStatus, serviceStatus, newEvent);
                        m_smartThreadPool.QueueWorkItem(new WorkItemCallback(ThreadPoolCallback), threadContext, WorkItemPriority.Normal);
                        // Work Item code: end
                    }
                    // WaitAll is skipped for an empty list. It accepts at most 64 handles, which
                    // limits how many hosts one batch can wait on.
                    if (0 < waitEventList.Count)
                    {
                        WaitHandle.WaitAll(waitEventList.ToArray());
                    }
                    // The events are closed only after every worker has signalled, and a worker
                    // does not touch its event after Set.
                    foreach (WaitHandle singleEvent in waitEventList)
                    {
                        singleEvent.Close();
                        singleEvent.Dispose();
                    }

                    // Any first-batch failure skips all switch processing, and the method throws
                    // below with that failure as the inner exception.
                    if (null == m_serviceStatusExeption)
                    {
                        SwitchCollection switches = GlobalCache.Switches;
                        // The cached switch list is used when present. Otherwise the full list is
                        // fetched from the management service for this pass only, and the cache is
                        // not updated.
                        if (null == switches)
                        {
                            try
                            {
                                GetSwitchResponse switchStatus = ManagementServiceManager.ListAllSwitches();
                                if (null != switchStatus)
                                {
                                    switches = new SwitchCollection(switchStatus.Switch);
                                }
                            }
                            catch (Exception ex)
                            {
                                m_serviceStatusExeption = ex;
                                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                            }
                        }

                        if ((null == m_serviceStatusExeption) && (null != switches))
                        {
                            // RemoveUnconnected is applied to a new collection built from the list
                            // rather than to the cached collection itself. Only connected switches
                            // are considered after this point.
                            switches = new SwitchCollection(switches);
                            switches = switches.RemoveUnconnected();

                            // HostNameList normally seeds the map, but the map is created here if
                            // that has not happened.
                            if (null == m_hostnameIPMap)
                            {
                                m_hostnameIPMap = new Dictionary<string, string>();
                            }

                            // Collects the extra hosts for the second batch. Names already in
                            // m_serverHostnames, and names belonging to this machine, are
                            // excluded.
                            HostNameList resolvedNames = new HostNameList();
                            foreach (Switch singleSwitch in switches)
                            {
                                String resolvedHostName = null;
                                // Each DA address is looked up until a lookup succeeds. After that
                                // its name comes from the cache.
                                if (false == m_hostnameIPMap.ContainsKey(singleSwitch.DAIP))
                                {
                                    try
                                    {
                                        resolvedHostName = NetworkHelper.PerformReverseDNSLookup(singleSwitch.DAIP);
                                    }
                                    catch (Exception ex)
                                    {
                                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString(), "DA IP Address", singleSwitch.DAIP);
                                    }
                                    if (false == String.IsNullOrEmpty(resolvedHostName))
                                    {
                                        // handle alias versions that return domain suffixes which are not valid on Amazon AWS and Azure
                                        int posDomainIndex = resolvedHostName.IndexOf(".");
                                        if (m_invalidIndex != posDomainIndex)
                                        {
                                            System.Net.IPAddress aliasAddress;
                                            if (false == System.Net.IPAddress.TryParse(resolvedHostName, out aliasAddress))
                                            {
                                                resolvedHostName = resolvedHostName.Substring(0, posDomainIndex);
                                            }
                                        }

                                        // Only non-empty results are cached, so a lookup that
                                        // fails or returns nothing is retried on the next pass.
                                        m_hostnameIPMap.Add(singleSwitch.DAIP, resolvedHostName);
                                    }
                                }
                                else
                                {
                                    resolvedHostName = m_hostnameIPMap[singleSwitch.DAIP];
                                }
                                // A lookup that merely echoes the address back is not treated as a
                                // host name, so no work item is queued for a bare IP.
                                if ((false == String.IsNullOrEmpty(resolvedHostName))
                                    && (false == singleSwitch.DAIP.Equals(resolvedHostName)))
                                {
                                    // Excluding m_serverHostnames stops a host from being queried
                                    // twice. Because SetupServerHosts puts LOCALHOST there, a
                                    // switch that resolves to this machine adds nothing.
                                    resolvedNames.AddHostName(resolvedHostName, m_serverHostnames);
                                }
                            }

                            // The second batch uses a parser created with the real-time host,
                            // together with the same lock object, collection and failure slot, so
                            // its results are appended after those of the first batch.
                            if (false == m_localOnlyMode)
                            {
                                // Configure a separate resolving parser for the real-time service, since the real-time service can spend more than 10 seconds attempting to lookup each connected switch
                                // Since host names are already combined under a single resolution event parser, the cost and redundancy of a separate parser is handled by the same threadpool used by the host name resolver
                                EventLogParser realtimeEventParser = new EventLogParser(m_realtimeHost);
                                // A new list replaces the first batch's handles, which are already
                                // closed.
                                waitEventList = new List<WaitHandle>();
                                foreach (String singleHostname in resolvedNames)
                                {
                                    String threadHostname = singleHostname;
                                    AutoResetEvent newEvent = new AutoResetEvent(false);
                                    waitEventList.Add(newEvent);

                                    // Work Item code: begin
                                    ThreadPoolCallbackData threadContext = new ThreadPoolCallbackData(realtimeEventParser, threadHostname, syncServiceStatus, serviceStatus, newEvent);
                                    m_smartThreadPool.QueueWorkItem(new WorkItemCallback(ThreadPoolCallback), threadContext, WorkItemPriority.Normal);
                                    // Work Item code: end
                                }
                                if (0 < waitEventList.Count)
                                {
                                    WaitHandle.WaitAll(waitEventList.ToArray());
                                }
                                foreach (WaitHandle singleEvent in waitEventList)
                                {
                                    singleEvent.Close();
                                    singleEvent.Dispose();
                                }
                                
                                // Only a second-batch failure can reach this check, because a
                                // first-batch failure already leaves through the outer else
                                // branch.
                                if (null != m_serviceStatusExeption)
                                {
                                    throw new ApplicationException("Failed to obtain service status from remotely connected services", m_serviceStatusExeption);
                                }
                            }

                            // Location handling runs only in location mode. A switch without a
                            // stored description gets a location lookup; any other switch has its
                            // stored values copied onto its status entry.
                            if ((null == m_serviceStatusExeption) && (m_locationMode))
                            {
                                foreach (Switch singleSwitch in switches)
                                {
                                    if (String.IsNullOrEmpty(singleSwitch.LocationDescription))
                                    {
                                        // The handler receives this pass's collection and the
                                        // switch, so it can apply the result to both when it
                                        // arrives.
                                        IPAddressLocator.GetLocationAsync(singleSwitch.IPAddress, HandleSwitchLocationResponse, serviceStatus, singleSwitch);
                                    }
                                    else
                                    {
                                        ServiceStatusManager.ServiceStatus currentStatus = serviceStatus.FindByInstance(singleSwitch.IPAddress);
                                        if (null != currentStatus)
                                        {
                                            currentStatus.IsLocationPublic = singleSwitch.LocationPublic;
                                            currentStatus.LocationDescription = singleSwitch.LocationDescription;
                                            currentStatus.LocationLatitude = singleSwitch.LocationLatitude;
                                            currentStatus.LocationLongitude = singleSwitch.LocationLongitude;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Reached when loading the switch details failed, or when no switch
                            // list was available at all. In the second case the inner exception is
                            // null.
                            throw new ApplicationException("Failed to obtain details of remotely connected services", m_serviceStatusExeption);
                        }
                    }
                    else
                    {
                        // After a first-batch failure, this pass does no switch processing and
                        // adds no placeholders.
                        throw new ApplicationException("Failed to obtain service status from locally connected services", m_serviceStatusExeption);
                    }

                    // Update the list to include any service that is not in the logs due to not running, not installed, etc
                    bool hasManagementService = false;
                    // Each flag records whether the logs produced an entry of that type. The
                    // real-time stats service has no flag, so no placeholder is added for it.
                    bool hasHistoricalService = false;
                    bool hasRealtimeService = false;
                    bool hasPrinterDiscoveryService = false;
                    bool hasCSTAIntegrationService = false;
                    bool hasDatabaseService = false;
                    // SetInstance and SetVersion fill only empty values, so names and versions
                    // parsed from the logs take precedence over the defaults assigned here.
                    foreach (ServiceStatus singleService in serviceStatus)
                    {
                        switch (singleService.Service)
                        {
                            case SystemServiceType.WebRealTimeStatsService:
                                // The real-time stats entry is marked faulted when any of the
                                // listed managers holds an exception.
                                if ((null != RealtimeStatisticsManager.Instance.Exception)
                                    || (null != SupervisorViewManager.Instance.Exception)
                                    || (null != ViewSettingsManager.Instance.Exception)
                                    || (null != RealtimeCalculationManager.ResetException)
                                    || (null != CSTAIntegrationServiceManager.InitializeException)
                                    || (null != HistoricalReportManager.CancelReportException)
                                    || (null != RealtimeAlarmsManager.Instance.ManagementException))
                                {
                                    // Running can change only from None, so this has no effect if
                                    // the parsed event already set a state.
                                    singleService.Running = ServiceStatusManager.RunningState.StoppedFaulted;
                                }
                                singleService.SetInstance(Environment.MachineName.ToUpper());
                                break;
                            case SystemServiceType.WebManagementService:
                                hasManagementService = true;
                                singleService.SetInstance(m_managementHost);
                                break;
                            case SystemServiceType.WebHistoricalReportingService:
                                hasHistoricalService = true;
                                singleService.SetInstance(m_historicalHost);
                                break;
                            case SystemServiceType.WebRealTimeAdminService:
                                hasRealtimeService = true;
                                singleService.SetInstance(m_realtimeHost);
                                break;
                            case SystemServiceType.CallPilotPrinterDiscoveryService:
                                hasPrinterDiscoveryService = true;
                                singleService.SetInstance(Environment.MachineName.ToUpper());
                                break;
                            case SystemServiceType.CSTAIntegrationService:
                                hasCSTAIntegrationService = true;
                                singleService.SetVersion(m_databaseVersion);
                                singleService.SetInstance(m_databaseHost);
                                break;
                            case SystemServiceType.WebTimerService:
                                // The timer service entry is tracked by the flag named for the
                                // database service and is assigned to the real-time host.
                                hasDatabaseService = true;
                                singleService.SetInstance(m_realtimeHost);
                                break;
                            default:
                                break;
                        }
                    }
                    // Each missing type gets a placeholder from the two-argument constructor,
                    // which marks it Running and assigns the host used above. For example, if no
                    // log has a management service entry, one entry for the management host is
                    // appended.
                    if (false == hasManagementService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.WebManagementService, m_managementHost));
                    }
                    if (false == hasHistoricalService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.WebHistoricalReportingService, m_historicalHost));
                    }
                    if (false == hasRealtimeService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.WebRealTimeAdminService, m_realtimeHost));
                    }
                    if (false == hasPrinterDiscoveryService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.CallPilotPrinterDiscoveryService, Environment.MachineName.ToUpper()));
                    }
                    if (false == hasCSTAIntegrationService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.CSTAIntegrationService, m_databaseHost));
                    }
                    if (false == hasDatabaseService)
                    {
                        serviceStatus.Add(new ServiceStatus(SystemServiceType.WebTimerService, m_realtimeHost));
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so the management thread records them and keeps
                // the previous snapshot.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
            finally
            {
                // Cleared even on failure, so StatusPending does not stay true after an exception.
                m_statusPending = false;
            }
            return serviceStatus;
        }

        private static void SetupServerHosts()
        {
            // Each service host comes from the host part of its configured absolute URL,
            // upper-cased. A host that contains a dot or parses as an IP is replaced by its
            // reverse lookup result, while a short name such as APP01 is kept. A missing setting
            // gives LOCALHOST, and a failed lookup keeps the upper-case host and logs a warning.
            System.Net.IPAddress testIPAddress;
            if (null != System.Configuration.ConfigurationManager.AppSettings["ManagementWebServiceAddress"])
            {
                // The Uri constructor throws on a relative or malformed address, and that failure
                // makes the static constructor fail.
                Uri managementAddress = new Uri(ConfigurationManager.AppSettings["ManagementWebServiceAddress"], UriKind.Absolute);
                m_managementHost = managementAddress.Host.ToUpper();
                if ((m_invalidIndex != m_managementHost.IndexOf("."))
                    || System.Net.IPAddress.TryParse(m_managementHost, out testIPAddress))
                {
                    try
                    {
                        m_managementHost = NetworkHelper.PerformReverseDNSLookup(m_managementHost);
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString(), "IP Address/Hostname", m_managementHost);
                    }
                }
            }
            else
            {
                m_managementHost = m_localHostname;
            }

            if (null != System.Configuration.ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"])
            {
                Uri historicalAddress = new Uri(ConfigurationManager.AppSettings["HistoricalReportingWebServiceAddress"], UriKind.Absolute);
                m_historicalHost = historicalAddress.Host.ToUpper();
                if ((m_invalidIndex != m_historicalHost.IndexOf("."))
                    || System.Net.IPAddress.TryParse(m_historicalHost, out testIPAddress))
                {
                    try
                    {
                        m_historicalHost = NetworkHelper.PerformReverseDNSLookup(m_historicalHost);
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString(), "IP Address/Hostname", m_historicalHost);
                    }
                }
            }
            else
            {
                m_historicalHost = m_localHostname;
            }

            if (null != System.Configuration.ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"])
            {
                Uri realtimeAddress = new Uri(ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"], UriKind.Absolute);
                m_realtimeHost = realtimeAddress.Host.ToUpper();
                if ((m_invalidIndex != m_realtimeHost.IndexOf("."))
                    || System.Net.IPAddress.TryParse(m_realtimeHost, out testIPAddress))
                {
                    try
                    {
                        m_realtimeHost = NetworkHelper.PerformReverseDNSLookup(m_realtimeHost);
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString(), "IP Address/Hostname", m_realtimeHost);
                    }
                }
            }
            else
            {
                m_realtimeHost = m_localHostname;
            }

            // LOCALHOST is added first, and AddHostName maps every local alias to it. Hosts that
            // point at this machine therefore collapse into one entry, and duplicates are dropped.
            m_serverHostnames.AddHostName(m_localHostname);
            m_serverHostnames.AddHostName(m_managementHost);
            m_serverHostnames.AddHostName(m_historicalHost);
            m_serverHostnames.AddHostName(m_realtimeHost);

            // Setup the database hostname
            if (null != System.Configuration.ConfigurationManager.ConnectionStrings["Tracing ConnectionString"] && null != System.Configuration.ConfigurationManager.ConnectionStrings["Tracing ConnectionString"].ConnectionString)
            {
                // The connection string is upper-cased so that the DATA SOURCE key matches
                // regardless of case, which also makes the extracted host upper case. Without the
                // key, the database host stays null.
                String upperConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["Tracing ConnectionString"].ConnectionString.ToUpper();
                int posDataSourceSubstring = upperConnectionString.IndexOf(m_dataSourceToken);
                if (-1 != posDataSourceSubstring)
                {
                    // The host is the text after the key up to a backslash, then a semicolon, or
                    // else the rest of the string. For example, Data
                    // Source=db01\sqlexpress;Initial Catalog=x gives DB01, while Data
                    // Source=db01,1433;Initial Catalog=x gives DB01,1433.
                    String sanitizedConnectionString = upperConnectionString.Substring(posDataSourceSubstring + m_dataSourceToken.Length);
                    posDataSourceSubstring = sanitizedConnectionString.IndexOf("\\");
                    if (-1 != posDataSourceSubstring)
                    {
                        m_databaseHost = sanitizedConnectionString.Substring(0, posDataSourceSubstring);
                    }
                    else
                    {
                        posDataSourceSubstring = sanitizedConnectionString.IndexOf(";");
                        if (-1 != posDataSourceSubstring)
                        {
                            m_databaseHost = sanitizedConnectionString.Substring(0, posDataSourceSubstring);
                        }
                        else
                        {
                            m_databaseHost = sanitizedConnectionString;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Bundles the arguments for one work item. The parser and host are per item, the lock
        /// object and collection are shared by the whole batch, and the event is signalled when the
        /// item ends.
        /// </summary>
        private class ThreadPoolCallbackData
        {
            private readonly EventLogParser m_eventParser;
            private readonly String m_threadHostname;
            private readonly object m_syncServiceStatus;
            private readonly ServiceStatusCollection m_serviceStatus;
            private readonly AutoResetEvent m_statusThreadDone;

            internal ThreadPoolCallbackData(EventLogParser eventParser, String threadHostname, object syncServiceStatus, ServiceStatusCollection serviceStatus, AutoResetEvent statusThreadDone)
            {
                m_eventParser = eventParser;
                m_threadHostname = threadHostname;
                m_syncServiceStatus = syncServiceStatus;
                m_serviceStatus = serviceStatus;
                m_statusThreadDone = statusThreadDone;
            }
            internal EventLogParser EventParser
            {
                get
                {
                    return m_eventParser;
                }
            }
            internal String ThreadHostname
            {
                get
                {
                    return m_threadHostname;
                }
            }
            internal object SyncServiceStatus
            {
                get
                {
                    return m_syncServiceStatus;
                }
            }
            internal ServiceStatusCollection ServiceStatus
            {
                get
                {
                    return m_serviceStatus;
                }
            }
            internal AutoResetEvent StatusThreadDone
            {
                get
                {
                    return m_statusThreadDone;
                }
            }
        }

        #region ServiceStatus Class
        /// <summary>
        /// A Class to provide any discrete data or performance status information to the US Interfaces
        /// </summary>
        public class ServiceStatus
        {
            #region Fields
            /// <summary>
            /// Starts at None so that the one-time Running setter accepts the first state assigned.
            /// </summary>
            private ServiceStatusManager.RunningState m_running = ServiceStatusManager.RunningState.None;
            /// <summary>
            /// Null means not yet computed. Update fills it from the per-source states only while
            /// it is still null.
            /// </summary>
            private CommunicationState? m_communicationOpen = null;
            private readonly SystemServiceType m_service = SystemServiceType.Unknown;
            private String m_instance = String.Empty;
            private String m_version = String.Empty;
            /// <summary>
            /// MinValue marks the time as unset for the one-time LastEventTime setter.
            /// </summary>
            private DateTime m_lastEventTime = DateTime.MinValue;
            /// <summary>
            /// Holds per-connection states keyed by the service on the other end. Only the first
            /// state reported for each service is kept.
            /// </summary>
            private readonly Dictionary<SystemServiceType, CommunicationState?> m_communicationOpenSources = new Dictionary<SystemServiceType, CommunicationState?>();
            #endregion

            #region Constructors
            /// <summary>
            /// Standard constructor that parses the service instance and version from an expected populated event log
            /// </summary>
            /// <param name="service">Type of serivce that generated this monitoring event</param>
            /// <param name="instance">Name of the service that generated this monitoring event</param>
            /// <param name="rawData">Raw value of the binary event data or NULL if not supplied with the event (WMI)</param>
            /// <param name="propertyData">Collection of event specific data</param>
            public ServiceStatus(SystemServiceType service, String instance, Byte[] rawData, IList<EventProperty> propertyData)
            {
                // The instance comes from the caller and the version is parsed from the event
                // data. Running stays None, so the parser can still set it once.
                m_service = service;
                SetInstance(instance);
                SetVersion(rawData, propertyData);
            }

            /// <summary>
            /// Standard constructor when we do not have the version of the service
            /// </summary>
            /// <param name="service">Type of serivce that generated this monitoring event</param>
            /// <param name="instance">Name of the service that generated this monitoring event</param>
            public ServiceStatus(SystemServiceType service, String instance)
            {
                m_service = service;
                SetInstance(instance);
                // Unlike the other constructors, this one marks the service Running at once.
                // Because the setter accepts only one change from None, that state then stays
                // fixed.
                m_running = RunningState.Running;
            }

            /// <summary>
            /// Parses the service instance from an expected populated event log where the Resource Management System version does not exist or is unknown
            /// </summary>
            /// <param name="service">Type of serivce that generated this monitoring event</param>
            /// <param name="rawData">Raw value of the binary event data or NULL if not supplied with the event (WMI)</param>
            /// <param name="propertyData">Collection of event specific data</param>
            public ServiceStatus(SystemServiceType service, Byte[] rawData, IList<EventProperty> propertyData)
            {
                // The instance and the version are both parsed from the same event payload.
                m_service = service;
                SetInstance(rawData, propertyData);
                SetVersion(rawData, propertyData);
            }

            /// <summary>
            /// Standard constructor that sets the type of service as a placeholder for services that can be singular or not expected to be populated from an event log
            /// </summary>
            /// <param name="service">Type of serivce that generated this monitoring event</param>
            public ServiceStatus(SystemServiceType service)
            {
                // Instance and version stay empty and Running stays None, so each can still be set
                // once later.
                m_service = service;
            }
            #endregion

            #region Public Methods
            /// <summary>
            /// Updates the service running and communication status from the previously collected status indicators
            /// </summary>
            public void Update()
            {
                // No default behavior if no open events exist
                if (null == m_communicationOpen)
                {
                    // Make sure we have at least one open or close event
                    if (1 <= m_communicationOpenSources.Values.Count)
                    {
                        // Default value
                        m_communicationOpen = CommunicationState.Open;

                        // With no sources the state stays null. With sources it defaults to Open;
                        // null, Unknown and Unitialized entries leave it Open, and the loop stops
                        // at the first Faulted or Incompatibility it meets, which then decides.
                        // For example, {Unknown, Faulted} gives Faulted and {null} gives Open.
                        foreach (CommunicationState? openSource in m_communicationOpenSources.Values)
                        {
                            // Only non-null values count
                            if (null != openSource)
                            {
                                if (CommunicationState.Incompatibility == (CommunicationState)openSource)
                                {
                                    // Incompatible trumps
                                    m_communicationOpen = CommunicationState.Incompatibility;
                                    break;
                                }
                                else if (CommunicationState.Faulted == (CommunicationState)openSource)
                                {
                                    // Faulted trumps
                                    m_communicationOpen = CommunicationState.Faulted;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Sets the communication state based on this specific service's event log entry in reference to it's connection to another service
            /// </summary>
            /// <param name="source">Service that we are connected to</param>
            /// <param name="communicationOpen">State of the connection, null value is unknown</param>
            public void SetCommunicationOpenSource(SystemServiceType source, CommunicationState? communicationOpen)
            {
                // A second report for the same source is ignored, so Update sees the earliest
                // state for each connection.
                if (false == m_communicationOpenSources.ContainsKey(source))
                {
                    m_communicationOpenSources.Add(source, communicationOpen);
                }
            }

            /// <summary>
            /// Parses the service version from an expected populated event log
            /// </summary>
            /// <param name="rawData">Raw value of the binary event data or NULL if not supplied with the event (WMI)</param>
            /// <param name="propertyData">Collection of event specific data</param>
            public void SetVersion(Byte[] rawData, IList<EventProperty> propertyData)
            {
                // Only the first version found is kept. Raw event data is preferred, and otherwise
                // the first byte-array property is parsed. propertyData must not be null when
                // rawData is null, because it is enumerated.
                if (String.IsNullOrEmpty(m_version))
                {
                    if (null != rawData)
                    {
                        // A payload without the Version= token yields an empty string, which
                        // leaves the version open for a later call.
                        m_version = parseData(rawData, "Version=");
                    }
                    else
                    {
                        foreach (EventProperty singleProperty in propertyData)
                        {
                            // We assume that a byte[] property is the correct property, there is no known use of this library where it will be otherwise
                            if (singleProperty.Value is byte[])
                            {
                                m_version = parseData(singleProperty.Value as byte[], "Version=");
                                break;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Sets the first instance of the version
            /// </summary>
            /// <param name="version">Text describing the version of the respective service that generated this event</param>
            public void SetVersion(String version)
            {
                // Supplies a default that does not replace a version already parsed from an event.
                if (String.IsNullOrEmpty(m_version))
                {
                    m_version = version;
                }
            }

            /// <summary>
            /// Parses the service instance name from an expected populated event log
            /// </summary>
            /// <param name="rawData">Raw value of the binary event data or NULL if not supplied with the event (WMI)</param>
            /// <param name="propertyData">Collection of event specific data</param>
            public void SetInstance(Byte[] rawData, IList<EventProperty> propertyData)
            {
                // Follows the same rules as the version overload but uses the Instance= token. A
                // name already set through the string overload is not replaced.
                if (String.IsNullOrEmpty(m_instance))
                {
                    if (null != rawData)
                    {
                        m_instance = parseData(rawData, "Instance=");
                    }
                    else
                    {
                        foreach (EventProperty singleProperty in propertyData)
                        {
                            // We assume that a byte[] property is the correct property, there is no known use of this library where it will be otherwise
                            if (singleProperty.Value is byte[])
                            {
                                m_instance = parseData(singleProperty.Value as byte[], "Instance=");
                                break;
                            }
                        }
                    }
                }
            }

            public void SetInstance(String instance)
            {
                // Only the first non-empty instance is kept. A null argument stores null, which
                // still counts as empty for later calls.
                if (String.IsNullOrEmpty(m_instance))
                {
                    // Some service that reference themselves do so by IP address or other names when this is called they are expecting to see their machine name 
                    if (null != instance)
                    {
                        String upperInstance = instance.ToUpper();
                        if (upperInstance.Equals(m_localHostname) || upperInstance.Equals(m_localIP))
                        {
                            instance = Environment.MachineName.ToUpper();
                        }
                    }
                    m_instance = instance;
                }
            }
            #endregion

            #region Public Properties
            /// <summary>
            /// Type of serivce that generated this monitoring event
            /// </summary>
            public SystemServiceType Service
            {
                get
                {
                    return m_service;
                }
            }

            /// <summary>
            /// Name of the service that generated this monitoring event
            /// </summary>
            public String Instance
            {
                get
                {
                    return m_instance;
                }
            }

            /// <summary>
            /// Version of the Resource Management System that this service requires to operate
            /// </summary>
            public String Version
            {
                get
                {
                    return m_version;
                }
            }

            /// <summary>
            /// Intention is that this change be made once by the respective service and no other
            /// </summary>
            public RunningState Running
            {
                get
                {
                    return m_running;
                }
                // Assignments after the first are silently ignored, so a caller cannot tell
                // whether its value was applied.
                set
                {
                    if (RunningState.None == m_running)
                    {
                        // Only allow a one-time adjustment of a specific value
                        m_running = value;
                    }
                }
            }

            public CommunicationState? CommunicationOpen
            {
                get
                {
                    return m_communicationOpen;
                }
                // Setting a value here before Update runs stops Update from recomputing it.
                set
                {
                    // Allow this value to be adjusted after being calculated by self or others
                    m_communicationOpen = value;
                }
            }

            public DateTime LastEventTime
            {
                get
                {
                    return m_lastEventTime;
                }
                set
                {
                    // The first assignment of a value other than MinValue is kept. Assigning
                    // MinValue leaves the time unset.
                    if (DateTime.MinValue == m_lastEventTime)
                    {
                        // Only allow a one-time adjustment of a specific value
                        m_lastEventTime = value;
                    }
                }
            }

            /// <summary>
            /// These location values are filled only in location mode, either from stored switch
            /// data or from a location lookup.
            /// </summary>
            public Boolean IsLocationPublic
            {
                get;
                set;
            }

            public string LocationDescription
            {
                get;
                set;
            }

            public double LocationLatitude
            {
                get;
                set;
            }

            public double LocationLongitude
            {
                get;
                set;
            }
            #endregion

            #region Private methods
            /// <summary>
            /// Decodes the payload as ASCII and returns the text after the token up to the next
            /// comma, or to the end. For example, Instance=NODE1,Version=2.1 gives NODE1 for
            /// Instance= and 2.1 for Version=. A null or empty payload, or one without the token,
            /// gives an empty string.
            /// </summary>
            private static String parseData(Byte[] rawData, String token)
            {
                String result = String.Empty;

                if (null != rawData && 0 < rawData.Length)
                {
                    String rawString = Encoding.ASCII.GetString(rawData);
                    int stringPosition = rawString.IndexOf(token);
                    if (-1 != stringPosition)
                    {
                        String finalData = rawString.Substring(stringPosition + token.Length);
                        stringPosition = finalData.IndexOf(',');
                        if (-1 != stringPosition)
                        {
                            finalData = finalData.Substring(0, stringPosition);
                        }
                        result = finalData;
                    }
                }
                return result;
            }
            #endregion
        }
        #endregion

        #region Enumerates
        /// <summary>
        /// Allowed states for whether a service is considered running or not
        /// </summary>
        public enum RunningState
        {
            /// <summary>
            /// None means no state has been assigned yet, and it is the only value from which
            /// Running can still change.
            /// </summary>
            None,
            StoppedFaulted,
            Initializing,
            Running,
            Paused,
            /// <summary>
            /// The lower-case aliases share the values of Running and Paused, so parsing either
            /// spelling yields the same state.
            /// </summary>
            running = Running,
            paused = Paused
        };

        /// <summary>
        /// Allowed states for whether a service is considered connected to another service
        /// </summary>
        public enum CommunicationState
        {
            /// <summary>
            /// In Update, only Faulted and Incompatibility override the Open default; Unknown and
            /// Unitialized are treated like Open.
            /// </summary>
            Open,
            Faulted,
            Incompatibility,
            Unknown,
            Unitialized
        };
        #endregion
    }
}
