/*
 * Runs the data analyser's connection work. Settings are loaded lazily from UserOptions.xml, and a
 * DataConnectorManager is created lazily with this object's callbacks attached. Connect queues an
 * asynchronous connection to the real-time calculation engine; if it succeeds and registration
 * returns a non-empty id, the switch list is refreshed and each configured switch is connected on
 * a thread-pool thread. When extraction completes or every switch reports done, an initialization
 * pass is queued, followed by switch data extraction. Plain bool flags shared between the caller
 * and these pool-thread callbacks keep passes from overlapping, and a 30-second timer retries
 * Connect.
 */
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.SwitchMaintenance;
using Galdevia.Sbcc.Support;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml;
using System.Xml.Serialization;

namespace Galdevia.Sbcc.DataAnalyser
{
    /// <summary>
    /// Every asynchronous step below goes through delegate BeginInvoke, so the fields in this class
    /// are read and written from both the caller's thread and thread-pool callbacks.
    /// </summary>
    [CLSCompliant(false)]
    public class DataAnalyserThread : IDataAnalyserThread, IDisposable
    {
        #region variables
        /// <summary>
        /// Set after ExtractSwitchData runs extraction while the manager is online. Only
        /// reconnectionEvent clears it, so extraction happens once per reconnect cycle.
        /// </summary>
        bool _doneInitialRetrieve = false;
        /// <summary>
        /// Reentry guard for Connect. It is cleared by extractionComplete, by
        /// SwitchConnectionResults once all switches are done, and by the failure branch of
        /// ConnectToSwitches.
        /// </summary>
        bool _connecting = false;
        /// <summary>
        /// Reentry guard for ReconnectToSwitches and reconnectionEvent. It stays set after a pass
        /// until extractionComplete or an all-done switch result clears it.
        /// </summary>
        bool _reconnecting = false;
        bool _initialized = false;
        /// <summary>
        /// Keeps more than one Initialization from being queued. It is set just before BeginInvoke
        /// and cleared in InitializationResults and again in ExtractSwitchResults.
        /// </summary>
        bool _initializing = false;
        bool _threadTerminating = false;

        /// <summary>
        /// Used only by CleanupApplication and OfflineMode, and both check it for null first.
        /// </summary>
        IDataAnalyserService _daService;

        /// <summary>
        /// Becomes true on the first successful engine connection. After that, timer ticks no
        /// longer call Connect.
        /// </summary>
        private bool haveConnectedToDatabase = false;

        /// <summary>
        /// Created in the constructor but left disabled; it only starts from the failed-connection
        /// branch of ConnectToSwitches.
        /// </summary>
        private System.Timers.Timer startupTimer = null;
        /// <summary>
        /// One entry per switch, at switch number minus one. It starts empty, so AllDone is true
        /// until reconnectToSessionEvent or SwitchConnectionResults grows it with Array.Resize.
        /// </summary>
        bool[] doneList = new bool[] { };
        /// <summary>
        /// Folder that holds UserOptions.xml for CurrentSettings and ReloadSettings.
        /// </summary>
        private String _startPath = String.Empty;
        private string _hostIp = String.Empty;

        private ConfigurationSettings _settings = null;
        Galdevia.Sbcc.Sessions.DataConnectorManager _currentDataConnectorManager;
        /// <summary>
        /// True while the manager getter is building and wiring a manager. A nested read of the
        /// getter during that time returns null instead of creating a second manager, and
        /// ConnectToRealTimeCalculationEngine polls this flag.
        /// </summary>
        bool _creatingConnectorManager = false;

        string _licencingServiceAddress = string.Empty;
        string _managementServiceAddress = string.Empty;
        /// <summary>
        /// Of these three addresses, only the real-time one is written inside this class, copied
        /// from the data pump after an engine connection.
        /// </summary>
        string _realTimeServiceAddress = string.Empty;
        #endregion variables

        #region properties
        /// <summary>
        /// Lazy settings. The first read opens UserOptions.xml; later reads reopen the file only
        /// when the cached object reports it is not initialised. Failures are logged and swallowed,
        /// so a failed first open returns null and a failed reopen returns the existing object.
        /// </summary>
        public ConfigurationSettings CurrentSettings
        {
            get
            {
                if (_settings == null)
                {
                    try
                    {
                        _settings = ConfigurationSettings.OpenSettings(Path.Combine(_startPath, "UserOptions.xml"));
                        TraceLogger.DataConnectorManagerTrace("Configuration Settings - open");
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        TraceLogger.DataConnectorManagerTrace("Configuration Settings - failure");
                    }
                }
                else
                {
                    if (!_settings.Initialised)
                    {
                        try
                        {
                            _settings.ReopenSettings(_startPath + @"\UserOptions.xml");
                            TraceLogger.DataConnectorManagerTrace("Configuration Settings - reopen");
                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);
                            TraceLogger.DataConnectorManagerTrace("Configuration Settings Reopen - failure");
                        }
                    }
                }
                return _settings;
            }
        }

        /// <summary>
        /// Lazy manager creation. It returns null while another caller is inside creation or after
        /// CreateInstance throws; in both cases the next read tries again.
        /// </summary>
        public Galdevia.Sbcc.Sessions.DataConnectorManager CurrentDataConnectorManager
        {
            get
            {
                if (_currentDataConnectorManager == null)
                {
                    try
                    {
                        if (!_creatingConnectorManager)
                        {
                            _creatingConnectorManager = true;
                            try
                            {
                                TraceLogger.DataConnectorManagerTrace("Create Current Session Handler");
                                ReconnectEvent reconnect = new ReconnectEvent(reconnectionEvent);
                                ReconnectEvent RTCEReconnect = new ReconnectEvent(RTCEReconnectionEvent);
                                ReconnectToSessionEvent reconnectTo = new ReconnectToSessionEvent(reconnectToSessionEvent);
                                _currentDataConnectorManager = Galdevia.Sbcc.Sessions.DataConnectorManager.CreateInstance(_hostIp, CurrentSettings, this);
                                _currentDataConnectorManager.reconnectEvent = reconnect;
                                _currentDataConnectorManager.RTCEReconnectEvent = RTCEReconnect;
                                _currentDataConnectorManager.reconnectToSessionEvent = reconnectTo;
                                // Adding with + combines delegates, so any handler already on the
                                // event stays attached next to this one.
                                _currentDataConnectorManager.initilizationComplete = _currentDataConnectorManager.initilizationComplete + new StandardEvent(initializationComplete);
                                _currentDataConnectorManager.extractionComplete = _currentDataConnectorManager.extractionComplete + new StandardBooleanEvent(extractionComplete);
                            }
                            finally
                            {
                                // Reset in finally so a throw from CreateInstance or the wiring
                                // does not block later creation attempts.
                                _creatingConnectorManager = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        _creatingConnectorManager = false;
                        TraceLogger.DataConnectorManagerTrace("Create Current Session Handler - failed");
                    }
                }
                return _currentDataConnectorManager;
            }
            // Assigns the field directly; none of the callbacks the getter wires up are attached
            // to a manager set here.
            set
            {
                _currentDataConnectorManager = value;
            }
        }
        public string LicencingServiceAddress { get { return _licencingServiceAddress; } set { _licencingServiceAddress = value; } }
        public string ManagementServiceAddress { get { return _managementServiceAddress; } set { _managementServiceAddress = value; } }
        public string RealTimeServiceAddress { get { return _realTimeServiceAddress; } set { _realTimeServiceAddress = value; } }

        private bool _reconnectionExceeded = false;
        /// <summary>
        /// Set only by SetReconnectExceeded; nothing in this class clears it.
        /// </summary>
        public bool ReconnectionExceeded { get { return _reconnectionExceeded; } }
 
        public bool ThreadTerminating
        {
            get { return _threadTerminating; }
            set
            {
                _threadTerminating = value;
            }
        }

        /// <summary>
        /// Reads the field rather than the property, so asking whether the thread is paused never
        /// creates a manager. With no manager the answer is false.
        /// </summary>
        public bool Paused
        {
            get
            {
                if (_currentDataConnectorManager != null)
                {
                    return _currentDataConnectorManager.Paused;
                }
                return false;
            }
        }

        /// <summary>
        /// Empty when there is no manager or no current data pump. It reads the field directly for
        /// the same reason as Paused.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (_currentDataConnectorManager != null)
                {
                    if (_currentDataConnectorManager.CurrentDataPump != null)
                    {
                        return _currentDataConnectorManager.CurrentDataPump.ConnectionString;
                    }
                }
                return String.Empty;
            }
            // Forwards the value to the manager's current data pump only when a manager already
            // exists.
            set
            {
                if (_currentDataConnectorManager != null)
                {
                    _currentDataConnectorManager.CurrentDataPump.ConnectionString = value;
                }
            }
        }

        /// <summary>
        /// Builds a Switches root holding one serialised SwitchInformation for each non-null
        /// connector. It returns an empty string when no manager exists or the manager holds no
        /// connectors, so an empty manager never yields an empty Switches element.
        /// </summary>
        public string SwitchConnectionString
        {
            get
            {
                if (_currentDataConnectorManager != null)
                {
                    if (_currentDataConnectorManager.Count > 0)
                    {
                        StringBuilder stringBuilder = new StringBuilder();
                        XmlWriter writer = XmlWriter.Create(stringBuilder);
                        // An empty default namespace is passed, so the serialised elements are
                        // written without a namespace.
                        XmlSerializer serialiser = new XmlSerializer(typeof(SwitchInformation), "");
                        writer.WriteStartElement("Switches");
                        foreach (CommonConnector connector in _currentDataConnectorManager)
                        {
                            if (connector != null)
                            {
                                SwitchInformation switchInformation = new SwitchInformation();
                                switchInformation.IPAddress = connector.IpAddress;
                                switchInformation.MacAddress = connector.MacAddress;
                                switchInformation.Name = connector.Name;
                                switchInformation.Password = connector.Password;
                                switchInformation.SystemType = connector.SystemType;
                                switchInformation.UserName = connector.UserName;
                                switchInformation.Version = connector.FirmwareVersion;
                                switchInformation.State = connector.State;
                                serialiser.Serialize(writer, switchInformation);
                            }
                        }
                        writer.WriteEndElement();
                        // Close flushes the writer; reading the builder before this could miss
                        // buffered output.
                        writer.Close();
                        return stringBuilder.ToString();
                    }
                }
                return string.Empty;
            }
            // Pauses the manager, loads user names, passwords and addresses from the XML into
            // settings, then reconnects every configured switch. Nothing happens if no manager
            // exists yet.
            set
            {
                if (_currentDataConnectorManager != null)
                {
                    _currentDataConnectorManager.Pause();
                    ExtractSettingsFromXml(value);
                    ReconnectToSwitches();
                }
            }
        }

        /// <summary>
        /// Walks the XML as a flat stream of elements. Switches, Switch, Settings, Paths and
        /// Services are stepped into; every other element is read as text. Each Switch start
        /// increments index, so values after the first Switch land in slot 1 and values before any
        /// Switch land in slot 0. That matches the one-based switch numbers used by ConnectToPBX
        /// and GetConnectionString. The loop stops once the reader is not on an element, such as a
        /// closing tag or the end of input.
        /// </summary>
        public void ExtractSettingsFromXml(string installationParameters)
        {
            try
            {
                XmlParserContext context = new XmlParserContext(null, null, "", XmlSpace.Default);
                // This XmlTextReader constructor parses the string itself as XML rather than
                // treating it as a path or URL. Setting XmlResolver to null stops external
                // entities and DTDs from being fetched.
                XmlReader reader = new XmlTextReader(installationParameters, XmlNodeType.Document, context) { XmlResolver = null };
                int index = 0;
                reader.MoveToContent();
                while (reader.NodeType == XmlNodeType.Element)
                {
                    string currentElement = String.Empty;
                    string elementName = reader.Name;
                    if (elementName.Equals("Switches") || elementName.Equals("Switch") ||
                        elementName.Equals("Settings") || elementName.Equals("Paths") || elementName.Equals("Services"))
                    {
                        // Steps inside the container element. Whitespace or comments are then
                        // skipped up to the next element; an immediate end tag, as in an empty
                        // container, is stepped over.
                        reader.Read();
                        if (reader.NodeType == XmlNodeType.Whitespace || reader.NodeType == XmlNodeType.Comment)
                        {
                            while (reader.Read() && reader.NodeType != XmlNodeType.Element) { }
                        }
                        else if (reader.NodeType == XmlNodeType.EndElement)
                        {
                            reader.MoveToContent();
                            reader.Read();
                        }
                    }
                    else
                    {
                        try
                        {
                            // ReadElementString returns the text and leaves the reader after the
                            // end tag. It throws on an element with child elements; that is logged
                            // here and currentElement stays empty.
                            currentElement = reader.ReadElementString();
                            if (reader.NodeType == XmlNodeType.Whitespace || reader.NodeType == XmlNodeType.Comment)
                            {
                                while (reader.Read() && reader.NodeType != XmlNodeType.Element) { }
                            }
                            else if (reader.NodeType == XmlNodeType.EndElement)
                            {
                                reader.MoveToContent();
                                reader.Read();
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }
                    }
                    if (elementName.Equals("Switch"))
                    {
                        // Incremented after the Switch start tag is handled. For example, the
                        // IPAddress inside the second Switch is stored in SwitchIP[2].
                        index++;
                    }
                    if (elementName.Equals("UserName"))
                    {
                        CurrentSettings.CurrentUser[index] = currentElement;
                    }
                    if (elementName.Equals("Password"))
                    {
                        CurrentSettings.CurrentPassword[index] = currentElement;
                    }
                    if (elementName.Equals("IPAddress"))
                    {
                        CurrentSettings.SwitchIP[index] = currentElement;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorManagerTrace("Error in read XML Settings");
            }
        }
        #endregion properties

        #region constructor_destructor
        /// <summary>
        /// Stores the service, host address and startup folder. It prepares the retry timer at
        /// 30000 ms (30 seconds) with AutoReset, but does not start it.
        /// </summary>
        public DataAnalyserThread(IDataAnalyserService daService, string hostIp, string startupPath)
        {
            _daService = daService;
            _hostIp = hostIp;
            _startPath = startupPath;
            startupTimer = new System.Timers.Timer();
            startupTimer.Interval = 30000;
            startupTimer.AutoReset = true;
            startupTimer.Elapsed += new ElapsedEventHandler(astartupTimer_Elapsed);
            startupTimer.Enabled = false;
        }

        /// <summary>
        /// While a connection attempt is still in flight, the tick is ignored and AutoReset fires
        /// again 30 seconds later. Otherwise the timer stops, and Connect is called only if no
        /// database connection has succeeded yet.
        /// </summary>
        void astartupTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!_connecting)
            {
                startupTimer.Enabled = false;
                if (!haveConnectedToDatabase)
                {
                    Connect();
                }
            }
        }

        /// <summary>
        /// The finalizer sends an undisposed instance through the same Dispose path.
        /// </summary>
        ~DataAnalyserThread()
        {
            Dispose();
        }

        bool _disposed = false;
        /// <summary>
        /// Runs its body once, guarded by _disposed. It uses the field, so disposing never creates
        /// a manager just to tear it down. Switches and the engine are disconnected before the
        /// manager is disposed.
        /// </summary>
        public void Dispose()
        {
            if (!_disposed)
            {
                if (_currentDataConnectorManager != null)
                {
                    Disconnect();
                    _currentDataConnectorManager.Dispose();
                }
                _currentDataConnectorManager = null;
                _disposed = true;
            }
        }
        #endregion constructor_destructor

        #region threadhandlers

        /// <summary>
        /// Entry point for the worker thread. Connect only queues the engine connection, so this
        /// returns quickly; any exception is logged rather than ending the thread with an error.
        /// </summary>
        public virtual void ThreadProc()
        {
            try
            {
                Connect();
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
        }

        bool ThreadAlive()
        {
            // Reports alive until ThreadTerminating is set to true.
            if (!ThreadTerminating)
                return true;
            return false;
        }

        void ReloadSettings()
        {
            string path = Path.Combine(_startPath, "UserOptions.xml");
            // Calls _settings directly, so CurrentSettings must have been read once before this
            // runs.
            _settings.ReopenSettings(path);
        }

        /// <summary>
        /// Disconnects from the engine synchronously, then pauses the manager. It returns true only
        /// when the manager's Pause succeeds, and false when already paused or when no manager
        /// exists.
        /// </summary>
        public bool Pause()
        {
            if (!Paused)
            {
                bool result = false;
                DBDisconnect(ref result);
                // Disconnect from switches
                if (_currentDataConnectorManager != null)
                {
                    if (_currentDataConnectorManager.Pause())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool Resume()
        {
            // Resumes only from the paused state; otherwise it returns false without doing
            // anything.
            if (Paused)
                return ResumeConnection();
            return false;
        }

        /// <summary>
        /// Connects to the engine synchronously on the calling thread and ignores that result, then
        /// returns whether the switch reconnect pass started. That result is false if a pass is
        /// already running.
        /// </summary>
        bool ResumeConnection()
        {
            bool databaseConnectionResult = false;
            ConnectToRealTimeCalculationEngine(ref databaseConnectionResult);
            return ReconnectToSwitches();
        }
        #endregion threadhandlers

        #region switchhandlers
        bool AllDone()
        {
            // An empty doneList makes this true, because the loop never finds a false entry.
            foreach (bool value in doneList)
            {
                if (!value)
                    return false;
            }
            return true;
        }

        void initializationComplete()
        {
            if (AllDone())
            {
                TraceLogger.DataConnectorManagerTrace("initialization Complete");
            }

            // Logged on every call, whether or not every switch is done.
            TraceLogger.DataConnectorManagerTrace("connecting complete");
        }

        /// <summary>
        /// Handler for the manager's extraction-complete event. It clears both connection guards so
        /// later Connect or reconnect calls can go ahead.
        /// </summary>
        void extractionComplete(bool merge)
        {
            TraceLogger.DataConnectorManagerTrace("extraction Complete");
            _connecting = false;
            _reconnecting = false;

            // Initialization is queued here only if no pass is already under way. It runs
            // on a thread-pool thread, and InitializationResults then chains switch data
            // extraction.
            if (!_initializing)
            {
                _initializing = true;
                StandardBooleanEvent taskEvent = new StandardBooleanEvent(Initialization);
                taskEvent.BeginInvoke(merge, new AsyncCallback(InitializationResults), this);
            }
        }

        /// <summary>
        /// Handler for the manager's reconnect callback. It resets every progress flag and marks
        /// all switches not done, then reconnects every switch. It is ignored while a reconnect
        /// pass is already running. Clearing _initializing lets a fresh initialization be queued
        /// even if an earlier one is still in progress.
        /// </summary>
        void reconnectionEvent()
        {
            if (!_reconnecting)
            {
                _doneInitialRetrieve = false;
                _connecting = false;
                _initialized = false;
                _initializing = false;
                _threadTerminating = false;
                for (int index = 0; index < doneList.Length; index++)
                {
                    doneList[index] = false;
                }
                ReconnectToSwitches();
            }
        }

        /// <summary>
        /// The argument is a zero-based slot. For example, i = 2 with a doneList of length 1
        /// resizes the list to 3, clears entry 2 and reconnects switch 3.
        /// </summary>
        void reconnectToSessionEvent(int i)
        {
            if (doneList.Length <= i)
            {
                Array.Resize(ref doneList, i + 1);
            }
            doneList[i] = false;
            ReconnectToSwitch(i + 1);
        }

        /// <summary>
        /// Runs after the engine reconnects, re-registering and notifying every connector. Each
        /// call has its own try, so a failure in one step does not skip the other step or later
        /// connectors.
        /// </summary>
        void RTCEReconnectionEvent()
        {
            foreach (CommonConnector connector in CurrentDataConnectorManager)
            {
                if (connector != null)
                {
                    try
                    {
                        connector.RegisterDataAnalyser();
                    }
                    catch (Exception exc)
                    {
                        TraceLogger.LogException(exc);
                    }
                    try
                    {
                        connector.NotifyRealTimeEngine();
                    }
                    catch (Exception exc)
                    {
                        TraceLogger.LogException(exc);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Exceptions are logged here, so EndInvoke in
        /// InitializationResults has nothing to rethrow.
        /// </summary>
        void Initialization(bool merge)
        {
            TraceLogger.DataConnectorManagerTrace("start initialization");
            // Get system information
            try
            {
                CurrentDataConnectorManager.InitializeConnection(merge);
            }
            catch (Exception exc)
            {
                TraceLogger.LogException(exc);
                TraceLogger.DataConnectorManagerTrace("initialization exception");
            }
        }

        void InitializationResults(IAsyncResult result)
        {
            // EndInvoke is needed to complete the asynchronous call started with BeginInvoke.
            StandardBooleanEvent task = (StandardBooleanEvent)((AsyncResult)result).AsyncDelegate;
            task.EndInvoke(result);
            // Cleared before extraction is queued, so another initialization can be queued while
            // extraction is still running.
            _initializing = false;
            if (_initialized)
                _initialized = true;
            TraceLogger.DataConnectorManagerTrace("end initialization");
            // Now do the switch level initialzation
            StandardEvent taskEvent = new StandardEvent(ExtractSwitchData);
            // Chains switch data extraction onto another pool thread; ExtractSwitchResults
            // finishes the pass.
            taskEvent.BeginInvoke(new AsyncCallback(ExtractSwitchResults), this);
        }

        /// <summary>
        /// Extraction runs once per reconnect cycle. When the manager is offline the flag stays
        /// false and a later pass retries. After an exception the flag is still set, so there is no
        /// retry.
        /// </summary>
        void ExtractSwitchData()
        {
            TraceLogger.DataConnectorManagerTrace("Extract switch Data");
            if (!_doneInitialRetrieve)
            {
                TraceLogger.DataConnectorManagerTrace("Is Online?");
                if (CurrentDataConnectorManager.isOnline())
                {
                    TraceLogger.DataConnectorManagerTrace("Is Online : Yes");
                    TraceLogger.DataConnectorManagerTrace("start extract switch data");
                    try
                    {
                        CurrentDataConnectorManager.ExtractSwitchData();
                    }
                    catch (Exception exc)
                    {
                        TraceLogger.LogException(exc);
                        TraceLogger.DataConnectorManagerTrace("extract switch exception");
                    }
                    _doneInitialRetrieve = true;
                }
                else
                {
                    TraceLogger.DataConnectorManagerTrace("Is Online : No");
                    TraceLogger.DataConnectorManagerTrace("session handler is not on line");
                }
            }
        }

        /// <summary>
        /// Completes the extraction call and marks initialization finished.
        /// </summary>
        void ExtractSwitchResults(IAsyncResult result)
        {
            StandardEvent task = (StandardEvent)((AsyncResult)result).AsyncDelegate;
            task.EndInvoke(result);
            _initializing = false;
            _initialized = true;
            TraceLogger.DataConnectorManagerTrace("end extract switch data");
        }

        /// <summary>
        /// Ignored while _connecting is set. Otherwise it sets the flag and queues the engine
        /// connection; the flag stays set until a failure, extraction complete, or all switches
        /// reporting done clears it.
        /// </summary>
        public virtual void Connect()
        {
            if (!_connecting)
            {
                TraceLogger.DataConnectorManagerTrace("connecting");
                _connecting = true;
                TraceLogger.DataConnectorManagerTrace("Pre - Data base Connecting");
                RealTimeCalculationEngineConnection();
                TraceLogger.DataConnectorManagerTrace("Post - Data base Connecting");
            }
        }

        /// <summary>
        /// Shuts down the switches first, then disconnects from the engine synchronously on the
        /// calling thread.
        /// </summary>
        public virtual void Disconnect()
        {
            DisconnectFromSwitches();
            RealTimeCalculationEngineDisconnection(false);
        }

        public virtual void SetReconnectExceeded()
        {
            _reconnectionExceeded = true;
        }

        public virtual void CleanupApplication()
        {
            if (_daService != null)
            {
                _daService.Cleanup();
            }
        }

        public virtual bool OfflineMode()
        {
            if (_daService != null)
            {
                return _daService.OfflineMode();
            }
            return false;
        }

        /// <summary>
        /// The false passed by ref is only the starting value. The real result comes back through
        /// EndInvoke(ref value) in RealTimeCalculationEngineConnectionResults.
        /// </summary>
        public virtual void RealTimeCalculationEngineConnection()
        {
            Galdevia.Sbcc.Database.StandardBoolEvent taskEvent = new Galdevia.Sbcc.Database.StandardBoolEvent(ConnectToRealTimeCalculationEngine);
            AsyncCallback asynchCallBack = new AsyncCallback(RealTimeCalculationEngineConnectionResults);
            bool value = false;
            taskEvent.BeginInvoke(ref value, asynchCallBack, this);
        }

        /// <summary>
        /// Connected only when a manager, its data pump and the pump's Connected flag all hold.
        /// Reading this property can create the manager.
        /// </summary>
        public virtual int DatabaseConnectionState
        {
            get
            {
                if (CurrentDataConnectorManager != null)
                {
                    if (CurrentDataConnectorManager.DataPump != null)
                    {
                        if (CurrentDataConnectorManager.DataPump.Connected)
                        {
                            return Galdevia.Sbcc.DataAnalyser.DatabaseConnectionState.Connected;
                        }
                    }
                }
                return Galdevia.Sbcc.DataAnalyser.DatabaseConnectionState.Disconnected;
            }
        }

        /// <summary>
        /// With asynch set, the disconnect runs on a pool thread and its result is read and
        /// discarded in DatabaseDisconnectionResults; otherwise it runs inline.
        /// </summary>
        public virtual void RealTimeCalculationEngineDisconnection(bool asynch)
        {
            if (asynch)
            {
                Galdevia.Sbcc.Database.StandardBoolEvent taskEvent = new Galdevia.Sbcc.Database.StandardBoolEvent(DBDisconnect);
                AsyncCallback asynchCallBack = new AsyncCallback(DatabaseDisconnectionResults);
                bool value = false;
                taskEvent.BeginInvoke(ref value, asynchCallBack, this);
            }
            else
            {
                bool value = false;
                DBDisconnect(ref value);
            }
        }

        /// <summary>
        /// Runs on a pool thread when called from Connect. It waits while another caller is
        /// creating the manager, then while the data pump is being generated. After that it
        /// connects with the settings' connection string and copies the real-time service address.
        /// value stays false when settings are missing or the string is empty.
        /// </summary>
        void ConnectToRealTimeCalculationEngine(ref bool value)
        {
            // if required wait on app creation
            DataConnectorManager dataConnectorManager = CurrentDataConnectorManager;
            if (dataConnectorManager == null)
            {
                while (_creatingConnectorManager)
                {
                    // A thread joining itself never completes, so Join(50) simply blocks for 50 ms
                    // between polls.
                    System.Threading.Thread.CurrentThread.Join(50);
                }
            }
            dataConnectorManager = CurrentDataConnectorManager;

            TraceLogger.DataConnectorManagerTrace("Pre -DBConnect.Data base Connecting");
            if (CurrentSettings != null)
            {
                TraceLogger.DataConnectorManagerTrace(CurrentSettings.ConnectionString);
                if (!String.IsNullOrEmpty(CurrentSettings.ConnectionString))
                {
                    if (CurrentDataConnectorManager != null)
                    {
                        IBaseDataPump dataPump = CurrentDataConnectorManager.DataPump;
                        if (dataPump == null)
                        {
                            while (CurrentDataConnectorManager.GeneratingDataPump)
                            {
                                System.Threading.Thread.CurrentThread.Join(50);
                            }
                        }

                        dataPump = CurrentDataConnectorManager.DataPump;
                        value = CurrentDataConnectorManager.ConnectToRealTimeCalculationEngine(CurrentSettings.ConnectionString);
                        if (CurrentDataConnectorManager.DataPump != null)
                        {
                            RealTimeServiceAddress = CurrentDataConnectorManager.DataPump.RealTimeServiceAddress;
                        }
                    }
                }
            }
            else
            {
                TraceLogger.DataConnectorManagerTrace("Current Settings - failure");
            }
            TraceLogger.DataConnectorManagerTrace("Post -DBConnect.Data base Connecting");
        }

        /// <summary>
        /// Touches the engine only when a connection string is configured; otherwise value is left
        /// as it was passed in.
        /// </summary>
        void DBDisconnect(ref bool value)
        {
            TraceLogger.DataConnectorManagerTrace("Pre -DBConnect.Data base disconnecting");
            if (!String.IsNullOrEmpty(CurrentSettings.ConnectionString))
            {
                value = CurrentDataConnectorManager.DisconnectFromRealTimeCalculationEngine();
            }
            TraceLogger.DataConnectorManagerTrace("Post -DBConnect.Data base disconnecting");
        }

        /// <summary>
        /// Reads the connection result through EndInvoke; a throw is logged and counts as failure.
        /// The Windows event log is written only when the shared last category changes, so three
        /// failures in a row log a single error. On success, switches are refreshed and connected
        /// only when registration returns a non-empty Guid.
        /// </summary>
        void RealTimeCalculationEngineConnectionResults(IAsyncResult result)
        {
            Galdevia.Sbcc.Database.StandardBoolEvent task = (Galdevia.Sbcc.Database.StandardBoolEvent)((AsyncResult)result).AsyncDelegate;
            bool value = false;
            if (task != null)
            {
                try
                {
                    task.EndInvoke(ref value, result);
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger.DataConnectorManagerTrace("DatabaseConnectionResults timeout");
                }
            }
            string serverName = string.Empty;
            if (CurrentSettings != null && !string.IsNullOrEmpty(CurrentSettings.ConnectionString))
            {
                if (CurrentDataConnectorManager != null)
                {
                    serverName = CurrentDataConnectorManager.ServerNameFromConnectionString(CurrentSettings.ConnectionString);
                }
            }
            if (value)
            {
                if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.Connected)
                {
                    EventLogger.WriteToEventLog(0, SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserToRTCE, serverName, EventLogEntryType.Information, SBCCErrorIdentifiers.SBCCInformationDataAnalyserToRTCE, EventLogCategory.Connected, string.Empty);
                    SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.Connected;
                }
            }
            else
            {
                if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.NotConnected)
                {
                    EventLogger.WriteToEventLog(0, SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, serverName, EventLogEntryType.Error, SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE, EventLogCategory.NotConnected, string.Empty);
                    SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.NotConnected;
                }
                return;
            }

            Guid registerId = CurrentDataConnectorManager.RegisterDataAnalyser();

            if (registerId != Guid.Empty)
            {
                // A null result leaves SwitchConnections null. GetConnectionSettings then returns
                // null and ValidConnectionDetails rejects it, so no switch connects.
                CurrentSettings.SwitchConnections = UpdateSwitchesToCurrentSettings();
                ConnectToSwitches(value);
            }
        }

        void DatabaseDisconnectionResults(IAsyncResult result)
        {
            Galdevia.Sbcc.Database.StandardBoolEvent task = (Galdevia.Sbcc.Database.StandardBoolEvent)((AsyncResult)result).AsyncDelegate;
            bool value = false;

            task.EndInvoke(ref value, result);
        }

        /// <summary>
        /// Switch numbers run from 1 to SwitchCount, 250 ms apart on the calling thread; each
        /// SwitchConnection returns after queuing. For example, four switches add about one second
        /// of sleeps. On failure, the guard is cleared and the retry timer starts.
        /// </summary>
        void ConnectToSwitches(bool dbConnected)
        {
            if (dbConnected)
            {
                haveConnectedToDatabase = true;
                startupTimer.Enabled = false;
                TraceLogger.DataConnectorManagerTrace("Connected to database");
                for (int i = 1; i <= CurrentSettings.SwitchCount; i++)
                {
                    TraceLogger.DataConnectorManagerTrace("Pre - Switch" + i.ToString() + "Connection");
                    System.Threading.Thread.Sleep(250);
                    SwitchConnection(i);
                    TraceLogger.DataConnectorManagerTrace("Post - Switch" + i.ToString() + "Connection");
                }
            }
            else
            {
                TraceLogger.DataConnectorManagerTrace("Failed connection to database");
                _connecting = false;
                startupTimer.Start();
            }
        }

        /// <summary>
        /// Returns true once every switch has been queued. It returns false when a pass is already
        /// running or the loop throws, and the flag stays set in both cases.
        /// </summary>
        bool ReconnectToSwitches()
        {
            if (!_reconnecting)
            {
                try
                {
                    _reconnecting = true;
                    for (int i = 1; i <= CurrentSettings.SwitchCount; i++)
                    {
                        ReconnectToSwitch(i);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
            return false; // failed
        }

        /// <summary>
        /// Returns true in every case; exceptions are logged so one switch cannot stop the loop in
        /// ReconnectToSwitches.
        /// </summary>
        bool ReconnectToSwitch(int i)
        {
            try
            {
                TraceLogger.DataConnectorManagerTrace("Pre - Switch" + i.ToString() + "Connection");
                System.Threading.Thread.Sleep(250);
                SwitchConnection(i, true);
                TraceLogger.DataConnectorManagerTrace("Post - Switch" + i.ToString() + "Connection");
            }
            catch (Exception thrown)
            {
                TraceLogger.LogException(thrown);
            }
            return true;
        }

        public void DisconnectFromSwitches()
        {
            CurrentDataConnectorManager.ShutDown();
        }

        /// <summary>
        /// The first ref value is the one-based switch number; the entry at number minus one is
        /// marked done. For example, 3 with a doneList of length 2 resizes it to 3 and sets entry
        /// 2. Listeners are told the switch connected or disconnected according to IsOnline. Once
        /// every entry is true, the guards are cleared and an initialization with merge false is
        /// queued.
        /// </summary>
        void SwitchConnectionResults(IAsyncResult result)
        {
            Galdevia.Sbcc.Database.StandardIntBoolEvent task = (Galdevia.Sbcc.Database.StandardIntBoolEvent)((AsyncResult)result).AsyncDelegate;
            int value = 0;
            bool value2 = false;
            try
            {
                task.EndInvoke(ref value, ref value2, result);
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            if (value > 0)
            {
                if (doneList.Length < value)
                {
                    Array.Resize(ref doneList, value);
                }
                doneList.SetValue(true, value - 1);
                CommonConnector connector = CurrentDataConnectorManager.retrieveCurrentConnectorByIndex(value - 1);
                if (connector != null)
                {
                    TraceLogger.DataConnectorManagerTrace("finished connection to switch " + connector.Name + " " + connector.IpAddress);
                    if (connector.IsOnline())
                    {
                        CurrentDataConnectorManager.InformListenersOfConnectionToIPOffice(connector.IpAddress, connector.Name);
                    }
                    else
                    {
                        CurrentDataConnectorManager.InformListenersOfDisconnectionFromIPOffice(connector.IpAddress, connector.Name);
                    }
                }
                else
                {
                    TraceLogger.DataConnectorManagerTrace("finished connection to switch ");
                    CurrentDataConnectorManager.InformListenersOfDisconnectionFromIPOffice(connector.IpAddress, connector.Name);
                }
            }
            if (AllDone())
            {
                _connecting = false;
                _reconnecting = false;
                TraceLogger.DataConnectorManagerTrace("Connecting Complete _connecting = false");
                if (!_initializing)
                {
                    _initializing = true;
                    StandardBooleanEvent taskEvent = new StandardBooleanEvent(Initialization);
                    taskEvent.BeginInvoke(false, new AsyncCallback(InitializationResults), this);
                }
            }
        }

        void SwitchConnection(int index)
        {
            // First-time connection: a new connector is generated rather than the existing one
            // being reused.
            SwitchConnection(index, false);
        }

        public delegate bool AsyncPBXConnection(int index, bool reconnect);
        /// <summary>
        /// EndInvoke completes the pool-thread call started in SwitchConnection; the returned bool
        /// is not used further.
        /// </summary>
        void PBXConnectionResult(IAsyncResult result)
        {
            AsyncPBXConnection task = ((AsyncResult)result).AsyncDelegate as AsyncPBXConnection;
            if (task != null)
            {
                bool value = task.EndInvoke(result);
            }
        }

        void SwitchConnection(int index, bool reconnectionValue)
        {
            AsyncPBXConnection taskEvent = new AsyncPBXConnection(ConnectToPBX);
            AsyncCallback asynchCallBack = new AsyncCallback(PBXConnectionResult);
            // Queues ConnectToPBX on a thread-pool thread and returns immediately.
            taskEvent.BeginInvoke(index, reconnectionValue, asynchCallBack, this);
        }

        string IPOfficeConnectorName(string value)
        {
            // A null or empty switch type falls back to a fixed default connector name.
            if (string.IsNullOrEmpty(value))
                return "IPOffice";
            return value;
        }

        bool ConnectToPBX(int index, bool reconnect)
        {
            bool value = false;
            if (index > 0)
            {
                TraceLogger.DataConnectorManagerTrace("start connection to switch : " + index.ToString());
                TraceLogger.RTCEAgentTrace(string.Format("{0} start connection to switch {1}", DateTime.Now, index.ToString()));
                string connectionString = GetConnectionString(index);
                if (!connectionString.Equals("0.0.0.0") && !connectionString.Equals("255.255.255.255"))
                {
                    CommonConnector connector = null;

                    if (reconnect)
                    {
                        connector = CurrentDataConnectorManager.retrieveCurrentConnectorByIndex(index - 1);
                    }
                    else
                    {
                        connector = CurrentDataConnectorManager.GenerateCommonConnector(IPOfficeConnectorName(CurrentSettings.CurrentSwitchType[index]), new object[1]);
                    }

                    if (connector != null)
                    {
                        connector.InitialiseConnectionManager(CurrentDataConnectorManager);
                    }

                    ConnectToPBX(index, connector);
                }
            }
            return value;
        }

        string GetConnectionString(int index)
        {
            // Settings arrays are read at the one-based switch number, matching the slots filled
            // by ExtractSettingsFromXml.
            string switchString = CurrentSettings.CurrentSwitch[index].ToString();
            if (switchString.Equals("0.0.0.0") || switchString.Equals("255.255.255.255"))
            {
                string user = CurrentSettings.CurrentUser[index].ToLower();
                if (user.Contains(".slo") || user.Contains(".ssh"))
                {
                    switchString = CurrentSettings.CurrentUser[index];
                }
            }
            return switchString;
        }

        /// <summary>
        /// Checks the database for RTCE connection and attempts connectEngine if not connected
        /// </summary>
        public bool CheckRTCEConnection(bool attemptToConnectIfDisconnected)
        {
            // Convert.ToBoolean treats any non-zero state value as connected.
            if (Convert.ToBoolean(DatabaseConnectionState))
                return true;
            else
                if (attemptToConnectIfDisconnected)
                return CurrentDataConnectorManager.ConnectToRealTimeCalculationEngine(CurrentSettings.ConnectionString);
            return false;
        }
        /// <summary>
        /// Details come from SwitchConnections at index minus one, a zero-based collection. Invalid
        /// details or a null connector mean no connection is tried. A status other than OK is
        /// logged, and the connector starts its own retries.
        /// </summary>
        void ConnectToPBX(int index, CommonConnector connector)
        {
            if (index > 0)
            {
                ConnectionSettings connectionDetails = GetConnectionSettings(index - 1);
                if (!ValidConnectionDetails(connectionDetails))
                    return;

                if (connector != null)
                {
                    ConnectorStatus result = connector.Connect(connectionDetails);
                    if (result != ConnectorStatus.OK)
                    {
                        SwitchMaintenanceHandler.LogErrorForFailure(result, connectionDetails);
                        connector.StartRetryingConnection();
                    }
                }
            }
        }

        private bool ValidConnectionDetails(ConnectionSettings connectionDetails)
        {
            if (connectionDetails == null)
                return false;

            IPAddress ipAddress = IPAddress.None;
            // The switch must parse as an IP address and a user must be given. For example, a host
            // name such as "pbx1" fails TryParse and the details are rejected.
            if (IPAddress.TryParse(connectionDetails.Switch, out ipAddress) && !String.IsNullOrEmpty(connectionDetails.User))
                return true;

            return false;
        }

        /// <summary>
        /// Returns null when no switch list exists; otherwise the index must be within the list's
        /// bounds.
        /// </summary>
        ConnectionSettings GetConnectionSettings(int index)
        {
            if (CurrentSettings.SwitchConnections != null)
            {
                return CurrentSettings.SwitchConnections[index];
            }
            return null;
        }

        /// <summary>
        /// Fetches the switch list from configuration for the current registration id and data
        /// pump, and returns null when none come back. Up to SwitchCapacity switches are kept as
        /// they are. Above that, the list is narrowed using the switches already in user options.
        /// </summary>
        public Collection<ConnectionSettings> UpdateSwitchesToCurrentSettings()
        {
            Guid remoteId = CurrentDataConnectorManager.CurrentRegistrationId;
            IBaseDataPump dataPump = CurrentDataConnectorManager.CurrentDataPump;
            var updatedSwitches = SwitchMaintenanceHandler.Instance.GetSwitchConnectectionsSettingsFromConfiguration(remoteId, dataPump);

            if (updatedSwitches != null && updatedSwitches.Count > 0)
            {
                Collection<ConnectionSettings> collSwitches = null;
                if (updatedSwitches.Count > CurrentSettings.SwitchCapacity)
                    collSwitches = GetConnectionSettingsFromUserOptions(updatedSwitches);
                else
                    collSwitches = new Collection<ConnectionSettings>(updatedSwitches);

                return collSwitches;
            }
            return null;
        }

        private Collection<ConnectionSettings> GetConnectionSettingsFromUserOptions(List<ConnectionSettings> switches)
        {
            // When user options already hold switches, those addresses decide which are kept.
            // Otherwise only the switch with the lowest id is treated as previously available.
            if (CurrentSettings.SwitchConnections.Count > 0)
            {
                return GetUpgradeSwitchCollection(switches, CurrentSettings.SwitchConnections);
            }
            else
            {
                ConnectionSettings switchZero = GetFirstAddedSwitch(switches);
                List<ConnectionSettings> previouslyAvailableSwitches = new List<ConnectionSettings>();
                previouslyAvailableSwitches.Add(switchZero);
                return GetUpgradeSwitchCollection(switches, previouslyAvailableSwitches);
            }
        }

        /// <summary>
        /// Keeps each available switch whose address matches a previous one, until SwitchCapacity
        /// is reached. Every other switch is reported to the manager as online. For example, with
        /// capacity 2, available A, B and C, and previous A and C, the result is A and C, and B is
        /// reported. A previous list holding the same address twice can add one switch twice.
        /// </summary>
        private Collection<ConnectionSettings> GetUpgradeSwitchCollection(IEnumerable<ConnectionSettings> availableSwitches, IEnumerable<ConnectionSettings> previouslyAvailableSwitches)
        {
            Collection<ConnectionSettings> upgradeSwitches = new Collection<ConnectionSettings>();
            bool switchFound = false;
            foreach (ConnectionSettings configurationSwitch in availableSwitches)
            {
                switchFound = false;

                foreach (ConnectionSettings userSwitch in previouslyAvailableSwitches)
                {
                    // Switch is compared as a string, so the match is exact and case-sensitive.
                    if (configurationSwitch.Switch == userSwitch.Switch)
                    {
                        if (upgradeSwitches.Count < CurrentSettings.SwitchCapacity)
                        {
                            switchFound = true;
                            upgradeSwitches.Add(configurationSwitch);
                        }
                    }
                }

                if (!switchFound)
                    CurrentDataConnectorManager.UpdateSwitchInformation(configurationSwitch.SwitchId, configurationSwitch.Switch, configurationSwitch.SwitchName, string.Empty, SwitchStatus.Online);
            }

            return upgradeSwitches;
        }

        private ConnectionSettings GetFirstAddedSwitch(List<ConnectionSettings> switches)
        {
            // Only ids below 999 can be chosen. Ties keep the earlier entry, and null is returned
            // when no id is lower.
            int switchId = 999;
            ConnectionSettings firstAdded = null;
            foreach (ConnectionSettings switchConnection in switches)
            {
                if (switchConnection.SwitchId < switchId)
                {
                    switchId = switchConnection.SwitchId;
                    firstAdded = switchConnection;
                }
            }

            return firstAdded;
        }

        private void AddDefaultSwitch(Collection<ConnectionSettings> switchConnections)
        {
            TraceLogger.DataConnectorManagerTrace("No Switches, using defaults");
            // Adds the default switch from settings to the collection and also records it in the
            // database through the manager, with empty strings for the fields not taken from the
            // defaults.
            switchConnections.Add(new ConnectionSettings(CurrentSettings.DefaultSwitchDetails.IP,
                                                                              CurrentSettings.DefaultSwitchDetails.Port,
                                                                              CurrentSettings.DefaultSwitchDetails.UserName,
                                                                              CurrentSettings.DefaultSwitchDetails.Password));
            CurrentDataConnectorManager.AddSwitchToDatabase(CurrentSettings.DefaultSwitchDetails.IP.ToString(),
                                                            CurrentSettings.DefaultSwitchDetails.SwitchName,
                                                            String.Empty,
                                                            CurrentSettings.DefaultSwitchDetails.UserName,
                                                            CurrentSettings.DefaultSwitchDetails.Password,
                                                            CurrentSettings.CurrentTime,
                                                            string.Empty,                                                            
                                                            -1);
        }

        #endregion switchhandlers
    }
}
