/*
 * Adds, modifies and removes switch connections through a connector, turning each ConnectorStatus
 * into a SwitchMaintenanceStatus and writing trace and event log entries for the failures it
 * recognises. It also fetches the switch list from a data pump. A downloader registers a callback
 * on the single shared instance, sends the request, then blocks until PushSwitchConfiguration
 * hands the reply to that callback or ten seconds pass. A separate static cache, guarded by one
 * lock, keeps the IP Office found through WhoIs2 for each address for five minutes.
 */
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Support;
using Galdevia.IPOffice.WhoIs2;
using Galdevia.IPOffice.WhoIs2.Model;
using System;
using System.Collections.Generic;
using System.Net;
using System.Diagnostics;
using System.Threading;

namespace Galdevia.Sbcc.SwitchMaintenance
{
    public sealed class SwitchMaintenanceHandler
    {
        /// <summary>
        /// Created once when the type is initialised, so every caller, the nested downloader
        /// included, reaches the same instance and therefore the same callback field.
        /// </summary>
        private static readonly SwitchMaintenanceHandler _instance = new SwitchMaintenanceHandler();
        public static SwitchMaintenanceHandler Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Private, so Instance is the only way to obtain a handler.
        /// </summary>
        private SwitchMaintenanceHandler() { } 

        public SwitchMaintenanceStatus AddSwitch(CommonConnector newConnector, ConnectionSettings newSwitchConnectionSettings)
        {
            // Special case where the switch that we connect exits without error. A reboot may be required !
            ConnectorStatus rebootRequired = ConnectorStatus.IPOLicenceFull;

            ConnectorStatus connectionStatus =  newConnector.Connect(newSwitchConnectionSettings);
            // A connect result of OK or IPOLicenceFull counts as success. Any other status is
            // logged if it is recognised, the connector is told to start retrying, and the status
            // is mapped: for example, InvalidCredentials comes back as
            // SwitchMaintenanceStatus.InvalidCredentials and Disconnected comes back as Failed.
            if (connectionStatus != rebootRequired && connectionStatus != ConnectorStatus.OK)
            {
                LogErrorForFailure(connectionStatus, newSwitchConnectionSettings);
                newConnector.StartRetryingConnection();
                return GetSwitchMaintenanceStatus(connectionStatus);
            }
            return SwitchMaintenanceStatus.Success;
        }

        public SwitchMaintenanceStatus RemoveSwitch(CommonConnector existingConnector)
        {
            // Starting from Disconnected means that an exception from Disconnect, which is only
            // traced, ends as Failed; only DisconnectSuccess gives Success.
            ConnectorStatus disconnectionStatus = ConnectorStatus.Disconnected;
            try
            {
                disconnectionStatus = existingConnector.Disconnect();
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            return ( disconnectionStatus == ConnectorStatus.DisconnectSuccess ) ? SwitchMaintenanceStatus.Success : SwitchMaintenanceStatus.Failed;
        }

        public SwitchMaintenanceStatus ModifySwitch(int existingSwitchIdentifier, CommonConnector existingConnector, ConnectionSettings newSwitchConnectionSettings )
        {
            // Special case where the switch that we connect exits without error. A reboot may be required !
            ConnectorStatus rebootRequired = ConnectorStatus.IPOLicenceFull;

            if (existingConnector != null)
            {
                ConnectorStatus modifyStatus = existingConnector.ModifyCurrentSwitch(existingSwitchIdentifier, newSwitchConnectionSettings);
                // Besides OK and IPOLicenceFull, ModifySwitchRequired is also accepted as success
                // here. Failures follow the same log, retry and map path as in AddSwitch.
                if (modifyStatus != rebootRequired && modifyStatus != ConnectorStatus.ModifySwitchRequired && modifyStatus != ConnectorStatus.OK)
                {
                    LogErrorForFailure(modifyStatus, newSwitchConnectionSettings);
                    existingConnector.StartRetryingConnection();
                    return GetSwitchMaintenanceStatus(modifyStatus);
                }
                else
                {
                    return SwitchMaintenanceStatus.Success;
                }
            }
            else
            {
                // There is no connector that is managing the switch to be modified.  
                return SwitchMaintenanceStatus.Success;
            }
        }

        /// <summary>
        /// Hands a received switch configuration to the pending configuration request, if any
        /// </summary>
        public void PushSwitchConfiguration(IEnumerable<SwitchConnectionDetails> switchList)
        {
            // A null list is dropped, and so is any push that arrives while no Get is waiting,
            // because the handler is null then. BeginInvoke runs the callback on a thread pool
            // thread, so this method returns without waiting for the downloader to wake.
            if (switchList != null && OnReceivedConfigurationHandler != null)
            {
                OnReceivedConfigurationHandler.BeginInvoke(switchList, null, this);
            }
        }

        private delegate void OnReceivedConfiguration(IEnumerable<SwitchConnectionDetails> list);
        /// <summary>
        /// Holds at most one callback. Each Get overwrites it, and ReceivedConfiguration clears it
        /// after handling a reply.
        /// </summary>
        private OnReceivedConfiguration OnReceivedConfigurationHandler = null;  

        /// <summary>
        /// Get a switch configuration from SuccesionClientController Endpoint 
        /// </summary>
        public List<SwitchConnectionDetails> GetSwitchConnectionDetailsFromConfiguration(Guid registetrationId, IBaseDataPump sourceOfConfiguration)
        {
            // If no reply arrives within the wait, or the request is not accepted, Get returns
            // null and the List constructor throws ArgumentNullException. The settings variant
            // below returns null in that case instead.
            using (SwitchConfigDownloader getConfig = new SwitchConfigDownloader(sourceOfConfiguration))
            {
                return new List<SwitchConnectionDetails>(getConfig.Get(registetrationId));
            }
        }

        private class SwitchConfigDownloader : IDisposable
        {
            /// <summary>
            /// Starts unsignalled; ReceivedConfiguration sets it to release the thread blocked in
            /// Get.
            /// </summary>
            private ManualResetEvent _waithandle;
            private IBaseDataPump _source;
            private IEnumerable<SwitchConnectionDetails> _list;

            public SwitchConfigDownloader(IBaseDataPump source)
            {
                _source = source;
                _list = null;
                _waithandle = new ManualResetEvent(false);
            }

            /// <summary>
            /// Get a switch configuration from SuccesionClientController Endpoint 
            /// </summary>
            public IEnumerable<SwitchConnectionDetails> Get(Guid registrationID)
            {
                // The callback is registered before the request is sent, so a reply that comes
                // back quickly already finds it in place.
                SwitchMaintenanceHandler.Instance.OnReceivedConfigurationHandler = new OnReceivedConfiguration(ReceivedConfiguration);
                // When the request is not accepted there is no wait, and the initial null is
                // returned.
                if (_source.RequestGetSwitchList(registrationID, SwitchConfigurationStatus.Active ))
                {
                    _waithandle.Reset();
                    // WaitOne returns false on timeout and that result is ignored; _list is then
                    // still null.
                    _waithandle.WaitOne(10000, false);      // Wait no longer than 10 seconds 
                }

                return _list;
            }

            private void ReceivedConfiguration(IEnumerable<SwitchConnectionDetails> list)
            {
                // The list is stored before Set so that the thread released in Get reads the new
                // value.
                _list = list;
                // Set can throw if the downloader has already been disposed, for example when the
                // reply arrives after Get timed out and the using block closed the handle. The
                // exception is only traced.
                try
                {
                    _waithandle.Set();
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
                // After this, pushes are ignored until the next Get registers a callback again.
                SwitchMaintenanceHandler.Instance.OnReceivedConfigurationHandler = null;
            }

            public void Dispose()
            {
                // Closing releases the OS event. After this a late Set throws, which
                // ReceivedConfiguration catches.
                if (_waithandle != null)
                    _waithandle.Close();
            }
        }

        /// <summary>
        /// Get a switch configuration from ConfigurationManager endpoint
        /// </summary>
        public List<ConnectionSettings> GetSwitchConnectectionsSettingsFromConfiguration(Guid registetrationId, IBaseDataPump sourceOfConfiguration)
        {
            // Stays null when no list was received, so callers can tell "no reply" apart from an
            // empty list.
            List<ConnectionSettings> connectionList = null;
            using (SwitchConfigDownloader getConfig = new SwitchConfigDownloader(sourceOfConfiguration))
            {
                IEnumerable<SwitchConnectionDetails> switchlist = getConfig.Get(registetrationId);
                if (switchlist != null)
                {
                    connectionList = new List<ConnectionSettings>();
                    foreach (SwitchConnectionDetails switchConnection in switchlist)
                    {
                        IPAddress ipAddress = IPAddress.None;
                        if (IPAddress.TryParse(switchConnection.ipAddress, out ipAddress))
                        {
                            connectionList.Add(GetSwitchConnectionSettingsFromSwitchConnection(switchConnection));
                        }
                    }
                }
            }
            return connectionList;
        }

        public static void LogErrorForFailure(ConnectorStatus failureStatus, ConnectionSettings connectionSettings)
        {
            // Only these three statuses produce log entries; any other failure status passes
            // through without logging.
            switch (failureStatus)
            {
                case ConnectorStatus.IncompatibleVersion:
                    LogErrorIncompatibleVersion(connectionSettings);
                    break;
                case ConnectorStatus.ConnectionFailed:
                    LogErrorSwitchNotFound(connectionSettings);
                    break;
                case ConnectorStatus.InvalidCredentials:
                    LogErrorInvalidCredentials(connectionSettings);
                    break;
            }
        }

        private static void LogErrorIncompatibleVersion(ConnectionSettings newSwitchConnectionSettings)
        {
            string switchIPaddress = newSwitchConnectionSettings.Switch;
            TraceLogger.DataConnectorManagerTrace("Data Analyzer found incompatible switch : " + switchIPaddress);
            // The trace line is written on every call, but the event log entry is written only
            // when lastSwitchConnectionCategory reports something other than IPOIncompatible for
            // this address.
            if (SBCCErrorIdentifiers.lastSwitchConnectionCategory(switchIPaddress, EventLogCategory.IPOIncompatible) != EventLogCategory.IPOIncompatible)
            {
                //Event log used to SHOW user which IP Office is not compatible
                string Text = string.Format(SBCCErrorIdentifiers.SBCCIncompatibleIPOfficeString, switchIPaddress);
                EventLogger.WriteToEventLog(0, "", Text, EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCIncompatibleIPOffice,
                                            EventLogCategory.IPOIncompatible, switchIPaddress);
            }
        }

        private static string LogErrorSwitchNotFound(ConnectionSettings newSwitchConnectionSettings)
        {
            string switchIPaddress = newSwitchConnectionSettings.Switch;
            string message = string.Format("Data Analyzer could not locate switch at {0} ", switchIPaddress);
            TraceLogger.DataConnectorManagerTrace(message);
            // Uses the same gate as the incompatible case but with IPOFailure, and the trace text
            // doubles as the event message.
            if (SBCCErrorIdentifiers.lastSwitchConnectionCategory(switchIPaddress, EventLogCategory.IPOFailure) != EventLogCategory.IPOFailure)
            {
                //Event log used to SHOW user which IP Office CTI is connecting to
                EventLogger.WriteToEventLog(0, "", message, EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCFailureDataAnalyserToIPOffice,
                                            EventLogCategory.IPOFailure, switchIPaddress);
            }
            return switchIPaddress;
        }

        private static void LogErrorInvalidCredentials(ConnectionSettings newSwitchConnectionSettings)
        {
            string switchIPaddress = newSwitchConnectionSettings.Switch;
            string message = string.Format("Invalid Credentials for IP Office {0}.", switchIPaddress);
            TraceLogger.DataConnectorManagerTrace(message);
            
                //Event log used to SHOW user which IP Office CTI is connecting to
                // Unlike the other two cases, an invalid-credentials entry is written on every
                // call.
                EventLogger.WriteToEventLog(0, "", message, EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCFailureDataAnalyserToIPOffice,
                                            EventLogCategory.IPOFailure, switchIPaddress);            
        }

        private ConnectionSettings GetSwitchConnectionSettingsFromSwitchConnection(SwitchConnectionDetails switchConnection)
        {
            // Maps a downloaded entry to connector settings. The service name and password become
            // the login credentials, and SwitchType is fixed to "IPOffice" for every entry.
            ConnectionSettings connectionSettings = new ConnectionSettings();
            connectionSettings.SwitchId = switchConnection.switchID;
            connectionSettings.Switch = switchConnection.ipAddress;
            connectionSettings.User = switchConnection.serviceName;
            connectionSettings.Password = switchConnection.servicePassword;
            connectionSettings.Port = DefaultSwitch.DefaultPort;        // Port is constant
            connectionSettings.SwitchType = "IPOffice";        
            return connectionSettings;
        }

        private static SwitchUnit GetSwitchUnitFromSwitchConnection(SwitchConnectionDetails switchConnection)
        {
            // Copies the same fields into a SwitchUnit and also keeps the switch name, which the
            // ConnectionSettings mapping does not carry.
            SwitchUnit ipoSwitch = new SwitchUnit();
            ipoSwitch.IP = switchConnection.ipAddress;
            ipoSwitch.Name = switchConnection.switchName;
            ipoSwitch.SwitchID = switchConnection.switchID;
            ipoSwitch.SSIUserName = switchConnection.serviceName;
            ipoSwitch.SSIPassword = switchConnection.servicePassword;
            return ipoSwitch;
        }

        private static SwitchMaintenanceStatus GetSwitchMaintenanceStatus(ConnectorStatus status)
        {
            SwitchMaintenanceStatus maintenanceStatus = SwitchMaintenanceStatus.Unknown;
            // For example, ConnectionFailed becomes SwitchNotFound, while statuses such as
            // Disconnected fall to Failed. The default branch means the Unknown initial value is
            // always overwritten.
            switch (status)
            {
                case ConnectorStatus.IncompatibleVersion:
                    maintenanceStatus = SwitchMaintenanceStatus.IncompatibleVersion;
                    break;
                case ConnectorStatus.InvalidCredentials:
                    maintenanceStatus = SwitchMaintenanceStatus.InvalidCredentials;
                    break;
                case ConnectorStatus.ConnectionFailed:
                    maintenanceStatus = SwitchMaintenanceStatus.SwitchNotFound;
                    break;
                default:
                    maintenanceStatus = SwitchMaintenanceStatus.Failed;
                    break;
            }
            return maintenanceStatus;
        }

        /// <summary>
        /// Lock object for _existanceList. Dictionary is not thread safe, so every read and write
        /// of the cache happens while this lock is held.
        /// </summary>
        private static object _existsActive = new object();
        private static Dictionary<string, LocatedIPOffice> _existanceList = new Dictionary<string, LocatedIPOffice>(); 

        /// <summary>
        /// Always allows a WhoIs2 query, so a cache miss or an expired entry costs a network lookup
        /// made while the shared lock is held.
        /// </summary>
        public static bool IPOfficeExists(IPAddress switchIPAddress )
        {
            // Check to see if there is an IP Office  first 
            LocatedIPOffice locatedIPO = GetLocatedIPOffice(switchIPAddress, true);
            return (locatedIPO != null ? true : false);  
        }

        public static LocatedIPOffice GetLocatedIPOffice( IPAddress switchIPAddress, bool allowWhoIs2 )
        {
            LocatedIPOffice anIPO =  null;
            try
            {
                // The lock is held across the WhoIs2 call, so concurrent lookups for any address
                // wait until it finishes.
                lock (_existsActive)
                {
                    // A null address throws here. Like any exception below, including WhoIs2
                    // failures, it is swallowed by the catch, and the method returns null.
                    string key = switchIPAddress.ToString();
                    // Broadcast and None return null without touching the cache.
                    if (!switchIPAddress.Equals(IPAddress.Broadcast) && !switchIPAddress.Equals(IPAddress.None))
                    {
                        anIPO = null;
                        // With allowWhoIs2 false, even a cached entry is not returned, so the
                        // result is always null.
                        if (allowWhoIs2)
                        {
                            if (_existanceList.ContainsKey(key))
                            {
                                anIPO = _existanceList[key];
                                if (anIPO != null)
                                {
                                    // Example: an entry discovered at minute 0 is reused by a call
                                    // at minute 4, while a call at minute 6 queries WhoIs2 again.
                                    if (anIPO.LastDiscoveryTime.Add(TimeSpan.FromMinutes(5)) < DateTime.Now)        // Cache this for 5 minutes 
                                        anIPO = AddIPOfficeToList(switchIPAddress, key, anIPO);
                                } else {
                                    anIPO = AddIPOfficeToList(switchIPAddress, key, anIPO);
                                }
                            }
                            else
                            {
                                anIPO = AddIPOfficeToList(switchIPAddress, key, anIPO);
                            }
                        }
                        return anIPO;
                    }
                }
            }
            catch
            {
                ;
            }
            return null;
        }

        private static LocatedIPOffice AddIPOfficeToList(IPAddress switchIPAddress, string key, LocatedIPOffice anIPO)
        {
            // Must be called with _existsActive held because it writes _existanceList. The
            // incoming anIPO is ignored and replaced by the lookup result.
            TraceLogger.CallsTrace(string.Format("###### Using WhoIs2 for {0} ##########", switchIPAddress));
            // Call WhoIs2 and get the IP Office
            anIPO = WhoIs2.GetIPOHostDetails(switchIPAddress);
            // A null result leaves any existing expired entry in place and returns null, so the
            // next call tries WhoIs2 again. A successful result is stamped with the current time
            // before it is cached, which starts its five-minute window.
            if (anIPO != null)
            {
                anIPO.LastDiscoveryTime = DateTime.Now;
                if (_existanceList.ContainsKey(key))
                {
                    _existanceList[key] = anIPO;
                }
                else
                {
                    _existanceList.Add(key, anIPO);
                }
            }
            return anIPO;
        }
    }
}
