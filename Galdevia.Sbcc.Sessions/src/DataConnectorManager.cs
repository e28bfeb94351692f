/*
 * Keeps a single shared list of switch connectors. Next to it sits a data pump, built on first
 * use, that carries switch, registration and licence data on to a database or real time
 * calculation engine. Connector types are resolved by name from assemblies in a Connectors folder
 * or beside this assembly, cached per name, and built through a constructor that takes this
 * manager. Initialization and extraction run each connector through an asynchronous delegate, and
 * the callbacks count successes and failures against Count before raising completion events.
 * Actions aimed at one switch, by IP address or identifier, go to the first connector that
 * matches. A map of managed switches keyed by identifier feeds the registration updates sent
 * through the pump.
 */
using System;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Licences;
using System.Collections;
using System.Reflection;
using Galdevia.Sbcc.Support;
using System.IO;
using System.Collections.Generic;
using Galdevia.Sbcc.Calls;
using System.Net;
using System.Data;
using System.Runtime.Remoting.Messaging;
using Galdevia.Sbcc.DataAnalyser;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.Sessions
{
    /// <summary>
    /// This object provides management over a connection to a switch. This includes protection.
    /// </summary>
    [CLSCompliant(false)]
    public sealed class DataConnectorManager : BaseConnectorManager, IDataConnectorManager
    {
        #region private members

        private bool _showDiscarded;
        /// <summary>
        /// Set by Dispose and cleared again by ReconnectConnectors; while it is set, DoEvents
        /// writes no trace line.
        /// </summary>
        private bool _disposing = false;
        /// <summary>
        /// Becomes true once InitializationResults has heard from every connector, counting
        /// successes and failures together. While it is true, InitializeConnection starts nothing,
        /// until ReconnectConnectors clears it.
        /// </summary>
        private bool _initialisedConnection = false;
        /// <summary>
        /// Extraction counterpart of _initialisedConnection. It is set when successes plus failures
        /// reach Count and is cleared by ReconnectConnectors.
        /// </summary>
        private bool _extractionConnection = false;
        /// <summary>
        /// These four counters are raised only inside the asynchronous result callbacks and are
        /// compared with Count to detect the end of a round. Only ReconnectConnectors puts them
        /// back to zero, so a second round without it carries the old totals forward.
        /// </summary>
        private int initializationCount = 0;
        private int initializationFailureCount = 0;
        private int extractionCount = 0;
        private int extractionFailureCount = 0;
        /// <summary>
        /// Starts false and is exposed read-only through WantEpochValues.
        /// </summary>
        private bool want_epoch_values = false;
        /// <summary>
        /// The one instance handed out by CreateInstance; the static field makes it shared by every
        /// caller in the process.
        /// </summary>
        private static volatile DataConnectorManager _instance;
        /// <summary>
        /// Cache from connector type name to resolved Type. ObtainConnectorTypeFromLibrary fills it
        /// and getCommonConnectorType reads it first, so the first type resolved for a name is
        /// reused on every later request. Dispose sets it to null.
        /// </summary>
        private Dictionary<string, Type> connectorDictionary = new Dictionary<string, Type>();
        /// <summary>
        /// Receiver name to URI. The first registration of a name wins and later ones are refused.
        /// </summary>
        private Dictionary<string, string> registeredReceivers = new Dictionary<string, string>();
        private bool _isShuttingDown = false;
        private string _hostIp;
        /// <summary>
        /// Guid.Empty means not registered. Both RegisterDataAnalyser overloads call the pump only
        /// while it is empty. UpdateDataAnalyserRegistrations resets it to empty when the pump no
        /// longer recognises the registration, so the next RegisterDataAnalyser call registers
        /// afresh.
        /// </summary>
        private Guid _registrationId = Guid.Empty;
        private DeviceHandler _devicehandler = null;
        private LicenceHandler _licencehandler = null;
        
        /// <summary>
        /// Created on first read of CurrentDataPump. It stays null when the data source type is
        /// SqlServer or creation failed.
        /// </summary>
        private IBaseDataPump _datapump = null;
        /// <summary>
        /// Guards pump creation against re-entry. GenerateDataPump receives this manager, so if it
        /// reads CurrentDataPump during construction, the inner read sees the flag, skips creation
        /// and returns the field that is still null.
        /// </summary>
        private bool _generatingDataPump = false;
        /// <summary>
        /// Set by ShutDown when every connector agrees to stop. While it is set, CurrentDataPump
        /// creates no new pump and does not hook the connection event.
        /// </summary>
        private bool _shutDown = false;
        /// <summary>
        /// Ordered connector list. A position in it is the index that the asynchronous callbacks,
        /// this[int], retrieveCurrentConnectorByIndex and UniqueIdentifier resolve. Slots may hold
        /// null, which is why nearly every loop checks for null.
        /// </summary>
        private ArrayList _commonconnectors = new ArrayList();
        private IConfigurationSettings _settings;
        /// <summary>
        /// Host address looked up once by AddSwitchToDatabase and reused for every later add-switch
        /// message.
        /// </summary>
        private string dnsip = string.Empty;
        /// <summary>
        /// Serialises the check-then-add on connectorDictionary inside
        /// ObtainConnectorTypeFromLibrary.
        /// </summary>
        private object connectorcreatelock = new object();
        private static object connectionListLock = new object();
        /// <summary>
        /// Last known link state per switch IP address (true for connected). It is static, so all
        /// instances share it, and it is guarded by connectionListLock. CheckConnectionChanged uses
        /// it so that listeners hear only real changes.
        /// </summary>
        private static Dictionary<string, bool> connectionList = new Dictionary<string, bool>();
        /// <summary>
        /// Event delegates assigned by the host through the properties below. Each is invoked only
        /// after a null check.
        /// </summary>
        private StandardEvent _initilizationComplete;
        private ConnectorInitializedEvent _ConnectionInitialized;
        private StandardBooleanEvent _extractionComplete;
        private ConnectorExtractedEvent _connectionExtracted;
        private ReconnectEvent _reconnectEvent;
        private ReconnectToSessionEvent _reconnectToSessionEvent;
        private ReconnectEvent _rtcereconnectEvent;
        /// <summary>
        /// The host thread that TerminateService tells to disconnect and clean up the application.
        /// </summary>
        private IDataAnalyserThread _hostThread;
        /// <summary>
        /// Managed switches keyed by switch identifier. Writers take lockObj. It is the source for
        /// IsManagedSwitch, ResetDataPump and the details sent by UpdateDataAnalyserRegistrations.
        /// </summary>
        private Dictionary<int, ConnectionSettings> _managedSwitches = new Dictionary<int, ConnectionSettings>(); 
        private object lockObj = new object();
       
        #endregion

        #region Public Properties

        public bool IsShuttingDown
        {
            get { return _isShuttingDown; }
        }

        public override Guid CurrentRegistrationId
        {
            get
            {
                 return _registrationId;
            }
        }
        
        public override IConfigurationSettings CurrentSettings { get { return _settings; } }
        
        /// <summary>
        /// Returns false for a name that is already registered and leaves its URI unchanged;
        /// returns true when the pair is added.
        /// </summary>
        public bool RegisterReceiver(string name, string uri)
        {
            if (!registeredReceivers.ContainsKey(name))
            {
                registeredReceivers.Add(name, uri);
                TraceLogger.DataConnectorManagerTrace(name + " registed  URI - " + uri);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get the current user handler to obtain information from the attached switches.
        /// </summary>
        public IUserHandler CurrentUserHandler
        {
            get
            {
                // Reads the backing field rather than CurrentDeviceHandler, so no device handler
                // is created here; one must already exist before this property is read.
                return _devicehandler.UserHandler;
            }
        }
        
        public override IDeviceHandler DeviceHandler { get { return CurrentDeviceHandler; } }
        

        public DeviceHandler CurrentDeviceHandler
        {
            get
            {
                // The handler is built only once a data pump exists. With a SqlServer data source
                // CurrentDataPump returns null, so this property returns null and is asked again
                // on the next read.
                if (_devicehandler == null)
                {
                    if (CurrentDataPump != null)
                    {
                        _devicehandler = Galdevia.Sbcc.Devices.DeviceHandler.CreateInstance(this, CurrentDataPump);
                    }
                }
                return _devicehandler;
            }
            set
            {
                _devicehandler = value;
            }
        }

        public override ILicenceHandler LicenceHandler { get { return CurrentLicenceHandler; } }
        
        public LicenceHandler CurrentLicenceHandler
        {
            get
            {
                // Unlike the device handler, this is built on first read even when CurrentDataPump
                // is null, in which case the handler is given a null pump.
                if (_licencehandler == null)
                {
                    _licencehandler = new LicenceHandler(this, CurrentDataPump);
                }
                return _licencehandler;
            }
            set
            {
                _licencehandler = value;
            }

        }

        public override IBaseDataPump DataPump { get { return CurrentDataPump; } }

        #region Data Pump / RTCE

        /// <summary>
        /// Indicates if in the process of creating the Data Pump
        /// </summary>
        public bool GeneratingDataPump { get { return _generatingDataPump; } }

        public IBaseDataPump CurrentDataPump
        {
            get
            {
                // Creation is tried on every read while the field is null. A failed attempt leaves
                // it null and the next read tries again, and a SqlServer source returns null each
                // time without caching anything.
                if (_datapump == null)
                {
                    // The comparison ignores case, so "sqlserver" also means that no pump is used.
                    if (CurrentSettings.DataSourceType.Equals("SqlServer",StringComparison.InvariantCultureIgnoreCase))
                    {
                        return null;
                    }
                    try
                    {
                        // After a successful ShutDown no pump is built, so calls through this
                        // property see null from then on.
                        if (!_shutDown)
                        {
                            if (!_generatingDataPump)
                            {
                                _generatingDataPump = true;
                                try
                                {
                                    TraceLogger.DataConnectorManagerTrace("Data Receiver Manager - " + CurrentSettings.DataSourceType + " Create requested");

                                    _datapump = BaseDataPump.GenerateDataPump(CurrentSettings.DataSourceType, this, _hostIp, CurrentSettings, null);

                                    if (_datapump != null)
                                    {
                                        // CurrentDeviceHandler now finds _datapump set, so it
                                        // builds a device handler bound to this new pump, and the
                                        // pump receives it.
                                        _datapump.CurrentDeviceHandler = CurrentDeviceHandler;
                                    }

                                    if (_datapump != null)
                                        TraceLogger.DataConnectorManagerTrace("Data Receiver Manager - " + CurrentSettings.DataSourceType + " Create success");
                                    else
                                        TraceLogger.DataConnectorManagerTrace("Data Receiver Manager - " + CurrentSettings.DataSourceType + " Create failed");

                                }
                                finally
                                {
                                    // The finally block clears the flag even when GenerateDataPump
                                    // throws; the catch below then logs the failure.
                                    _generatingDataPump = false;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        _generatingDataPump = false;
                        TraceLogger.DataConnectorManagerTrace("Data Receiver Manager - " + CurrentSettings.DataSourceType + " Create failed");
                    }

                    if (!_shutDown)
                    {
                        if (_datapump == null)
                        {
                            TraceLogger.DataConnectorManagerTrace(CurrentSettings.DataSourceType + " Engine creation failed");
                        }
                    }

                    if (!_shutDown)
                    {
                        if (_datapump != null)
                        {
                            // The handler is attached only on the read that created the pump, so
                            // each pump built here is subscribed once. A pump assigned through the
                            // setter is not subscribed.
                            _datapump.eConnectionEvent += new ConnectionEvent(DataPumpConnectionEvent);
                        }
                    }
                }

                return _datapump;
            }
            set
            {
                _datapump = value;
            }
        }

        #endregion

        #region Events

        public StandardEvent initilizationComplete
        {
            get { return _initilizationComplete; }
            set { _initilizationComplete = value; }
        }

        public ConnectorInitializedEvent ConnectionInitialized
        {
            get { return _ConnectionInitialized; }
            set { _ConnectionInitialized = value; }
        }

        public StandardBooleanEvent extractionComplete
        {
            get { return _extractionComplete; }
            set { _extractionComplete = value; }
        }

        public ConnectorExtractedEvent connectionExtracted
        {
            get { return _connectionExtracted; }
            set { _connectionExtracted = value; }
        }

        public ReconnectEvent reconnectEvent
        {
            get { return _reconnectEvent; }
            set { _reconnectEvent = value; }
        }

        public ReconnectToSessionEvent reconnectToSessionEvent
        {
            get { return _reconnectToSessionEvent; }
            set { _reconnectToSessionEvent = value; }
        }

        public ReconnectEvent RTCEReconnectEvent
        {
            get { return _rtcereconnectEvent; }
            set { _rtcereconnectEvent = value; }
        }
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        /// Dont use this without the others!!!
        /// </summary>
        private DataConnectorManager(string hostIp, IConfigurationSettings settings,IDataAnalyserThread hostThread)
        {
            // The host IP is passed to BaseDataPump.GenerateDataPump when the pump is first built,
            // and the host thread is used by TerminateService.
            _hostIp = hostIp;
            _hostThread = hostThread;
            DefaultSetup(settings);
        }

        private DataConnectorManager()
        {
        }

        #endregion

        #region Create

        /// <summary>
        /// Once an instance exists, later calls return it and ignore their arguments, so the
        /// settings and host thread of the first call are the ones in force.
        /// </summary>
        public static DataConnectorManager CreateInstance(string hostIp, IConfigurationSettings settings, IDataAnalyserThread hostThread)
        {
            if (_instance == null)
            {
                lock (typeof(DataConnectorManager)) 
                {
                    _instance = new DataConnectorManager(hostIp, settings, hostThread);
                }
            }
            return _instance;
        }
        #endregion

        #region Default Setup
        /// <summary>
        /// Only stores the settings. CurrentSettings, CurrentDataPump and most actions read them
        /// later.
        /// </summary>
        private void DefaultSetup(IConfigurationSettings settings)
        {
            try
            {
                TraceLogger.DataConnectorManagerTrace("Data Connector Manager create");

                _settings = settings;
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorManagerTrace("Data Connector Manager create - failed - " + ex.Message);
            }
        }

        #endregion

        #region Dispose and destructor
        
        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
			// Set first, so a DoEvents call that runs while the rest of Dispose proceeds writes no
			// trace.
			_disposing = true;
			
           connectorDictionary = null;
            registeredReceivers = null;
            
            // The managed map is emptied but kept, so IsManagedSwitch and
            // GetSwitchConnectionSettingsFromId go on returning false or null after Dispose.
            _managedSwitches.Clear();
            

            // Unregisters with the current id before it is cleared. This goes through
            // CurrentDataPump, which can still build a pump here if none exists and the manager is
            // not shut down.
            UnRegisterDataAnalyser(_registrationId);

            _registrationId = Guid.Empty;

            if (_datapump != null)
            {
                // A new delegate built from the same target and method compares equal to the
                // subscribed one, so this removes the handler added by CurrentDataPump.
                _datapump.eConnectionEvent -= new ConnectionEvent(DataPumpConnectionEvent);
                _datapump = null;
            }
        }

        ~DataConnectorManager()
        {
        }
        #endregion

        #region retrieve Information

        /// <summary>
        /// Obtain the User Handler so that data can be extracted from the switch against stations.
        /// </summary>
        public IUserHandler retrieveUserHandler()
        {
            return CurrentUserHandler;
        }

        #endregion
      
        #region InitializeConnection

        /// <summary>
        /// Completion callback for the BeginInvoke calls in InitializeConnection. EndInvoke hands
        /// back the final ref values: index is the loop position copied at BeginInvoke, which
        /// InitializationEvent leaves unchanged, and success is the connector's result. If
        /// EndInvoke throws, success stays false and the call counts as a failure. Example: with
        /// Count 3, two successes and one failure give totals 2 and 1. On the third callback 2
        /// differs from 3, but 2 + 1 equals 3, so the round ends "with failures" and
        /// initilizationComplete is not raised.
        /// </summary>
        public void InitializationResults(IAsyncResult result)
        {
            ConnectorInitializeEvent caller = (ConnectorInitializeEvent)((AsyncResult)result).AsyncDelegate;
            CommonConnector connector = null;
            int index = -1;
            bool success = false;

            try
            {
                caller.EndInvoke(ref index, ref success, result);
            }
            catch(Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            if (success)
            {
                if (index != -1)
                {
                    // The order matters to handlers: initial information is populated first, then
                    // ConnectionInitialized fires, and post-initialisation work follows the event.
                    connector = retrieveCurrentConnectorByIndex(index);
                    initializationCount++;
                    connector.PopulateInitialInformation(false);

                    if (_ConnectionInitialized != null)
                    {
                        ConnectionInitialized(connector);
                    }

                    connector.PopulatePostInitialisation();
                }
            }
            else
            {
                initializationFailureCount++;
            }

            // The complete event fires only when every connector succeeded. Offline connectors
            // skipped by InitializeConnection produce no callback, so when any are skipped neither
            // end-of-round branch is reached in that round.
            if (initializationCount == Count)
            {
                _initialisedConnection = true;

                if (_initilizationComplete != null)
                {
                    initilizationComplete();
                }

                TraceLogger.DataConnectorManagerTrace("connection" + index.ToString() + " initialization");
                TraceLogger.DataConnectorManagerTrace(" end initialization");
            }
            else
            {
                if (initializationCount + initializationFailureCount == Count)
                {
                    _initialisedConnection = true;

                    TraceLogger.DataConnectorManagerTrace(" end initialization with failures");
                }
                else
                {
                    if (success)
                    {
                        TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " initialization");
                    }
                    else
                    {
                        TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " failed initialization");
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread pool thread through BeginInvoke. index is used only for the trace, and
        /// success takes the connector's InitializeConnection result.
        /// </summary>
        public void InitializationEvent(ICommonConnector aconnector, bool merge, ref int index, ref bool success)
        {
            TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " initialize Connection");

            success = aconnector.InitializeConnection(merge);
        }

        /// <summary>
        /// Initializes the connection to each connector
        /// </summary>
        public void InitializeConnection(bool merge)
        {
            // Does nothing for an empty list or after a completed round; ReconnectConnectors must
            // clear the flag before this runs again.
            if (Count != 0)
            {
                if (!_initialisedConnection)
                {
                    int index = 0;
                    bool success = false;

                    foreach (CommonConnector connector in this)
                    {
                        if (connector != null)
                        {
                            if (connector.IsOnline())
                            {
                                ConnectorInitializeEvent caller = new ConnectorInitializeEvent(InitializationEvent);
                                // Each online connector starts on its own asynchronous call, and
                                // InitializationResults receives the result. index counts every
                                // enumerated entry, including null and offline ones, so it keeps
                                // pace with the enumeration position that the callback resolves.
                                caller.BeginInvoke(connector, merge, ref index, ref success, new AsyncCallback(InitializationResults), this);
                            }
                        }
                        index++;
                    }
                }
            }
        }
        #endregion

        #region GetCalls
        /// <summary>
        /// Returns the call list of the first online connector whose SwitchIdentifier matches. It
        /// returns an empty list when nothing matches, including when the matching connector is
        /// offline.
        /// </summary>
        public List<String> GetCalls(int switchIdentifier, bool includeDestroyed)
        {
            if (Count != 0)
            {
                int index = 0;

                foreach (CommonConnector connector in this)
                {
                    if (connector != null)
                    {
                        if (connector.IsOnline())
                        {
                            if (connector.SwitchIdentifier == switchIdentifier)
                            {
                                return connector.GetCalls(includeDestroyed);
                            }
                        }
                    }
                    index++;
                }
            }
            return new List<String>();
        }

        /// <summary>
        /// Same selection as GetCalls, but returns the structured SimpleCallData entries.
        /// </summary>
        public List<SimpleCallData> GetCallsEx(int switchIdentifier, bool includeDestroyed)
        {
            if (Count != 0)
            {
                int index = 0;

                foreach (CommonConnector connector in this)
                {
                    if (connector != null)
                    {
                        if (connector.IsOnline())
                        {
                            if (connector.SwitchIdentifier == switchIdentifier)
                            {
                                return connector.GetCallsEx(includeDestroyed);
                            }
                        }
                    }
                    index++;
                }
            }
            return new List<SimpleCallData>();
        }
        #endregion

        #region CommonConnector Retrieve

        /// <summary>
        /// Goes through this[int], so an index at or past Count, or a null slot, gives null. A
        /// negative index other than these cases reaches the ArrayList indexer, which throws.
        /// </summary>
        public ICommonConnector retrieveConnectorByIndex(int index)
        {
            return this[index];
        }

        public CommonConnector retrieveCurrentConnectorByIndex(int index)
        {
            // Only the upper bound is checked; a negative index makes the ArrayList indexer throw.
            if (index < _commonconnectors.Count)
            {
                return (CommonConnector)_commonconnectors[index];
            }
            return null;
        }
        
        /// <summary>
        /// Compares by reference, because == on an interface type does not call Equals. Returns the
        /// enumeration position of the connector or -1; ReconnectSession passes the result to its
        /// handler.
        /// </summary>
        public int indexOf(ICommonConnector aconnector)
        {
            int count = 0;

            foreach (ICommonConnector connector in this)
            {
                if (aconnector == connector)
                {
                    return count;
                }
                count++;
            }

            return -1;
        }

        #endregion

        #region Operation

        /// <summary>
        /// Every non-null connector is asked to shut down, even after one refuses. Any refusal
        /// turns the flag back to false and makes the result false. An empty list returns true and
        /// leaves the flag set, which stops CurrentDataPump from building a pump.
        /// </summary>
        public bool ShutDown()
        {
            _shutDown = true;
            foreach (ICommonConnector connector in this)
            {
                if (connector != null)
                {
                    if(!connector.ShutDown())
                    {
                        _shutDown = false;
                    }
                }
            }
            return _shutDown;
        }

        /// <summary>
        /// True when at least one non-null connector reports Paused; false for an empty list.
        /// </summary>
        public bool Paused
        {
            get
            {
                bool result = false;
                foreach (ICommonConnector connector in this)
                {
                    if (connector != null)
                    {
                        if (connector.Paused)
                        {
                            result = true;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Every connector is asked to pause even after a failure. The result is false if any
        /// refuses and true for an empty list.
        /// </summary>
        public bool Pause()
        {
            bool result = true;

            foreach (ICommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (!connector.Pause())
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Mirrors Pause: all connectors are asked, any refusal gives false, and an empty list
        /// gives true.
        /// </summary>
        public bool Resume()
        {
            bool result = true;

            foreach (ICommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (!connector.Resume())
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        #endregion

        #region ExtractSwitchData

        /// <summary>
        /// Counts the same way as InitializationResults, with two differences. A success whose
        /// index is -1 counts as a failure. connectionExtracted fires only on callbacks that do not
        /// end the round, and it receives a null connector when that connection failed. Example:
        /// with Count 2 and two successes, the first callback raises connectionExtracted; the
        /// second brings extractionCount to 2, raises extractionComplete(false) and does not raise
        /// connectionExtracted for that connector.
        /// </summary>
        public void ExtractionResults(IAsyncResult result)
        {
            ConnectorExtractionEvent caller = (ConnectorExtractionEvent)((AsyncResult)result).AsyncDelegate;
            CommonConnector connector = null;
            int index = -1;
            bool success = false;

            try
            {
                caller.EndInvoke(ref index, ref success, result);
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            if (success)
            {
                if (index != -1)
                {
                    connector = retrieveCurrentConnectorByIndex(index);
                    extractionCount++;
                }
                else
                {
                    extractionFailureCount++;
                }
            }
            else
            {
                extractionFailureCount++;
            }

            if (extractionCount == Count)
            {
                if (!_extractionConnection)
                {
                    _extractionConnection = true;
                }
                if (_extractionComplete != null)
                {
                    extractionComplete(false);
                }

                TraceLogger.DataConnectorManagerTrace("connection" + index.ToString() + " extracted");
                TraceLogger.DataConnectorManagerTrace(" end extraction");
            }
            else
            {
                if (extractionCount + extractionFailureCount == Count)
                {
                    _extractionConnection = true;

                    TraceLogger.DataConnectorManagerTrace(" end extraction (with failures)");
                }
                else
                {
                    if (_connectionExtracted != null)
                    {
                        connectionExtracted(connector);
                    }

                    if (success)
                    {
                        TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " extracted");
                    }
                    else
                    {
                        TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " extraction failed");
                    }
                }
            }
        }

        /// <summary>
        /// Extraction uses the configured current time. InitialisationComplete runs only after a
        /// successful extraction, so success is false if either step fails.
        /// </summary>
        public void ExtractionEvent(ICommonConnector aconnector, ref int index, ref bool success)
        {
            TraceLogger.DataConnectorManagerTrace(" connection" + index.ToString() + " Extraction");
            success = aconnector.ExtractSwitchData(false,CurrentSettings.CurrentTime);
            if (success)
            {
                success = aconnector.InitialisationComplete(false);
            }
        }

        /// <summary>
        /// Unlike InitializeConnection, this starts every non-null connector whether or not it is
        /// online and does not check _extractionConnection. An empty list starts nothing and raises
        /// no event.
        /// </summary>
        public void ExtractSwitchData()
        {
            int index = 0;
            bool success = false;

            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    ConnectorExtractionEvent caller = new ConnectorExtractionEvent(ExtractionEvent);
                    caller.BeginInvoke(connector, ref index, ref success, new AsyncCallback(ExtractionResults), this);
                }
                index++;
            }
        }
        #endregion
        
        #region isOnline

        /// <summary>
        /// False for an empty list. Otherwise true only when no non-null connector reports offline,
        /// so a list holding only null entries gives true.
        /// </summary>
        public bool isOnline()
        {
            bool result;

            if (Count == 0)
            {
                return false;
            }

            result = true;
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (!connector.IsOnline())
                    {
                        result = false;
                    }
                }
            }

            return result;
        }
        #endregion
      
        #region DecodeData

        /// <summary>
        /// The string indexer matches on name, IP address or MAC address, so any of the three
        /// identifies the connector. Returns false when nothing matches.
        /// </summary>
        public bool DecodeData(string IPAddress, object data)
        {
            ICommonConnector connector = this[IPAddress];
            
            if (connector != null)
            {
                return connector.DecodeData(data);
            }
            
            return false;
        }

        #endregion

        #region Real Time Calculation Engine RTCE

        /// <summary>
        /// Writes an information entry to the event log and then asks the pump to connect using
        /// value. Returns false when there is no pump, for example with a SqlServer source.
        /// </summary>
        public bool ConnectToRealTimeCalculationEngine(string value)
        {
            if (CurrentDataPump != null)
            {
                EventLogger.WriteToEventLog(0, string.Format(SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserInitialisingRealTime, Environment.MachineName), Environment.MachineName, System.Diagnostics.EventLogEntryType.Information, SBCCErrorIdentifiers.SBCCInformationDataAnalyserInitialisingRealTime, EventLogCategory.DataAnalyser_Generic, string.Empty);

                return CurrentDataPump.ConnectToDataBase(value);
            }
            return false;
        }
      
        /// <summary>
        /// Returns an empty string when no pump exists.
        /// </summary>
        public string ServerNameFromConnectionString(string connectionString)
        {
           
            if (CurrentDataPump != null)
            {
                return CurrentDataPump.ServerNameFromConnectionString(connectionString);
            }
            return string.Empty;
        }
        
        public bool DisconnectFromRealTimeCalculationEngine()
        {
            if (CurrentDataPump != null)
            {
                return CurrentDataPump.DisconnectFromDataBase();
            }

            return false;
        }

        /// <summary>
        /// Connectors are shut down first. When that succeeds _shutDown is set, so the
        /// CurrentDataPump read below disconnects only a pump that already exists and builds none.
        /// Returns true whatever the outcome.
        /// </summary>
        public bool Disconnect()
        {
            ShutDown();
            if (CurrentDataPump != null)
            {
                CurrentDataPump.DisconnectFromDataBase();
            }
            return true;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Connect and resume are logged as successes, and any other cause is logged as a failure.
        /// Only a resume also raises the RTCE reconnect event, so the host can register its
        /// connectors again.
        /// </summary>
        private void DataPumpConnectionEvent(DatabaseConnectionEnumeration eventCause, string DataSource, string Database, string Version, string Machine)
        {
            if ((eventCause == DatabaseConnectionEnumeration.DATABASE_CONNECT) || (eventCause == DatabaseConnectionEnumeration.DATABASE_CONNECTION_RESUMED))
            {
                TraceLogger.DataConnectorManagerTrace("Successfully connected " + Machine + " to " + DataSource + " " + Database + " Version " + Version);

                if (eventCause == DatabaseConnectionEnumeration.DATABASE_CONNECTION_RESUMED)
                {
                    // Connection resumed. Reregister...
                    ReconnectConnectorsToRTCE();
                }
            }
            else
            {
                TraceLogger.DataConnectorManagerTrace("failed to connect " + Machine + " to " + DataSource + " " + Database + " Version " + Version);
            }
        }

        #endregion

        #region Additional Implementations

        #region Connectors

        public override ICommonConnector this[int index]
        {
            get
            {
                // Returns null for an index at or past Count or for a null slot.
                if (index < Count)
                {
                    if (_commonconnectors[index] != null)
                    {
                        return (ICommonConnector)_commonconnectors[index];
                    }
                }
                return null;
            }
            set
            {
                // The setter ignores -1 and null values. An index at or past Count appends at the
                // end instead of that position: with Count 2, index 5 puts the connector at
                // position 2.
                if (index != -1)
                {
                    if (value != null)
                    {
                        if (index >= Count)
                        {
                            _commonconnectors.Add(value);
                        }
                        else
                        {
                            _commonconnectors[index] = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts null slots too, which is why loops over the list check each entry for null.
        /// </summary>
        public override int Count
        {
            get
            {
                return _commonconnectors.Count;
            }
        }
        
        public CommonConnector this[string connectorname]
        {
            get
            {
                // Returns the first non-null connector whose Name, IpAddress or MacAddress equals
                // the key, checked in that order for each connector. string.Equals here is an
                // ordinal, case-sensitive comparison.
                foreach (CommonConnector connect in _commonconnectors)
                {
                    if (connect != null)
                    {
                        if (connect.Name.Equals(connectorname))
                        {
                            return connect;
                        }
                        if (connect.IpAddress.Equals(connectorname))
                        {
                            return connect;
                        }
                        if (connect.MacAddress.Equals(connectorname))
                        {
                            return connect;
                        }
                    }
                }

                return null;
            }
            set
            {
                // The key is not used. value goes into every null slot in the list, and with no
                // null slots nothing changes.
                int position = 0;
                while (position < _commonconnectors.Count)
                {
                    CommonConnector connect = (CommonConnector)_commonconnectors[position];
                    if (connect == null)
                    {
                        _commonconnectors[position] = value;
                    }
                    position++;
                }
            }
        }

        /// <summary>
        /// With index -1 the connector is appended and its new position returned. With an in-range
        /// index, a null connector removes that slot, shifting later entries down, and returns -1,
        /// while a non-null connector replaces the slot and returns index. Past the end, a non-null
        /// connector is appended. Example: with Count 3, AddConnector(1, null) leaves Count 2 and
        /// returns -1.
        /// </summary>
        public override int AddConnector(int index, ICommonConnector connector)
        {
            if (_commonconnectors != null)
            {
                if (index == -1)
                {
                    return _commonconnectors.Add(connector);
                }
                else
                {
                    if (index < _commonconnectors.Count)
                    {
                        if (connector == null)
                        {
                            if (_commonconnectors[index] != null)
                            {
                                _commonconnectors[index] = null;
                            }
                            _commonconnectors.RemoveAt(index);
                        }
                        else
                        {
                            // The slot is cleared and then refilled straight after, so the
                            // replacement happens whatever the slot held before.
                            if (_commonconnectors[index] != null)
                            {
                                _commonconnectors[index] = null; ;
                            }

                            if (_commonconnectors[index] == null)
                            {
                                _commonconnectors[index] = connector;
                                return index;
                            }
                        }
                    }
                    else
                    {
                        if (connector != null)
                        {
                            return _commonconnectors.Add(connector);
                        }
                    }
                }
            }

            return -1;
        }
        
        /// <summary>
        /// Uses the connector's MAC address, or the index as text when the slot is empty or out of
        /// range.
        /// </summary>
        public string UniqueIdentifier(int index)
        {
            if (this[index] != null)
            {
                return this[index].MacAddress;
            }
            else
            {
                return index.ToString();
            }
        }

        #endregion

        #region GetEnumerator

        /// <summary>
        /// Every foreach over this manager enumerates through DataConnectorManagerIterator rather
        /// than walking the list directly.
        /// </summary>
        public override IEnumerator GetEnumerator()
        {
            return new DataConnectorManagerIterator(this);
        }
        #endregion
      
        #region showDiscarded
        public bool showDiscarded { get { return _showDiscarded; } set { _showDiscarded = value; } }
        #endregion
    
        #region WantEpochValues

        public override bool WantEpochValues { get { return want_epoch_values; } }
        
        public object CurrentSwitch { get { return null; } }
        #endregion

        #region DoEvents

        /// <summary>
        /// Only writes a trace line, and only while the manager is not disposing.
        /// </summary>
        public override void DoEvents(string IPAddress, string eventType, object anevent)
        {
            if (!_disposing)
            {
                TraceLogger.DataConnectorManagerTrace("send text to registed uri");              
            }
        }
        #endregion
    
        #region AddToDatabase
        /// <summary>
        /// Gathers the name, MAC address, firmware and identifier of the connector matching
        /// IPAddress. When there is no match, or a getter throws, it keeps empty strings and -1. It
        /// then registers the switch with empty credentials and the current time as the merge time.
        /// </summary>
        private void AddSwitchToDatabase(string IPAddress)
        {
            string switch_name = "";
            string mac_address = "";
            string firmwareVersion = "";
            int switchIdentifier = -1;
            try
            {
                ICommonConnector connector = this[IPAddress];
                if (connector != null)
                {
                    firmwareVersion = connector.FirmwareVersion;
                    switch_name = connector.Name;
                    mac_address = connector.MacAddress;
                    switchIdentifier = connector.SwitchIdentifier;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            AddSwitchToDatabase(IPAddress, switch_name, mac_address, "", "",CurrentSettings.CurrentTime, firmwareVersion, switchIdentifier);
        }

        /// <summary>
        /// With a pump, it builds an add-switch message through the encoder, and the pump fills in
        /// the identifier. The identifier is written to the matching connector whatever its value,
        /// but it is returned only when it is neither -1 nor 0. Example: if the pump yields 0, the
        /// connector's SwitchIdentifier becomes 0 and the method returns -1. Without a pump, it
        /// returns the connector's current identifier, or -1 when no connector matches.
        /// </summary>
        public override int AddSwitchToDatabase(String IPAddress, String switch_name, String mac_address, String user_name, String password, DateTime mergeTime, string firmwareVersion, int switchIndentifier)
        {
            if (CurrentDataPump != null)
            {
                // Looked up only once; later calls reuse the cached address.
                if (string.IsNullOrEmpty(dnsip))
                {
                    dnsip = DNSHelper.ReturnIPAddress(null, false, true);
                }

                object message = CurrentDataPump.Encoder.GenerateAddSwitchMessage(IPAddress, switch_name, mac_address, dnsip, user_name, password, "Domain", CurrentSettings.CurrentTime, mergeTime, firmwareVersion, CurrentSettings.AllowWhoIs2, switchIndentifier, false);
                int switch_identifier;
                switch_identifier = -1;
                CurrentDataPump.AddSwitch(message, ref switch_identifier);

                if (this[IPAddress] != null)
                {
                    this[IPAddress].SwitchIdentifier = switch_identifier;

                    if ((switch_identifier != -1) && (switch_identifier != 0))
                    {
                        return switch_identifier;
                    }
                }
            }
            else
            {
                if (this[IPAddress] != null)
                {
                    return this[IPAddress].SwitchIdentifier;
                }
            }
            return -1;
        }
        #endregion

        #region DataAnalyser Registration
        /// <summary>
        /// Registers only while no id is held, and later calls return the stored id without
        /// contacting the pump. It reads CurrentDataPump without a null check, so a pump must
        /// exist.
        /// </summary>
        public override Guid RegisterDataAnalyser(string dataAnalyserIPAddress, string dataAnalyserName, string callbackAddress)
        {
            if (_registrationId == Guid.Empty)
                _registrationId = CurrentDataPump.RegisterDataAnalyser(dataAnalyserIPAddress, dataAnalyserName, callbackAddress);
            return _registrationId;
            
        }

        /// <summary>
        /// Returns false when no pump exists.
        /// </summary>
        public override bool UnRegisterDataAnalyser(Guid registeredIdentifier)
        {
            if (CurrentDataPump != null)
            {
                return CurrentDataPump.UnRegisterDataAnalyser(registeredIdentifier);
            }
            return false;
        }
        #endregion

        #region Actions

        /// <summary>
        /// Send out the network Action to Server
        /// </summary>
        public override bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
            // The first connector matching the identifier handles the action locally and its
            // result is returned. Otherwise the details go to the pump, and the result is false
            // when neither exists.
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.SwitchIdentifier == switchIdentifier)
                    {
                        return connector.PerformNetworkAction(networkDetails);
                    }
                }
            }
            if (CurrentDataPump != null)
            {
                return CurrentDataPump.SendNetworkDetails(switchIdentifier, networkDetails);
            }
            return false;
        }

        /// <summary>
        /// Reads CurrentDataPump without a null check, so a pump must exist.
        /// </summary>
        public override bool InitialisationComplete()
        {
            return CurrentDataPump.InitialisationComplete();
        }
        #endregion

        #region snapshot
        public bool RetrieveSnapShot(string Filename)
        {
            return false;
        }
        #endregion

        #region Execute action

        /// <summary>
        /// Routes to the first enumerated connector whose IpAddress equals the given string
        /// exactly, and returns false when none matches.
        /// </summary>
        public override bool ExecuteCommand(string switchIpAddress, string commandAction)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector.IpAddress.Equals(switchIpAddress))
                {
                    return connector.ExecuteCommand(commandAction);
                }
            }
            return false;
        }

        /// <summary>
        /// The return type is object, so the no-match result is a boxed false. The connector's
        /// result may be of another type.
        /// </summary>
        public override object PerformExtensionAction(string switchIpAddress, ExtensionActionEnumeration action, object user)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformExtensionAction(action, user);
                    }
                }
            }

            return false;
        }

        public override object PerformExtensionAction(string switchIpAddress, ExtensionActionEnumeration action, object user, object additionalData)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformExtensionAction(action, user, additionalData);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Routes by exact IP address match and returns a boxed false when no connector matches.
        /// </summary>
        public override object PerformHuntGroupAction(string switchIpAddress, HuntGroupActionEnumeration action, object huntGroup)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformHuntGroupAction(action, huntGroup);
                    }
                }
            }

            return false;
        }

        public override object PerformHuntGroupAction(string switchIpAddress, HuntGroupActionEnumeration action, object huntGroup, object additionalData)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    // This overload alone compares IP addresses ignoring case.
                    if (connector.IpAddress.Equals(switchIpAddress, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return connector.PerformHuntGroupAction(action, huntGroup, additionalData);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Matches the connector's SwitchIdentifier against ReceivingSwitch. Unlike
        /// SendNetworkDetails, it has no pump fallback.
        /// </summary>
        public override bool PerformNetworkAction(NetworkDetails networkDetails)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.SwitchIdentifier == networkDetails.ReceivingSwitch)
                    {
                        return connector.PerformNetworkAction(networkDetails);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The connector takes licence type and action first, so the arguments are reordered here.
        /// Returns a boxed false when no IP address matches.
        /// </summary>
        public override object PerformLicenceAction(string switchIpAddress, string identifier, string name, LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformLicenceAction(licenceType, action, identifier, name, ref licenceIndex);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Passes empty identifier and name to the overload that goes to every connector.
        /// </summary>
        public override object PerformLicenceAction(LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex)
        {
            return PerformLicenceAction(string.Empty, string.Empty, action, licenceType, ref licenceIndex);
        }

        /// <summary>
        /// Every non-null connector is called in turn, and licenceIndex is passed by ref, so each
        /// call sees changes made by the one before. For the three check actions, the first boolean
        /// true result is returned at once and later connectors are not called. For the three count
        /// actions, the integer results are summed: results 3, null and 5 return 8. Any other
        /// outcome is a boxed false.
        /// </summary>
        public override object PerformLicenceAction(string identifier, string name, LicenceActionEnumeration action, LicenceType licenceType, ref int licenceIndex)
        {
            int licence_count = 0;
            
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    object result = null;
                    result = connector.PerformLicenceAction(licenceType, action, identifier, name, ref licenceIndex);

                    if ((action == LicenceActionEnumeration.ActiveCheckInLicence) ||
                        (action == LicenceActionEnumeration.ActiveCheckOutLicence) ||
                        (action == LicenceActionEnumeration.RequestCheckInLicense))
                    {
                        if (result != null)
                        {
                            if (result is bool)
                            {
                                if ((bool)result)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if ((action == LicenceActionEnumeration.ActiveCheckInLicenceCount) ||
                            (action == LicenceActionEnumeration.ActiveCheckOutLicenceCount) ||
                            (action == LicenceActionEnumeration.RetrieveLicenceCount))
                        {
                            if (result != null)
                            {
                                if (result is int)
                                {
                                    licence_count += (int)result;
                                }
                            }
                        }
                    }
                }
            }

            if ((action == LicenceActionEnumeration.ActiveCheckInLicenceCount) ||
                (action == LicenceActionEnumeration.ActiveCheckOutLicenceCount) ||
                (action == LicenceActionEnumeration.RetrieveLicenceCount))
            {
                return licence_count;
            }
            return false;

        }

        public override object PerformSwitchAction(string switchIpAddress, SwitchActionEnumeration action)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformSwitchAction(action);
                    }
                }
            }

            return false;
        }

        public override object PerformSwitchAction(string switchIpAddress, SwitchActionEnumeration action, object additionalData)
        {
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress))
                    {
                        return connector.PerformSwitchAction(action, additionalData);
                    }
                }
            }

            return false;
        }

        #endregion

        #region Re-Connection

        /// <summary>
        /// Runs only when a reconnect handler is set. All counters and round flags are reset first,
        /// so the next InitializeConnection runs again and completion counting starts from zero.
        /// Without a handler it returns false and resets nothing.
        /// </summary>
        public override bool ReconnectConnectors()
        {
            if (_reconnectEvent != null)
            {
                extractionCount = 0;
                initializationCount = 0;
                _disposing = false;
                _initialisedConnection = false;
                _extractionConnection = false;
                initializationFailureCount = 0;
                extractionFailureCount = 0;
                _reconnectEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hands the handler the connector's enumeration position from indexOf. Returns false when
        /// there is no handler or the connector is not in the list.
        /// </summary>
        public override bool ReconnectSession(ICommonConnector _connector)
        {
            if (_reconnectToSessionEvent != null)
            {
               int index = indexOf(_connector);
               if (index != -1)
               {
                   _reconnectToSessionEvent(index);
                   return true;
               }
            }
            return false;
        }

        /// <summary>
        /// Also raised by DataPumpConnectionEvent when a database connection resumes.
        /// </summary>
        public override bool ReconnectConnectorsToRTCE()
        {
            if (_rtcereconnectEvent != null)
            {
                _rtcereconnectEvent();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resend all the information that has been read into the Database but has yet to be cleared from the switch.
        /// </summary>
        public override void SendReconnectionInformationToRTCE()
        {
            // For each connector the pump does not already list under this machine name, switch
            // name, IP address, identifier and licence callback, the initial information is sent
            // again with its flag true and the connector registers again, followed by
            // post-initialisation work. The pump must exist.
            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (!CurrentDataPump.AlreadyRegistered(Environment.MachineName, connector.Name, connector.IpAddress, connector.SwitchIdentifier, LicenceCallBack()))
                    {
                        connector.PopulateInitialInformation(true);

                        connector.RegisterDataAnalyser();

                        connector.PopulatePostInitialisation();
                    }
                }
            }
        }

        #endregion

        #region Host Information

        /// <summary>
        /// A local connector with the identifier answers first; otherwise the pump is asked whether
        /// it has a registration for that switch.
        /// </summary>
        public override bool HostAvailable(int switchIdentifier)
        {

            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.SwitchIdentifier == switchIdentifier)
                    {
                        return true;
                    }
                }
            }

            if (CurrentDataPump != null)
            {
                if (CurrentDataPump.RegisteredDataAnalyser(switchIdentifier))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares each connector's IpAddress string with IPAddress.ToString() exactly, then falls
        /// back to the pump's registration check.
        /// </summary>
        public override bool HostAvailable(IPAddress switchIpAddress)
        {

            foreach (CommonConnector connector in this)
            {
                if (connector != null)
                {
                    if (connector.IpAddress.Equals(switchIpAddress.ToString()))
                    {
                        return true;
                    }
                }
            }
            if (CurrentDataPump != null)
            {
                if (CurrentDataPump.RegisteredDataAnalyser(switchIpAddress))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Licensing
        /// <summary>
        /// Reading CurrentLicenceHandler creates a licence handler if none exists yet, so this call
        /// has that side effect even though it returns only the configured callback or an empty
        /// string.
        /// </summary>
        public override string LicenceCallBack()
        {
            if (CurrentLicenceHandler != null)
            {
                if (CurrentSettings != null)
                {
                    return CurrentSettings.LicenceCallBack;
                }
            }
            return string.Empty;
        }
        #endregion

        #region ReconnectExceeded
        /// <summary>
        /// Terminate the service as the number of permitted connections have been exceeded over a certain period, once no other connection is still online.
        /// </summary>
        public override bool ReconnectCountExceeded(string switchIpAddress)
        {
            // The flag is set for the duration of the call and cleared before each return. With
            // exactly one connector the service terminates whatever that connector's state.
            // Otherwise it terminates only when no non-null connector reports online: with three
            // connectors and one online, the result is false and nothing stops. An empty list
            // finds no connector online and terminates.
            _isShuttingDown = true;
            bool result = false;
            
            if (Count == 1)
            {
                result = TerminateService();
                _isShuttingDown = false;
                return result;
            }
            else
            {
                bool offline = false;
                foreach (CommonConnector connector in this)
                {
                    if (connector != null)
                    {
                        if (connector.IsOnline())
                        {
                            offline = true;
                        }
                    }
                }

                if (!offline)
                {
                    result = TerminateService();
                    _isShuttingDown = false;
                    return result;
                }
                else
                {
                    _isShuttingDown = false;
                    return false;
                }
            }
        }

        private bool TerminateService()
        {
            // The error entry is written only when the last recorded stopping category differs,
            // and recording it stops repeat entries. After that the connectors shut down, the host
            // thread disconnects and cleans up, and ServiceErrorControl is set on the management
            // object for the service. The result is true.
            TraceLogger.DataConnectorManagerTrace("Terminating Service");
            // time to give up.
            if (SBCCErrorIdentifiers.lastStoppingCategory != StoppingCategory.ServiceNotAccessible)
            {
                EventLogger.WriteToEventLog(0, string.Format(SBCCErrorIdentifiers.SBCCErrorStringDataAnalyserStopped, Environment.MachineName), Environment.MachineName, System.Diagnostics.EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCErrorDataAnalyserStopped, EventLogCategory.DataAnalyser_ServiceNotAvailable, string.Empty);
                SBCCErrorIdentifiers.lastStoppingCategory = StoppingCategory.ServiceNotAccessible;
            }

            // Cleanup Stuff 
            
            ShutDown();

            if (_hostThread != null)
            {
                _hostThread.Disconnect();
                _hostThread.CleanupApplication();
            }

            ManagementObjectAssistant assistant = new ManagementObjectAssistant(DataAnalyserName.SERVICE_NAME);

            if (assistant != null)
            {
                assistant.ServiceErrorControl = 42;
            }

            return true;
        }
        #endregion

        #region Register DataAnalyser

        /// <summary>
        /// Registers with the machine name, the current IP address and the licence callback, and
        /// only while no id is held. It reads CurrentDataPump without a null check, so a pump must
        /// exist.
        /// </summary>
        public Guid RegisterDataAnalyser()
        {
            if (_registrationId == Guid.Empty)
            {
                string recorderMachine = System.Environment.MachineName;
                string recorderMachineIpAddress = DNSHelper.ReturnCurrentIPAddress();

                _registrationId = CurrentDataPump.RegisterDataAnalyser(recorderMachineIpAddress, recorderMachine, LicenceCallBack());
            }
            return _registrationId;
        }
        #endregion

        #region Update Information

        /// <summary>
        /// Sends one details entry per managed switch. If the pump rejects the update, or accepts
        /// it but does not recognise the first switch in the list, the id and the pump's
        /// registration check value are cleared. The next RegisterDataAnalyser call then registers
        /// again. Only the first entry is checked.
        /// </summary>
        public override void UpdateDataAnalyserRegistrations()
        {
            if (CurrentDataPump != null)
            {
                List<SwitchConnectionDetails> switchConnectionDetailsList = GetSwitchConnectionDetailsList();

                if (!CurrentDataPump.UpdateRegistration(_registrationId, switchConnectionDetailsList))
                {
                    _registrationId = Guid.Empty;
                    CurrentDataPump.ClearRegistrationCheckValue();
                }
                else
                {
                    if (switchConnectionDetailsList != null)
                    {
                        if (switchConnectionDetailsList.Count > 0)
                        {
                            if (!CurrentDataPump.RegisteredDataAnalyser(switchConnectionDetailsList[0].switchID))
                            {
                                _registrationId = Guid.Empty;
                                CurrentDataPump.ClearRegistrationCheckValue();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only when a pump exists; reading CurrentDeviceHandler can create the handler on the
        /// way.
        /// </summary>
        public override void ResetDeviceHandlers(int switchIdentifier)
        {
            if (CurrentDataPump != null)
            {
                if (CurrentDeviceHandler != null)
                {
                    CurrentDeviceHandler.Reset(switchIdentifier);
                }
            }
        }

        /// <summary>
        /// Volatile statistics are reset only for switches in the managed map.
        /// </summary>
        public override void ResetDataPump(int switchIdentifier)
        {
            if (CurrentDataPump != null)
            {
                if (IsManagedSwitch(switchIdentifier))
                {
                    CurrentDataPump.ResetVolatileStats(switchIdentifier);
                }
            }
        }

        /// <summary>
        /// Each entry is marked Configured. An empty map gives an empty list, and null is returned
        /// only when the map itself is null.
        /// </summary>
        private List<SwitchConnectionDetails> GetSwitchConnectionDetailsList()
        {
            List<SwitchConnectionDetails> switchConnectionDetailsList = null;
            if (_managedSwitches != null)
            {
                ICollection<ConnectionSettings> myCollection = _managedSwitches.Values;
                switchConnectionDetailsList = new List<SwitchConnectionDetails>();
                foreach (ConnectionSettings connections in myCollection)
                {
                    SwitchConnectionDetails details = new SwitchConnectionDetails();
                    details.ipAddress = connections.Switch;
                    details.switchID = connections.SwitchId;
                    details.switchName = connections.SwitchName;
                    details.currentStatus = SwitchConfigurationStatus.Configured;
                    switchConnectionDetailsList.Add(details);
                }

            }

            return switchConnectionDetailsList;
        }

        /// <summary>
        /// Indicate that a switch
        /// </summary>
        public override bool RemoveSwitchFromDatabase(string ipAddress, int switchIdentifier, DateTime destroyTime)
        {
            // Needs a pump and an identifier other than -1. It sends a remove-switch message, then
            // drops the connector matching ipAddress from the list. The managed map is not
            // changed. Exceptions are logged and give false.
            bool bResult = false;
            try
            {
                if (CurrentDataPump != null)
                {
                    if (switchIdentifier != -1)
                    {
                        object message = CurrentDataPump.Encoder.GenerateRemoveSwitchMessage(ipAddress, switchIdentifier, destroyTime);
                        CurrentDataPump.RemoveSwitch(message);
                        CommonConnector connector = this[ipAddress];
                        if (connector != null)
                        {
                            RemoveConnector(connector);
                        }
                        bResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Determine whether switch is a managed switch by its switch identifier
        /// </summary>
        public override bool IsManagedSwitch(int switchIdentifier)
        {
            // True only when the map exists and holds the identifier as a key.
            bool bResult = false;
            if (!(_managedSwitches == null || !_managedSwitches.ContainsKey(switchIdentifier)))
                bResult = true;

            return bResult;
        }

        /// <summary>
        /// Determine as to whether a switch is a managed switch by its IpAddress
        /// </summary>
        public override bool IsManagedSwitch(string ipAddress)
        {
            // A linear scan comparing each managed entry's Switch with ipAddress. String ==
            // compares values and is case-sensitive.
            bool bResult = false;
            if (_managedSwitches != null)
            {
                foreach (ConnectionSettings connection in _managedSwitches.Values)
                {
                    if (connection.Switch == ipAddress)
                    {
                        bResult = true;
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Walks the list directly rather than through the iterator. An identifier of -1 returns
        /// null without searching.
        /// </summary>
        public CommonConnector GetConnectorBySwitchIdentifier(int switchIdentifier)
        {
            if (switchIdentifier == -1 || _commonconnectors == null)
                return null;

            foreach (CommonConnector connector in _commonconnectors)
            {
                if (connector.SwitchIdentifier == switchIdentifier)
                    return connector;
            }

            return null;
        }

        /// <summary>
        /// An identifier of -1 or a missing pump returns false at once. It returns true only when
        /// UpdateSwitch reports a count above zero, and exceptions are logged and give false.
        /// </summary>
        public override bool UpdateSwitchInformation(int switchID, string IPAddress, string name, string version, Galdevia.Sbcc.Connectors.SwitchStatus status)
        {
            bool bResult = false;
            if (switchID != -1 && CurrentDataPump != null)
            {
                try
                {
                    object message = CurrentDataPump.Encoder.GenerateUpdateSwitchMessage(switchID, name, IPAddress, version, 0, 0, "Domain", CurrentSettings.CurrentTime, status);
                    if (message != null)
                    {
                        int result = CurrentDataPump.UpdateSwitch(message);
                         if (result > 0)
                             bResult = true;
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
            else
            {
                // Nothing to do.
                return false;
            }
            return bResult;
        }


        /// <summary>
        /// The body runs inside a ThreadPrioritySetter scope created with Highest priority.
        /// Listeners are told only when the recorded state for this IP address changes, and a first
        /// report counts as a change. For example, connect, connect, disconnect informs on the
        /// first and third calls. True needs the pump to resolve an identifier, after which the
        /// switch link is marked up.
        /// </summary>
        public override bool InformListenersOfConnectionToIPOffice(string ipAddress, string name)
        {
            using (ThreadPrioritySetter setter = new ThreadPrioritySetter(System.Threading.ThreadPriority.Highest))
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    bool foundToChange = CheckConnectionChanged(ipAddress, true);

                    if (foundToChange)
                    {
                        LinkLogger.InformListenersOfConnectionToIPOffice(ipAddress, name);
                        int switchIdentifier = CurrentDataPump != null ? CurrentDataPump.RetrieveSwitchIdentifier(ipAddress) : -1;
                        if (switchIdentifier != -1)
                        {
                            CurrentDataPump.SetDASwitchLinkStatus(switchIdentifier, true);
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Mirrors the connection case, marking the switch link down when the recorded state
        /// changes to disconnected.
        /// </summary>
        public override bool InformListenersOfDisconnectionFromIPOffice(string ipAddress, string name)
        {
            using (ThreadPrioritySetter setter = new ThreadPrioritySetter(System.Threading.ThreadPriority.Highest))
            {
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    bool foundToChange = CheckConnectionChanged(ipAddress, false);

                    if (foundToChange)
                    {
                        LinkLogger.InformListenersOfDisconnectionFromIPOffice(ipAddress, name);
                        int switchIdentifier = CurrentDataPump != null ? CurrentDataPump.RetrieveSwitchIdentifier(ipAddress) : -1;
                        if (switchIdentifier != -1)
                        {
                            CurrentDataPump.SetDASwitchLinkStatus(switchIdentifier, false);
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Static and shared by all instances under connectionListLock. The new state is recorded
        /// before the caller notifies anyone, so a later failure to resolve the switch identifier
        /// does not undo it.
        /// </summary>
        private static bool CheckConnectionChanged(string ipAddress, bool newConnectionValue)
        {
            bool foundToChange = false;
            lock (connectionListLock)
            {
                if (connectionList.ContainsKey(ipAddress))
                {
                    if (connectionList[ipAddress] != newConnectionValue)
                    {
                        connectionList[ipAddress] = newConnectionValue;
                        foundToChange = true;
                    }
                }
                else
                {
                    connectionList.Add(ipAddress, newConnectionValue);
                    foundToChange =  true;
                }
            }

            return foundToChange;
        }
        #endregion

        #region Connectors
        /// <summary>
        /// Resolves the type, builds it with this manager, and adds it to the list. Failures while
        /// loading or constructing are logged and give null. A null from construction is returned
        /// without being added.
        /// </summary>
        public CommonConnector AddConnector(string ConnectorType)
        {
            TraceLogger.DataConnectorManagerTrace("Load Connector library - " + ConnectorType);
            try
            {
                CommonConnector aConnector = GenerateCommonConnector(ConnectorType);
                return AddConnector(aConnector);
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorManagerTrace("Load Connector library failed " + ex.Message +" "+ex.StackTrace);
            }
            return null;
        }

        public CommonConnector AddConnector(CommonConnector aConnector)
        {
            if (aConnector != null)
            {
                // ArrayList.Contains compares with Equals, so the same connector object is not
                // added twice. The argument is returned either way.
                if (!_commonconnectors.Contains(aConnector))
                {
                    _commonconnectors.Add(aConnector);
                }
            }

            return aConnector;
        }

        /// <summary>
        /// Removes the first equal entry and shifts later ones down, which changes the positions
        /// used by index-based lookups. Returns 0 even when the connector was not in the list.
        /// </summary>
        public override int RemoveConnector(ICommonConnector connector)
        {
            if (_commonconnectors != null)
            {
                _commonconnectors.Remove(connector);
                // we can always add it again and reorder this way.
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// The constructor receives this manager as its only argument.
        /// </summary>
        public CommonConnector GenerateCommonConnector(string connectorType)
        {
            Type connectorClass = getCommonConnectorType(connectorType);
            return constructCommonConnectorFromType(connectorClass, new object[] { this });
        }

        private Type getCommonConnectorType(string connectorType)
        {
            Type connectorClass = null;

            // A cached name returns its type at once. Only an uncached name causes the disk search
            // below.
            if (connectorDictionary.ContainsKey(connectorType))
            {
                connectorDictionary.TryGetValue(connectorType, out connectorClass);
                if (connectorClass != null)
                {
                    return connectorClass;
                }
            }
            else
            {
                Assembly thisAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                string assemblyPath = thisAssembly.Location;

                string directory = Path.GetDirectoryName(assemblyPath);
                string backupDirectory = directory;
                // Libraries are looked for in a Connectors subfolder beside this assembly, falling
                // back to the assembly's own folder when that subfolder is absent.
                directory = Path.Combine(directory, "Connectors");
                if (!Directory.Exists(directory))
                {
                    directory = backupDirectory;
                }
                if (Directory.Exists(directory))
                {
                    string configurationFile = Path.Combine(directory, "Connectors.xml");
                    string[] files = null;
                    string databaseReference = string.Empty;
                    // When Connectors.xml exists, the row whose Name equals connectorType supplies
                    // the library file and class name, and only that library is loaded. Otherwise
                    // every DLL in the folder is tried in the order GetFiles returns them.
                    if (File.Exists(configurationFile))
                    {
                        string text = File.ReadAllText(configurationFile);
                        DataSet set = DBHelper.DataSetFromString(text);
                        string file = DBHelper.retrieveSpecificField(set, "Connector", "Name", connectorType, "Library");
                        string bduFile = Path.Combine(directory, file);
                        databaseReference = DBHelper.retrieveSpecificField(set, "Connector", "Name", connectorType, "Class");
                        files = new string[] { bduFile };
                    }
                    else
                    {
                        files = Directory.GetFiles(directory, @"*.dll");
                    }

                    foreach (string file in files)
                    {
                        Assembly anAssembly = null;
                        try
                        {
                            // A library that fails to load is logged and skipped, and the next
                            // file is tried.
                            anAssembly = Assembly.LoadFile(file);
                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }
                        if (anAssembly != null)
                        {
                            // The first library that yields a type ends the search, and that type
                            // is already cached by the call.
                            connectorClass = ObtainConnectorTypeFromLibrary(connectorType, databaseReference, anAssembly);
                            if (connectorClass != null)
                            {
                                return connectorClass;
                            }
                        }
                    }
                }
            }
            return connectorClass;
        }

        /// <summary>
        /// The type needs a public constructor taking exactly one IDataConnectorManager. A missing
        /// constructor, an exception thrown by it, or a result that cannot be cast to
        /// CommonConnector all give null, because the cast happens inside the try.
        /// </summary>
        private CommonConnector constructCommonConnectorFromType(Type atype, object[] parameters)
       {
            if (atype != null)
            {
                //obtain the constructor and construct based upon parameters
                Type[] constructor = { typeof(IDataConnectorManager) };
                ConstructorInfo info = atype.GetConstructor(constructor);
                try
                {
                    if (info != null)
                    {
                        object tempObject = null;
                        tempObject = info.Invoke(parameters);
                        return (CommonConnector)tempObject;
                    }
                    return null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// An empty class name makes the search rely only on type names and base class.
        /// </summary>
        private Type ObtainConnectorTypeFromLibrary(string connectorType, Assembly anAssembly)
        {
            return ObtainConnectorTypeFromLibrary(connectorType, "", anAssembly);
        }

        private Type ObtainConnectorTypeFromLibrary(string connectorType, string classname, Assembly anAssembly)
        {
            Type connectorClass = null;
            // The lock covers the whole lookup, so only one thread at a time checks and fills the
            // cache.
            lock (connectorcreatelock)
            {
                if (connectorDictionary.ContainsKey(connectorType))
                {
                    connectorDictionary.TryGetValue(connectorType, out connectorClass);
                    if (connectorClass != null)
                    {
                        return connectorClass;
                    }
                    else
                    {
                        // A cached null is removed so that the search below can fill the name
                        // again.
                        connectorDictionary.Remove(connectorType);
                    }
                }

                Type[] typeArray = null;

                if (!string.IsNullOrEmpty(classname))
                {
                    try
                    {
                        // GetType with throwOnError and ignoreCase both true either returns the
                        // class or throws. A found type is cached and returned without checking
                        // that it derives from CommonConnector. If it throws, every type in the
                        // assembly is scanned instead.
                        typeArray = new Type[] { anAssembly.GetType(classname,true,true) };
                        try
                        {
                            if(!connectorDictionary.ContainsKey(connectorType))
                            {
                                connectorDictionary.Add(connectorType, typeArray[0]);
                            }
                        }
                        catch (Exception classEx)
                        {
                            TraceLogger.LogException(classEx);
                        }
                        return typeArray[0];
                    }
                    catch (Exception classEx)
                    {
                        TraceLogger.LogException(classEx);
                        typeArray = anAssembly.GetTypes();
                    }
                }
                else
                {
                    typeArray = anAssembly.GetTypes();
                }

                Type connectorBasetype = typeof(Connectors.CommonConnector);

                string nameConnectorClassName = connectorType + "DataConnector";
                string connectorClassName = connectorType + "Connector";

                // Name precedence for connectorType Foo: a type named FooDataConnector, matched
                // ignoring case, returns at once. A later FooConnector replaces any earlier
                // choice. A CommonConnector subclass is kept only if nothing was chosen before it.
                // So [BarConnector subclass, FooConnector] yields FooConnector, while
                // [FooConnector, BarConnector] also keeps FooConnector.
                foreach (Type atype in typeArray)
                {
                    if (atype != null)
                    {
                        if (atype.Name.Equals(nameConnectorClassName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            connectorClass = atype;
                            if (connectorClass != null)
                            {
                                if (!connectorDictionary.ContainsKey(connectorType))
                                {
                                    connectorDictionary.Add(connectorType, connectorClass);
                                }
                            }
                            return connectorClass;
                        }
                        else
                            if (atype.Name.Equals(connectorClassName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                connectorClass = atype;
                            }
                            else
                                if (atype.IsSubclassOf(connectorBasetype))
                                {
                                    if (connectorClass == null)
                                    {
                                        connectorClass = atype;
                                    }
                                }
                    }
                }
                // The chosen type is cached under connectorType, so later requests for the name
                // skip the assembly scan.
                if (connectorClass != null)
                {
                    if (!connectorDictionary.ContainsKey(connectorType))
                    {
                        connectorDictionary.Add(connectorType, connectorClass);
                    }
                }
            }
            return connectorClass;
        }

        /// <summary>
        /// Type lookup is fixed to the single IDataConnectorManager constructor, so parameters must
        /// be one object of that kind, for example new object[] { manager }.
        /// </summary>
        public CommonConnector GenerateCommonConnector(string connectorType, object[] parameters)
        {
            Type connectorClass = getCommonConnectorType(connectorType);
            return constructCommonConnectorFromType(connectorClass, parameters);
        }
        #endregion

        #region Managed Switches
        
        public int ManagedSwitchCount
        {
            get
            {
                if (_managedSwitches != null)
                {
                    return _managedSwitches.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Adds a new identifier or replaces the settings of an existing one, under lockObj.
        /// </summary>
        public override void AddSwitchToManagedList(int identifier, ConnectionSettings switchDetails)
        {
            if (_managedSwitches != null)
            {
                lock (lockObj)
                {
                    if (!_managedSwitches.ContainsKey(identifier))
                    {
                        _managedSwitches.Add(identifier, switchDetails);
                    }
                    else
                    {
                        _managedSwitches[identifier] = switchDetails;
                    }
                }
            }
        }

        /// <summary>
        /// An unknown identifier is ignored.
        /// </summary>
        public override void RemoveSwitchFromManagedList(int identifier)
        {
            if (_managedSwitches != null)
            {
                lock (lockObj)
                {
                    if (_managedSwitches.ContainsKey(identifier))
                        _managedSwitches.Remove(identifier);
                }
            }
        }

        /// <summary>
        /// Returns null for an unknown identifier.
        /// </summary>
        public override ConnectionSettings GetSwitchConnectionSettingsFromId(int identifier)
        {
            if (_managedSwitches != null)
            {
                if (_managedSwitches.ContainsKey(identifier))
                {
                    return _managedSwitches[identifier];
                }
                else
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Empties the map under lockObj, after which IsManagedSwitch and the registration update
        /// see no switches.
        /// </summary>
        public void ClearManagedSwitchList()
        {
            lock (lockObj)
            {
                _managedSwitches.Clear();
            }
        }

        #endregion

        #endregion
    }
}
