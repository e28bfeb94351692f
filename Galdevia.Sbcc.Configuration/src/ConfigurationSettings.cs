using Galdevia.Sbcc.Support;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Configuration
{
    //----------------------------------------------------------------------------------------
    /// <summary>
    /// Configuration settings
    /// </summary>
    /// <remarks>
    /// This class should be a singleton so that it can be accessed consistently
    /// from all entities in the object model.
    /// </remarks>
    //----------------------------------------------------------------------------------------
    [Serializable]
    public partial class ConfigurationSettings : IConfigurationSettings
    {
        //----------------------------------------------------------------------------------------
        // Private and Protected fields
        //----------------------------------------------------------------------------------------
        #region Private / Protected Fields

        FileSystemWatcher awatcher;
        private int SettingId;
        private SwitchVersion _minimumCompatibleVersion;
        private DefaultSwitch _defaultSwitchdetails;
        private int _mSwitchCapacity;
        private static int _settingCount = 0;

        private bool _initialised = false;
        private string _settingFileName = string.Empty;
        private Collection<ConnectionSettings> _connections = new Collection<ConnectionSettings>();

        private bool _virtualDataPump = false;
        private bool _allowPhysicalConnection = true;
        private bool _allowDataDumpReconnection = true;
        private int _maximumInitialisationTime = 120; //120 seconds timeout for initialisation => 2 minutes
        private int _unlimitedLicenceValue = 2000;

        private bool _logToFile = true;
        private bool _performMerge = false;

        private bool _performBitArrayLogicValidation = false;
        private bool _performBitArrayValidation = false;
        private bool _performBitArrayOptimisation = true;
        private bool _allowWhoIs2 = true;

        private bool _allowCoreServices = false;

        private string _datasourceType = "RTCE3";
        private string _datasource = "localhost";
        private string _catalogue = "8135";
        private string _serviceName = "GaldeviaSbccRTSvc/Service";
        private bool _tcpMode = false;
     
        private bool _asynchronous = true;
        private bool _integratedsecurity = false;
        private string _userid = "";
        private string _userpassword = "";
        private initialRetrievalType _retrivalType = initialRetrievalType.ResumeFromCheckpoint;

        private int _managementServicePort = 8128;
        private int _licenceServicePort = 8130;
        private int _webServicePort = 8127;
        private string _webServiceHost = "localhost";

        private bool _sessionQueue = true;
        /// <summary>
        /// In milliseconds: 60000 is one minute.
        /// </summary>
        private int _housekeepingPeriod = 60000;

        private BusinessRuleSettings _businessRules = new BusinessRuleSettings();
        private bool _includeMilliseconds = false;

        private DateTime _switchTime = DateTime.MinValue;

        private string _licenceCallBack = string.Empty;
        private IPAddressArrayProxy _ipProxy = null;
        private IPAddressStringArrayProxy _ipStringProxy = null;
        private SwitchTypeArrayProxy _switchTypeProxy = null;
        private PortArrayProxy _portProxy = null;
        private NameArrayProxy _nameProxy = null;
        private PasswordArrayProxy _passwordProxy = null;
        private ConnectionSettingsProxy _settingsProxy = null;
        #endregion

        /// <summary>
        /// Create settings with the default switch details
        /// </summary>
        public ConfigurationSettings()
        {
            // The counter is static and shared by all instances, including those created by the
            // deserialiser. Instances are numbered from 0 in creation order.
            SettingId = _settingCount;
            _settingCount++;
            _minimumCompatibleVersion = new SwitchVersion(5, 0, 0);
            _defaultSwitchdetails = new DefaultSwitch();
            _mSwitchCapacity = 1;
        }

        #region Public Properties
        //------------------------------------------------------------------------
        // Public Properties
        //------------------------------------------------------------------------
        /// <summary>
        /// Set switch time depending on settings
        /// </summary>
        [XmlIgnore]
        public DateTime CurrentTime
        {
            get
            {
                // Without switch times the local clock is used. With them, the stored switch time
                // is returned unchanged until it is set again, so it does not advance by itself.
                if (!_businessRules.UseSwitchTimes)
                {
                    return GetCurrentTime();
                }
                else
                {
                    // DateTime.MinValue means no switch time has been set yet, so the local clock
                    // is used.
                    if (_switchTime == DateTime.MinValue)
                    {
                        return GetCurrentTime();
                    }
                    else
                    {
                        return _switchTime;
                    }

                }
            }
            // Stores the value and drops its sub-second part. At 10,000,000 ticks per second,
            // 12:00:05.750 carries 7,500,000 extra ticks, and removing them gives 12:00:05.000.
            set
            {
                _switchTime = value;

                //remove milliseconds from the switch time for the first event
                long ticks = _switchTime.Ticks;
                ticks = ticks % TimeSpan.TicksPerSecond;
                _switchTime = _switchTime.AddTicks(-ticks);
            }
        }

        private DateTime GetCurrentTime()
        {
            // Without milliseconds, the time is truncated to the whole second in the same way as
            // the switch time.
            if (_includeMilliseconds)
            {
                return DateTime.Now;
            }
            else
            {
                DateTime ctime = DateTime.Now;
                long ticks = ctime.Ticks;
                ticks = ticks % TimeSpan.TicksPerSecond;
                ctime = ctime.AddTicks(-ticks);
                return ctime;
            }
        }

        /// <summary>
        /// Return true when the settings have been
        /// defined via an open settings file
        /// </summary>
        [XmlIgnore]
        public bool Initialised
        {
            get { return this._initialised; }
        }

        //========================================================================
        // Current connection selection control 
        //========================================================================

        [XmlIgnore]
        public string LicenceCallBack
        {
            get { return _licenceCallBack; }
            set { _licenceCallBack = value; }
        }


        /// <summary>
        /// Return the number of switches supported by the settings
        /// </summary>
        [XmlIgnore]
        public int SwitchCount
        {
            get
            {
                // The collection can become null through the SwitchConnections setter, and null
                // counts as no switches.
                if (this._connections != null)
                    return this._connections.Count;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Return an array of switches defined in the settings
        /// </summary>
        [XmlIgnore]
        public IPAddressArrayProxy CurrentSwitch
        {
            // Each proxy is built once, on first access, around whatever collection _connections
            // holds at that moment. Assigning SwitchConnections later does not rebuild proxies
            // that already exist.
            get
            {
                if (this._ipProxy == null)
                    this._ipProxy =
                            new IPAddressArrayProxy(this._connections);

                return this._ipProxy;
            }
        }

        [XmlIgnore]
        public IPAddressStringArrayProxy  SwitchIP
        {
            get
            {
                if (this._ipStringProxy  == null)
                    this._ipStringProxy  =
                            new IPAddressStringArrayProxy(this._connections);

                return this._ipStringProxy ;
            }
            set
            {
                _ipStringProxy = value;
            }
        }

        /// <summary>
        /// Return an array of switch management ports
        /// defined in the settings
        /// </summary>
        [XmlIgnore]
        public PortArrayProxy CurrentPort
        {
            get
            {
                if (this._portProxy == null)
                    this._portProxy =
                            new PortArrayProxy(this._connections);

                return this._portProxy;
            }
            set { _portProxy = value; }
        }

        /// <summary>
        /// Return an array of switch types
        /// defined in the settings
        /// </summary>
        [XmlIgnore]
        public SwitchTypeArrayProxy CurrentSwitchType
        {
            get
            {
                if (this._switchTypeProxy == null)
                    this._switchTypeProxy =
                            new SwitchTypeArrayProxy(this._connections);

                return this._switchTypeProxy;
            }
            set { _switchTypeProxy = value; }
        }        /// <summary>
        /// Return an array of switch user names
        /// defined in the settings
        /// </summary>
        [XmlIgnore]

        public NameArrayProxy CurrentUser
        {
            get
            {
                if (this._nameProxy == null)
                    this._nameProxy =
                            new NameArrayProxy(this._connections);

                return this._nameProxy;
            }
            set { _nameProxy = value; }
        }

        /// <summary>
        /// Return an array of switch management
        /// password defined in the settings
        /// </summary>
        [XmlIgnore]
        public PasswordArrayProxy CurrentPassword
        {
            get
            {
                if (this._passwordProxy == null)
                    this._passwordProxy =
                            new PasswordArrayProxy(this._connections);

                return this._passwordProxy;
            }
            set { _passwordProxy = value; }
        }

        /// <summary>
        /// Return the type of warehouse
        /// </summary>
        public string DataSourceType
        {
            get { return _datasourceType; }
            set { _datasourceType = value; }
        }

        /// <summary>
        /// Return the server host name for ConnectionString
        /// </summary>
        public string DataSource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// Return a port number for ConnectionString
        /// </summary>
        public string Catalogue
        {
            get { return _catalogue; }
            set { _catalogue = value; }
        }

        /// <summary>
        /// Return a service name for ConnectionString
        /// </summary>
        public string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }

        /// <summary>
        /// Return TcpMode for ConnectionString
        /// </summary>
        public bool TCPMode
        {
            get { return _tcpMode; }
            set { _tcpMode = value; }
        }

        /// <summary>
        /// Return IntegratedSecurity for ConnectionString
        /// </summary>
        public bool IntegratedSecurity
        {
            get { return _integratedsecurity; }
            set { _integratedsecurity = value; }
        }

        /// <summary>
        /// Return a user name for ConnectionString
        /// </summary>
        public string UserId
        {
            get { return _userid; }
            set { _userid = value; }
        }

        /// <summary>
        /// Return a user password for ConnectionString
        /// </summary>
        public string UserPassword
        {
            get { return _userpassword; }
            set { _userpassword = value; }
        }

        /// <summary>
        /// Return Asynchronous flag for ConnectionString
        /// </summary>
        public bool Asynchronous
        {
            get { return _asynchronous; }
            set { _asynchronous = value; }
        }


        /// <summary>
        /// Return Retrieval type
        /// </summary>
        public initialRetrievalType RetrievalType
        {
            get { return _retrivalType; }
            set { _retrivalType = value; }
        }

        /// <summary>
        /// Return a web service port number
        /// </summary>
        public int WebServicePort
        {
            get { return _webServicePort; }
            set { _webServicePort = value; }
        }

        /// <summary>
        /// Return a web service host name
        /// </summary>
        public string WebServiceHost
        {
            get { return _webServiceHost; }
            set { _webServiceHost = value; }
        }

        /// <summary>
        /// Return the Licence Service TCP port number
        /// </summary>
        public int LicenceServicePort
        {
            get { return _licenceServicePort; }
            set { _licenceServicePort = value; }
        }

        /// <summary>
        /// Return the Management Service TCP port number
        /// </summary>
        public int ManagementServicePort
        {
            get { return _managementServicePort; }
            set { _managementServicePort = value; }
        }

        /// <summary>
        /// Return the Housekeeping period of the service in ms
        /// </summary>
        public int HousekeepingPeriod
        {
            get { return _housekeepingPeriod; }
            set { _housekeepingPeriod = value; }
        }

        /// <summary>
        /// Return the Session Queue flag
        /// </summary>
        public bool SessionQueue
        {
            get { return _sessionQueue; }
            set { _sessionQueue = value; }
        }

        /// <summary>
        /// The collection of switch connection settings
        /// </summary>
        /// <remarks>Public for serialisation</remarks>
        public Collection<ConnectionSettings> SwitchConnections
        {
            get { return this._connections; }
            set { this._connections = value; }
        }
        
        #endregion

        //------------------------------------------------------------------------
        // Protected Properties
        //------------------------------------------------------------------------
        #region Protected Properties

        /// <summary>
        /// Proxy for the SwitchConnections settings
        /// </summary>
        /// <remarks>The implement as a proxy is required to cope with
        /// serialisation where the field may not yet be initialised. </remarks>
        [XmlIgnore]
        private ConnectionSettingsProxy Connections
        {
            get
            {
                if (this._settingsProxy == null)
                    this._settingsProxy =
                            new ConnectionSettingsProxy(this._connections);

                return this._settingsProxy;
            }
            set { this._settingsProxy = value; }
        }
        //------------------------------------------------------------------------
        #endregion

        public string SettingFileName
        {
            get
            {
                return _settingFileName;
            }

            // SettingFileName is a public read/write property, so it is written to the XML and
            // this setter also runs during deserialisation with the stored value. The watcher is
            // created only once, for the first non-empty name whose directory exists. Later names,
            // or clearing the name, leave that watcher where it is.
            set // called when a configuration file is saved or opened
            {
                _settingFileName = value;
                if (!string.IsNullOrEmpty(value))
                {
                    if (awatcher == null)
                    {
                        try
                        {
                            // A bare file name gives an empty directory and a root path gives
                            // null. Directory.Exists is false for both, so no watcher is created.
                            string FilePath = Path.GetDirectoryName(_settingFileName);
                            if (Directory.Exists(FilePath))
                            {
                                string ConfigPath = Path.GetExtension(_settingFileName);
                                // Watches every file with the same extension in that directory,
                                // for example "*.xml". An empty extension gives "*", which watches
                                // all files there. The Changed handler narrows this to the one
                                // settings file.
                                awatcher = new FileSystemWatcher(FilePath, "*" + ConfigPath);

                                awatcher.EnableRaisingEvents = true;
                                awatcher.Changed += awatcher_Changed;
                            }
                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }
                    }
                }

            }
        }

        void awatcher_Changed(object sender, FileSystemEventArgs e)
        {
            // This is an exact, case-sensitive string comparison. A reload happens only when the
            // stored name matches the full path form the watcher reports.
            if (e.FullPath.Equals(_settingFileName))
            {
                ReopenSettings();
            }
        }


        //=========================================================================
        // Business rule properties
        //=========================================================================
        #region Business Rule Properties

        /// <summary>
        /// Perform datadump and subsequent overlap merges ?
        /// </summary>
        public bool AllowPerformMerge
        {
            get { return _performMerge; }
            set { _performMerge = value; }
        }

        public bool AllowWhoIs2
        {
            get { return _allowWhoIs2; }
            set { _allowWhoIs2 = value; }
        }

        public bool AllowCoreServices
        {
            get { return _allowCoreServices; }
            set { _allowCoreServices = value; }
        }

        /// <summary>
        /// Perform bit array logic validation based on DataAnalyser settings
        /// </summary>
        public bool PerformBitArrayLogicValidation
        {
            get { return this._performBitArrayLogicValidation; }
            set { this._performBitArrayLogicValidation = value; }
        }

        /// <summary>
        /// Perform bit array validation ?
        /// </summary>
        public bool PerformBitArrayValidation
        {
            get { return this._performBitArrayValidation; }
            set 
            { 
                this._performBitArrayValidation = value;
            }
        }

        /// <summary>
        /// Perform bit array optimisation
        /// </summary>
        /// <remarks>a domain model property, not a datasource property</remarks>
        public bool PerformBitArrayOptimisation
        {
            get { return this._performBitArrayOptimisation; }
            set { this._performBitArrayOptimisation = value; }
        }

        /// <summary>
        /// Allow connection to physical switch ?
        /// </summary>
        public bool AllowPhysicalConnection
        {
            get { return _allowPhysicalConnection; }
            set { _allowPhysicalConnection = value; }
        }

        /// <summary>
        /// Use virtual data pump ?
        /// </summary>
        public bool VirtualDataPump
        {
            get { return _virtualDataPump; }
            set { _virtualDataPump = value; }
        }

        /// <summary>
        /// Allow a data dump connection to be opened ?
        /// </summary>
        public bool AllowDataDumpReconnection
        {
            get { return this._allowDataDumpReconnection; }
            set { this._allowDataDumpReconnection = value; }
        }
  
        /// <summary>
        /// Log data events to LogFile ?
        /// </summary>
        public bool LogToFile
        {
            get { return this._logToFile; }
            set { _logToFile = value; }
        }

        /// <summary>
        /// Access to business rule settings
        /// </summary>
        public BusinessRuleSettings CurrentBusinessRules
        {
            // The setter replaces the object, whereas Assign copies into the existing one. A
            // caller that cached BusinessRules before a set keeps the old object.
            get { return this._businessRules; }
            set { this._businessRules = value; }
        }

        /// <summary>
        /// Access to business rule settings
        /// </summary>
        public IBusinessRuleSettings BusinessRules
        {
            // Returns the same object as CurrentBusinessRules, typed as the interface.
            get { return this._businessRules; }
        }
        #endregion

        //-----------------------------------------------------------------------
        // Public methods
        //-----------------------------------------------------------------------
        #region Public methods

        /// <summary>
        /// Add an empty switch to the settings
        /// </summary>
        /// <returns>true if successful</returns>
        public bool AddSwitch()
        {
            // Uses IPAddress.None with port -1 and empty credentials.
            return AddSwitch(IPAddress.None, -1, string.Empty, string.Empty);
        }

        /// <summary>
        /// Add a switch to the settings by value
        /// </summary>
        /// <param name="address">The switch address</param>
        /// <param name="port">The switch management port (usually 50804)</param>
        /// <param name="name">The switch user ID (usually cust)</param>
        /// <param name="password">The switch password</param>
        /// <returns>true if successful</returns>
        public bool AddSwitch(System.Net.IPAddress address,
                              int port,
                              string name, 
                              string password)
        {
            ConnectionSettings newconn =
                            new ConnectionSettings(address, port, name, password);

            if (this._connections == null)
            {
                this._connections = new Collection<ConnectionSettings>();
            }

            // Only one connection reporting IsEmpty may exist at a time, and a second one is
            // refused with false. Non-empty connections are appended even when their address is
            // already present.
            if (newconn.IsEmpty())
            {
                foreach( ConnectionSettings c in _connections)
                {
                    if (c.IsEmpty())
                        return false;
                }
                _connections.Add(newconn);
            }
            else
            {
                _connections.Add(newconn);
            }

            return true;
        }
 
        /// <summary>
        /// Remove a switch from the settings
        /// </summary>
        /// <param name="address">The switch's address</param>
        /// <returns>true if successful</returns>
        public bool RemoveSwitch(System.Net.IPAddress address)
        {
            ConnectionSettings conn = null;

            // When several connections share the address, the last match is the one removed. Only
            // that one goes, and the others stay.
            foreach (ConnectionSettings c in this._connections)
            {
                if (c.SwitchIP.Equals(address))
                    conn = c;
            }

            if (conn != null)
            {
                if (this._connections != null)
                {
                    this._connections.Remove(conn);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clear all switches from the settings
        /// </summary>
        /// <returns>true if successful</returns>
        public bool ClearSwitches()
        {
            if (this._connections != null)
                this._connections.Clear();

            return true;
        }

        /// <summary>
        /// Returns empty unless both DataSource and Catalogue are set; ServiceName may be empty.
        /// Booleans are written as True or False. With the defaults, the result is "Data
        /// Source=localhost;Initial Catalog=8135;Service Name=GaldeviaSbccRTSvc/Service;TCP
        /// Mode=False;Integrated Security=False;User ID=;Password=;Asynchronous
        /// Processing=True;MultipleActiveResultSets=True;Application Name=IPOCCR Data Analyser;".
        /// </summary>
        public string ConnectionString
        {
            get
            {
                if (!string.IsNullOrEmpty(this.DataSource)
                     && !string.IsNullOrEmpty(this.Catalogue))
                {
                    StringBuilder builder = new StringBuilder();
                    builder.Append("Data Source=");
                    builder.Append(DataSource); // computer name on which the IPO should be started
                    builder.Append(";");
                    builder.Append("Initial Catalog=");
                    builder.Append(Catalogue); // port
                    builder.Append(";");
                    builder.Append("Service Name=");
                    builder.Append(ServiceName); // RTCE service URL 
                    builder.Append(";");
                    builder.Append("TCP Mode=");
                    builder.Append(TCPMode); // soap.tcp mode
                    builder.Append(";");
                    builder.Append("Integrated Security=");
                    builder.Append(IntegratedSecurity);
                    builder.Append(";");
                    // add only when IntegratedSecurity=False
                    if (!IntegratedSecurity)
                    {
                        builder.Append("User ID="); // user name
                        builder.Append(UserId);
                        builder.Append(";");
                        builder.Append("Password="); // password
                        builder.Append(UserPassword);
                        builder.Append(";");
                    }

                    builder.Append("Asynchronous Processing=");
                    builder.Append(Asynchronous);
                    builder.Append(";");
                    builder.Append("MultipleActiveResultSets=");
                    builder.Append("True");
                    builder.Append(";");
                    builder.Append("Application Name=");
                    builder.Append("IPOCCR Data Analyser");
                    builder.Append(";");

                    return builder.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        
        /// <summary>
        /// On a match, overwrites DataSourceType, Catalogue, DataSource and ServiceName and adjusts
        /// the security and TCP flags. On no match, returns false and changes nothing.
        /// </summary>
        public bool AddRTCEUrl(string value)
        {
            // The address group takes the host name or numeric address up to any port or path.
            // When no host is given, address is empty and ConnectionString then returns empty
            // because DataSource is empty.
            Match matcher = Regex.Match(value,
               @"^(?<protocol>(soap.tcp|http|ftp|https))\://(?<address>[a-zA-Z0-9\-\.]+)?(\:(?<port>[0-9]*))?(/)?(?<path>\S*?$)");

            if (matcher != null && matcher.Success)
            {
                string address = matcher.Groups["address"].Value;
                string protocol = matcher.Groups["protocol"].Value;
                string path = matcher.Groups["path"].Value;
                string port = matcher.Groups["port"].Value;

                // The case-insensitive .asmx test picks the type and its default port first, RTCE
                // with 80 or RTCE3 with 8135. An explicit port below then overrides either
                // default, so this order must be kept.
                if (path.ToLowerInvariant().Contains(".asmx"))
                {
                    DataSourceType = "RTCE";
                    Catalogue = "80";
                }
                else
                {
                    DataSourceType = "RTCE3";
                    Catalogue = "8135";
                }
                DataSource = address;
                if (!string.IsNullOrEmpty(port))
                {
                    Catalogue = port;
                }
                // The optional slash is consumed before the path group, so ServiceName holds the
                // path without its leading slash.
                ServiceName = path;

                // soap.tcp leaves IntegratedSecurity as it was. https turns it on, and any other
                // scheme turns it off.
                if (protocol.Equals("soap.tcp", StringComparison.InvariantCultureIgnoreCase))
                {
                    TCPMode = true;
                }
                else
                {
                    if (protocol.Equals("https", StringComparison.InvariantCultureIgnoreCase))
                    {
                        IntegratedSecurity = true;
                        TCPMode = false;
                    }
                    else
                    {
                        IntegratedSecurity = false;
                        TCPMode = false;
                    }
                }


                return true;
            }

            return false;
        }

        #endregion

        //-----------------------------------------------------------------------

        /// <summary>
        /// Maximum time period for initilisation. If 0 then unlimited.
        /// </summary>
        public int MaximumInitialisationTime
        {
            get { return this._maximumInitialisationTime; }
            set { this._maximumInitialisationTime = value; }
        }

        public int UnlimitedLicenceValue
        {
            get { return this._unlimitedLicenceValue; }
            set { this._unlimitedLicenceValue = value; }
        }


        //=========================================================================
        // File properties
        //=========================================================================
        #region File Properties

        /// <summary>
        /// Get/set the flag to include milliseconds in the switch time
        /// </summary>
        public bool IncludeMilliseconds
        {
            get { return this._includeMilliseconds; }
            set { this._includeMilliseconds = value; }
        }

        /// <summary>
        /// The minimum compatible switch supported by the application.
        /// </summary>
        [XmlIgnore]
        public SwitchVersion MinimumCompatibleVersion
        {
            get { return this._minimumCompatibleVersion; }
        }

        /// <summary>
        /// The maximum number of switches the application will support.
        /// </summary>
        [XmlIgnore()]
        public int SwitchCapacity
        {
            get { return this._mSwitchCapacity; }
        }

        /// <summary>
        /// Details of the default devices to be used.
        /// </summary>
        [XmlIgnore()]
        public DefaultSwitch DefaultSwitchDetails
        {
            get { return this._defaultSwitchdetails; }
        }

        #endregion

    }

    //-------------------------------------------------------------------------------
    // STATIC METHODS
    //-------------------------------------------------------------------------------
    #region Static Methods

    public partial class ConfigurationSettings
    {
        /// <summary>
        /// Open the supplied settings file
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static ConfigurationSettings OpenSettings(string Filename)
        {
            ConfigurationSettings settings = null;

            //if the string is a valid file then open it!
            if (FileExists(Filename) == true)
            {
                try
                {
                    settings = LoadSettings(Filename);
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    settings = new ConfigurationSettings();
                }

                return settings;

            }
            else
            {
                settings = new ConfigurationSettings();
                settings._initialised = true;
                settings.SettingFileName = Filename;
                return settings;
            }

        }
        /// <summary>
        /// Throws on unreadable or malformed XML; callers catch and log. The deserialiser builds
        /// the object through the parameterless constructor, so _initialised is false until it is
        /// set below.
        /// </summary>
        private static ConfigurationSettings LoadSettings(string Filename)
        {
            ConfigurationSettings settings;

            XmlSerializer ser = new XmlSerializer(typeof(ConfigurationSettings));
            ser.UnknownElement += new XmlElementEventHandler(ser_UnknownElement);
            string afiletext = File.ReadAllText(Filename);
            // The text is patched before parsing so that values that are exactly one of the
            // listed lower-case words reach the serialiser in capitalised form.
            afiletext = PatchConfigFile(afiletext);
            TextReader rdreader = new StringReader(afiletext);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are rejected and no external resources are resolved while reading the file.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(rdreader, readerSettings);
            settings = (ConfigurationSettings)ser.Deserialize(xmlReader);
            xmlReader.Close();
            // Setting the file name after deserialisation starts the file watcher for the loaded
            // instance.
            settings._initialised = true;
            settings.SettingFileName = Filename;
            rdreader.Close();
            rdreader.Dispose();
            rdreader = null;
            ser = null;

            FileExists(Filename);
            // Writes a copy to a relative path, which resolves against the process's current
            // directory, without changing SettingFileName. This happens on every load, including
            // watcher-driven reloads. A failed backup is only logged and returns false, so the
            // load still succeeds.
            settings.SaveSettings("useroptions.bak", false);

            return settings;
        }


        /// <summary>
        /// Each Replace is ordinal and case-sensitive and acts only on an element value that is
        /// exactly the word, so element names and values that merely contain it are kept. Text
        /// already capitalised is left unchanged, so running the patch twice gives the same result.
        /// </summary>
        private static string PatchConfigFile(string afiletext)
        {
            afiletext = afiletext.Replace(">absolutelyWorthless<", ">AbsolutelyWorthless<");
            afiletext = afiletext.Replace(">agent<", ">Agent<");
            afiletext = afiletext.Replace(">call<", ">Call<");
            afiletext = afiletext.Replace(">advanced<", ">Advanced<");
            afiletext = afiletext.Replace(">none<", ">None<");
            afiletext = afiletext.Replace(">connection<", ">Connection<");
            afiletext = afiletext.Replace(">error<", ">Error<");
            return afiletext;
        }

        /// <summary>
        /// An empty handler: unknown elements in older or newer files are skipped and
        /// deserialisation carries on.
        /// </summary>
        private static void ser_UnknownElement(object sender, XmlElementEventArgs e)
        {
        }
        #endregion
    }
    
    //---------------------------------------------------------------------------------
    // INSTANCE METHODS
    //---------------------------------------------------------------------------------
    #region Instance Methods

    public partial class ConfigurationSettings
    {

        /// <summary>
        /// Assign one ConfigurationSettings to this instance
        /// </summary>
        /// <param name="value">The ConfigurationSettings to be assigned to this instance</param>
        public void Assign(ConfigurationSettings value)
        {
            // Clears and refills the existing collection instead of replacing it. The lazily built
            // proxies and anyone else holding this collection keep referring to the live list.
            _connections.Clear();
            foreach (ConnectionSettings c in value._connections)
            {
                _connections.Add( c.Clone());
            }
            
            _virtualDataPump = value._virtualDataPump;
            _allowPhysicalConnection = value._allowPhysicalConnection;
            _allowDataDumpReconnection = value._allowDataDumpReconnection;
            _unlimitedLicenceValue = value._unlimitedLicenceValue;

            _logToFile = value._logToFile;

            _datasourceType = value._datasourceType;
            _serviceName = value._serviceName;
            _tcpMode = value._tcpMode;
            _managementServicePort = value._managementServicePort;
            _licenceServicePort = value._licenceServicePort;
            _housekeepingPeriod = value._housekeepingPeriod;

            _datasource = value._datasource;
            _catalogue = value._catalogue;

            _asynchronous = value._asynchronous;
            _integratedsecurity = value._integratedsecurity;
            _userid = value._userid;
            _userpassword = value._userpassword;
            _retrivalType = value._retrivalType;

            _webServiceHost = value._webServiceHost;
            _webServicePort = value._webServicePort;
            _sessionQueue = value._sessionQueue;

            // Copies into the existing business rule object, so callers holding BusinessRules keep
            // seeing current values. The file name, watcher and initialised state stay with this
            // instance and are not taken from the source.
            _businessRules.Assign( value._businessRules);

            _maximumInitialisationTime = value._maximumInitialisationTime;
            _performMerge = value._performMerge;
            _allowWhoIs2 = value._allowWhoIs2;

            _includeMilliseconds = value._includeMilliseconds;
            _allowCoreServices = value._allowCoreServices;
        }

        /// <summary>
        /// Reopen the current settings
        /// </summary>
        /// <returns>true if succeeded</returns>
        public bool ReopenSettings()
        {
            // An empty file name fails the existence check, so the reload returns false.
            return ReopenSettings(this._settingFileName);
        }

        /// <summary>
        /// Events are switched off while the file is read and assigned, and always switched back on
        /// in finally. A change raised during the reload therefore does not start a nested one.
        /// </summary>
        public bool ReopenSettings(string Filename)
        {
            ConfigurationSettings settings = null;
            try
            {
                if (awatcher != null)
                {
                    awatcher.EnableRaisingEvents = false;
                }

                if (FileExists(Filename) == true)
                {
                    try
                    {
                        settings = null;
                        settings = LoadSettings(Filename);
                        // The freshly loaded object is copied into this instance rather than
                        // replacing it, so every holder of this reference sees the new values.
                        Assign(settings);
                        if (settings.awatcher != null)
                        {
                            settings.awatcher.Dispose();
                            settings.awatcher = null;
                        }
                        return true;
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                    }

                }

                // Also reached when loading threw, which is logged. In either case this instance
                // keeps its previous values.
                return false;
            }
            finally
            {
                if (awatcher != null)
                {
                    awatcher.EnableRaisingEvents = true;
                }
            }
        }

        /// <summary>
        /// Returns false only when File.Exists is false. An existing file gives true whether it is
        /// empty or cannot be opened, and an open failure is logged. An empty or null name gives
        /// false.
        /// </summary>
        public static bool FileExists(string Filename)
        {
            FileStream fs;
            if (File.Exists(Filename) == true)
            {
                try
                {
                    fs = File.OpenRead(Filename);
                    if (fs.Length > 0)
                    {
                        fs.Close();
                        fs = null;
                        return true;
                    }
                    else
                    {
                        fs.Close();
                        fs = null;
                    }
                   

                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }

                return true;
            }
            else return false;
        }

        /// <summary>
        /// Save the current settings to file, using the original filename.
        /// Used when settings are implicitly stored
        /// </summary>
        /// <returns>true if succeeded</returns>
        public bool SaveSettings()
        {
            // Without a file name nothing is written and false is returned.
            if (!string.IsNullOrEmpty(this._settingFileName))
            {
                return SaveSettings(this._settingFileName, false);
            }

            return false;
        }

        /// <summary>
        /// Save the current settings to file and change the SettingFilename
        /// to the supplied file 
        /// </summary>
        /// <param name="fileName">The file name to save the settings to</param>
        /// <returns>true if succeeded</returns>
        public bool SaveSettings(string fileName, bool updateSettingsFileName)
        {
            // Serialises into a MemoryStream first and only then opens the target file, so a
            // serialisation failure throws before the existing file is truncated. File watcher
            // events are off for the whole save, so writing the settings file does not trigger a
            // reload of this instance.
            XmlSerializer ser;
            MemoryStream ms;
            TextWriter tw;
            FileStream filestream;

            if (awatcher != null)
            {
                awatcher.EnableRaisingEvents = false;
            }

            try
            {
                ser = new XmlSerializer(typeof(ConfigurationSettings));
                ms = new MemoryStream();
                tw = new StreamWriter(ms);

                // Runs before Serialize because SettingFileName is itself a serialised property,
                // so the new name is written into the file being saved.
                if (updateSettingsFileName)
                {
                    SettingFileName = fileName;
                }
                ser.Serialize(tw, this);
                ser = null;

                // flush the stream to stop <SwitchConnections>
                // problem
                tw.Flush();

                // FileMode.Create truncates an existing file or creates a new one.
                filestream = new FileStream(fileName, System.IO.FileMode.Create);
                ms.Position = 0;
                ms.WriteTo(filestream);
                filestream.Close();
                filestream = null;

                tw.Close();
                tw.Dispose();
                tw = null;

                FileExists(fileName);

                return true;
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                return false;
            }
            finally
            {
                if (awatcher != null)
                {
                    awatcher.EnableRaisingEvents = true;
                }
            }
        }

        /// <summary>
        /// Create a string for storage.
        /// </summary>
        /// <remarks>Implemented for the sake of completeness</remarks>
        /// <returns>The contents of the settings as an XML string</returns>
        public override string ToString()
        {
            // Serialises every public read/write property not marked XmlIgnore, UserPassword and
            // SettingFileName among them.
            XmlSerializer ser;
            System.Text.StringBuilder builder;
            System.IO.TextWriter txtWriter;

            ser = new XmlSerializer(typeof(ConfigurationSettings));
            builder = new System.Text.StringBuilder();
            txtWriter = new System.IO.StringWriter(builder);

            ser.Serialize(txtWriter, this);
            ser = null;

            txtWriter.Close();
            txtWriter.Dispose();
            txtWriter = null;
            return builder.ToString();
        }
        
        /// <summary>
        /// An unparseable existing address removes nothing, but the new switch is still added. An
        /// unparseable new address leaves the old one removed and adds nothing. The new switch
        /// always gets the management port 50804, and AddSwitch's result is not checked.
        /// </summary>
        public void ModifySwitch(string existingIPAddress, string newIPAddress, string userName, string userPassword)
        {
            IPAddress addr1 = IPAddress.None;
            IPAddress addr2 = IPAddress.None;
            if (IPAddress.TryParse(existingIPAddress, out addr1))
            {
                RemoveSwitch(addr1);
            }

            if (IPAddress.TryParse(newIPAddress, out addr2))
            {
                // 50804 is the management port used for every switch added here.
                AddSwitch(addr2, DefaultSwitch.DefaultPort, userName, userPassword);
            }
        }
        #endregion 
    }
}
