/*
 * Owns one status session with the switch and the two decoders that listen to it. CreateDecoders
 * builds the CallDecoder before the SSIDecoder, because the decoder's constructor reads it.
 * StartOnLineSession and StartOffLineSession each replace any open session, make the SSIDecoder
 * the default listener for data objects, and record the connected and failed state.
 * InitializeConnection, PopulateInitialInformation, PopulatePostInitialisation and
 * InitialisationComplete then fill the device handler from the switch structure and turn the
 * decoder's advanced updates back on. Commands and directory, switch and licence actions are sent
 * as data identifiers through Execute, which only works while online; AddHistory keeps a bounded
 * log of the session's steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.IPOffice.Decoding;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Calls;

namespace Galdevia.Sbcc.IPOffice.Sessions
{
    /// <summary>
    /// Drives one status session (090's main.Session) with the switch: online through the status
    /// interface, or offline from a status file, with the decoder (SSIDecoder) as its listener and
    /// the call decoder in front of the data pump's call encoder. The connector (IPOfficeDataConnector)
    /// hands every session job to it.
    /// </summary>
    public class SessionHandler
    {
        public enum ExtensionActions { ActionRecordOn, ActionLogOut, ActionMessageWaitingOn, ActionForceLogOut, ActionViewOn, ActionVtrack }
        public enum ActionDefinitions { ActionLogout }
        /// <summary>
        /// PerformLicenceAction compares its action argument against these values cast to int; only
        /// ActionClearLicences, which is 0, does anything.
        /// </summary>
        public enum LicenceActions { ActionClearLicences, ActionIncRemoteLicences, ActionDecRemoteLicences }
        public enum SwitchActions { ActionGenericFax }

        /// <summary>
        /// AddHistory keeps only this many of the latest entries.
        /// </summary>
        private const int MaxHistory = 100;

        private readonly IDataConnectorManager _connectionManager;
        private readonly CommonConnector _parentConnector;
        private readonly IBaseDataPump _dataPump;
        /// <summary>
        /// Replaced on every start and set to null by CloseSession; every member that uses it
        /// checks for null first.
        /// </summary>
        private main.Session _session;
        private SSIDecoder _decoder;
        private CallDecoder _callDecoder;
        /// <summary>
        /// Guarded by locking the list itself, in both GetHistory and AddHistory.
        /// </summary>
        private readonly List<string> _history = new List<string>();
        private readonly object _sync = new object();
        private bool _connected;
        private bool _failed;
        private bool _authenticated;
        private bool _receivedConfiguration;
        private bool _requestedUpdates;
        private bool _paused;
        private string _ipAddress = string.Empty;
        private string _switchName = string.Empty;
        private string _firmwareVersion = string.Empty;
        private string _macAddress = string.Empty;
        private string _fileName;
        /// <summary>
        /// StartSession uses this port. StartOnLineSession overwrites it with the port it was
        /// given, so InitialiseOnlineSession later reconnects to that same port.
        /// </summary>
        private int _port = 50804;
        /// <summary>
        /// Keyed by identifier and name joined with '|'; each value is the index handed out when
        /// the licence was acquired.
        /// </summary>
        private readonly Dictionary<string, int> _acquiredLicences = new Dictionary<string, int>();

        /// <summary>
        /// Set by the start methods. While it is true, InitialiseOnlineSession refuses to
        /// reconnect.
        /// </summary>
        public bool offline;

        public event ExtensionEvent eExtensionEvent;
        public event CallEvent eCallEvent;

        /// <summary>
        /// Built without a connection manager or parent connector. The device handler and settings
        /// are therefore null, AddSwitchToDatabase returns -1, and the decoder gets a null
        /// connector, so its Reconnect does nothing.
        /// </summary>
        public SessionHandler(IBaseDataPump dataPump)
        {
            _dataPump = dataPump;
            SwitchIdentifier = -1;
            CreateDecoders();
        }

        public SessionHandler(IDataConnectorManager connectionManager, CommonConnector parentConnector)
        {
            _connectionManager = connectionManager;
            _parentConnector = parentConnector;
            _dataPump = connectionManager != null ? connectionManager.DataPump : null;
            // -1 until the connector has its switch in the database (the call decoder reads it once set).
            SwitchIdentifier = -1;
            CreateDecoders();
        }

        /// <summary>
        /// The order matters: SSIDecoder's constructor reads CurrentCallDecoder, so _callDecoder
        /// must already exist.
        /// </summary>
        private void CreateDecoders()
        {
            _callDecoder = new CallDecoder(this);
            _decoder = new SSIDecoder(this, _parentConnector);
        }

        #region Properties

        public int SwitchIdentifier { get; set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }
        public bool IsModifying { get; set; }
        public int LastExtensionNumber { get; set; }

        public DateTime StartSwitchTime { get; set; }
        public DateTime CurrentSwitchTime { get; set; }
        public DateTime StartLocalTime { get; private set; }
        public DateTime StartSourceTime { get { return StartSwitchTime; } }
        public DateTime SwitchTime { get { return CurrentSwitchTime; } }
        public DateTime SourceTime { get { return CurrentSwitchTime; } }
        public DateTime LocalTime { get { return DateTime.Now; } }

        public string IpAddress { get { return _ipAddress; } }
        public string MacAddress
        {
            get
            {
                return _macAddress;
            }
        }

        /// <summary>
        /// A name set through StartSession or SetSwitchName takes precedence. Otherwise the switch
        /// object's name is used, and the result is empty when neither exists.
        /// </summary>
        public string SwitchName
        {
            get
            {
                data.objects.Switch sw = CurrentSwitch;
                if (string.IsNullOrEmpty(_switchName) && sw != null && sw.getSwitchName() != null)
                {
                    return sw.getSwitchName().ToString();
                }
                return _switchName;
            }
        }

        public string SwitchFirmwareVersion
        {
            get
            {
                return _firmwareVersion;
            }
        }

        public string IPOfficeType
        {
            get
            {
                return "IPOffice";
            }
        }

        /// <summary>
        /// Decoded from the switch's start time and the time of its last configuration merge. It
        /// returns DateTime.MinValue when either value is missing or when decoding throws; the
        /// exception is logged.
        /// </summary>
        public DateTime LastMergeTime
        {
            get
            {
                data.objects.Switch sw = CurrentSwitch;
                if (sw != null && sw.getLastConfigMerge() != null && sw.getStartTime() != null)
                {
                    try
                    {
                        return Galdevia.Sbcc.Support.SSADateTimeHelpers.DecodeSwitchTime(sw.getStartTime(), sw.getLastConfigMerge());
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                    }
                }
                return DateTime.MinValue;
            }
        }

        public bool IsOnline { get { return _session != null && _session.isOnline(); } }
        public bool Paused { get { return _paused; } }
        public bool HaveReceivedConfiguration { get { return _receivedConfiguration; } }

        public main.Session CurrentSession { get { return _session; } }
        public SSIDecoder CurrentDecoder { get { return _decoder; } }
        public ICallDecoder CurrentCallDecoder { get { return _callDecoder; } }
        public data.objects.Switch CurrentSwitch { get { return _session != null ? _session.getSw() : null; } }
        public IDataConnectorManager CurrentConnectionManager { get { return _connectionManager; } }
        public IBaseDataPump CurrentDataPump { get { return _dataPump; } }
        public ICallEncoder CurrentCallEncoder { get { return _dataPump != null ? _dataPump.CallEncoder : null; } }
        public IDeviceHandler CurrentDeviceHandler { get { return _connectionManager != null ? _connectionManager.DeviceHandler : null; } }
        public IConfigurationSettings CurrentSettings { get { return _connectionManager != null ? _connectionManager.CurrentSettings : null; } }

        #endregion

        #region Session start and stop

        /// <summary>Starts the online session with the switch at this address on the default port.</summary>
        public bool StartSession(string ipAddress, string switchName)
        {
            // The name is stored even when the address then fails to parse.
            _switchName = switchName ?? string.Empty;
            IPAddress address;
            // An unparsable address returns false and leaves any current session untouched.
            if (!IPAddress.TryParse(ipAddress, out address))
            {
                return false;
            }
            // Uses the credentials stored by the last StartOnLineSession; they are null before the
            // first one.
            return StartOnLineSession(address, _port, UserName, Password);
        }

        public bool StartOnLineSession(IPAddress destination, int port, string userName, string password)
        {
            AddHistory("SessionHandler.StartOnLineSession " + destination + ":" + port);
            UserName = userName;
            Password = password;
            _port = port;
            SetIpAddress(destination.ToString());
            offline = false;
            // Any previous session is closed before the new one is created, so only one session is
            // open at a time.
            CloseSession();
            _session = new main.Session(true, true, false, false);
            // The decoder becomes the default listener before startOnline, so data objects created
            // while the session starts report to it.
            data.DataObject.SetDefaultListener(_decoder);
            // Raises the decoder's connecting count, which keeps Reconnect from acting during the
            // start. The finally block lowers it again on every path, including one that throws.
            _decoder.SetConnecting(true);
            try
            {
                _connected = _session.startOnline(destination.ToString(), port, userName, password, true, false, null);
                _authenticated = _connected;
                _failed = !_connected;
                // Recorded whether or not the start connected.
                StartLocalTime = DateTime.Now;
                if (_session.getSw() != null)
                {
                    // Once the switch object exists, the decoder is also registered as its
                    // listener.
                    data.DataObject.SetDefaultListener(_session.getSw(), _decoder);
                }
                return _connected;
            }
            catch (comm.SSACommException e)
            {
                _failed = true;
                AddHistory("SessionHandler.StartOnLineSession failed " + e.Message);
                TraceLogger.LogException(e);
                return false;
            }
            finally
            {
                _decoder.SetConnecting(false);
            }
        }

        /// <summary>Opens a status file (.ssh snapshot or .slo log) as an offline session.</summary>
        public bool StartOffLineSession(string fileName)
        {
            AddHistory("SessionHandler.StartOffLineSession " + fileName);
            _fileName = fileName;
            offline = true;
            CloseSession();
            _session = new main.Session(true, true, false, false);
            data.DataObject.SetDefaultListener(_decoder);
            _decoder.SetAllowAdvancedUpdate(true);
            // Unlike the online start, exceptions from opening or reading the file are not caught
            // here, and the connecting count is not raised.
            bool started = _session.startOffline(new java.io.File(fileName));
            _connected = started;
            _failed = !started;
            if (started)
            {
                StartLocalTime = DateTime.Now;
                _receivedConfiguration = _session.getSw() != null;
                if (_session.getSw() != null)
                {
                    data.DataObject.SetDefaultListener(_session.getSw(), _decoder);
                    // The address recorded in the file becomes this session's IpAddress, so events
                    // are attributed to that switch.
                    if (_session.getSw().getSwitchAddress() != null)
                    {
                        SetIpAddress(_session.getSw().getSwitchAddress().ToString());
                    }
                }
            }
            return started;
        }

        public bool Replay()
        {
            if (_session == null || !_session.isOffline())
            {
                return false;
            }
            // When the connection is not an OfflineConnection, nothing is read, yet true is still
            // returned.
            comm.OfflineConnection connection = _session.getConnection() as comm.OfflineConnection;
            if (connection != null)
            {
                connection.readUpdates();
            }
            return true;
        }

        public int ReplayState()
        {
            // Returns 0 when there is no session.
            return _session != null ? _session.replayState() : 0;
        }

        public bool RunTo(int millisecondIncrement)
        {
            if (_session == null || !_session.isOffline())
            {
                return false;
            }
            _session.setRunTo(millisecondIncrement);
            return true;
        }

        public bool StopReplay()
        {
            if (_session == null || !_session.isOffline())
            {
                return false;
            }
            _session.stopReplay();
            return true;
        }

        /// <summary>Writes the status stream into a snapshot file that can be replayed offline.</summary>
        public bool RetrieveSnapShotStream(Stream dataStream)
        {
            if (_session == null || dataStream == null || !_session.isOnline())
            {
                return false;
            }
            // The snapshot goes to a temporary file first, and its bytes are then copied to the
            // caller's stream in one write.
            string path = Path.GetTempFileName();
            try
            {
                _session.retrieveFullDataSnapshot(100, new java.io.File(path), false, null);
                byte[] bytes = File.ReadAllBytes(path);
                dataStream.Write(bytes, 0, bytes.Length);
                return true;
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
                return false;
            }
            finally
            {
                // A failure to delete the temporary file is ignored, so it cannot replace the
                // method's result.
                try { File.Delete(path); } catch (IOException) { }
            }
        }

        /// <summary>Asks the switch for its whole structure and to monitor it (the decoder then receives it).</summary>
        public bool InitializeConnection(bool merge)
        {
            if (_session == null)
            {
                return false;
            }
            if (_session.isOffline())
            {
                // A status file holds what the switch sent: there is no link to ask for monitoring
                // (the connector then extracts the replayed switch as it stands).
                _receivedConfiguration = _session.getSw() != null;
                return false;
            }
            try
            {
                // Advanced updates stay off while the full structure arrives.
                // PopulatePostInitialisation and InitialisationComplete turn them back on.
                _decoder.SetAllowAdvancedUpdate(false);
                _session.RequestMonitorAll();
                _requestedUpdates = true;
                _receivedConfiguration = _session.getSw() != null;
                if (_session.getSw() != null)
                {
                    data.DataObject.SetDefaultListener(_session.getSw(), _decoder);
                }
                // Success means the switch object is present once monitoring has been requested.
                return _receivedConfiguration;
            }
            catch (comm.SSACommException e)
            {
                AddHistory("SessionHandler.InitializeConnection failed " + e.Message);
                TraceLogger.LogException(e);
                return false;
            }
        }

        /// <summary>Sets the session up again after a reconnection of the link.</summary>
        public bool InitialiseOnlineSession(bool merge, bool force)
        {
            // Works only on an existing online session; an offline session or a missing one
            // returns false.
            if (_session == null || offline)
            {
                return false;
            }
            // The session is restarted when the caller forces it or the link is down, using the
            // stored address, port and credentials. Example: with force false and the session
            // still online, it returns true without restarting. An unparsable stored address skips
            // the restart and returns the current online state.
            if (force || !_session.isOnline())
            {
                IPAddress address;
                int port;
                if (IPAddress.TryParse(_ipAddress, out address))
                {
                    port = _port;
                    return StartOnLineSession(address, port, UserName, Password);
                }
            }
            return _session.isOnline();
        }

        /// <summary>Sends the switch's extensions, hunt groups, trunks and voicemail to the device handler.</summary>
        public bool PopulateInitialInformation(bool merge)
        {
            data.objects.Switch sw = CurrentSwitch;
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            if (sw == null || deviceHandler == null)
            {
                return false;
            }
            // Every populated item carries the device handler's current time, not a time from the
            // switch.
            DateTime eventTime = deviceHandler.CurrentConfiguration.CurrentTime;
            // The steps run in order, and the first exception stops the remaining ones and returns
            // false. Only the extensions receive the merge flag; hunt groups are always populated
            // with false.
            try
            {
                ExtensionView.PopulateExtensions(sw, eventTime, deviceHandler, merge);
                HuntGroupView.PopulateHuntGroups(sw, eventTime, 0, deviceHandler, false);
                HuntGroupView.PopulateHuntGroupVoicemail(sw, eventTime, 0, deviceHandler);
                TrunkView.PopulateTrunks(sw, deviceHandler);
                VoicemailView.PopulateVoicemail(sw, deviceHandler);
                return true;
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
                return false;
            }
        }

        /// <summary>After initialisation: the logons and hunt group service states, then live updates.</summary>
        public bool PopulatePostInitialisation()
        {
            data.objects.Switch sw = CurrentSwitch;
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            if (sw == null || deviceHandler == null)
            {
                return false;
            }
            DateTime eventTime = deviceHandler.CurrentConfiguration.CurrentTime;
            try
            {
                int extensionChecked = 0;
                LogonView.PopulateLogon(sw, eventTime, deviceHandler, ref extensionChecked, true);
                HuntGroupView.PopulateHuntGroupServiceStatus(sw, eventTime, 0, deviceHandler);
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
            }
            _decoder.SetAllowAdvancedUpdate(true);
            return true;
        }

        public bool InitialisationComplete(bool merge)
        {
            _decoder.SetAllowAdvancedUpdate(true);
            // The data pump hears that initialisation is complete only for a merge.
            if (_dataPump != null && merge)
            {
                _dataPump.InitialisationComplete();
            }
            return true;
        }

        /// <summary>Has the device handler send what it knows of this switch to the data pump.</summary>
        public bool UpdateDatabaseKnowledgebase(int switchIdentifier, bool merge, bool users, bool huntGroups)
        {
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            // A switchIdentifier below 0, such as the -1 set before the switch is in the database,
            // returns false.
            if (deviceHandler == null || switchIdentifier < 0)
            {
                return false;
            }
            try
            {
                DateTime eventTime = deviceHandler.CurrentConfiguration.CurrentTime;
                data.objects.Switch sw = CurrentSwitch;
                if (sw == null)
                {
                    return false;
                }
                if (users)
                {
                    ExtensionView.PopulateExtensions(sw, eventTime, deviceHandler, merge);
                }
                if (huntGroups)
                {
                    HuntGroupView.PopulateHuntGroups(sw, eventTime, 0, deviceHandler, merge);
                }
                return true;
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
                return false;
            }
        }

        /// <summary>
        /// The decoder is shut down before the session is closed, so its housekeeping timer stops
        /// and any waiting worker is released first.
        /// </summary>
        public bool ShutDown()
        {
            AddHistory("SessionHandler.ShutDown");
            if (_decoder != null)
            {
                _decoder.ShutDown();
            }
            CloseSession();
            _connected = false;
            return true;
        }

        /// <summary>
        /// An exception from Close is logged, and _session is set to null either way.
        /// </summary>
        private void CloseSession()
        {
            if (_session != null)
            {
                try
                {
                    _session.Close();
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                }
                _session = null;
            }
        }

        /// <summary>The link to the switch has gone: the session no longer counts as connected.</summary>
        public void Disconnected()
        {
            AddHistory("SessionHandler.Disconnected");
            _connected = false;
            _receivedConfiguration = false;
            _requestedUpdates = false;
        }

        public void ClearPendingUpdates()
        {
            if (_session != null)
            {
                _session.resetRetriever();
            }
        }

        /// <summary>
        /// Pause turns the decoder's DataMonitoring on, and Resume turns it back off.
        /// </summary>
        public bool Pause()
        {
            _paused = true;
            _decoder.DataMonitoring = true;
            return true;
        }

        public bool Resume()
        {
            _paused = false;
            _decoder.DataMonitoring = false;
            return true;
        }

        #endregion

        #region State

        public bool HasConnected() { return _connected; }
        public bool HasFailed() { return _failed; }
        public bool Authenticated() { return _authenticated; }
        public bool HasReceivedConfiguration() { return _receivedConfiguration; }
        public bool HasRequestedUpdates() { return _requestedUpdates; }

        public string GetHistory()
        {
            lock (_history)
            {
                // Joined under the lock, so the text is a consistent snapshot even while other
                // threads add entries.
                return string.Join(Environment.NewLine, _history.ToArray());
            }
        }

        public void AddHistory(string value)
        {
            lock (_history)
            {
                // Each entry is prefixed with the local time in the round-trip "o" format. When a
                // 101st entry is added, the oldest one is removed.
                _history.Add(DateTime.Now.ToString("o") + " " + value);
                if (_history.Count > MaxHistory)
                {
                    _history.RemoveAt(0);
                }
            }
        }

        /// <summary>Hands a user (extension) change to the connector's extension event.</summary>
        public void RaiseExtensionEvent(object notification)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            ExtensionEvent handler = eExtensionEvent;
            if (handler != null)
            {
                handler(this, _ipAddress, CommonConnectorEnumeration.IPOffice, notification);
            }
        }

        public void SetIpAddress(string ipAddress) { _ipAddress = ipAddress ?? string.Empty; }
        public void SetSwitchName(string switchName) { _switchName = switchName ?? string.Empty; }
        public void SetSwitchFirmwareVersion(string version) { _firmwareVersion = version ?? string.Empty; }

        /// <summary>
        /// Returns -1 without a parent connector and connection manager. The identifier that comes
        /// back is not stored in SwitchIdentifier here.
        /// </summary>
        public int AddSwitchToDatabase()
        {
            if (_parentConnector != null && _connectionManager != null)
            {
                return _parentConnector.AddSwitchToDatabase();
            }
            return -1;
        }

        public bool PerformDeltaServerCheckAction()
        {
            return _decoder.PerformDeltaServerCheckEvent();
        }

        public bool ResetCurrentState(string userName, UserAgentState requestState)
        {
            IDeviceHandler deviceHandler = CurrentDeviceHandler;
            if (deviceHandler == null)
            {
                return false;
            }
            // Looks the user up by name on this session's switch. It returns false when the device
            // handler's object is not a UserNotification.
            Galdevia.Sbcc.Notification.IUserNotification user = deviceHandler.GetUserObject(SwitchIdentifier, userName);
            Galdevia.Sbcc.Notification.UserNotification userNotification = user as Galdevia.Sbcc.Notification.UserNotification;
            if (userNotification == null)
            {
                return false;
            }
            userNotification.SetAgentState(requestState);
            return true;
        }

        #endregion

        #region Commands

        /// <summary>Sends a command to the switch; the text is the command's identifier ("14.0.3.2").</summary>
        public bool ExecuteCommand(string commandAction)
        {
            if (string.IsNullOrEmpty(commandAction))
            {
                return false;
            }
            // The text is turned into a data identifier, and Execute sends it only while the
            // session is online.
            return Execute(new data.Identifier(commandAction));
        }

        private bool Execute(data.Identifier command)
        {
            // Offline or missing sessions refuse every command, so replayed files never send
            // anything to a switch.
            if (_session == null || !_session.isOnline())
            {
                return false;
            }
            try
            {
                _session.executeCommand(command, 100);
                return true;
            }
            catch (comm.SSACommException e)
            {
                AddHistory("SessionHandler command " + command + " refused: " + e.Message);
                TraceLogger.LicenceTrace("Command " + command + " refused: " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the index of the first directory entry whose number or name text equals the
        /// argument exactly. It returns -1 when there is no directory or no entry matches.
        /// </summary>
        private int FindUserIndex(string extension)
        {
            data.objects.Switch sw = CurrentSwitch;
            if (sw == null || sw.getDirectory() == null || sw.getDirectory().getDirectoryEntries() == null)
            {
                return -1;
            }
            foreach (object item in sw.getDirectory().getDirectoryEntries())
            {
                data.objects.Directory.DirectoryEntryInfo entry = item as data.objects.Directory.DirectoryEntryInfo;
                data.objects.Directory.DirectoryEntry info = entry != null ? entry.entryInfo : null;
                if (info != null && ((info.getNumber() != null && info.getNumber().ToString() == extension) || (info.getName() != null && info.getName().ToString() == extension)))
                {
                    return entry.getIndex();
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns false when the extension is not in the directory. Example: action 2 on the entry
        /// at index 5 sends the identifier {ID_DIRECTORY_INFO, ID_DIRECTORY_ENTRIES, 5, 102}.
        /// </summary>
        public object PerformExtensionAction(string extension, int action, object additionalData)
        {
            int index = FindUserIndex(extension);
            if (index < 0)
            {
                return false;
            }
            return Execute(new data.Identifier(new int[] { data.objects.Switch.ID_DIRECTORY_INFO, data.objects.Directory.ID_DIRECTORY_ENTRIES, index, 100 + action }));
        }

        /// <summary>
        /// Looks the hunt group up in the same directory as extensions. The last part of the
        /// identifier is 200 + action, so action 1 sends 201.
        /// </summary>
        public object PerformDirectoryAction(string huntGroup, int action, string additionalData)
        {
            int index = FindUserIndex(huntGroup);
            if (index < 0)
            {
                return false;
            }
            return Execute(new data.Identifier(new int[] { data.objects.Switch.ID_DIRECTORY_INFO, data.objects.Directory.ID_DIRECTORY_ENTRIES, index, 200 + action }));
        }

        public object PerformSwitchAction(string target, int action, object additionalData)
        {
            // The identifier is ID_OUTDIALER_INFO followed by the action number.
            return Execute(new data.Identifier(new int[] { data.objects.Switch.ID_OUTDIALER_INFO, action }));
        }

        /// <summary>
        /// Asks the switch for a licence of this type (licence command under the switch's licence info);
        /// only the switch grants it.
        /// </summary>
        public object PerformAcquireLicenceAction(LicenceType licenceType, string identifier, string name, ref int licenceIndex)
        {
            bool granted = Execute(new data.Identifier(new int[] { data.objects.Switch.ID_LICENCE_INFO, data.objects.LicenceInfo.ID_INSTALLED_LICENCES, (int)licenceType, data.objects.LicenceInfo.InstalledLicence.ID_ACQUIRE }));
            // The index is recorded only when the command succeeds. Example: with two licences
            // already held, the new licence gets index 3. Acquiring the same identifier and name
            // again overwrites its earlier index.
            if (granted)
            {
                lock (_acquiredLicences)
                {
                    licenceIndex = _acquiredLicences.Count + 1;
                    _acquiredLicences[identifier + "|" + name] = licenceIndex;
                }
            }
            return granted;
        }

        public object PerformReleaseLicenceAction(LicenceType licenceType, string identifier, string name, ref int licenceIndex)
        {
            lock (_acquiredLicences)
            {
                // The local record is removed before the switch is asked. An identifier and name
                // that are not held return false without sending any command.
                if (!_acquiredLicences.Remove(identifier + "|" + name))
                {
                    return false;
                }
            }
            // The caller's index is cleared even if the release command then fails.
            licenceIndex = -1;
            return Execute(new data.Identifier(new int[] { data.objects.Switch.ID_LICENCE_INFO, data.objects.LicenceInfo.ID_INSTALLED_LICENCES, (int)licenceType, data.objects.LicenceInfo.InstalledLicence.ID_RELEASE }));
        }

        public object PerformReleaseLicenceAction(LicenceType licenceType, ref int licenceIndex)
        {
            string key = null;
            lock (_acquiredLicences)
            {
                // A linear search by index; if several keys share the index, the last one found is
                // used.
                foreach (KeyValuePair<string, int> pair in _acquiredLicences)
                {
                    if (pair.Value == licenceIndex)
                    {
                        key = pair.Key;
                    }
                }
            }
            if (key == null)
            {
                return false;
            }
            // The key is split back into the identifier and name it was built from when the
            // licence was acquired.
            string[] parts = key.Split('|');
            return PerformReleaseLicenceAction(licenceType, parts[0], parts[1], ref licenceIndex);
        }

        /// <summary>Releases every licence this session holds (at shutdown).</summary>
        public bool PerformReleaseLicenceAction()
        {
            List<int> indices;
            lock (_acquiredLicences)
            {
                // The indices are copied first because each release removes its entry from
                // _acquiredLicences, and changing a Dictionary while enumerating it throws
                // InvalidOperationException.
                indices = new List<int>(_acquiredLicences.Values);
            }
            foreach (int index in indices)
            {
                int licenceIndex = index;
                // Every held licence is released as a Supervisor licence, whatever type it was
                // acquired as. The method returns true regardless of each release's result.
                PerformReleaseLicenceAction(LicenceType.Supervisor, ref licenceIndex);
            }
            return true;
        }

        public object PerformLicenceAction(LicenceType licenceType, int action, string identifier, string name, ref int licenceIndex)
        {
            // Only ActionClearLicences is handled; every other action returns false.
            if (action == (int)LicenceActions.ActionClearLicences)
            {
                return PerformReleaseLicenceAction();
            }
            return false;
        }

        #endregion
    }
}
