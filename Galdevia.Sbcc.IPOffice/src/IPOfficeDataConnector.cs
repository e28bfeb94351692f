using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Galdevia.IPOffice.SecurityManager.DataServices;
using Galdevia.IPOffice.WhoIs2.Model;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.IPOffice.Sessions;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.SwitchMaintenance;
using Galdevia.Sbcc.Support;
using System.Globalization;
using data;

namespace Galdevia.Sbcc.IPOffice 
{
    public partial class IPOfficeDataConnector : CommonConnector
    {
        #region Private Constants

        private const int _maxWaitTimeinMilliSeconds = 60000;

        #endregion

        #region Private variables

        /// <summary>
        /// _sessionhandler SessionHandler.
        /// </summary>
        private SessionHandler _sessionhandler;

        /// <summary>
        /// The _connection manager IDataConnectorManager
        /// </summary>
        private IDataConnectorManager _connectionManager;

        /// <summary>
        /// The _extension event ExtensionEvent
        /// </summary>
        private ExtensionEvent _extensionEvent;

        /// <summary>
        /// The _call event CallEvent
        /// </summary>
        private CallEvent _callEvent;

        /// <summary>
        /// The registered id GUID
        /// </summary>
        private Guid registeredId;

        /// <summary>
        /// The _current settings IConfigurationSettings
        /// </summary>
        private IConfigurationSettings _currentSettings;

        /// <summary>
        /// The _connection settings ConnectionSettings
        /// </summary>
        private ConnectionSettings _connectionSettings;

        /// <summary>
        /// The _connector status ConnectorStatus
        /// </summary>
        private ConnectorStatus _connectorStatus;

        /// <summary>
        /// The _retry thread Thread
        /// </summary>
        private Thread _retryThread;

        /// <summary>
        /// The _main thread Thread
        /// </summary>
        private Thread _mainThread;

        /// <summary>
        /// The _retry count int
        /// </summary>
        private int _retryCount;

        private string _name;
        private string _firmwareVersion;

        /// <summary>
        /// The _destination string
        /// </summary>
        private string _destination = string.Empty;
        /// <summary>
        /// The _port string
        /// </summary>
        private string _port = string.Empty;

        private bool _isinitilised = false;

        /// <summary>
        /// The has connected successfully list
        /// </summary>
        private List<string> haveConnectedSuccessfully = new List<string>();

        /// <summary>
        /// The event list queue
        /// </summary>
        private Queue<KeyValuePair<DataFormatInformationType, object>> eventlist =
            new Queue<KeyValuePair<DataFormatInformationType, object>>();

        /// <summary>
        /// The core csr users
        /// </summary>
        private ArrayList CoreCSRUsers = new ArrayList();

        /// <summary>
        /// The core csr hunt groups
        /// </summary>
        private ArrayList CoreCSRHuntGroups = new ArrayList();

        /// <summary>
        /// The status synchronize object
        /// </summary>
        private object statusSyncObject = new object();

        /// <summary>
        /// The is modifying
        /// </summary>
        private bool _isModifying = false;

        /// <summary>
        /// The _modify sync object
        /// </summary>
        private object _modifySyncObject = new object();

        /// <summary>
        /// The _connection settings sync object
        /// </summary>
        private object _connectionSettingsSyncObject = new object();

        /// <summary>
        /// The _source type EstablishConnectionSource
        /// </summary>
        private EstablishConnectionSource _sourceType = EstablishConnectionSource.None;

        /// <summary>
        /// The wait for shutdown
        /// </summary>
        private ManualResetEvent waitForShutdown = new ManualResetEvent(false); 
        #endregion
        #region Public Variables

        /// <summary>
        /// Gets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public string Destination
        {
            get { return _destination; }
        }

        /// <summary>
        /// Gets the port.
        /// </summary>
        /// <value>The port.</value>
        public string Port
        {
            get { return _port; }
        } 

        #endregion

        #region Inherited Public Variables

        /// <summary>
        /// Gets or sets the switch identifier.
        /// </summary>
        /// <value>The switch identifier.</value>
        public override int SwitchIdentifier
        {
            get
            {
                return base.SwitchIdentifier;
            }
            set
            {
                base.SwitchIdentifier = value;

                // The new identifier is copied to the session handler so that decoding and
                // database updates use the same switch.
                if (_sessionhandler != null)
                {
                    _sessionhandler.SwitchIdentifier = value;
                }
            }
        }

        /// <summary>
        /// Sets the e extension event.
        /// </summary>
        /// <value>The e extension event.</value>
        public override ExtensionEvent EExtensionEvent
        {
            set
            {
               SetupExtensionEvent(value);
            }
        }

        /// <summary>
        /// Setups the extension event.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetupExtensionEvent(ExtensionEvent value)
        {
            if (value != null)
            {
                _extensionEvent = value;
                // The handler is added each time it is set, so setting the same delegate twice
                // makes it run twice.
                base.EExtensionEvent += new ExtensionEvent(_extensionEvent);
                if (_sessionhandler != null)
                {
                    // It is attached to the current session handler. A handler created later by
                    // InitialiseConnectionManager gets it from the base event.
                    _sessionhandler.eExtensionEvent += new ExtensionEvent(_extensionEvent);
                }
            }
        }

        /// <summary>
        /// Sets the e call event.
        /// </summary>
        /// <value>The e call event.</value>
        public override CallEvent ECallEvent
        {
            set
            {
                SetupCallEvent(value);
            }
        }

        /// <summary>
        /// Setups the call event.
        /// </summary>
        /// <param name="value">The value.</param>
        private void SetupCallEvent(CallEvent value)
        {
            if (value != null)
            {
                _callEvent = value;
                base.ECallEvent += new CallEvent(_callEvent);
                if (_sessionhandler != null)
                {
                    _sessionhandler.eCallEvent += new CallEvent(_callEvent);
                }
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>The name.</value>
        public override string Name
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.SwitchName;
                }
                else
                {
                    return _name;
                }
            }
        }

        /// <summary>
        /// Gets the ip address.
        /// </summary>
        /// <value>The ip address.</value>
        public override string IpAddress
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.IpAddress;
                }
                else
                {
                    return base.IpAddress;
                }
            }
        }

        /// <summary>
        /// Gets the mac address.
        /// </summary>
        /// <value>The mac address.</value>
        public override string MacAddress
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.MacAddress;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        /// <value>The firmware version.</value>
        public override string FirmwareVersion
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.SwitchFirmwareVersion;
                }
                else
                {
                    return _firmwareVersion;
                }
            }
        }

        public data.objects.Switch CurrentSwitch
        {
            get 
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.CurrentSwitch;
                }
                return null;
            }
        }

        
        /// <summary>
        /// Gets the type of the connection.
        /// </summary>
        /// <value>The type of the connection.</value>
        public override CommonConnectorEnumeration ConnectionType
        {
            get
            {
                return CommonConnectorEnumeration.IPOffice;
            }
        }

        /// <summary>
        /// Gets the type of the system.
        /// </summary>
        /// <value>The type of the system.</value>
        public override string SystemType
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.IPOfficeType;
                }
                return base.SystemType;
            }
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>The state.</value>
        public override int State
        {
            get
            {
                if (_sessionhandler != null)
                {
                    // State reports 1 when online, 0 when offline, and -1 when there is no session
                    // handler.
                    if (_sessionhandler.IsOnline)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                return -1;
            }
        }

        #endregion

        #region Private Constructors

        /// <summary>
        /// Prevents a default instance of the <see cref="IPOfficeDataConnector"/> class from being created.
        /// </summary>
        private IPOfficeDataConnector() : base ((IDataConnectorManager) null)
        {
            // The private constructor builds a session handler with no data pump and no manager.
            _sessionhandler = new SessionHandler((IBaseDataPump) null);
        }
        #endregion
        #region Public Constructors
        public IPOfficeDataConnector(IDataConnectorManager connectionManager) : base (connectionManager)
        {
            // The identifier starts at -1, meaning no switch is assigned. ResetConnectionManager
            // and ClearPendingUpdatesForThisSession do nothing until it changes.
            SwitchIdentifier = -1;
            registeredId = Guid.Empty;
            Status = ConnectorStatus.Initialise;
            if (connectionManager != null)
            {
                _connectionManager = connectionManager;
                _sessionhandler = new SessionHandler(connectionManager, this);
                // The connector is added with identifier -1, and its Id is the manager's count
                // right after the add. For example, with two connectors already present this one
                // gets Id 3.
                connectionManager.AddConnector(-1, this);
                Id = connectionManager.Count;
                _currentSettings = connectionManager.CurrentSettings;
                _isinitilised = true;
                // Without a manager the connector stays in Initialise, and _isinitilised stays
                // false until InitialiseConnectionManager is called.
                Status = ConnectorStatus.Disconnect;
            }
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IPOfficeDataConnector" /> class.
        /// </summary>
        ~IPOfficeDataConnector()
        {
            if (waitForShutdown != null) waitForShutdown.Close();
        }

        #endregion

        #region Inherited Methods

        /// <summary>
        /// Supports the I user handler.
        /// </summary>
        /// <returns>true if the connection supports the user handler</returns>
        public override bool SupportsIUserHandler()
        {
            return true;
        }

        public override bool StartSession(string ipAddress, string switchName)
        {
            // Clearing FileName marks the session as live. The offline start below sets FileName
            // instead.
            FileName = null;
            return _sessionhandler.StartSession(ipAddress, switchName);
        }

        protected override bool StartOffLineSession(string fileName)
        {
            FileName = fileName;
            return _sessionhandler.StartOffLineSession(fileName);
        }

        /// <summary>
        /// Replays the Recources associated with the DataConnector
        /// </summary>
        /// <returns>true if the objects are replayed successfully</returns>
        public override bool Replay()
        {
            Status = ConnectorStatus.ReplayingFile;
            return _sessionhandler.Replay();
        }

        /// <summary>
        /// Gets the replay state of the connector
        /// </summary>
        /// <returns>Returns the State of the replay operation 0 - Not started 1 - Started 2 - Stopped</returns>
        public override int ReplayState()
        {
            return _sessionhandler.ReplayState();
        }

        /// <summary>
        /// Runs the replay file up to the specified milliseconds and then pauses
        /// </summary>
        /// <param name="millisecondIncrement">Millisecond between start of replay and pause</param>
        /// <returns>true if it advanced successfully do it</returns>
        public override bool RunTo(int millisecondIncrement)
        {
            return _sessionhandler.RunTo(millisecondIncrement);
        }

        /// <summary>
        /// Stops the in progress replay file
        /// </summary>
        /// <returns>true if the replay file has stopped</returns>
        public override bool StopReplay()
        {
            Status = ConnectorStatus.ReplayingFile;
            return _sessionhandler.StopReplay();
        }

        /// <summary>
        /// Starts the snap shot session.
        /// </summary>
        /// <param name="dataStream">The data stream.</param>
        /// <returns>true if a snapshot session can be started</returns>
        protected override bool StartSnapShotSession(Stream dataStream)
        {
            return _sessionhandler.RetrieveSnapShotStream(dataStream);
        }

        /// <summary>
        /// Starts the online session.
        /// </summary>
        /// <param name="sessionDestination">The session destination.</param>
        /// <param name="port">The port.</param>
        /// <returns>true if the online session is started</returns>
        protected override bool StartOnLineSession(string sessionDestination, string port, string sessionUserName, string sessionPassword)
        {
            if (!string.IsNullOrEmpty(sessionDestination))
            {
                // Unparsable text leaves ipAddress null, because TryParse sets the out value to
                // null on failure. The overload called next then returns false.
                IPAddress ipAddress = IPAddress.None;
                IPAddress.TryParse(sessionDestination,out ipAddress);

                int nPort = int.MinValue;
                // A port that does not parse becomes 0, not int.MinValue, because TryParse sets
                // the out value to 0 on failure.
                int.TryParse(port,out nPort);    
                return StartOnLineSession(ipAddress,nPort,sessionUserName,sessionPassword);
                
            }
            return false;
        }

        /// <summary>
        /// Starts the online session.
        /// </summary>
        /// <param name="sessionDestination">The session destination.</param>
        /// <param name="port">The port.</param>
        /// <returns>true if the online session is started</returns>
        public override bool StartOnLineSession(IPAddress sessionDestination, int port, string sessionUserName, string sessionPassword)
        {
            // A null address is written as an empty text, so the null check below returns false.
            AddHistory("StartOnLineSession - " + sessionDestination);
            if (sessionDestination != null)
            {
                // The address, port and credentials are kept even when the session then fails to
                // start.
                _destination = sessionDestination.ToString();
                _port = port.ToString();
                UserName = sessionUserName;
                Password = sessionPassword;
            
                TraceLogger.NetworkTrace(string.Format("Start on line session {0}", _destination));
                bool success = false;
                success = _sessionhandler.StartOnLineSession(sessionDestination, port, sessionUserName, sessionPassword);
                return success;
            }
            return false;
        }

        public override void SetConnecting(bool bConnecting)
        {
            if (_sessionhandler != null)
            {
                if (_sessionhandler.CurrentDecoder != null)
                {
                    _sessionhandler.CurrentDecoder.SetConnecting(bConnecting);
                }
            }
        }

        public override bool GetConnecting()
        {
            if (_sessionhandler != null)
            {
                if (_sessionhandler.CurrentDecoder != null)
                {
                    return _sessionhandler.CurrentDecoder.GetConnecting();
                }
            }
            return false;
        }

        /// <summary>
        /// Populates the initial information.
        /// </summary>
        /// <param name="merge">if set to <c>true</c> [merge].</param>
        /// <returns></returns>
        public override bool PopulateInitialInformation(bool merge)
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.PopulateInitialInformation(merge);
            }
            return false;
        }

        /// <summary>
        /// Populates the post initialisation.
        /// </summary>
        /// <returns></returns>
        public override bool PopulatePostInitialisation()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.PopulatePostInitialisation();
            }
            return false;
        }
        /// <summary>
        /// Extract out switch data from the comma delimiteds and add it into the record.
        /// </summary>
        /// <param name="switchdata">The switchdata.</param>
        /// <param name="astringBuilder">A StringBuilder.</param>
        private static void ExtractDataFromString(string switchdata, StringBuilder astringBuilder)
        {
            if (!string.IsNullOrEmpty(switchdata))
            {
                char[] delims = new char[] { ',' };
                char[] combinedelims = new char[] { ':' };
                string[] individualItems;

                // Items are split on commas and empty items are dropped. Brackets and CR/LF are
                // removed, and colon parts are joined with ", ". For example, "(a:b),c" appends
                // "a, bc".
                individualItems = switchdata.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string item in individualItems)
                {
                    string cleaneditem = item.Replace(")", "");
                    cleaneditem = cleaneditem.Replace("(", "");
                    cleaneditem = cleaneditem.Replace("\r", "");
                    cleaneditem = cleaneditem.Replace("\n", "");

                    string[] actualitems = cleaneditem.Split(new char[] { ':' });

                    if (actualitems.Length > 0)
                    {
                        string combinedstring = string.Empty;
                        foreach (string actualItem in actualitems)
                        {
                            // The first part always starts the text, even when it is empty. An
                            // empty first part means the next non-empty part starts the text
                            // instead.
                            if (string.IsNullOrEmpty(combinedstring))
                            {
                                combinedstring = actualItem;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(actualItem))
                                {
                                    combinedstring = combinedstring + ", " + actualItem;
                                }
                            }
                        }

                        // Items are appended with no separator between them.
                        astringBuilder.Append(combinedstring);
                    }
                }
            }
        }

        /// <summary>
        /// Extracts the switch data from the switch asynchronously using a sleep/signal event handler.
        /// </summary>
        /// <param name="merge">if set to <c>true</c> [merge].</param>
        /// <param name="eventTime">The event time.</param>
        /// <returns>true if successfully completed</returns>
        public override bool ExtractSwitchData(bool merge, DateTime eventTime)
        {
           if (CurrentSwitch != null)
           {
               if (CurrentSwitch.getSwitchName() != null)
               {
                    // Event time comes from the switch's own start time and uptime, so the
                    // eventTime argument is replaced.
                    eventTime = SSADateTimeHelpers.DecodeSwitchTime(CurrentSwitch.getStartTime(), CurrentSwitch.getSwitchUpTime());

                    // Active calls are extracted before the full call list.
                    ExtractCallList(null, SwitchIdentifier, CurrentSwitch.activeCalls, eventTime);
                    ExtractCallList(null, SwitchIdentifier, CurrentSwitch.allCalls, eventTime);

                    if (CurrentSwitch.getDirectory() != null)
                    {
                        // The discovered peers are fetched here and the result is not used.
                        CurrentSwitch.getDirectory().getDiscoveredSCNPeers();
                    }

                    ExtractAgents(null, CurrentSwitch.portGroups, eventTime, 1073741824L);
                    

                    ExtractHuntGroups(null, CurrentSwitch.getDirectory());

                    ExtractTrunks(null, CurrentSwitch.portGroups);

                    TraceLogger.NetworkTrace(string.Format("Extract Switch Data {0}", CurrentSwitch.switchAddress.ToString()));
                    return true;
               }
           }
            return false;
        }

        /// <summary>
        /// Initialisations the complete.
        /// </summary>
        /// <param name="merge">if set to <c>true</c> [merge].</param>
        /// <returns>true if initialisation completed</returns>
        public override bool InitialisationComplete(bool merge)
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.InitialisationComplete(merge);
            }
            return false;
        }

        /// <summary>
        /// Forces the advanced update.
        /// </summary>
        public override void ForceAdvancedUpdate()
        {
            if (_sessionhandler != null)
            {
                if (_sessionhandler.CurrentDecoder != null)
                {
                    _sessionhandler.CurrentDecoder.SetAllowAdvancedUpdate(true);
                }
            }
        }

        /// <summary>
        /// Gets the last message time.
        /// </summary>
        /// <value>The last message time.</value>
        public override DateTime LastMessageTime
        {
            get
            {
                if (_sessionhandler != null)
                {
                    if (_sessionhandler.CurrentDecoder != null)
                    {
                        if (CurrentSwitch != null)
                        {
                            // The last message time is looked up by the switch address. Without a
                            // decoder or switch, DateTime.MinValue is returned.
                            return _sessionhandler.CurrentDecoder.LastMessageTime(CurrentSwitch.getSwitchAddress().ToString());
                        }
                    }
                }
                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Adds the switch to database.
        /// </summary>
        /// <returns>the switch identifier of the adding switch</returns>
        public override int AddSwitchToDatabase()
        {
            if (CurrentConnectionManager != null)
            {
                // SwitchIdentifier takes whatever the manager returns. -1 is treated as failure by
                // EstablishConnection.
                SwitchIdentifier = CurrentConnectionManager.AddSwitchToDatabase(_sessionhandler.IpAddress, _sessionhandler.SwitchName, _sessionhandler.MacAddress,
                                                                                _sessionhandler.UserName, _sessionhandler.Password,
                                                                                _sessionhandler.LastMergeTime, _sessionhandler.SwitchFirmwareVersion, SwitchIdentifier);
                return SwitchIdentifier;
            }
            return -1;
        }

        /// <summary>
        /// Registers the data analyser.
        /// </summary>
        /// <returns>true if successfully registered</returns>
        public override bool RegisterDataAnalyser()
        {
            if (CurrentConnectionManager != null)
            {
                CurrentConnectionManager.AddSwitchToManagedList(SwitchIdentifier,_connectionSettings);
                CurrentConnectionManager.UpdateDataAnalyserRegistrations();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Unregisters the data analyser.
        /// </summary>
        /// <returns>true if successfully unregistered</returns>
        public override bool UnRegisterDataAnalyser()
        {
            if (CurrentConnectionManager != null)
            {
                CurrentConnectionManager.RemoveSwitchFromManagedList(SwitchIdentifier);
                CurrentConnectionManager.UpdateDataAnalyserRegistrations();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Notifies the real time engine that switch recources are now available for use
        /// </summary>
        /// <returns>true if the engine was notified successfully</returns>
        public override bool NotifyRealTimeEngine()
        {
            // The knowledge base is updated before the data pump is told that initialisation is
            // complete.
            _sessionhandler.UpdateDatabaseKnowledgebase(SwitchIdentifier, false, true, true);
            _sessionhandler.CurrentDataPump.InitialisationComplete();
            return true;
        }

        /// <summary>
        /// Extracts the agents from the switch or from the switch port information and updated the switch and its decoders
        /// </summary>
        /// <param name="sender">The object calling this method</param>
        /// <param name="data">The switch port information</param>
        /// <param name="eventTime">The event time taken from the switch</param>
        /// <param name="transactionValue">The transaction value passed to the decoder</param>
        /// <returns>true if the agents have extracted from the switch successfully</returns>
        public override bool ExtractAgents(object sender, object data, DateTime eventTime, long transactionValue)
        {
            if (_sessionhandler != null)
            {
                _sessionhandler.CurrentDecoder.ExtractAgents(SwitchIdentifier, data, eventTime, transactionValue);
                return true;
            }
            return false;
        }
        public virtual bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
            if (CurrentConnectionManager != null)
            {
                return CurrentConnectionManager.SendNetworkDetails(switchIdentifier, networkDetails);
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Initialises the connection.
        /// </summary>
        /// <param name="merge">if set to <c>true</c> [merge].</param>
        /// <returns></returns>
        public override bool InitializeConnection(bool merge)
        {
            return _sessionhandler.InitializeConnection(merge);
        }

        /// <summary>
        /// Determines whether this instance is online.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is online; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsOnline()
        {
            // Online requires both a session and its connection. Otherwise false is returned.
            if (_sessionhandler.CurrentSession != null)
            {
                if (_sessionhandler.CurrentSession.getConnection() != null)
                {
                    return _sessionhandler.CurrentSession.isOnline();
                }
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance has connected.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance has connected; otherwise, <c>false</c>.
        /// </returns>
        public override bool HasConnected()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.HasConnected();
            }
            return false;
        }

        /// <summary>
        /// Gets the history.
        /// </summary>
        /// <returns></returns>
        public override string GetHistory()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.GetHistory();
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the history.
        /// </summary>
        /// <param name="value">The value.</param>
        public override void AddHistory(string value)
        {
            if (_sessionhandler != null)
            {
                _sessionhandler.AddHistory(value);
            }
        }

        /// <summary>
        /// Determines whether [has failed].
        /// </summary>
        /// <returns>
        /// <c>true</c> if [has failed]; otherwise, <c>false</c>.
        /// </returns>
        public override bool HasFailed()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.HasFailed();
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance is authenticated.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is authenticated; otherwise, <c>false</c>.
        /// </returns>
        public override bool Authenticated()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.Authenticated();
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance has received configuration.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance has received configuration; otherwise, <c>false</c>.
        /// </returns>
        public override bool HasReceivedConfiguration()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.HasReceivedConfiguration();
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance has received updates.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance has received updates; otherwise, <c>false</c>.
        /// </returns>
        public override bool HasRequestedUpdates()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.HasRequestedUpdates();
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance is available.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsAvailable()
        {
            if (_sessionhandler.CurrentSession != null)
            {
                if (_sessionhandler.CurrentSession.getConnection() != null)
                {
                    // Available means a connection exists and configuration has been received.
                    return _sessionhandler.HaveReceivedConfiguration;
                }
            }
            return false;
        }

        /// <summary>
        /// Shuts down the connection.
        /// </summary>
        /// <returns>true if the shutdown of the connections sessions completes successfully</returns>
        public override bool ShutDown()
        {
            StopRetryingConnection();
            try
            {
                if (_mainThread != null)
                {
                    // Aborting raises ThreadAbortException on the main thread, so a connection in
                    // progress stops at any point. The catch here only applies when the caller is
                    // that thread.
                    _mainThread.Abort();
                }
            }
            catch(ThreadAbortException)
            {}
            if (_sessionhandler != null)
            {
                return _sessionhandler.ShutDown();
            }
            else
            {
                // Without a session handler, the status is still set to Shutdown but the method
                // returns false.
                Status = ConnectorStatus.Shutdown;
                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IPOfficeDataConnector"/> is paused.
        /// </summary>
        /// <value><c>true</c> if paused; otherwise, <c>false</c>.</value>
        public override bool Paused
        {
            get
            {
                if (_sessionhandler != null)
                {
                    return _sessionhandler.Paused;
                }
                return false;
            }
        }

        /// <summary>
        /// Pauses the decoder processing of event objects.
        /// </summary>
        /// <returns>true if the decoder is currently paused</returns>
        public override bool Pause()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.Pause();
            }
            return false;
        }

        /// <summary>
        /// Resumes the decoder processing of event objects.
        /// </summary>
        /// <returns>true if the decoder is no longer paused</returns>
        public override bool Resume()
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.Resume();
            }
            return false;
        }

        /// <summary>
        /// Decode the specified event using the IPOfficeDataConnector's assigned decoder
        /// </summary>
        /// <param name="data">An object containing the event information</param>
        /// <returns>true if the data has been correctly decoded</returns>
        public override bool DecodeData(object data)
        {
            if (data != null)
            {
                // A non-null object of another type throws InvalidCastException here and does not
                // return false.
                DataObjectEvent dataEvent = (DataObjectEvent)data;
                if (dataEvent != null)
                {
                    _sessionhandler.CurrentDecoder.DecodeData(SwitchIdentifier, dataEvent);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Executes the command using the IPOfficeDataConnector's current session
        /// </summary>
        /// <param name="commandAction">A string pertaining to the command action required</param>
        /// <returns>true if the session is able to perform the command actions</returns>
        public override bool ExecuteCommand(string commandAction)
        {
            return _sessionhandler.ExecuteCommand(commandAction);
        }

        public override object GetSwitch()
        {
            return _sessionhandler.CurrentSwitch;
        }

        /// <summary>
        /// Gets the calls.
        /// </summary>
        /// <param name="includeDestroyed">if set to <c>true</c> [include destroyed].</param>
        /// <returns></returns>
        public override List<string> GetCalls(bool includeDestroyed)
        {
            return _sessionhandler.CurrentCallDecoder.GetCalls(SwitchIdentifier, includeDestroyed);
        }

        /// <summary>
        /// Gets the calls expansive set
        /// </summary>
        /// <param name="includeDestroyed">if set to <c>true</c> [include destroyed].</param>
        /// <returns></returns>
        public override List<SimpleCallData> GetCallsEx(bool includeDestroyed)
        {
            return _sessionhandler.CurrentCallDecoder.GetCallsEx(SwitchIdentifier, includeDestroyed);
        }

        /// <summary>
        /// Reconnects this instance.
        /// </summary>
        public override void Reconnect()
        {
            if (_sessionhandler != null)
            {
                if (_sessionhandler.CurrentDecoder != null)
                {
                    _sessionhandler.CurrentDecoder.DoReconnection();
                }
            }
        }

        /// <summary>
        /// Resets the state of the current.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="requestState">State of the request.</param>
        /// <returns></returns>
        public override bool ResetCurrentState(string userName, UserAgentState requestState)
        {
            if (_sessionhandler != null)
            {
                return _sessionhandler.ResetCurrentState(userName, requestState);
            }
            return false;
        }

        public override object PerformExtensionAction(ExtensionActionEnumeration action, object user)
        {
            // The user object must be a string extension number. Any other type throws
            // InvalidCastException.
            string extension = (string)user;

            switch (action)
            {
                case ExtensionActionEnumeration.Record:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionRecordOn, null);
                case ExtensionActionEnumeration.ClearEm:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionLogOut, null);
                case ExtensionActionEnumeration.SendMessageToExtension:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionMessageWaitingOn, null);

                default:
                    break;
            }
            // Unsupported actions return null, and no call is made to the session handler.
            return null;
        }

        public override object PerformExtensionAction(ExtensionActionEnumeration action, object user, object additionalData)
        {
            string extension = (string)user;

            switch (action)
            {
                case ExtensionActionEnumeration.ForceLogOut:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionForceLogOut, additionalData);
                case ExtensionActionEnumeration.Viewon:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionViewOn, additionalData);
                case ExtensionActionEnumeration.Vtrack:
                    return _sessionhandler.PerformExtensionAction(extension, (int)SessionHandler.ExtensionActions.ActionVtrack, additionalData);
                default:
                    break;
            }
            return null;
        }

        public override object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup)
        {
            return null;
        }
        public override object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup, object additionalData)
        {
            switch(action)
            {
                case HuntGroupActionEnumeration.LeaveQueue:
                    // The hunt group and additional data must both be strings. LeaveQueue is the
                    // only action handled.
                    return _sessionhandler.PerformDirectoryAction((string)huntGroup, (int)SessionHandler.ActionDefinitions.ActionLogout, (string)additionalData);
            }
            return null;
        }

        public override object PerformLicenceAction(LicenceType licenceType, LicenceActionEnumeration action, string identifier, string name, ref int licenceIndex)
        {
            switch (action)
            {
                case LicenceActionEnumeration.AttemptToAcquire:
                    return _sessionhandler.PerformAcquireLicenceAction(licenceType, identifier, name, ref licenceIndex);
                case LicenceActionEnumeration.ManualRelease:
                    return _sessionhandler.PerformReleaseLicenceAction(licenceType, identifier, name, ref licenceIndex);
                case LicenceActionEnumeration.SystemRelease:
                    return _sessionhandler.PerformReleaseLicenceAction(licenceType, ref licenceIndex);
                case LicenceActionEnumeration.ClearLicences:
                    return _sessionhandler.PerformLicenceAction(licenceType, (int)SessionHandler.LicenceActions.ActionClearLicences, identifier, name, ref licenceIndex);
                case LicenceActionEnumeration.IncreaseLicences:
                    return _sessionhandler.PerformLicenceAction(licenceType, (int)SessionHandler.LicenceActions.ActionIncRemoteLicences, identifier, name, ref licenceIndex);
                case LicenceActionEnumeration.DecreaseLicences:
                    return _sessionhandler.PerformLicenceAction(licenceType, (int)SessionHandler.LicenceActions.ActionDecRemoteLicences, identifier, name, ref licenceIndex);
                default:
                    break;
            }
            return null;
        }

        public override object PerformSwitchAction(SwitchActionEnumeration action)
        {
            switch (action)
            {
                case SwitchActionEnumeration.EndCurrentInquiry:
                    // Without additional data, the value 100 is sent.
                    return _sessionhandler.PerformSwitchAction("", (int)SessionHandler.SwitchActions.ActionGenericFax, 100);
                default:
                    break;
            }
            return null;
        }
        public override object PerformSwitchAction(SwitchActionEnumeration action, object additionalData)
        {
            switch (action)
            {
                case SwitchActionEnumeration.EndCurrentInquiry:
                    return _sessionhandler.PerformSwitchAction("", (int)SessionHandler.SwitchActions.ActionGenericFax, additionalData);
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Performs the network action.
        /// </summary>
        /// <param name="networkDetails">The network details.</param>
        /// <returns></returns>
        public override bool PerformNetworkAction(NetworkDetails networkDetails)
        {
            bool bret = false;
            if (_sessionhandler != null)
            {
                // The call id is formatted with the invariant culture, so the text does not depend
                // on the server's locale.
                bret = _sessionhandler.CurrentCallEncoder.UpdateNetwork(networkDetails.ReceivingSwitch,0, networkDetails.OriginalCallId.ToString(CultureInfo.InvariantCulture), networkDetails);
                TraceLogger.NetworkTrace(IpAddress + " PerformNetworkAction " + networkDetails.OriginalCallId + " " + networkDetails.CLI + " " + networkDetails.DDI);
            }

            return bret;
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public override ConnectorStatus Status
        {
            get
            {
                return _connectorStatus;
            }
            set
            {
                // Only writes are locked. Reads of Status take no lock.
                lock (statusSyncObject)
                {
                    _connectorStatus = value;
                }
            }
        }
        #endregion

        #region Private Methods

        public override bool IsDataConnectorManagerInitialised 
        { 
            get 
            { 
                return _isinitilised; 
            } 
        }

        public override bool IsModifying 
        {
            get
            {
                lock(statusSyncObject)
                {
                    return _isModifying;
                }
            }
            set
            {
                lock (statusSyncObject)
                {
                    _isModifying = value;
                    if (_sessionhandler != null) _sessionhandler.IsModifying = value;
                }
            }
        }

        public override void InitialiseConnectionManager(IDataConnectorManager manager)
        {
            base.InitialiseConnectionManager(manager);
            if (manager != null)
            {
                _connectionManager = manager;
                // This replaces the session handler. Event handlers attached through
                // EExtensionEvent and ECallEvent before this point are attached to the new one.
                _sessionhandler = new SessionHandler(manager, this);
                _sessionhandler.eExtensionEvent += base.EExtensionEvent;
                _sessionhandler.eCallEvent += base.ECallEvent;
                // A connector that already has an Id is not added to the manager again on
                // re-initialisation.
                if (this.Id < 0)
                {
                    manager.AddConnector(-1, this);
                    this.Id = manager.Count;
                }
                _currentSettings = manager.CurrentSettings;
                _isinitilised = true;
                // Only the Connect path moves to Disconnect here. During a modify, the status is
                // left for the reconnection to set.
                if (_sourceType == EstablishConnectionSource.Connect) Status = ConnectorStatus.Disconnect;
            }
        }

        public override bool Exists(IPAddress switchIPAddress)
        {
            return SwitchMaintenanceHandler.IPOfficeExists(switchIPAddress);
        }

        private bool Exists(IPAddress switchIPAddress, out LocatedIPOffice ipOffice)
        {
            // The second argument is passed as true on every lookup here. A null result means the
            // switch was not found.
            ipOffice = SwitchMaintenanceHandler.GetLocatedIPOffice(switchIPAddress, true);
            return !(ipOffice == null);
        }

        public override bool CanConnectWith(ConnectionSettings connection)
        {
            bool canConnectToInterface = false;
            // The contact-centre service login is tried first. The system status interface login
            // is tried when that login is refused or no host is returned.
            ServiceAccessHost host = IPOSmallBusinessContactCenterServiceAccess.Login(connection.User, connection.Password, connection.SwitchIP, string.Empty,false);
            if (host != null)
            {
                if (host.ServiceAccess != null)
                {
                    // Only SecurityStatusOK counts as success. A host without ServiceAccess counts
                    // as a failure but is still disposed.
                    canConnectToInterface = (host.ServiceAccess.Result.Status == eStatus.SecurityStatusOK);
                }

                // The host is disposed before the fallback login, so two logins are never open at
                // once.
                host.Dispose();
                host = null;

                if (!canConnectToInterface)
                {
                    canConnectToInterface = CheckSSIConnection(connection);
                }
            }
            else
            {
                canConnectToInterface = CheckSSIConnection(connection);
            }

            return canConnectToInterface;
        }

        private static bool CheckSSIConnection(ConnectionSettings connection)
        {
            bool canConnectToInterface = false;
            ServiceAccessHost host = IPOSystemStatusInterfaceServiceAccess.Login(connection.User, connection.Password, connection.SwitchIP, string.Empty,false);
            if (host != null)
            {
                if (host.ServiceAccess != null)
                {
                    canConnectToInterface = (host.ServiceAccess.Result.Status == eStatus.SecurityStatusOK);
                }

                host.Dispose();
                host = null;
            }

            return canConnectToInterface;
        }

        public override bool IsCompatible(ConnectionSettings connection, SwitchVersion minimumCompatibleVersion)
        {
            // Check that the switch can be located.
            LocatedIPOffice ipo = null;
            // A switch that cannot be located is incompatible, and no version update is sent for
            // it.
            if (!Exists(connection.SwitchIP, out ipo))
            {
                return false;
            }

            // Check that the switch meets the minimum compatible version.
            return IsCompatibleIPOffice(minimumCompatibleVersion, ipo);
        }

        /// <summary>
        /// Determines whether [is compatible IP office] [the specified minimum compatible version].
        /// </summary>
        /// <param name="minimumCompatibleVersion">The minimum compatible version.</param>
        /// <param name="ipo">The ipo.</param>
        /// <returns>
        /// 	<c>true</c> if [is compatible IP office] [the specified minimum compatible version]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsCompatibleIPOffice(SwitchVersion minimumCompatibleVersion, LocatedIPOffice ipo)
        {
            // Every compatibility check waits half a second before the version is parsed. This
            // delay is added to each ValidateSwitchDetails call, including each retry.
            System.Threading.Thread.Sleep(500);
            bool valid = false;
            if (!string.IsNullOrEmpty(ipo.Version))
            {
                string versionText = ipo.Version;

                // Every run of digits in the version text counts as one number, and dots, spaces
                // and letters only separate them. For example, "9.1.0 build 123" gives four
                // numbers: 9, 1, 0 and 123.
                Regex r = new Regex(@"(\d+)");
                MatchCollection mc = r.Matches(versionText);
                // Only version texts with three, four or five digit groups are assessed. Any other
                // count leaves valid false, so the switch is reported as incompatible and no
                // switch update is sent.
                if (mc.Count == 5 || mc.Count == 3 || mc.Count == 4)
                {
                    int major = Convert.ToInt32(mc[0].Value);
                    int minor = Convert.ToInt32(mc[1].Value);
                    int release = 0;
                    if (mc.Count == 5)
                    {
                        release = Convert.ToInt32(mc[4].Value);
                    }
                    // With three groups the release number is the third one. For example, "9.1.4"
                    // gives major 9, minor 1 and release 4.
                    if (mc.Count == 3)
                    {
                        release = Convert.ToInt32(mc[2].Value);
                    }
                    // With four groups the release stays 0, so any minimum release above 0 fails
                    // the check. The fourth group is parsed into a local variable that nothing
                    // reads.
                    if (mc.Count == 4)
                    {
                        int ipts = Convert.ToInt32(mc[3].Value);
                    }

                    // The parts are compared in order, major first. With a minimum of 9.1.0, the
                    // versions 9.1.4 and 10.0.x pass and 9.0.9 fails.
                    valid = new Version(major, minor, release) >= new Version(minimumCompatibleVersion.MajorVersion,
                        minimumCompatibleVersion.MinorVersion, minimumCompatibleVersion.ReleaseVersion);
                    // The name and version are pushed to the connection manager only when the
                    // check fails, and only if they differ from the values last stored in _name
                    // and _firmwareVersion.
                    if(!valid) SendSwitchUpdateAsync(ipo.Name, ipo.Version, false);
                }
            }
            return valid;
        }

        /// <summary>
        /// Sends the switch update if new async.
        /// </summary>
        /// <param name="switchName">Name of the switch.</param>
        /// <param name="switchVersion">The switch version.</param>
        /// <param name="force">if set to <c>true</c> [force].</param>
        private void SendSwitchUpdateAsync(string switchName, string switchVersion, bool force)
        {
            // Updates whose name and version equal the last successful values are skipped unless
            // force is set. This stops repeated incompatibility reports on every retry.
            if (switchName != _name || switchVersion != _firmwareVersion || force)
            {
                SendUpdateDelegate sendNameupdateDelegate = new SendUpdateDelegate(SendSwitchUpdateIfAny);
                // The update runs on a thread-pool thread and EndInvoke is never called for it.
                // The caller does not wait, and any exception from the update is not seen here.
                sendNameupdateDelegate.BeginInvoke(switchName, switchVersion, null, this);
            }
        }

        /// <summary>
        /// Sends the switch update if any.
        /// </summary>
        /// <param name="switchName">Name of the switch.</param>
        /// <param name="switchVersion">The switch version.</param>
        private void SendSwitchUpdateIfAny(string switchName, string switchVersion)
        {
            // _name and _firmwareVersion change only when the manager accepts the update. After a
            // rejected update, the next call with the same values is sent again.
            bool bRet = CurrentConnectionManager.UpdateSwitchInformation(_connectionSettings.SwitchId, _connectionSettings.Switch, switchName, switchVersion, SwitchStatus.Ok);
            if (bRet)
            {
                _name = switchName;
                _firmwareVersion = switchVersion;
            }

        }

        /// <summary>
        /// Modifies the current switch configuration.
        /// </summary>
        /// <param name="currentSwitchIdentifier">The current switch identifier.</param>
        /// <param name="newSwitchConnectionSettings">The new switch connection settings.</param>
        /// <returns></returns>
        public override ConnectorStatus ModifyCurrentSwitch(int currentSwitchIdentifier, ConnectionSettings newSwitchConnectionSettings)
        {
            if (CanModify(newSwitchConnectionSettings))
            {
                PrepareConnectorForModify(currentSwitchIdentifier, newSwitchConnectionSettings);
                ConnectorStatus state = ValidateSwitchDetails(newSwitchConnectionSettings);
                // On a validation failure the modify flag is cleared and the old session stays
                // shut down. The error status is returned without a reconnection.
                if (state != ConnectorStatus.Connect)
                {
                    IsModifying = false;
                    return state;
                }
                else
                {
                    // On success the status Connect is returned before the connection is made. The
                    // real outcome shows later in Status.
                    ResetAndProceedConnectionAsync();
                    return state;
                }
            }
            return ConnectorStatus.ModificationUnchanged;
        }

        /// <summary>
        /// Determines whether this instance can modify the specified new switch connection settings.
        /// </summary>
        /// <param name="newSwitchConnectionSettings">The new switch connection settings.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can modify the specified new switch connection settings; otherwise, <c>false</c>.
        /// </returns>
        private bool CanModify(ConnectionSettings newSwitchConnectionSettings)
        {
            // The current and new settings instance exist
            if (newSwitchConnectionSettings != null && _connectionSettings != null)
            {
                // But are the same address, user, password. So unchanged?
                if (newSwitchConnectionSettings.Switch == _connectionSettings.Switch
                    && newSwitchConnectionSettings.User == _connectionSettings.User
                    && newSwitchConnectionSettings.Password == _connectionSettings.Password)
                {
                    // So, for all intents, we are nicely unchanged
                    return false;
                }
                else
                {
                    // The address, user or password are different so it has been changed
                    return true;
                }
            }
                // If there are no current settings but a new setting exist then it is clearly a change
            else if (_connectionSettings == null)
            {
                // A null new setting with no current setting also returns true, and
                // PrepareConnectorForModify then stores null.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Connects the specified connection details.
        /// </summary>
        /// <param name="connectionDetails">The connection details.</param>
        /// <returns></returns>
        public override ConnectorStatus Connect(ConnectionSettings connectionDetails)
        {
            // The cached name and version are cleared so that the next incompatibility check sends
            // an update even if the values match the old ones.
            _name = string.Empty;
            _firmwareVersion = string.Empty;
            SetCurrentConnectionDetails(connectionDetails,false);
            _sourceType = EstablishConnectionSource.Connect;
            // The session handler gets the configured address before validation, even when the
            // existing settings are kept.
            if (_sessionhandler != null) _sessionhandler.SetIpAddress(connectionDetails.Switch);
            return ValidateAndConnect(connectionDetails);
        }

        /// <summary>
        /// Validates the and connect.
        /// </summary>
        /// <param name="connectionDetails">The connection details.</param>
        /// <returns></returns>
        private ConnectorStatus ValidateAndConnect(ConnectionSettings connectionDetails)
        {
            ConnectorStatus state = ValidateSwitchDetails(connectionDetails);
            // Only a Connect result starts a connection. Every other status is returned as is and
            // nothing runs in the background.
            if (state != ConnectorStatus.Connect) return state;
            EstablishConnectionAsync();
            return state;
        }

        /// <summary>
        /// Disconnects this instance.
        /// </summary>
        /// <returns></returns>
        public override ConnectorStatus Disconnect()
        {
            // The session is shut down only if the manager accepted the unregistration, which
            // requires a manager to exist.
            if (UnRegisterDataAnalyser())
            {
                ShutDown();
            }
            // Removal uses _connectionSettings, which must have been set by Connect or a modify.
            if (_currentSettings != null && CurrentConnectionManager != null) CurrentConnectionManager.RemoveSwitchFromDatabase(_connectionSettings.Switch, _connectionSettings.SwitchId, _currentSettings.CurrentTime);
            return Status;
        }
        /// <summary>
        /// Resets the and proceed connection async.
        /// </summary>
        private void ResetAndProceedConnectionAsync()
        {
            // The reset runs on its own thread at above-normal priority so that
            // ModifyCurrentSwitch can return the Connect status at once.
            Thread mainThread = new Thread(new ThreadStart(ResetAndProceedConnection));
            mainThread.Priority = ThreadPriority.AboveNormal;
            mainThread.Start();
        }


        /// <summary>
        /// Resets the and proceed connection.
        /// </summary>
        private void ResetAndProceedConnection()
        {
            // Wait for the session's main thread to finish before rebuilding the object model
            lock (_modifySyncObject)
            {
                // The one-second pause lets the asynchronous shutdown started by
                // PrepareConnectorForModify run before the state is rebuilt.
                Thread.Sleep(1000);
                WaitForMainThreadToCleanup(false);
                ResetConnectionManager();
                // The source is cleared before EstablishConnectionAsync. If it were still Modify,
                // EstablishConnectionAsync would call ResetAndProceedConnection again and take the
                // same lock on the same thread, which recurses without end.
                _sourceType = EstablishConnectionSource.None;
                EstablishConnectionAsync();
            }
        }

        /// <summary>
        /// Establishes the connection async.
        /// </summary>
        private void EstablishConnectionAsync()
        {
            // In a modify, the connection is built inside the reset and not on a new thread.
            // Otherwise a new _mainThread is started and the earlier reference is replaced.
            if (_sourceType == EstablishConnectionSource.Modify) ResetAndProceedConnection();
            else
            {
                _mainThread = new Thread(new ThreadStart(EstablishConnection));
                _mainThread.Start();
            }
        }

        /// <summary>
        /// Establishes the connection.
        /// </summary>
        private void EstablishConnection()
        {
            Status = ConnectorStatus.Connecting;

            bool connectionStatus = false;

            string ipString = GetConnectionString(_connectionSettings);
            int port = _connectionSettings.Port;
            string user = _connectionSettings.User;
            string password = _connectionSettings.Password;
            SetConnecting(true);
            
            bool isOffline = false;
            try
            {
                TraceLogger.RTCEAgentTrace(string.Format("{0} Pre - StartOnLineSession", DateTime.Now));
                // A path containing ".slo" opens an offline session with connecting turned off and
                // advanced updates forced first. Such a run ends in the SnapShotComplete status.
                if (ipString.ToLower().Contains(".slo"))
                {
                    isOffline = true;
                    SetConnecting(false);
                    ForceAdvancedUpdate();
                    connectionStatus = StartOffLineSession(ipString);
                }
                else if(ipString.ToLower().Contains(".ssh"))
                {
                    connectionStatus = StartOffLineSession(ipString);
                }
                else
                {
                    // Any text that is not a file path must parse as an IP address. Otherwise
                    // Parse throws, the catch below logs it, and the status stays Connecting.
                    IPAddress address = IPAddress.Parse(ipString);
                    connectionStatus = StartOnLineSession(address, port, user, password);
                }
                TraceLogger.RTCEAgentTrace(string.Format("{0} Post - StartOnLineSession", DateTime.Now));
                if (connectionStatus)
                {
                    // IsModifying is cleared only when the value used is the configured Switch
                    // address. A file path taken from User leaves the modify flag as it was.
                    if (ipString == _connectionSettings.Switch)
                    {
                        IsModifying = false;
                    }

                    // Registration runs only after a switch identifier has been assigned, because
                    // AddSwitchToManagedList keys on SwitchIdentifier.
                    if (AddSwitchToDatabase() == -1)
                    {
                        TraceLogger.DataConnectorManagerTrace("Failed to add switch " + Id + " <" + Name + " " + IpAddress + "> to Database");
                    }
                    else
                    {
                        if (!RegisterDataAnalyser())
                        {
                            TraceLogger.DataConnectorManagerTrace("Failed to register Data Analyser for switch " + Id + " <" + Name + " " + IpAddress + ">");
                        }
                        else
                        {
                            TraceLogger.DataConnectorManagerTrace("Finished connection to switch " + Id + " : " + Name + " " + IpAddress);
                        }
                        

                        // Listeners are told about the connection before initialisation. The
                        // disconnection call passes the IP address in both arguments.
                        if (IsOnline())
                        {
                            CurrentConnectionManager.InformListenersOfConnectionToIPOffice(IpAddress, Name);
                        }
                        else
                        {
                            CurrentConnectionManager.InformListenersOfDisconnectionFromIPOffice(IpAddress, IpAddress);
                        }
                        TraceLogger.DataConnectorManagerTrace("Start initialization " + Id + " : " + Name + " " + IpAddress);
                        TraceLogger.RTCEAgentTrace(string.Format("{0} Pre - InitializeConnection", DateTime.Now));
                        // Initializing is set before InitializeConnection. The steps after it run
                        // in a fixed order: extract switch data, populate initial information,
                        // complete initialisation, then post-initialisation. Any step that fails
                        // stops the chain with NotConnected.
                        Status = ConnectorStatus.Initializing;
                        bool bret = InitializeConnection(false);
                        if (bret)
                        {
                            TraceLogger.RTCEAgentTrace(string.Format("{0} Post - InitializeConnection", DateTime.Now));
                            TraceLogger.DataConnectorManagerTrace("End initialization " + Id + " : " + Name + " " + IpAddress);
                            if (IsOnline())
                            {
                                TraceLogger.DataConnectorManagerTrace("Is " + Id + " <" + Name + " " + IpAddress + "> Online : Yes");
                                TraceLogger.DataConnectorManagerTrace("Start extract switch data " + Id + " : " + Name + " " + IpAddress);
                                if (ExtractSwitchData(false, CurrentConnectionManager.CurrentSettings.CurrentTime))
                                {
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} Pre - PopulateInitialInformation", DateTime.Now));
                                    if (PopulateInitialInformation(false))
                                    {
                                        TraceLogger.RTCEAgentTrace(string.Format("{0} Post - PopulateInitialInformation", DateTime.Now));
                                        TraceLogger.DataConnectorManagerTrace("Connection " + Id + " extraction complete : " + Name + " " + IpAddress);
                                        if (InitialisationComplete(false))
                                        {
                                            PopulatePostInitialisation();
                                            TraceLogger.RTCEAgentTrace(string.Format("{0} Post - InitialisationComplete", DateTime.Now));
                                            TraceLogger.DataConnectorManagerTrace("Initialisation complete " + Id + " : " + Name + " " + IpAddress);
                                            TraceLogger.DataConnectorManagerTrace("Connection " + Id + " complete : " + Name + " " + IpAddress);

                                            // Only the first successful connection to a given
                                            // address or path sets Initializing and copies the
                                            // switch name into the settings. Later reconnections
                                            // to the same address leave the status unchanged.
                                            if (!haveConnectedSuccessfully.Contains(ipString))
                                            {
                                                haveConnectedSuccessfully.Add(ipString);
                                                Status = ConnectorStatus.Initializing;

                                                _connectionSettings.SwitchName = Name;
                                            }
                                        }
                                        else
                                        {
                                            Status = ConnectorStatus.NotConnected;
                                            TraceLogger.DataConnectorManagerTrace("Connection " + Id + " initialisation event failed : " + Name + " " + IpAddress);
                                        }
                                    }
                                    else
                                    {
                                        Status = ConnectorStatus.NotConnected;
                                        TraceLogger.DataConnectorManagerTrace("Connection " + Id + " extraction failed : " + Name + " " + IpAddress);
                                    }
                                }
                                else
                                {
                                    Status = ConnectorStatus.NotConnected;
                                    TraceLogger.DataConnectorManagerTrace("Is " + Id + " <" + Name + " " + IpAddress + "> Online : No");
                                    TraceLogger.DataConnectorManagerTrace("Session handler is not on line for switch " + Id + " <" + Name + " " + IpAddress + ">");
                                }
                            }
                            else
                            {
                                Status = ConnectorStatus.NotConnected;
                                TraceLogger.DataConnectorManagerTrace("Initialisation failed for switch " + Id + " <" + Name + " " + IpAddress + ">");
                            }
                        }
                        else
                        {
                            // If we are Dealing with an off line session we need to complete the connection by extracting and setting the switch was populated upteil that point and then ignore
                            // any errors caused by not being connected to the live switch (because we not)
                            if (isOffline)
                            {
                                if (ExtractSwitchData(false, CurrentConnectionManager.CurrentSettings.CurrentTime))
                                {
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} Pre - PopulateInitialInformation", DateTime.Now));
                                    if (PopulateInitialInformation(false))
                                    {
                                        TraceLogger.RTCEAgentTrace(string.Format("{0} Post - PopulateInitialInformation", DateTime.Now));
                                        TraceLogger.DataConnectorManagerTrace("Connection " + Id + " extraction complete : " + Name + " " + IpAddress);
                                        bool init = InitialisationComplete(false);
                                        Status = ConnectorStatus.Initializing;
                                    }
                                }
                            }
                            // This runs for offline sessions too. For an .slo file,
                            // SnapShotComplete is set after it.
                            Status = ConnectorStatus.NotConnected;
                            TraceLogger.DataConnectorManagerTrace("Initialisation failed for switch " + Id + " <" + Name + " " + IpAddress + ">");
                        }
                    }
                }
                else
                {
                    // A failed start also clears the modify flag for the configured address, so a
                    // later StartRetryingConnection is not blocked.
                    if (ipString == _connectionSettings.Switch)
                    {
                        IsModifying = false;
                    }
                    Status = ConnectorStatus.NotConnected;
                    TraceLogger.DataConnectorManagerTrace("Failed to connect, Data Analyser not registered for switch " + Id + " <" + Name + " " + IpAddress + ">");
                    CurrentConnectionManager.InformListenersOfDisconnectionFromIPOffice(IpAddress, IpAddress);
                    SetConnecting(false);
                }
                if (isOffline)
                {
                    Status = ConnectorStatus.SnapShotComplete;
                }
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
            }
            // Advanced updates are forced again after any successful start, whether the start was
            // offline or live.
            if (connectionStatus)
            {
                ForceAdvancedUpdate();
            }
            // Offline sessions turned connecting off before starting. Every other path clears it
            // here, even after an exception.
            if (!isOffline)
            {
                SetConnecting(false);
            }
        }


        private void WaitForMainThreadToCleanup(bool forceCleanup)
        {
            // Wait for the session's main thread to finish before rebuilding the object model

            if (_mainThread == null) return;

            if (forceCleanup)
            {
                try
                {
                    _mainThread.Abort();
                }
                catch(ThreadAbortException)
                {
                }
            }
            else
            {
                // This waits, at most _maxWaitTimeinMilliSeconds, until the thread has ended,
                // also while it is sleeping, blocked or waiting.
                _mainThread.Join(_maxWaitTimeinMilliSeconds);
            }
        }

        /// <summary>
        /// Resets the connection manager.
        /// </summary>
        private void ResetConnectionManager()
        {
            // A switch that was never given an identifier (-1) is not reset. In that case the
            // existing pump, handlers and session handler are kept.
            if (CurrentConnectionManager != null && SwitchIdentifier != -1)
            {
                ClearPendingUpdatesForThisSession();
                CurrentConnectionManager.ResetDataPump(SwitchIdentifier);
                CurrentConnectionManager.ResetDeviceHandlers(SwitchIdentifier);
                // InitialiseConnectionManager builds a new SessionHandler and attaches the
                // connector's extension and call handlers to it.
                InitialiseConnectionManager(CurrentConnectionManager);
                // The identifier is applied again after re-initialisation so that the new session
                // handler gets it through the SwitchIdentifier setter.
                SwitchIdentifier = _connectionSettings.SwitchId;
            }
        }

        /// <summary>
        /// Clears the pending updates for this session.
        /// </summary>
        private void ClearPendingUpdatesForThisSession()
        {
            if (_sessionhandler != null && SwitchIdentifier != -1)
            {
                // Clear all updates for this switch
                _sessionhandler.ClearPendingUpdates();
            }
        }

        /// <summary>
        /// Starts the retrying connection.
        /// </summary>
        public override void StartRetryingConnection()
        {
            // While a modify is in progress, a retry starts only if the status is Connecting. In
            // every other state the modify path owns the reconnection.
            if (IsModifying && Status != ConnectorStatus.Connecting) return;

            // The count is reset on each start, so a new retry sequence always begins from zero
            // failures.
            Status = ConnectorStatus.RetrySleep;
            _retryCount = 0;
            // This overwrites _retryThread without stopping an earlier one. StopRetryingConnection
            // can abort only the thread started last.
            _retryThread = new Thread(new ThreadStart(RetryConnection));
            _retryThread.Start();
        }

        /// <summary>
        /// Stops the retrying connection.
        /// </summary>
        public override void StopRetryingConnection()
        {
            // The status is set before the abort. Callers see NotConnected even if no retry thread
            // was running.
            Status = ConnectorStatus.NotConnected;
            try
            {
                if (_retryThread != null)
                {
                    // Abort raises ThreadAbortException on the retry thread itself, not here. The
                    // catch block only covers the case where the calling thread is that retry
                    // thread.
                    _retryThread.Abort();
                }
            }
            catch(ThreadAbortException)
            {}
        }

        /// <summary>
        /// Retries the connection.
        /// </summary>
        private void RetryConnection()
        {
            // Check if modifying

            while (!IsModifying)
            {
                // If not, continue

                Thread.Sleep(_currentSettings.BusinessRules.ReconnectionRetryTime*1000); // milliseconds

                // A failed attempt sleeps and then tries again. The loop stops only on success, on
                // IsModifying, or when the thread is aborted.
                if (ValidateAndConnect(_connectionSettings) == ConnectorStatus.Connect) return;

                // The count is reset to 0 once it passes the limit, so the exceeded notice fires
                // every MaximumNumberOfRetriesBeforeShutdown + 1 failures and retries go on. With
                // a limit of 3, the notice fires on the 4th, 8th and 12th failure.
                _retryCount++;

                if (RetryCountExceeded())
                    NotifyReconnectCountExceeded();
            }
        }

        /// <summary>
        /// Reconnections the attempts exceeded results.
        /// </summary>
        /// <param name="result">The result.</param>
        private void NotifyReconnectCountExceeded()
        {
            if (CurrentConnectionManager != null)
            {
                ReconnectCountExceededDelegate notify = new ReconnectCountExceededDelegate(CurrentConnectionManager.ReconnectCountExceeded);
                notify.BeginInvoke(IpAddress, new AsyncCallback(ReconnectionAttemptsExceededResults), null);
            }
        }

        private void ReconnectionAttemptsExceededResults(IAsyncResult result)
        {
            if (result != null)
            {
                // The result must be an AsyncResult from a delegate BeginInvoke. Otherwise the
                // cast throws.
                ReconnectCountExceededDelegate asyncDelegate = ((AsyncResult)result).AsyncDelegate as ReconnectCountExceededDelegate;

                if (asyncDelegate != null)
                {
                    asyncDelegate.EndInvoke(result);
                }
            }
        }

        /// <summary>
        /// Determines whether [is reconnect count within limits] [the specified switch].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is reconnect count within limits] [the specified switch]; otherwise, <c>false</c>.
        /// </returns>
        private bool RetryCountExceeded()
        {
            // Strictly greater than the limit. With a limit of 3, failures 1 to 3 are within
            // limits and the 4th exceeds it.
            bool iscountexceeded = _retryCount > _currentSettings.BusinessRules.MaximumNumberOfRetriesBeforeShutdown;
            if (iscountexceeded) _retryCount = 0;
            return iscountexceeded;
        }

        private string GetConnectionString(ConnectionSettings connectionDetails)
        {
            string ipString = connectionDetails.Switch;

            if (ipString.Equals("0.0.0.0") || ipString.Equals("255.255.255.255"))
            {
                // The user name is compared in lower case, so ".SLO" and ".slo" both match. The
                // original case is kept in the returned path.
                string splittag = connectionDetails.User.ToLower();
                if ((splittag.Contains(".slo")) || (splittag.Contains(".ssh")))
                {
                    ipString = connectionDetails.User;
                }
            }
            return ipString;
        }


        /// <summary>
        /// Prepares for modify.
        /// </summary>
        /// <param name="currentSwitchIdentifier">The current switch identifier.</param>
        /// <param name="newConnectionSettings">The new connection settings.</param>
        private void PrepareConnectorForModify(int currentSwitchIdentifier, ConnectionSettings newConnectionSettings)
        {
            // The modify flag is raised first so that StartRetryingConnection and RetryConnection
            // step aside while the switch is being replaced.
            IsModifying = true;
            _sourceType = EstablishConnectionSource.Modify;
            // Shutdown Session
            if (Status == ConnectorStatus.RetrySleep) StopRetryingConnection();
            // Set Current details
            ShutdownAsync();
            // The new settings are written only after the shutdown has been started. The shutdown
            // callback reads _connectionSettings, so it may see either the old or the new address.
            SetCurrentConnectionDetails(newConnectionSettings,true);
        }

        private void SetCurrentConnectionDetails(ConnectionSettings connectionDetails, bool overWrite)
        {
            // Without overWrite, the first settings given are kept. A later Connect reuses them
            // and ignores the new details, except for the IP address passed to the session
            // handler.
            if (_connectionSettings == null || overWrite)
            {
                lock(_connectionSettingsSyncObject)
                {
                    _connectionSettings = connectionDetails;
                    // The identifier comes from the settings. A null connectionDetails throws
                    // here.
                    SwitchIdentifier = _connectionSettings.SwitchId;
                }
            }
        }

        /// <summary>
        /// Validates the switch details to establish if the switch can be connected with the settings.
        /// </summary>
        /// <param name="connectionDetails">The connection details.</param>
        /// <returns></returns>
        private ConnectorStatus ValidateSwitchDetails(ConnectionSettings connectionDetails)
        {
            try
            {
                // File-based settings, and a 0.0.0.0 entry whose user is a status file, skip the
                // locate, version and login checks and always validate as Connect.
                if (!connectionDetails.FileBased && GetConnectionString(connectionDetails) == connectionDetails.Switch)
                {
                    LocatedIPOffice ipo = null;
                    if (Exists(connectionDetails.SwitchIP, out ipo))
                    {
                        // Check that the switch meets the minimum compatible version.
                        if (!IsCompatibleIPOffice(_currentSettings.MinimumCompatibleVersion, ipo)) return (ConnectorStatus.IncompatibleSwitch);
                        
                        // Check that we can connect with the user name and password.
                        if (!CanConnectWith(connectionDetails)) return (ConnectorStatus.CouldNotConnectOnAsynTCPStream);
                    }
                    else
                    {
                        // Work around for the DA IP address
                        UpdateDAIPIfRequired(connectionDetails);
                        return ConnectorStatus.CouldNotFindSCN;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                return ConnectorStatus.CouldNotConnectOnAsynTCPStream;
            }
            return ConnectorStatus.Connect;
        }

        /// <summary>
        /// Updates the DA IP IF required due to DA/DT reconnections on the same switch.
        /// </summary>
        /// <param name="connectionDetails">The connection details.</param>
        private void UpdateDAIPIfRequired(ConnectionSettings connectionDetails)
        {
            try
            {
                if (connectionDetails.Switch == "192.168.42.1")
                {
                    // The forced update is skipped during retry sleep, so a retry loop does not
                    // send one on every attempt.
                    if (Status != ConnectorStatus.RetrySleep)
                    {
                        // Forcing the update with empty name and version clears _name and
                        // _firmwareVersion if the manager accepts it.
                        SendSwitchUpdateAsync(string.Empty, string.Empty, true);
                    }
                }
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
            }
        }

        /// <summary>
        /// Shuts down the session asynchronously.
        /// </summary>
        private void ShutdownAsync()
        {
            // Nothing is shut down when the status is Disconnect, and the wait event is not reset.
            if (Status == ConnectorStatus.Disconnect) return;

            ShutdownDelegate shutdownCommand = new ShutdownDelegate(ShutdownSessionIfAny);
            AsyncCallback asynCallback = new AsyncCallback(ShutdownResults);
            // The callback sets the session handler's IP address back to the configured switch
            // before EndInvoke, so a shutdown finishes against the current settings.
            shutdownCommand.BeginInvoke(new AsyncCallback(ShutdownResults), this);
            if (waitForShutdown != null)
            {
                // The wait is at most one second. After that, modification continues whether or
                // not ShutdownSessionIfAny has signalled.
                waitForShutdown.Reset();
                waitForShutdown.WaitOne(1000, false);
            }
        }

        /// <summary>
        /// Shutdowns the results.
        /// </summary>
        /// <param name="result">The result.</param>
        private void ShutdownResults(IAsyncResult result)
        {
            // EndInvoke is called only when the delegate is a ShutdownDelegate. Calling it
            // releases the async call's resources and rethrows any exception from the shutdown.
            ShutdownDelegate shutdownDelegate = ((AsyncResult)result).AsyncDelegate as ShutdownDelegate;
            if (shutdownDelegate != null)
            {
                // Ensure the session handler address matches the configuration settings before completing the shutdown
                if ((_sessionhandler != null) && (_connectionSettings != null))
                {
                    _sessionhandler.SetIpAddress(_connectionSettings.Switch);
                }
                shutdownDelegate.EndInvoke(result);
            }
        }

        /// <summary>
        /// Shutdowns the session.
        /// </summary>
        private void ShutdownSessionIfAny()
        {
            if (_sessionhandler != null)
            {
                // Licences are released only for a session that connected, and always before the
                // session is shut down.
                if (_sessionhandler.HasConnected()) 
                    _sessionhandler.PerformReleaseLicenceAction();
                _sessionhandler.ShutDown();
                UnRegisterDataAnalyser();
            }
            // Signals ShutdownAsync that the shutdown is done.
            if (waitForShutdown != null) waitForShutdown.Set();
        }
        
        #endregion
        
        /// <summary>
        /// Used to indicate how the processing of the connect was initated
        /// </summary>
        private enum EstablishConnectionSource {None, Connect, Modify}
        private delegate void SendUpdateDelegate(string switchName, string switchVersion);

        /// <summary>
        /// Delegate to handle shutdown of the session if any when modifying an existing connection, used to prepare for modify
        /// </summary>
        private delegate void ShutdownDelegate();
        
        /// <summary>
        /// Delegate for reconnection attempts that have exceeded the maximum allowable defined in the configuration settings
        /// </summary>
        /// <param name="IpAddress">The ip address of the session the has exceed the current retry count</param>
        /// <returns>true when notifications have been all performed successfully</returns>
        private delegate bool ReconnectCountExceededDelegate(string IpAddress);


    }
}
