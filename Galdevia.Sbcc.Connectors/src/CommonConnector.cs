namespace Galdevia.Sbcc.Connectors
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;

    using Galdevia.Sbcc.Calls;
    using Galdevia.Sbcc.Configuration;
    using Galdevia.Sbcc.Database;
    using Galdevia.Sbcc.Licences;
    using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
    using Galdevia.Sbcc.Sessions;

    /// <summary>
    /// Marks the type as not CLS-compliant, so the compiler does not warn about public members that
    /// break CLS rules.
    /// </summary>
    [CLSCompliant(false)]
    public class CommonConnector : ICommonConnector, IDisposable
    {
        #region members

        /// <summary>
        /// -1 until an id is assigned through Id.
        /// </summary>
        private int _id = -1;

        /// <summary>
        /// The text fields start as empty strings rather than null, but their setters store null as
        /// given.
        /// </summary>
        private string _name = string.Empty;

        private string _username = string.Empty;

        private string _password = string.Empty;

        private string _systemtype = string.Empty;

        /// <summary>
        /// MinValue until ConnectionTime is assigned.
        /// </summary>
        private DateTime _connectionTime = DateTime.MinValue;

        private string _ipa = string.Empty;

        private string _mac = string.Empty;

        private string _firmware = string.Empty;

        /// <summary>
        /// -1 until SwitchIdentifier is set; AddedSwitch tracks whether that has happened.
        /// </summary>
        private int _switchIdentifer = -1;

        /// <summary>
        /// Indicates if the switch identifier has been added.
        /// </summary>
        private bool _addedswitch = false;

        /// <summary>
        /// The _filename of the file containing recorded data.
        /// </summary>
        private string _filename;

        /// <summary>
        /// Specifies the extension event handler.
        /// </summary>
        private Galdevia.Sbcc.Sessions.ExtensionEvent _eExtensionEvent;

        /// <summary>
        /// Specifies the call event handler.
        /// </summary>
        private Galdevia.Sbcc.Sessions.CallEvent _eCallEvent;

        #endregion members

        #region properties

        /// <summary>
        /// Gets or sets the switch name.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets the switch's ip address.
        /// </summary>
        public virtual string IpAddress
        {
            get
            {
                return this._ipa;
            }

            set
            {
                this._ipa = value;
            }
        }

        /// <summary>
        /// Gets or sets the switch's mac address.
        /// </summary>
        public virtual string MacAddress
        {
            get
            {
                return this._mac;
            }

            set
            {
                this._mac = value;
            }
        }

        /// <summary>
        /// Gets or sets the firmware version currently running on the switch.
        /// </summary>
        public virtual string FirmwareVersion
        {
            get
            {
                return this._firmware;
            }

            set
            {
                this._firmware = value;
            }
        }

        /// <summary>
        /// Gets or sets the SwitchIdentifier
        /// </summary>
        public virtual int SwitchIdentifier
        {
            get { return this._switchIdentifer; }
            // Any assignment, including -1, sets AddedSwitch to true. Nothing here clears the flag
            // again, so AddedSwitch records that a value was assigned, not that the value is a
            // real identifier.
            set
            {
                this._switchIdentifer = value;
                this._addedswitch = true;
            }
        }

        /// <summary>
        /// Gets a value that specifies if the switch identifier has been added already.
        /// </summary>
        public bool AddedSwitch
        {
            get { return this._addedswitch; }
        }

        /// <summary>
        /// The name of the the file that contains recorded data.
        /// </summary>
        public string FileName
        {
            get
            {
                // A null or empty backing field reads as an empty string, so FileName never
                // returns null. For example, setting null and reading back gives "".
                if (string.IsNullOrEmpty(this._filename))
                {
                    return string.Empty;
                }
                else
                {
                    return this._filename;
                }
            }

            set
            {
                this._filename = value;
            }
        }

        /// <summary>
        /// Gets or sets the username.
        /// </summary>
        public virtual string UserName
        {
            get
            {
                return this._username;
            }

            set
            {
                this._username = value;
            }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public virtual string Password
        {
            get
            {
                return this._password;
            }

            set
            {
                this._password = value;
            }
        }

        /// <summary>
        /// Gets or sets the client's connect time.
        /// </summary>
        public virtual DateTime ConnectionTime
        {
            get
            {
                return this._connectionTime;
            }

            set
            {
                this._connectionTime = value;
            }
        }

        /// <summary>
        /// Gets the time that a message was last received.
        /// </summary>
        public virtual DateTime LastMessageTime
        {
            // MinValue stands for "no message time known", since no messages are tracked here.
            get
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Gets or sets the system type.
        /// </summary>
        public virtual string SystemType
        {
            get
            {
                return this._systemtype;
            }

            set
            {
                this._systemtype = value;
            }
        }

        /// <summary>
        /// Gets the decode state of the package.
        /// </summary>
        public virtual int State
        {
            // The base decode state is always 0.
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the extension event handler.
        /// </summary>
        public virtual Galdevia.Sbcc.Sessions.ExtensionEvent EExtensionEvent
        {
            get
            {
                return this._eExtensionEvent;
            }

            set
            {
                this._eExtensionEvent = value;
            }
        }

        /// <summary>
        /// Gets or sets the call event handler.
        /// </summary>
        public virtual Galdevia.Sbcc.Sessions.CallEvent ECallEvent
        {
            get
            {
                return this._eCallEvent;
            }

            set
            {
                this._eCallEvent = value;
            }
        }

        #endregion properties

        /// <summary>
        /// Contains the the client specific SBCCXML handler.
        /// </summary>
        public event SBCCXMLEvent eSBCCXMLEvent;

        /// <summary>
        /// Contains the the client specific CSTAXML handler.
        /// </summary>
        public event CSTAXMLEvent eCSTAXMLEvent;

        /// <summary>
        /// Contains the the client specific data pump handler.
        /// </summary>
        public event DataPumpNotification eDataPumpEvent;

        /// <summary>
        /// Trigger the clients SBCCXML handler.
        /// </summary>
        /// <returns>Always false.</returns>
        public bool TriggerSBCCXMLEvent()
        {
            // The handler runs only when a subscriber is attached; with none, the call does
            // nothing. The argument is always an empty string.
            if (this.eSBCCXMLEvent != null)
            {
                this.eSBCCXMLEvent(string.Empty);
            }

            // Returns false whether or not a handler ran, so the result never tells the caller if
            // anyone was notified.
            return false;
        }

        /// <summary>
        /// Trigger the clients CSTAXML handler.
        /// </summary>
        /// <returns>Always false.</returns>
        public bool TriggerCSTAXMLEvent()
        {
            if (this.eCSTAXMLEvent != null)
            {
                this.eCSTAXMLEvent(string.Empty);
            }

            return false;
        }

        /// <summary>
        /// Trigger the clients data pump handler.
        /// </summary>
        /// <returns>Always false.</returns>
        public bool TriggerDataPumpEvent()
        {
            if (this.eDataPumpEvent != null)
            {
                this.eDataPumpEvent(string.Empty);
            }

            return false;
        }

        #region ICommonConnector Members

        /// <summary>
        /// Gets the connection type of the connection manager that should initialize the different connections, cannot change unless there are more than two types of connection manager per media item. 
        /// For instance snapshot and fastupdate.
        /// </summary>
        public virtual CommonConnectorEnumeration ConnectionType
        {
            // The base connector always reports Switch; a connector of another kind must override
            // this.
            get { return CommonConnectorEnumeration.Switch; }
        }

        /// <summary>
        /// Null when the connector was built with a null manager, or after Dispose, until
        /// InitialiseConnectionManager is called again.
        /// </summary>
        public IDataConnectorManager CurrentConnectionManager
        {
            get
            {
                return this._connectionManager;
            }
        }

        /// <summary>
        /// The pump is stored as given; a null pump is accepted and replaces any earlier one.
        /// </summary>
        public virtual void InitialiseDataPump(IBaseDataPump pump)
        {
            this._dataPump = pump;
        }

        public virtual void InitialiseConnectionManager(Galdevia.Sbcc.Sessions.IDataConnectorManager manager)
        {
            this._connectionManager = manager;
        }

        #endregion ICommonConnector Members

        // connection manager to the database
        private IBaseDataPump _dataPump;

        private IDataConnectorManager _connectionManager;

        /// <summary>
        /// A null manager skips both initialisers, leaving CurrentConnectionManager and the data
        /// pump null until they are set through the initialise methods.
        /// </summary>
        public CommonConnector(IDataConnectorManager connectionManager)
        {
            if (connectionManager != null)
            {
                // Both initialisers are virtual, so a derived override runs here before the
                // derived constructor body has run. The manager is stored first, and the pump is
                // then read from that same manager's DataPump.
                this.InitialiseConnectionManager(connectionManager);
                this.InitialiseDataPump(connectionManager.DataPump);
            }
        }

        /// <summary>
        /// Only the two references are dropped; neither object has Dispose called on it here. After
        /// this, CurrentConnectionManager returns null.
        /// </summary>
        public virtual void Dispose()
        {
            this._dataPump = null;
            this._connectionManager = null;
        }

        /// <summary>
        /// The finalizer clears the same two references as Dispose.
        /// </summary>
        ~CommonConnector()
        {
            this._dataPump = null;
            this._connectionManager = null;
        }

        /// <summary>
        /// Unless overridden, the operations from here on do nothing: actions and state queries
        /// return false, so a connector that does not override them reports failure or "not in that
        /// state" rather than throwing.
        /// </summary>
        protected virtual bool StartOffLineSession(string fileName)
        {
            return false;
        }

        public virtual bool RunTo(int millisecondIncrement)
        {
            return false;
        }

        public virtual bool Replay()
        {
            return false;
        }

        public virtual int ReplayState()
        {
            // -1 marks that no replay state is available, unlike the 0 returned by State.
            return -1;
        }

        public virtual bool StopReplay()
        {
            return false;
        }

        protected virtual bool StartSnapShotSession(Stream dataStream)
        {
            return false;
        }

        // Switch Session
        public virtual bool StartSession(string ipAddress, string switchName)
        {
            return false;
        }

        /// <summary>
        /// This protected overload takes the destination and port as strings. The public overload
        /// below takes an IPAddress and an int port. Neither has any effect in this base type.
        /// </summary>
        protected virtual bool StartOnLineSession(string sessionDestination, string port, string sessionUserName, string sessionPassword)
        {
            return false;
        }

        /// <summary>
        /// Method for starting recordings from an online session.
        /// </summary>
        /// <param name="sessionDestination">Indicates the switch that the pim should connect to.</param>
        /// <param name="port">Indicates the tcp port number that the pim should connect to.</param>
        /// <param name="sessionUserName">Indicates the application's login name.</param>
        /// <param name="sessionPassword">Indicates the application's login password.</param>
        /// <returns>True for success otherwise false.</returns>
        public virtual bool StartOnLineSession(IPAddress sessionDestination, int port, string sessionUserName, string sessionPassword)
        {
            return false;
        }

        public virtual bool PopulateInitialInformation(bool merge)
        {
            return false;
        }

        public virtual bool PopulatePostInitialisation()
        {
            return false;
        }

        /// <summary>
        /// Gets a value that specifies whether the session is in stand alone or online mode.
        /// If true then it is working on online mode. Otherwise it is working in stand alone mode.
        /// </summary>
        /// <returns>True if it is working in online mode otherwise false.</returns>
        public virtual bool IsOnline()
        {
            return false;
        }

        public virtual bool HasConnected()
        {
            return false;
        }

        public virtual bool IsAvailable()
        {
            return false;
        }

        public virtual string GetHistory()
        {
            return string.Empty;
        }

        /// <summary>
        /// Values passed in are dropped, so GetHistory keeps returning an empty string.
        /// </summary>
        public virtual void AddHistory(string value)
        {
        }

        public virtual bool HasFailed()
        {
            return false;
        }

        public virtual bool Authenticated()
        {
            return false;
        }

        public virtual bool HasReceivedConfiguration()
        {
            return false;
        }

        public virtual bool HasRequestedUpdates()
        {
            return false;
        }

        public virtual bool ShutDown()
        {
            return false;
        }

        public virtual bool Paused
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Pause has no effect, so Paused stays false and Resume also returns false.
        /// </summary>
        public virtual bool Pause()
        {
            return false;
        }

        public virtual bool Resume()
        {
            return false;
        }

        public virtual bool ExtractSwitchData(bool merge, DateTime eventTime)
        {
            return false;
        }

        public virtual bool InitialisationComplete(bool merge)
        {
            return false;
        }

        public virtual int AddSwitchToDatabase()
        {
            // -1 means no switch was added; it matches the unset default of SwitchIdentifier and
            // Id.
            return -1;
        }

        public virtual bool RegisterDataAnalyser()
        {
            return false;
        }

        public virtual bool UnRegisterDataAnalyser()
        {
            return false;
        }

        public virtual bool NotifyRealTimeEngine()
        {
            return false;
        }

        public virtual bool ExtractCallList(object sender, int switchIdentifier, object data, DateTime eventTime)
        {
            return false;
        }

        public virtual bool ExtractAgents(object sender, object data, DateTime eventTime, long transactionValue)
        {
            return false;
        }

        public virtual bool ExtractHuntGroups(object sender, object data)
        {
            return false;
        }

        public virtual bool ExtractTrunks(object sender, object data)
        {
            return false;
        }

        public virtual bool InitializeConnection(bool merge)
        {
            return false;
        }

        public virtual bool DecodeData(object data_event)
        {
            return false;
        }

        public virtual bool SupportsIUserHandler()
        {
            return false;
        }

        public virtual bool ExecuteCommand(string commandAction)
        {
            return false;
        }

        /// <summary>
        /// Both overloads return null, meaning no result object, whatever action is requested.
        /// </summary>
        public virtual object PerformExtensionAction(ExtensionActionEnumeration action, object user)
        {
            return null;
        }

        public virtual object PerformExtensionAction(ExtensionActionEnumeration action, object user, object additionalData)
        {
            return null;
        }

        /// <summary>
        /// Both hunt group overloads return null for every action.
        /// </summary>
        public virtual object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup)
        {
            return null;
        }

        public virtual object PerformHuntGroupAction(HuntGroupActionEnumeration action, object huntGroup, object additionalData)
        {
            return null;
        }

        /// <summary>
        /// licenceIndex is passed by reference but left untouched here, so the caller gets back the
        /// value it passed in.
        /// </summary>
        public virtual object PerformLicenceAction(LicenceType licenceType, LicenceActionEnumeration action, string identifier, string name, ref int licenceIndex)
        {
            return null;
        }

        /// <summary>
        /// Both switch action overloads return null for every action.
        /// </summary>
        public virtual object PerformSwitchAction(SwitchActionEnumeration action)
        {
            return null;
        }

        public virtual object PerformSwitchAction(SwitchActionEnumeration action, object additionalData)
        {
            return null;
        }

        public virtual bool PerformNetworkAction(NetworkDetails networkDetails)
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null before
        /// enumerating.
        /// </summary>
        public virtual List<string> GetCalls(bool includeDestroyed)
        {
            return null;
        }

        /// <summary>
        /// Returns null in the same way as GetCalls, not an empty list.
        /// </summary>
        public virtual List<SimpleCallData> GetCallsEx(bool includeDestroyed)
        {
            return null;
        }

        /// <summary>
        /// Null means no switch object is available.
        /// </summary>
        public virtual object GetSwitch()
        {
            return null;
        }

        /// <summary>
        /// The value is dropped, so GetConnecting keeps returning false whatever is passed.
        /// </summary>
        public virtual void SetConnecting(bool bConnecting)
        {
        }

        public virtual bool GetConnecting()
        {
            return false;
        }

        public virtual void ForceAdvancedUpdate()
        {
        }

        public virtual void Reconnect()
        {
        }

        public virtual bool ResetCurrentState(string userName, Galdevia.Sbcc.Devices.UserAgentState requestState)
        {
            return false;
        }

        #region ICommonConnector Members

        /// <summary>
        /// Gets or sets the connector's unique id.
        /// </summary>
        public virtual int Id
        {
            get
            {
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Gets a value that specifies if the data connector manager has been initialised.
        /// </summary>
        public virtual bool IsDataConnectorManagerInitialised
        {
            // Always false, even when the constructor stored a connection manager.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The setter discards the value, so IsModifying always reads false unless overridden.
        /// </summary>
        public virtual bool IsModifying
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the connector's connection status. Please note that this may not be a live refelection of the current connection as it used for Add and Modify only.
        /// </summary>
        public virtual ConnectorStatus Status
        {
            // Always reads Disconnected, and assignments are discarded, so a status set on this
            // base type is not kept.
            get
            {
                return ConnectorStatus.Disconnected;
            }
            set
            {
            }
        }

        /// <summary>
        /// Determines if the switch already exists.
        /// </summary>
        /// <param name="switchIPAddress">The switch's ip address.</param>
        /// <returns>True if the switch already exists, otherwise false</returns>
        public virtual bool Exists(IPAddress switchIPAddress)
        {
            // Always false, so every address looks new to callers of the base type.
            return false;
        }

        /// <summary>
        /// Cheks if the connector can connect to the current switch
        /// </summary>
        /// <param name="connection">the ConnectionSettings object specifying the connection options.</param>
        /// <returns>True if the connector can connect with the connection settings passed in, otherwise false.</returns>
        public virtual bool CanConnectWith(ConnectionSettings connection)
        {
            // Always false, so no connection settings are accepted unless overridden.
            return false;
        }

        /// <summary>
        /// Checks if the current switch connector is compatible with the connection settings.
        /// </summary>
        /// <param name="connection">The object containing the connection settings.</param>
        /// <param name="minimumCompatibleVersion">The minimum switch version that is compatible</param>
        /// <returns>True if the switch is compatible with the connection settings, otherwise false.</returns>
        public virtual bool IsCompatible(ConnectionSettings connection, SwitchVersion minimumCompatibleVersion)
        {
            // Always false, whatever minimum version is given.
            return false;
        }

        /// <summary>
        /// Modifies the switch associated to the connector with the new switch.
        /// </summary>
        /// <param name="currentSwitchIdentifier">the current switch identifier</param>
        /// <param name="newSwitchConnectionSettings">the connection settings object of the new switch.</param>
        /// <returns>Connected successfully, Connection failed or Failed to authenticate successfully.</returns>
        /// <remarks>
        /// Please note, if the current switch is connected it will be disconnected. If the new switch is to be connected it will not be connected as yet. 
        /// Connection will be done by the Galdevia.Sbcc.Collector prior to adding it to the interface.
        /// </remarks>
        public virtual ConnectorStatus ModifyCurrentSwitch(int currentSwitchIdentifier, ConnectionSettings newSwitchConnectionSettings)
        {
            // Returning Incompatible means a connector that does not override this never accepts a
            // replacement switch.
            return ConnectorStatus.Incompatible;
        }

        /// <summary>
        /// Connects to the new switch
        /// </summary>
        /// <param name="connectionDetails">The connection parameters.</param>
        /// <returns>Connected successfully, Connection failed or Failed to authenticate successfully.</returns>
        /// <remarks>
        /// Please note, if the current switch is connected it will be disconnected. If the new switch is to be connected it will not be connected as yet. 
        /// Connection will be done by the Galdevia.Sbcc.Collector prior to adding it to the interface.
        /// </remarks>
        public virtual ConnectorStatus Connect(ConnectionSettings connectionDetails)
        {
            // Returns Incompatible, the same result as ModifyCurrentSwitch, so no switch counts as
            // connectable here.
            return ConnectorStatus.Incompatible;
        }

        /// <summary>
        /// Disconnects the current switch
        /// </summary>
        public virtual ConnectorStatus Disconnect()
        {
            // Reports FailedConnection rather than Disconnected.
            return ConnectorStatus.FailedConnection;
        }

        /// <summary>
        /// Connects to the new switch asynchronously
        /// </summary>
        /// <param name="connectionDetails">Details of the connection settings that the switch connector should connect with.</param>
        /// <returns>Connected successfully, Connection failed or Failed to authenticate successfully.</returns>
        /// <remarks>
        /// Please note, if the current switch is connected it will be disconnected. If the new switch is to be connected it will not be connected as yet. 
        /// Connection will be done by the Galdevia.Sbcc.Collector prior to adding it to the interface.
        /// </remarks>
        public virtual ConnectorStatus ConnectAsync(ConnectionSettings connectionDetails)
        {
            // Returns at once with Incompatible; no asynchronous work is started.
            return ConnectorStatus.Incompatible;
        }

        /// <summary>
        /// Starts retrying the connection.
        /// </summary>
        public virtual void StartRetryingConnection()
        {
        }

        /// <summary>
        /// Stops retrying the connection.
        /// </summary>
        public virtual void StopRetryingConnection()
        {
        }

        #endregion ICommonConnector Members
    }
}
