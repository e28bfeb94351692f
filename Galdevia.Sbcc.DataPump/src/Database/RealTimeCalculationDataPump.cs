/*
 * Forwards telephony configuration and live events (switches, agents, extensions, hunt groups,
 * trunks, voicemail, calls and agent activities) to a real-time calculation service through one
 * service agent proxy. It also keeps local tables that map names to the identifiers the service
 * hands back. ConnectToDataBase parses the connection string, and EstablishConnection builds the
 * proxy and probes the service until it answers. A one-shot 30-second timer then either retries
 * the connection or re-sends the configuration. Almost every send first reads Connected, which can
 * itself reconnect and re-notify when the service reports an uninitialised cache. When the service
 * is unreachable in virtual mode, the add methods answer with locally generated identifiers, and
 * connection events are logged only when the shared last-logged category changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Diagnostics;

using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Rtce;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.Objects;
using HGStatesEnum = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGStatesEnum;
using Galdevia.Sbcc.Encoders;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.WebClient.ServiceAgents;

using System.Net;

namespace Galdevia.Sbcc.Database
{
    /// <summary>
    /// All service traffic goes through the single rteProxy field. It is null until the first
    /// ConnectToDataBase call and becomes null again after DisconnectFromDataBase, so most methods
    /// test it or read Connected before use. Most public members override DataPump. The rest, such
    /// as the typed AddAgent overloads, AgentName, HuntGroupName and the connection flags, are
    /// plain public helpers that read the same tables and flags.
    /// </summary>
    public class RealTimeCalculationDataPump : DataPump, IRealTimeDataPump 
    {
        /// <summary>
        /// Identifiers handed out for non-agent extensions start here and count upward, so they
        /// stay clear of the low identifiers used for agents. The field is static, so every
        /// instance of the pump in the process draws from one shared counter. Example: the first
        /// new extension gets 6000000 and the next gets 6000001.
        /// </summary>
        private static int NonAgentIndex = 6000000;
        object endLock = new object();

        /// <summary>
        /// _server, _port, _serviceName, _tcpMode and _secureMode are filled from the connection
        /// string by the first ConnectToDataBase call. EstablishConnection uses them to build the
        /// service address. _server and _port also appear in every trace line, connection event and
        /// event-log entry about the link.
        /// </summary>
        private string _server = string.Empty;
        private string _serviceName = string.Empty;
     
        /// <summary>
        /// The port starts at -1 and keeps that value when the connection string has no Initial
        /// Catalog entry. Each connection event reports it as a string, so listeners can see "-1"
        /// when it was never parsed.
        /// </summary>
        private int _port = -1;
        private bool _tcpMode = false;
        /// <summary>
        /// TCP Mode selects a soap.tcp address and Integrated Security selects https. With neither
        /// flag set, EstablishConnection builds a plain http address from the same server, port and
        /// service name.
        /// </summary>
        private bool _secureMode = false;

        /// <summary>
        /// EstablishConnection creates the proxy once and attaches the disconnect and reconnect
        /// handlers to it. DisconnectFromDataBase shuts it down and nulls it. Because later
        /// connects reuse a proxy that already exists, its address is fixed at creation time.
        /// </summary>
        private RealtimeCalculationServiceAgent rteProxy = null;

        /// <summary>
        /// Encoder and CallEncoder both return this one instance. The finalizer shuts it down when
        /// it exists.
        /// </summary>
        private SbccRtceEncoder localEncoder = null;

        /// <summary>
        /// Listeners receive a status value together with the server, the port as text, the
        /// constant "1" and the machine name. Every raise in this class is guarded by a null check,
        /// so leaving it unset silences the events without any error.
        /// </summary>
        private ConnectionEvent _eConnectionEvent = null;

        /// <summary>
        /// This flag reflects the current link state. It is cleared on every failure or
        /// disconnection.
        /// </summary>
        private bool _connectionCurrentlySucceeded = false;
        /// <summary>
        /// This flag latches true the first time a connection succeeds and is never cleared.
        /// Connected uses it to decide whether a dropped link should also be re-notified once it is
        /// rebuilt.
        /// </summary>
        private bool _connectionHasSucceeded = false;

        /// <summary>
        /// Setting this to true also latches ConnectionHasSucceeded. Setting it to false leaves the
        /// latch as it is.
        /// </summary>
        public bool ConnectionSucceeded
        {
            set 
            {
                _connectionCurrentlySucceeded = value;

                if (value)
                {
                    _connectionHasSucceeded = true;
                }
            }
            get {return _connectionCurrentlySucceeded; }
        }

        public bool ConnectionHasSucceeded
        {
            get { return _connectionHasSucceeded; }
        } 

        /// <summary>
        /// EstablishConnection overwrites the backing field with the address it builds on every
        /// attempt. A value set from outside therefore lasts only until the next connection
        /// attempt.
        /// </summary>
        public override string RealTimeServiceAddress
        {
            get { return _realTimeServiceAddress; }
            set { _realTimeServiceAddress = value; }
        }

        /// <summary>
        /// The timer handler and ConnectToDataBase raise this event with Connected or
        /// ConnectionError. In virtual mode ConnectToDataBase reports Connected even after a failed
        /// probe.
        /// </summary>
        public override ConnectionEvent eConnectionEvent
        {
            get { return _eConnectionEvent; }
            set { _eConnectionEvent = value; }
        }

        /// <summary>
        /// Encoder and CallEncoder share one lazily created SbccRtceEncoder, so whichever getter
        /// runs first builds it and both return the same instance.
        /// </summary>
        public override IStaticEncoder Encoder
        {
            get
            {
                if (localEncoder == null)
                {
                    // The encoder is given the pump itself along with the base class's connector
                    // manager, host address, settings and device handler. Those base values must
                    // already be set when either property is first read.
                    localEncoder = new SbccRtceEncoder(base.CurrentDataConnectorManager, base.HostIPAddress, this, base.CurrentSettings, base.CurrentDeviceHandler, new RTCEEncoderUserCallInformationHandler(base.CurrentDeviceHandler));
                }
                // The base-typed field is refreshed on every read, so after the first access it
                // always holds the shared encoder.
                _encoder = localEncoder;
                return _encoder;
            }
        }

        public override Galdevia.Sbcc.Calls.ICallEncoder CallEncoder
        {
            get
            {
                if (localEncoder == null)
                {
                    localEncoder = new SbccRtceEncoder(base.CurrentDataConnectorManager, base.HostIPAddress, this, base.CurrentSettings, base.CurrentDeviceHandler, new RTCEEncoderUserCallInformationHandler(base.CurrentDeviceHandler));
                }
                // As with Encoder, whichever property is read first creates the encoder, and
                // _callEncoder then refers to the same object.
                _callEncoder = localEncoder;
                return _callEncoder;
            }
        }

        /// <summary>
        /// RTCEConnectionFailure increments this, and so do the agent and extension add paths when
        /// they hit an exception. Nothing in this class resets it, so it only grows unless a caller
        /// sets it through the public setter.
        /// </summary>
        public int FailureCount
        {
            get { return _failureCount; }
            set { _failureCount = value; }
        }

        /// <summary>
        /// Maps switch IP address to the identifier the service assigned. _knownSwitchNames is the
        /// reverse lookup from identifier to switch name.
        /// </summary>
        private Dictionary<string,int> _knownSwitches    = new Dictionary<string,int>();
        /// <summary>
        /// RetrieveSwitchName reads this reverse table. AddSwitch and RetrieveSwitchIdentifier add
        /// to it only when the id is new, so the first name seen for an id is the one kept.
        /// </summary>
        private Dictionary<int, string> _knownSwitchNames = new Dictionary<int, string>();

        /// <summary>
        /// The trunk key is "switchId.trunkName". The channel key is
        /// "switchId.trunkName.channelName". _knownChannelsIdentifiers maps the host identifier
        /// straight to the channel id.
        /// </summary>
        private Dictionary<string,int> _knownTrunks      = new Dictionary<string,int>();
        /// <summary>
        /// RetrieveChannelIdentifier looks here first by name key. It falls back to
        /// _knownChannelsIdentifiers when the name key is missing.
        /// </summary>
        private Dictionary<string,int> _knownChannels    = new Dictionary<string,int>();
        private Dictionary<string, int> _knownChannelsIdentifiers = new Dictionary<string, int>();

        /// <summary>
        /// Both voicemail tables use the key "switchId.name". AddVoicemailGroup and
        /// AddVoicemailChannel fill them. In virtual mode each table hands out its own count plus
        /// one as the next id.
        /// </summary>
        private Dictionary<string,int> _knownVMGroups    = new Dictionary<string,int>();
        private Dictionary<string,int> _knownVMChannels  = new Dictionary<string,int>();

        /// <summary>
        /// The key is "switchId.shortName" and the value is the service agent id. _knownAgentsName
        /// holds the reverse map from id to that same key string, not to the bare name.
        /// </summary>
        private SortedList<string,int> _knownAgents      = new SortedList<string,int>();
        private Hashtable _knownAgentsName               = new Hashtable();

        /// <summary>
        /// Non-agent extensions use the same "switchId.userName" key scheme. Their ids come from
        /// NonAgentIndex, not from the service.
        /// </summary>
        private SortedList<string, int> _knownNonAgents   = new SortedList<string,int>();
        /// <summary>
        /// The Hashtable keys are boxed ints, and boxed ints compare by value. An int identifier
        /// passed to AgentName therefore finds the entry stored under the same number.
        /// </summary>
        private Hashtable _knownNonAgentsName = new Hashtable();

        /// <summary>
        /// Hunt groups use the same "switchId.name" key. _knownHuntGroupsName maps the id back to
        /// the bare group name rather than the key, and HuntGroupName and the membership traces
        /// print that name.
        /// </summary>
        private SortedList<string,int> _knownHuntGroups   = new SortedList<string,int>();
        private Hashtable _knownHuntGroupsName         = new Hashtable();
        /// <summary>
        /// The last hunt group state sent for each group, keyed by the HGID as a string. It is used
        /// to fill PrevState and to skip repeated sends.
        /// </summary>
        private SortedList<string, HGStatesEnum> _knownHuntGroupStates = new SortedList<string,HGStatesEnum>();

        /// <summary>
        /// The hunt group remove, state, name lookup and add-caching paths take this lock, as does
        /// RemoveKnownHuntGroup.
        /// </summary>
        private object knownHuntGroupLock = new object();

        /// <summary>
        /// This lock guards the four agent and non-agent tables.
        /// </summary>
        private object knownUsersLock = new object();

        /// <summary>
        /// AddTrunk holds this lock around its whole check-then-add, including the service call. A
        /// slow reply from the service therefore also delays RetrieveTrunkIdentifier and the other
        /// trunk table users.
        /// </summary>
        private object knownTrunkLock = new object();

        /// <summary>
        /// MinValue forces CheckRegistration to query the service on its next call.
        /// </summary>
        private DateTime _checkedRegistration = DateTime.MinValue;
        /// <summary>
        /// CheckRegistration fills both tables with DAInfo entries. One is keyed by switch id and
        /// the other by switch IP string, and the two RegisteredDataAnalyser overloads read them.
        /// </summary>
        private Hashtable _knownDataAnalysersById = new Hashtable();
        private Hashtable _knownDataAnalysersByIPAddr = new Hashtable();

        /// <summary>
        /// In virtual mode, while the service is unreachable, adds are answered with locally
        /// generated identifiers instead of failing.
        /// </summary>
        private bool _virtualConnection = true;

        private string _startupPath = string.Empty;

        /// <summary>
        /// The constructor creates the timer disabled. ConnectToDataBase starts it, and each
        /// elapsed handler restarts it, which makes a steady 30-second cycle.
        /// </summary>
        private System.Timers.Timer _reconnectionTimer;

        private int _reconnectionCount = 0;

        /// <summary>
        /// _inTimer stops overlapping timer callbacks. _inEstablishing stops EstablishConnection
        /// from re-entering itself, for example through Connected during a connect.
        /// </summary>
        private bool _inTimer = false;
        private bool _inEstablishing = false;

        private string _realTimeServiceAddress = string.Empty;
        private IStaticEncoder _encoder = null;
        private Galdevia.Sbcc.Calls.ICallEncoder _callEncoder = null;
        private int _failureCount = 0;

        /// <summary>
        /// The constructor makes no connection. It only records the virtual-mode setting and
        /// prepares the timer, so nothing talks to the service until ConnectToDataBase is called.
        /// </summary>
        public RealTimeCalculationDataPump(IDataConnectorManager mgr, string hostIp, 
                                                                    IConfigurationSettings settings, 
                                                                    IDeviceHandler deviceHandler)
            : base(mgr, hostIp, settings, deviceHandler)
        {
            _virtualConnection = settings.VirtualDataPump;
            // The timer is created disabled, so no retry or re-notify happens until the first
            // connect attempt starts it.
            CommonDataPumpInitialisation();
        }

        /// <summary>
        /// This finalizer stops the timer and the encoder, then writes the DATACONNECTORS event
        /// unless that category was the last one logged.
        /// </summary>
        ~RealTimeCalculationDataPump()
        {
            // _disconnecting is set first so ShuttingDown reports true to any tick that is still
            // running. That stops the tick from trying to reconnect while the object is being
            // finalised.
            _disconnecting = true;
            // The constructor always creates the timer, so this reference is set whenever
            // construction completed.
            _reconnectionTimer.Enabled = false;
            if (localEncoder != null)
            {
                // Shutting down the shared encoder also covers CallEncoder, since both properties
                // return the same instance. Only the _callEncoder reference is then dropped.
                localEncoder.ShutDown();
            }
            _callEncoder = null;

            // lastRTCEConnectionCategory is shared, and each path below follows the same rule: an
            // event is written only when the category changes. Repeated failures therefore log one
            // entry instead of one per attempt.
            if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
            {
                EventLogger.WriteToEventLog(0,
                    String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                    _server,
                    EventLogEntryType.Error,
                    SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                    EventLogCategory.DATACONNECTORS,
                    string.Empty);
                SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
            }
        }

        /// <summary>
        /// The timer is one-shot (AutoReset false) with a 30-second interval. Each elapsed handler
        /// restarts it itself, so ticks never stack up while a slow reconnect is running.
        /// </summary>
        private void CommonDataPumpInitialisation()
        {
            _reconnectionTimer = new System.Timers.Timer();
            // The 30000 ms interval drives both the reconnect attempts and the periodic
            // re-notification when the link is up.
            _reconnectionTimer.Interval = 30000;
            _reconnectionTimer.Elapsed += new System.Timers.ElapsedEventHandler(_reconnectionTimer_Elapsed);
            _reconnectionTimer.AutoReset = false;
            _reconnectionTimer.Enabled = false;
        }

        /// <summary>
        /// Each tick does one of two things. If the link is down and not already connecting or
        /// shutting down, it tries to reconnect. Otherwise, once a notification has succeeded
        /// before, it asks the service whether its cache is initialised and re-sends the
        /// configuration.
        /// </summary>
        private void _reconnectionTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // _inTimer is a plain flag, not a lock. It stops a new tick from running while the
            // previous body is still inside EstablishConnection, whose up-time probe can block for
            // as long as the service stays away.
            if (!_inTimer)
            {
                _inTimer = true;
                try
                {
                    // Reading Connected can itself reconnect when a proxy exists.
                    // CurrentlyConnecting and ShuttingDown stop a tick from competing with a
                    // connect already in progress or with a shutdown.
                    if (!Connected && !CurrentlyConnecting && !ShuttingDown )
                    {
                    // When reconnection is not allowed, no attempt is made. The failure trace
                    // below is then written only once, while _reconnectionCount is still zero.
                    if (base.CurrentSettings.AllowDataDumpReconnection)
                    {
                        TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Reconnection Attempt"));
                        
                        // EstablishConnection returns the current ConnectionSucceeded value. False
                        // raises ConnectionError to listeners and true raises Connected, each
                        // carrying the server, the port and the machine name.
                        if (!EstablishConnection())
                        {
                            if(eConnectionEvent != null)
                            {
                                eConnectionEvent(DatabaseConnectionEnumeration.ConnectionError, _server, _port .ToString(), "1", Environment.MachineName);
                            }
                        }
                        else
                        {
                            if(eConnectionEvent != null)
                            {
                                eConnectionEvent(DatabaseConnectionEnumeration.Connected, _server, _port.ToString(), "1", Environment.MachineName);
                            }
                        }
                    }

                    // Reading Connected also runs the cache-initialised check and may itself
                    // reconnect.
                    if (Connected)
                    {
                        TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Reconnection Succeeded"));
                        // NotifyRealTimeEngine has the connector manager reconnect its connectors
                        // and then tells the service the configuration is initialised. A success
                        // enables the re-notify branch that later ticks take while the link stays
                        // up.
                        NotifyRealTimeEngine();
                    }
                    else
                    {
                        if (base.CurrentSettings.AllowDataDumpReconnection)
                        {
                            TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Reconnection failed"));
                        }
                        else if (_reconnectionCount == 0)
                        {
                            TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Reconnection failed(allow reconnection not enabled)"));
                        }
                        // This counter only grows. It exists to limit the "not enabled" trace to
                        // the first failure.
                        _reconnectionCount++;
                    }
                }
                else
                {
                    // haveRegistrations is always true, so the configuration is re-sent on every
                    // tick once a first notification has succeeded and the proxy exists.
                    if (havePreviouslyNotified)
                    {
                        bool isActivated = false;
                        bool haveRegistrations = true;
                        if (rteProxy != null)
                        {
                            // CacheInitialised(-1) is asked of the proxy directly, which bypasses
                            // the reconnect logic in the Connected getter. An exception here is
                            // caught below, traced, and the timer still restarts.
                            isActivated = rteProxy.CacheInitialised(-1);
                        
                            if (!isActivated || haveRegistrations)
                            {
                                NotifyRealTimeEngine();
                            }
                        }
                    }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
                finally
                {
                    // Clearing the flag in finally means an exception in one tick cannot leave
                    // every later tick skipped.
                    _inTimer = false;
                }
            }
            // This restarts the one-shot timer on every path, including when the tick was skipped
            // because a previous tick was still running.
            _reconnectionTimer.Start();
        }

        /// <summary>
        /// NotifyConnectedRealTimeEngine sets this on its first successful
        /// ConfigurationInitialized, and nothing here clears it. The timer's re-notify branch
        /// therefore stays active for the rest of the object's life.
        /// </summary>
        private bool havePreviouslyNotified = false;
        private bool _inReconnectionSection = false;
        private bool _notifyingRealTime = false;

        /// <summary>
        /// This parses the stored ConnectionString property, not the argument. It returns the value
        /// of the first "Data Source=" entry, or an empty string if there is none.
        /// </summary>
        public override string ServerNameFromConnectionString(string connectionString)
        {
            // Example: "Data Source=host1;Initial Catalog=8000" splits into two entries, and the
            // first yields "host1". A string with no Data Source entry returns an empty string.
            string[] parts = ConnectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string part in parts)
            {
                // The prefix match ignores case, so "data source=" also matches. Spaces are not
                // trimmed, however, so an entry written as " Data Source=host1" after a semicolon
                // does not match.
                if (part.StartsWith("Data Source=", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Splitting on '=' with empty entries removed means a value that itself
                    // contains '=' gives more than two parts, and that entry is ignored.
                    string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (subParts.Length == 2)
                    {
                        return subParts[1];
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// used to make the connection
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public override bool ConnectToDataBase(string connectionString)
        {
            // result stays false unless EstablishConnection reports success on one of the two
            // branches below.
            bool result = false;

            // Once a proxy exists, later calls skip parsing and simply re-establish the connection
            // using the values captured the first time.
            if (rteProxy == null)
            {
                try
                {
                    // Clearing _disconnecting lets the timer's reconnect branch run again after an
                    // earlier disconnect. Setting _connecting makes CurrentlyConnecting true while
                    // this call runs.
                    _disconnecting = false;
                    _connecting = true;

                    // The full string goes to the base class before parsing starts. A failure
                    // later in parsing leaves it stored there even though this call returns false.
                    base .SetConnectionString( connectionString);                
                    // Each entry is matched by prefix in the order shown, and an unrecognised
                    // entry is ignored. A repeated key overwrites the earlier value. Example:
                    // "Data Source=srv;Initial Catalog=8000;Service Name=rtc;TCP Mode=true" gives
                    // server srv, port 8000, service rtc and TCP mode on.
                    string[] parts = connectionString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string part in parts)
                    {
                        if (part.StartsWith("Data Source=", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                            if (subParts.Length == 2)
                            {
                                _server = subParts[1];
                            }
                        }
                        else
                            if (part.StartsWith("Initial Catalog=", StringComparison.InvariantCultureIgnoreCase))
                            {
                                string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                                if (subParts.Length == 2)
                                {
                                    // If the port does not parse, TryParse leaves _port at 0, not
                                    // at its initial -1.
                                    Int32.TryParse(subParts[1], out _port);
                                }
                            }
                            else
                                if (part.StartsWith("Service Name=", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                                    if (subParts.Length == 2)
                                    {
                                        _serviceName = subParts[1];
                                    }
                                }
                                else
                                    if (part.StartsWith("TCP Mode=", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (subParts.Length == 2)
                                        {
                                            // TCP Mode takes priority over Integrated Security
                                            // when both are true (see EstablishConnection).
                                            bool.TryParse(subParts[1], out _tcpMode);
                                        }
                                    }
                                    else
                                        if (part.StartsWith("Integrated Security=", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            string[] subParts = part.Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries);
                                            if (subParts.Length == 2)
                                            {
                                                // A value that bool.TryParse rejects, such as "yes",
                                                // sets the flag to false. The last Integrated
                                                // Security entry in the string decides the mode.
                                                bool.TryParse(subParts[1], out _secureMode);
                                            }
                                        }
                    }

                    // An exception from here is caught below and returns false before the
                    // reconnection timer is started. In that case the timer stays idle until a
                    // later ConnectToDataBase call reaches the start at the end.
                    result = EstablishConnection();
                }
                catch (Exception ex)
                {
                    TraceLogger .LogException ( ex);
                    TraceLogger .DataConnectorManagerTrace (string .Format ("Real Time Calculation {0}", ex .Message ));
                    _connecting = false;
                    return false;
                }
            }
            else
            {
                    // DisconnectFromDataBase nulls the proxy, so after a disconnect the first
                    // branch runs again and re-parses the string. This branch therefore runs only
                    // while the original proxy is still in place.
                    result = EstablishConnection();
            }

            // A virtual connection reports Connected to listeners even when the service is
            // unreachable, because adds are served from local ids in that mode.
            if (rteProxy != null)
            {
                try
                {
                    // EstablishConnection has just set ConnectionSucceeded, so this reports the
                    // outcome of that attempt to listeners rather than probing again.
                    if (ConnectionSucceeded)
                    {
                        if (eConnectionEvent != null)
                        {
                            eConnectionEvent(DatabaseConnectionEnumeration.Connected, _server, _port.ToString (), "1", Environment.MachineName);
                        }
                    }
                    else
                    {
                        if (_virtualConnection)
                        {
                            if (eConnectionEvent != null)
                            {
                                eConnectionEvent(DatabaseConnectionEnumeration.Connected, _server, _port.ToString (), "1", Environment.MachineName);
                            }
                        }
                        else
                        {
                            if (eConnectionEvent != null)
                            {
                                eConnectionEvent(DatabaseConnectionEnumeration.ConnectionError, _server, _port.ToString (), "1", Environment.MachineName);
                            }
                            TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine unavailable on {0} : {1}", _server, _port .ToString ()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException( ex);
                    TraceLogger .DataConnectorManagerTrace(string.Format("Real Time Calculation Engine {0} ", ex.Message));
                    _connecting = false;
                    return false ;
                }
            }

            // _connecting is cleared on every exit that did not throw. The Connected getter also
            // clears it whenever it sees a live link.
            _connecting = false;
            // The reconnection timer starts only after the first connect attempt, whatever its
            // outcome.
            _reconnectionTimer.Start();

            return result;
        }

        /// <summary>
        /// used to actually make the connection
        /// </summary>
        /// <returns></returns>
        private bool EstablishConnection()
        {
            // While this flag is set, CurrentlyConnecting is true for the whole attempt, which
            // keeps the timer from starting a second attempt during a long probe.
            if (!_inEstablishing)
            {
                _inEstablishing = true; 
                try
                {
                    if (_tcpMode)
                    {
                        _realTimeServiceAddress = "soap.tcp://" + _server + ":" + _port + "/" + _serviceName;
                    }
                    else if (_secureMode)
                    {
                        _realTimeServiceAddress = "https://" + _server + ":" + _port + "/" + _serviceName;
                    }
                    else
                    {
                        _realTimeServiceAddress = "http://" + _server + ":" + _port + "/" + _serviceName;
                    }

                    try
                    {
                        // The proxy and its disconnect and reconnect handlers are attached only
                        // once, so later calls reuse the existing proxy even if the address above
                        // has changed.
                        if (rteProxy == null)
                        {
                            // The proxy is built from the address alone. The two handlers keep
                            // ConnectionSucceeded in step with drops and recoveries that the proxy
                            // reports by itself, outside any call made here.
                            rteProxy = new RealtimeCalculationServiceAgent(_realTimeServiceAddress);
                            rteProxy.eDisconnectionEvent += new RTCEDisconnectionEvent(RtceDisconnected);
                            rteProxy.eReconnectionEvent += new RTCEReconnectionEvent(RtceReconnected);
                        }

                        // This trace is written whether the proxy was created just now or already
                        // existed.
                        TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation rteProxy - creation"));
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        // When construction throws, rteProxy stays null and the probe below takes
                        // its unavailable branch. The DATACONNECTORS event is still written at
                        // most once per category change.
                        if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
                        {
                            EventLogger.WriteToEventLog(0,
                                                        String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                                                         _server,
                                                         EventLogEntryType.Error,
                                                         SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                                                         EventLogCategory.DATACONNECTORS,
                                                         string.Empty);
                            SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
                        }
                        TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation rteProxy - creation failure"));
                    }

                    // When physical connections are disabled, the service is never contacted and
                    // the pump stays unconnected. In virtual mode adds are then served locally.
                    if (base.CurrentSettings.AllowPhysicalConnection)
                    {
                        // Any exception in this block ends in RTCEConnectionFailure, including the
                        // two thrown on purpose. That clears ConnectionSucceeded and raises
                        // FailureCount, so the method then returns false.
                        try
                        {
                            // check if we are able to connect to the RTE and we can test with diagnostics services

                            if (rteProxy != null)
                            {
                                // This call blocks until the service answers. See
                                // GetDiagnosticsUpTime.
                                String strUpTime = GetDiagnosticsUpTime();

                                // GetDiagnosticsUpTime keeps retrying until the call returns, so
                                // an empty or null up-time string is in practice the only way to
                                // reach the else branch.
                                if (!string.IsNullOrEmpty(strUpTime))
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Up time : {0}", strUpTime));
                                    // The information event is written once per change to
                                    // COMMUNICATIONS. A link that stays up across many probes
                                    // therefore logs a single entry, until a failure switches the
                                    // category back.
                                    if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.COMMUNICATIONS)
                                    {
                                        EventLogger.WriteToEventLog(0,
                                            String.Format(SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserToRTCE, _server),
                                            _server,
                                            EventLogEntryType.Information,
                                            SBCCErrorIdentifiers.SBCCInformationDataAnalyserToRTCE,
                                            EventLogCategory.COMMUNICATIONS,
                                            string.Empty);
                                        SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.COMMUNICATIONS;
                                    }
                                }
                                else
                                {
                                    if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
                                    {
                                        EventLogger.WriteToEventLog(0,
                                            String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                                            _server,
                                            EventLogEntryType.Error,
                                            SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                                            EventLogCategory.DATACONNECTORS,
                                            string.Empty);
                                        SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
                                    }
                                    TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine returned invalid data from add switch"));
                                    // The exceptions thrown here exist only to route control into
                                    // the catch below, which counts the failure through
                                    // RTCEConnectionFailure.
                                    throw new NullReferenceException("Add Switch returned invalid values");
                                }
                            }
                            else
                            {
                                if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
                                {
                                    EventLogger.WriteToEventLog(0,
                                        String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                                        _server,
                                        EventLogEntryType.Error,
                                        SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                                        EventLogCategory.DATACONNECTORS,
                                        string.Empty);
                                    SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
                                }
                                TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine returned  invalid data from add switch "));
                                throw new NullReferenceException("Real Time Proxy unavailable");
                            }
                            // This is reached only after a non-empty up-time reply, which is the
                            // sole success path of this method. _connecting is also cleared here
                            // so CurrentlyConnecting drops as soon as the link is up.
                            ConnectionSucceeded = true;
                            _connecting = false;
                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);
                            RTCEConnectionFailure();
                        }
                    }
                    else
                    {
                        TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine Unavailable(by request)  on {0} : {1}", _server, _port.ToString()));
                        // With physical connections off, the flag is cleared without counting a
                        // failure or writing an event. In virtual mode the adds then serve local
                        // ids.
                        ConnectionSucceeded = false;
                    }
                }
                finally
                {
                    _inEstablishing = false;
                }
            }
            // If another call is already establishing, this returns the current state without
            // waiting.
            return ConnectionSucceeded;
        }

        /// <summary>
        /// This loops until the up-time call succeeds, sleeping 10 seconds after each exception. It
        /// has no retry limit, so the calling thread waits for as long as the service stays
        /// unreachable.
        /// </summary>
        private string GetDiagnosticsUpTime()
        {
            string upTime = string .Empty ;
            while (true)
            {
                try
                {
                    // A null return from the proxy also leaves the loop. EstablishConnection then
                    // treats the null or empty string as invalid data and counts a failure.
                    upTime = rteProxy.DiagnosticsGetUpTime();
                    break;
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex); 
                    // Example: a service that is down for one minute costs roughly six failed
                    // calls and a minute of blocking on the calling thread before this returns.
                    System.Threading.Thread.Sleep(10000);
                    continue;
                }
            }
            return upTime;
        }

        /// <summary>
        /// This counts the failure and clears ConnectionSucceeded. In virtual mode it only traces.
        /// Otherwise it also logs the DATACONNECTORS event once per category change.
        /// </summary>
        private void RTCEConnectionFailure()
        {
            FailureCount++;
            if (_virtualConnection)
            {
                ConnectionSucceeded = false;
                TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine Unavailable on {0} : {1} providing virtual results.", _server, _port.ToString()));
            }
            else
            {
                TraceLogger.DataConnectorManagerTrace(string.Format("Real Time Calculation Engine Unavailable on {0} : {1}", _server, _port.ToString()));
                if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
                {
                    EventLogger.WriteToEventLog(0,
                        String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                        _server,
                        EventLogEntryType.Error,
                        SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                        EventLogCategory.DATACONNECTORS,
                        string.Empty);
                    SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
                }
                ConnectionSucceeded = false;
            }
        }

        /// <summary>
        /// The proxy raises this when the link drops. Only the state flag and the event log are
        /// touched here; the reconnection timer picks up the retry.
        /// </summary>
        public void RtceDisconnected(RTCEventType disconnectionType)
        {
            if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
            {
                EventLogger.WriteToEventLog(0,
                    String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                    _server,
                    EventLogEntryType.Error,
                    SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                    EventLogCategory.DATACONNECTORS,
                    string.Empty);
                SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
            }
            // Only the current flag is cleared. ConnectionHasSucceeded stays true, so the next
            // Connected read that finds the cache uninitialised takes the reconnect-and-renotify
            // branch.
            ConnectionSucceeded = false;
        }

        /// <summary>
        /// On reconnection, reconnection information is sent through the connector manager first,
        /// the link is then marked up, and the configuration is re-notified. NotifyRealTimeEngine
        /// checks Connected, so the flag must be set before it.
        /// </summary>
        public void RtceReconnected()
        {
            if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.COMMUNICATIONS)
            {
                 EventLogger.WriteToEventLog(0,
                    String.Format(SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserToRTCE, _server),
                    _server, 
                    EventLogEntryType.Information,
                    SBCCErrorIdentifiers.SBCCInformationDataAnalyserToRTCE,
                    EventLogCategory.COMMUNICATIONS,
                    string.Empty);
                SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.COMMUNICATIONS;
            }
            // An exception from the manager call is not caught here, and it prevents the flag from
            // being set and the re-notify from running. NotifyRealTimeEngine catches and traces
            // its own exceptions.
            base. CurrentDataConnectorManager.SendReconnectionInformationToRTCE();
            ConnectionSucceeded = true;
            NotifyRealTimeEngine();
        }

        /// <summary>
        /// All five values go to the service without a Connected check. With no proxy the answer is
        /// simply false, which callers cannot tell apart from a real "not registered".
        /// </summary>
        public override bool AlreadyRegistered(string machineName, string switchName, string switchIPAddress, int switchIdentifier, string callBack)
        {
            if (rteProxy != null)
                return rteProxy.AlreadyRegistered(machineName, switchName, switchIPAddress, switchIdentifier, callBack);

            return false;
        }

        /// <summary>
        /// use to closedown the connection
        /// </summary>
        public override bool DisconnectFromDataBase()
        {
            // Disabling and then calling Start restarts the one-shot timer with a fresh 30-second
            // interval rather than leaving it stopped. Later ticks see the flags set below.
            if (_reconnectionTimer != null)
            {
                try
                {
                    _reconnectionTimer.Enabled = false;
                    _reconnectionTimer.Interval = 30000;
                    _reconnectionTimer.Start();
                }
                catch { }
            }

            if (rteProxy != null)
            {
                try
                {
                    // _disconnecting is set only when a proxy exists. It makes ShuttingDown true,
                    // so the timer's reconnect branch is skipped until ConnectToDataBase clears
                    // it.
                    _disconnecting = true;
                    ConnectionSucceeded = false;

                    TraceLogger.DataConnectorManagerTrace(string.Format("DisconnectFromDataBase - RTE Shutdown"));
                    // After Shutdown the field is nulled, so the next ConnectToDataBase takes the
                    // parsing branch and builds a new proxy with fresh handlers.
                    rteProxy.Shutdown();
                    rteProxy = null;
                    
                    if (SBCCErrorIdentifiers.lastRTCEConnectionCategory != EventLogCategory.DATACONNECTORS)
                    {
                        EventLogger.WriteToEventLog(0,
                            String.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToRTCE, _server),
                            _server,
                            EventLogEntryType.Error,
                            SBCCErrorIdentifiers.SBCCFailureDataAnalyserToRTCE,
                            EventLogCategory.DATACONNECTORS,
                            string.Empty);
                        SBCCErrorIdentifiers.lastRTCEConnectionCategory = EventLogCategory.DATACONNECTORS;
                    }

                    return true;
                }
                catch (System.Exception ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger .DataConnectorManagerTrace(string.Format ("DisconnectFromDataBase {0} ", ex .Message ));
                }
            }
            // False means either that there was no proxy to close or that the shutdown threw, in
            // which case the exception has already been traced.
            return false;
        }

        /// <summary>
        /// This is not a plain flag read. When the service reports its cache as uninitialised, this
        /// getter reconnects. If the link had worked before, it also re-sends the configuration.
        /// Many callers read Connected before every send, so this check runs often.
        /// </summary>
        public override bool Connected
        {
            get
            {
                // With no proxy, the getter returns false at once and touches no flag and no
                // service call.
                if (rteProxy != null)
                {
                    // _inReconnectionSection stops the reconnect path from recursing, since
                    // ReconnectToDatabase and the notify step read Connected again. A nested read
                    // skips the check and returns the current flag.
                    if (!_inReconnectionSection)
                    {
                        _inReconnectionSection = true;
                        try
                        {
                            // added to revalidate after possible timeout ( communication failure)
                            if (!rteProxy.CacheInitialised(-1))
                            {
                                if (ConnectionHasSucceeded)
                                {
                                    // _connecting is set so CurrentlyConnecting reports true
                                    // during the reconnect. The success branch at the end clears
                                    // it again.
                                    _connecting = true;
                                    this.ReconnectToDatabase();
                                    if (ConnectionSucceeded && rteProxy.ConfigurationHasInitialised )
                                    {
                                        // _notifyingRealTime stops NotifyConnectedRealTimeEngine
                                        // from re-entering through the connector manager
                                        // callbacks.
                                        if (!_notifyingRealTime)
                                        {
                                            _notifyingRealTime = true;

                                            try
                                            {
                                                NotifyConnectedRealTimeEngine();
                                            }
                                            finally
                                            {
                                                _notifyingRealTime = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A link that has never succeeded is only reconnected, with no
                                    // re-notify. Notifying requires a live link, so no earlier
                                    // notification can have gone out.
                                    _connecting = true;
                                    this.ReconnectToDatabase();
                                }
                            }
                        }
                        finally
                        {
                            _inReconnectionSection = false;
                        }
                    }
                    if (ConnectionSucceeded)
                    {
                        _connecting = false;
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// ConnectToDataBase and the Connected reconnect paths set this. It is cleared when a
        /// connect finishes, when EstablishConnection succeeds, or when a Connected read finds the
        /// link up.
        /// </summary>
        bool _connecting = false;

        /// <summary>
        /// This is true while EstablishConnection is running or while the _connecting flag is set.
        /// </summary>
        public bool CurrentlyConnecting
        {
            // The conditional amounts to _inEstablishing or _connecting. Either an attempt in
            // progress or a reconnect started by Connected makes this true.
            get { return !_inEstablishing && !_connecting  ? false : true; }
        }

        /// <summary>
        /// DisconnectFromDataBase sets this when a proxy exists, and the finalizer sets it too.
        /// ConnectToDataBase clears it at the start of its first-time branch.
        /// </summary>
        bool _disconnecting = false;

        public bool ShuttingDown
        {
            get { return _disconnecting; }
        }

        /// <summary>
        /// adopted interface definition ( Real Time Calculator support )
        /// </summary>
        /// <param name="agentData"></param>
        public void AddAgent(Galdevia.Sbcc.Rtce.Objects.Agent agentData, ref int returnValue)
        {
            // An agent that is already cached returns its id through returnValue at once, with no
            // service call, no trace and no lock.
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent anAgent = RTCEObjectMapper.MapAgentData(agentData);
            
            if (!IsKnownAgent(anAgent, ref returnValue))
            {
                // -1 marks failure. It survives when the short name is empty, when the link is
                // down outside virtual mode, or when an exception is thrown before any value is
                // assigned.
                returnValue = -1;
                if (anAgent != null && !string.IsNullOrEmpty(anAgent.ShortName))
                {
                    try
                    {
                        if (Connected)
                        {
                            // A positive reply is the new id. The branch below treats 0 as a clash
                            // with an agent the service already holds, and -1 passes through as
                            // failure.
                            returnValue = rteProxy.AddAgent(anAgent);
                            // A return of 0 is treated as "already exists". The existing id is
                            // looked up in the service's agent cache by short name, and the agent
                            // is removed and added again. If the removal fails, the existing id is
                            // kept.
                            if (returnValue == 0)
                            {
                                // The loop does not stop at the first match. If several cached
                                // agents share the short name, the last one's id is the one used
                                // and re-added.
                                List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent> agentCache = rteProxy.GetAgentCache(anAgent.SwitchID);
                                foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent cachedAgent in agentCache)
                                {
                                    if (cachedAgent != null)
                                    {
                                        if (!string.IsNullOrEmpty(cachedAgent.ShortName))
                                        {
                                            if (cachedAgent.ShortName.Equals(anAgent.ShortName))
                                            {
                                                returnValue = cachedAgent.AgentID;
                                                anAgent.AgentID = returnValue;
                                            }
                                        }
                                    }
                                }

                                // The re-added agent carries the cached AgentID. The second
                                // AddAgent reply replaces returnValue, and that reply may itself
                                // be 0 or -1.
                                if (rteProxy.RemoveAgent(anAgent))
                                {
                                    returnValue = rteProxy.AddAgent(anAgent);
                                }
                            }
                            TraceLogger.RTCEAgentTrace(string.Format("Add Agent : {0} {1} {2} : {3} ", anAgent.SwitchID, anAgent.ShortName, anAgent.Extension, returnValue));
                        }
                        else
                        {
                            if (_virtualConnection)
                            {
                                if (!IsKnownAgent(anAgent, ref returnValue))
                                {
                                    // A virtual id is count + 1. Ids removed from the table can
                                    // make this repeat an id still in use. Example: with 3 known
                                    // agents, the next one gets 4.
                                    returnValue = _knownAgents.Count + 1;
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Agent : {1} {2} {3} : {4}", RetrieveSwitchIPAddress(anAgent.SwitchID), anAgent.SwitchID, anAgent.ShortName, anAgent.Extension, returnValue));
                                }
                            }
                        }

                        // Only -1 is excluded here. A 0 still standing after the re-add is cached
                        // like any other id.
                        if (returnValue != -1)
                        {
                            bool channelAdded = false;
                            lock (knownUsersLock)
                            {
                                channelAdded = false;
                                // This block only traces that the id is already mapped to a name.
                                // AddUserToKnownUsers still runs and keeps the first mapping.
                                if (_knownAgentsName.ContainsKey (returnValue ))
                                {
                                    if (!channelAdded)
                                    {
                                        TraceLogger.RTCEAgentTrace(string.Format(" {0} Add Agent (matching identifier) : {1} {2} {3} : {4} ", RetrieveSwitchIPAddress(anAgent.SwitchID), anAgent.SwitchID, anAgent.ShortName, anAgent.Extension, returnValue));
                                        channelAdded = true;
                                    }
                                }
                            }
                            // AddUserToKnownUsers takes knownUsersLock itself, so it is called
                            // after the block above releases it. C# locks are re-entrant, so
                            // nesting would also work.
                            AddUserToKnownUsers(returnValue, anAgent.SwitchID, (String)anAgent.ShortName, true);
                        }

                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Agent : {1} {2} {3} : failed", RetrieveSwitchIPAddress(anAgent.SwitchID), anAgent.SwitchID, anAgent.ShortName, anAgent.Extension));
                        // Unlike the hunt group and trunk adds, an agent failure raises
                        // FailureCount without calling RTCEConnectionFailure. ConnectionSucceeded
                        // is therefore left as it was.
                        FailureCount++;
                    }
                }
            }
        }

        /// <summary>
        /// The key is switchId + "." + ShortName, so switch 3 and name "sales1" give "3.sales1". A
        /// hit copies the cached id into returnValue and a miss leaves returnValue untouched.
        /// </summary>
        private bool IsKnownAgent(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent anAgent, ref int returnValue)
        {
            if (_knownAgents.ContainsKey(anAgent.SwitchID + "." + anAgent.ShortName))
            {
                if (_knownAgents.TryGetValue(anAgent.SwitchID + "." + anAgent.ShortName, out returnValue))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Non-agents are looked up by UserName rather than ShortName in their own table. An agent
        /// and an extension with the same name on one switch are therefore cached separately.
        /// </summary>
        private bool IsKnownUser(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Extension anAgent , ref int returnValue)
        {
            if (_knownNonAgents.ContainsKey(anAgent.SwitchID + "." + anAgent.UserName))
            {
                if (_knownNonAgents.TryGetValue(anAgent.SwitchID + "." + anAgent.UserName, out returnValue))
                    return true;
            }
            return false; 
        }

        /// <summary>
        /// This is a no-op for -1. Existing keys are never overwritten, so the first id recorded
        /// for a name stays until it is removed.
        /// </summary>
        private void AddUserToKnownUsers(int returnValue, int switchIdentifer, string userName, bool agent)
        {
            if (returnValue != -1)
            {
                lock (knownUsersLock)
                {
                    // Example: id 42 for user "sales1" on switch 3 adds "3.sales1" -> 42 to the
                    // name table and 42 -> "3.sales1" to the id table of the chosen kind.
                    String anchannel = switchIdentifer + "." + userName;
                    if (agent)
                    {
                        if (!_knownAgents.ContainsKey(anchannel))
                        {
                            _knownAgents.Add(anchannel, returnValue);
                            // The reverse entry is added only together with a new forward entry,
                            // and only if the id is free. An id that already names another user
                            // keeps its first name.
                            if (!_knownAgentsName.ContainsKey(returnValue))
                            {
                                _knownAgentsName.Add(returnValue, anchannel);
                            }
                        }
                    }
                    else
                    {
                        if (!_knownNonAgents.ContainsKey(anchannel))
                        {
                            _knownNonAgents.Add(anchannel, returnValue);
                            if (!_knownNonAgentsName.ContainsKey(returnValue))
                            {
                                _knownNonAgentsName.Add(returnValue, anchannel);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Extensions are no longer sent to the service. Whether connected or virtual, a new
        /// extension gets the next NonAgentIndex value and is cached as a non-agent.
        /// </summary>
        public void AddAgent(Galdevia.Sbcc.Rtce.Objects.Extension agentData, ref int returnValue)
        {
            // As with agents, a cached extension returns its id with no further work and no trace.
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Extension anAgent = RTCEObjectMapper.MapExtensionData(agentData);
            if (!IsKnownUser(anAgent, ref returnValue))
            {
                returnValue = -1;

                if (anAgent != null && !string.IsNullOrEmpty(anAgent.UserName))
                {
                    try
                    {
                        // Connected is still read, and that can trigger a reconnect, even though
                        // the connected branch sends nothing to the service.
                        if (Connected)
                        {
                            returnValue = -1;
       
                            if (!IsKnownUser(anAgent, ref returnValue))
                            {
                                // The post-increment hands out the current counter value and then
                                // advances it. Example: with the counter at 6000005, this
                                // extension gets 6000005 and the next one gets 6000006.
                                returnValue = NonAgentIndex++;
                            }

                            TraceLogger.RTCEAgentTrace(string.Format("Add Extension (No longer sent to RTCE) : {0} {1} {2} : {3}", anAgent.SwitchID, anAgent.UserName, anAgent.UserNumber, returnValue));
                        }
                        else
                        {
                             // Outside virtual mode with the link down, returnValue stays -1 and
                             // AddUserToKnownUsers ignores it, so nothing is cached.
                             if (_virtualConnection)
                             {
                                 if (!IsKnownUser(anAgent, ref returnValue))
                                 {
                                     returnValue = NonAgentIndex++;
                                     TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Extension : {1} {2} {3} : {4}", RetrieveSwitchIPAddress(anAgent.SwitchID), anAgent.SwitchID, anAgent.UserName, anAgent.UserNumber, returnValue));
                                 }
                                 
                             }
                        }
                        AddUserToKnownUsers(returnValue, anAgent.SwitchID, (String)anAgent.UserName, false);
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Extension : {1} {2} {3} : failed", RetrieveSwitchIPAddress(anAgent.SwitchID), anAgent.SwitchID, anAgent.UserName, anAgent.UserNumber));
                        FailureCount++;
                    }
                }
            }
        }

        /// <summary>
        /// adopted interface definition ( Real Time Calculator support )
        /// </summary>
        /// <param name="agentData"></param>
        public override void AddAgent(object agentData, ref bool created, ref int returnValue)
        {
            // Dispatch is by runtime type. Extensions and agents are handled here, and created is
            // set true whether or not an id was obtained. A string goes to the base class, and any
            // other type leaves both ref values unchanged.
            if (agentData is Galdevia.Sbcc.Rtce.Objects.Extension )
            {
                Galdevia.Sbcc.Rtce.Objects.Extension anExtension = (Galdevia.Sbcc.Rtce.Objects.Extension)agentData;
                AddAgent(anExtension, ref returnValue);
                created = true;      
            }
            else if (agentData is Galdevia.Sbcc.Rtce.Objects.Agent)
            {
                Galdevia.Sbcc.Rtce.Objects.Agent anAgent = (Galdevia.Sbcc.Rtce.Objects.Agent)agentData;
                AddAgent(anAgent, ref returnValue);
                created = true;
            }
            else if (agentData is string)
            {
                string stringAgent = (string)agentData;
                base .AddAgent(stringAgent, ref created, ref returnValue);
            }
        }

        /// <summary>
        /// When agentName is empty, the name is resolved from the id through the local tables. The
        /// removal request is sent either way, and the local entries are dropped only if the
        /// service confirms it.
        /// </summary>
        public override bool RemoveAgent(int switchIdentifer, int agentId, string agentName, bool temporary, RemoveAgentType isAgent, RemoveAgentContext context )
        {
            string anAgent = string.Empty ;
            
            if (string.IsNullOrEmpty(agentName))
            {
                anAgent = AgentName (agentId) ;
            }
            else
            {
                anAgent = agentName;
            }

            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent newAgent = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent();
            newAgent.AgentID = agentId;
            newAgent.SwitchID = switchIdentifer;
            newAgent.ShortName = anAgent;
            // DestroyDate is taken from the settings' current time. The other contract fields keep
            // their defaults apart from the id, switch and name set above.
            newAgent.DestroyDate = base.CurrentSettings.CurrentTime;

            if (!string.IsNullOrEmpty(anAgent))
            {
                // rteProxy is used without a Connected check, unlike most other calls in
                // this class.
                if (rteProxy != null && rteProxy.RemoveAgent(newAgent))
                {
                    TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Agent : {1} {2} : {3} - {4} {5} - Temporary {6}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, agentName, agentId, isAgent, context, temporary ));
                    RemoveFromKnownLists(switchIdentifer, agentId, anAgent);
                    return true;
                }
                else
                {
                   TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Agent(failed) : {1} {2} : {3} - {4} {5} - Temporary {6}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, agentName, agentId, isAgent, context, temporary ));   
                }
            }
            else
            {
                // On this branch an agent with an empty ShortName is sent, so the service
                // identifies it only by switch and id.
                if (rteProxy != null && rteProxy.RemoveAgent(newAgent))
                {
                    TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Agent(Database) : {1} {2} : {3} - {4} {5} - Temporary {6}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, agentName, agentId, isAgent, context, temporary));  
                    RemoveFromKnownLists(switchIdentifer, agentId, anAgent);
                    return true;
                }
                else
                {
                    TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Agent(Database failed) : {1} {2} : {3} - {4} {5} - Temporary {6}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, agentName, agentId, isAgent, context, temporary));  
                }
            }

            return false;
        }

        /// <summary>
        /// This returns the agent id, 0 if the name is known only as a non-agent, or -1 if it is
        /// unknown.
        /// </summary>
        public override int RetrieveAgentIdentifier(int switchIdentifier, string agentName)
        {
            lock (knownUsersLock)
            {
                // Example: agent "sales1" on switch 3 cached as 42 gives 42. The same name cached
                // only as an extension gives 0, and a name in neither table gives -1.
                string strKnownName = switchIdentifier + "." + agentName;
                if (_knownAgents.ContainsKey(strKnownName))
                {
                    Int32 identifier = 0;
                    if (_knownAgents.TryGetValue(strKnownName, out identifier))
                    {
                        return identifier;
                    }
                }

                if (_knownNonAgents.ContainsKey(strKnownName))
                {
                    return 0;
                }
            }
            return -1;
        }

        private void RemoveFromKnownLists(int switchIdentifer, int agentId, string anagent)
        {
            lock (knownUsersLock)
            {
                // The agent and non-agent tables are both cleared for the name and the id, so
                // callers need not know which kind the entry was.
                string strKnownName = switchIdentifer + "." + anagent;
                if (_knownAgents.ContainsKey(strKnownName))
                {
                    _knownAgents.Remove(strKnownName);
                }
                if (_knownAgentsName.ContainsKey(agentId))
                {
                    _knownAgentsName.Remove(agentId);
                }

                if (_knownNonAgents.ContainsKey(strKnownName))
                {
                    _knownNonAgents.Remove(strKnownName);
                }
                if (_knownNonAgentsName.ContainsKey(agentId))
                {
                    _knownNonAgentsName.Remove(agentId);
                }
            }
        }

        /// <summary>
        /// The hunt group name is resolved from the local id map. If it is unknown, the removal is
        /// still sent by id alone. The local entries are cleared only when the service confirms the
        /// removal.
        /// </summary>
        public override bool RemoveHuntGroup(int switchIdentifer, int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context)
        {
            // The group name comes from the local id map. The huntgroupName argument appears only
            // in the trace lines of the nameless path below.
            string anHuntGroup = HuntGroupName(huntgroupId);

            if (!string.IsNullOrEmpty(anHuntGroup))
            {
                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG newHuntGroup = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG();
                newHuntGroup.HGID = huntgroupId;
                newHuntGroup.SwitchID = switchIdentifer;
                newHuntGroup.DestroyDate = base.CurrentSettings.CurrentTime;
                newHuntGroup.Name = anHuntGroup;

                // Unlike RemoveAgent, both paths here require Connected. While the link is down
                // the method returns false with no trace.
                if (Connected)
                {
                    if (rteProxy.RemoveHG(newHuntGroup))
                    {
                        TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group : {1} {2} {3} {4}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, anHuntGroup, isHG, context));
                        // Example: switch 3 and group "Support" give the key "3.Support", which is
                        // removed together with the id entry.
                        string identifier = switchIdentifer + "." + anHuntGroup;

                        lock (knownHuntGroupLock)
                        {
                            if (_knownHuntGroups.ContainsKey(identifier))
                            {
                                _knownHuntGroups.Remove(identifier);
                            }

                            if (_knownHuntGroupsName.ContainsKey(huntgroupId))
                            {
                                _knownHuntGroupsName.Remove(huntgroupId);
                            }
                        }
                        return true;
                    }
                    else
                    {
                      TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group(failed) : {1} {2} {3} {4}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, anHuntGroup, isHG, context));  
                    }
                }
            }
            else
            {
                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG newHuntGroup = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG();
                newHuntGroup.HGID = huntgroupId;
                newHuntGroup.SwitchID = switchIdentifer;
                newHuntGroup.DestroyDate = base.CurrentSettings.CurrentTime;

                if (Connected)
                {
                    if (rteProxy.RemoveHG(newHuntGroup))
                    {
                        TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group(Database entry) : {1} {2} {3}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, huntgroupId,  huntgroupName));
                        // anHuntGroup is empty on this path, so this key is "switchId." and will
                        // not match a named entry. Only the id-to-name map entry is removed in
                        // effect.
                        string identifier = switchIdentifer + "." + anHuntGroup;

                        lock (knownHuntGroupLock)
                        {
                            if (_knownHuntGroups.ContainsKey(identifier))
                            {
                                _knownHuntGroups.Remove(identifier);
                            }

                            if (_knownHuntGroupsName.ContainsKey(huntgroupId))
                            {
                                _knownHuntGroupsName.Remove(huntgroupId);
                            }
                        }
                        return true;
                    }
                    else
                    {
                       TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group(Database entry failed) : {1} {2} {3}", RetrieveSwitchIPAddress ( switchIdentifer), switchIdentifer, huntgroupId,  huntgroupName));  
                    }
                }
            }
            return false;
        }

        public override bool RemoveHuntGroupMember(int switchIdentifer, int huntgroupId, int agentId, RemoveHuntGroupContext context)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG newAg2Hg = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG();
            // The request wraps a single agent-to-group pair in a list, with the settings' current
            // time as its CreateDate.
            newAg2Hg.AgentHGList = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG>();

            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG newAgentHG = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG();
            newAgentHG.AgentID = agentId;
            newAgentHG.HGID = huntgroupId;
            newAgentHG.CreateDate = base.CurrentSettings.CurrentTime;
            newAg2Hg.AgentHGList.Add(newAgentHG);

            // No Connected check is made. Only a null proxy or a false reply counts as failure,
            // and an exception from the service reaches the caller because nothing here catches
            // it.
            if (rteProxy != null && rteProxy.RemoveAgentsFromHG(newAg2Hg))
            {
                TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group Member : {1} {2} {3} {4}", RetrieveSwitchIPAddress(switchIdentifer), switchIdentifer, HuntGroupNameOrNumber(huntgroupId), AgentNameOrNumber(agentId), context));
                return true;
            }
            else
            {
                // The failure trace uses the name-only lookups, so unknown ids print as empty
                // strings. The success trace falls back to numbers.
                TraceLogger.RTCEAgentTrace(string.Format("{0} - Remove Hunt Group Member (failed): {1} {2} {3} {4}", RetrieveSwitchIPAddress(switchIdentifer), switchIdentifer, HuntGroupName(huntgroupId), AgentName(agentId), context));
            }
            return false;
        }

        /// <summary>
        /// This accepts either an XML string, which is deserialised, or an agent object. Any other
        /// input gives null.
        /// </summary>
        private static Galdevia.Sbcc.Rtce.Objects.Agent RetrieveRealTimeAgentObject(object agentData)
        {
            Galdevia.Sbcc.Rtce.Objects.Agent anAgent = null;

            if (agentData is string)
            {
                // Malformed XML, or XML whose root the serializer does not accept for the agent
                // type, throws from Deserialize straight to the caller.
                TextReader textReader = new StringReader((string)agentData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.Agent));
                anAgent = (Galdevia.Sbcc.Rtce.Objects.Agent)serializer.Deserialize(reader);
            }
            else if (agentData is Galdevia.Sbcc.Rtce.Objects.Agent)
            {
                anAgent = (Galdevia.Sbcc.Rtce.Objects.Agent) agentData;                
            }

            return anAgent;
        }

        public override void UpdateAgentActivity(object activityData, long transactionValue)
        {
            // An update is sent exactly like a new activity. The transaction value is carried only
            // into the trace lines.
            AddAgentActivity(activityData, transactionValue);
        }

        public override int GetRTCQueueCount()
        {
            // The proxy is asked without a Connected check. With no proxy the count reported is 0.
            if (rteProxy != null)
            {
                return rteProxy.GetRTCQueueCount();
            }
            return 0;
        }

        /// <summary>
        /// Activities are sent only while connected. Otherwise they are traced as ignored and
        /// dropped, with no queueing. An exception during the send counts as a connection failure.
        /// </summary>
        public override void AddAgentActivity(object activityData, long transactionValue)
        {
            // With no proxy, or with any payload other than an AgentActivity, the call does
            // nothing at all, not even a trace.
            if (rteProxy != null)
            {
                if (activityData is Galdevia.Sbcc.Rtce.Objects.AgentActivity)
                {
                    try
                    {
                        Galdevia.Sbcc.Rtce.Objects.AgentActivity activity = (Galdevia.Sbcc.Rtce.Objects.AgentActivity)activityData;
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity newActivity = RTCEObjectMapper.MapAgentActivity(activity);

                        // Environment.TickCount is in milliseconds. Any call taking more than 100
                        // ms is traced as a performance issue.
                        int initTickCount = Environment.TickCount;
                        bool equalTimes = false;
                        bool errorTimes = false;

                        // The formatted times are computed before the connection check so both the
                        // sent and the ignored traces can show them.
                        string timesOutput = ExtractActivityTimes(activity, ref equalTimes, ref errorTimes);

                        if (Connected)
                        {
                            
                            bool isCallState = false;

                            // An activity tied to a call list, which means its CallListUID is set,
                            // is traced as a call activity. Any other activity is traced as a
                            // plain one.
                            if (newActivity.CallListUID != Guid.Empty)
                            {
                                isCallState = true;
                            }


                            // A zero-length activity is traced in detail, except for WAIT,
                            // WAIT_NEXT_CALL and RING, where equal start and end times are
                            // expected.
                            if (equalTimes && newActivity.ActivityID != (int)UserState.WAIT && newActivity.ActivityID != (int)UserState.WAIT_NEXT_CALL && newActivity.ActivityID != (int)UserState.RING)
                            {
                            
                                StringBuilder newtraceMessage = new StringBuilder("AddAgentActivity - ");
                                newtraceMessage.Append( string.Format("ActivityId={0} AgentId={1} HGId={2} OrigHgId={3} Target HG List=", newActivity.ActivityID, newActivity.AgentID, newActivity.HGID, newActivity.OriginalHGID));

                                if (activity.TargetHuntGroups != null)
                                {
                                    foreach (Galdevia.Sbcc.Rtce.Objects.HuntGroupAssistance aStatus in activity.TargetHuntGroups )
                                    {
                                        newtraceMessage.Append(string.Format("{0}[{1}] ", aStatus.HGID, aStatus.Active.ToString()));
                                    }
                                }
                                TraceLogger.DataConnectorManagerTrace(newtraceMessage.ToString());
                            }

                            // A false reply is traced but not counted as a connection failure.
                            // Only exceptions reach RTCEConnectionFailure below.
                            if (rteProxy.AddAgentActivity(newActivity))
                            {
                                if (isCallState)
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format("{0} - Add Agent Call Activity : Agent={1} HGId={2} OrigHgId={3} Activity={4} endTimes={5} Membership=[{6}]", transactionValue, AgentName(newActivity.AgentID), newActivity.HGID, newActivity.OriginalHGID,  (UserState)newActivity.ActivityID, timesOutput, AgentMembership (newActivity )));

                                }
                                else
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format("{0} - Add Agent Activity : Agent={1} HGId={2} OrigHgId={3} Activity={4} endTimes={5} Membership=[{6}]", transactionValue, AgentName(newActivity.AgentID), newActivity.HGID, newActivity.OriginalHGID, (UserState)newActivity.ActivityID, timesOutput, AgentMembership (newActivity )));
                                }
                            }
                            else
                            {
                                TraceLogger.DataConnectorManagerTrace(string.Format(" Add Agent Activity failed : {0} {1} ", AgentName(newActivity.AgentID), newActivity.ActivityID));
                            }
                        }
                        else
                        {
                            TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Agent Activity(ignored) : Agent={1} HGId={2} OrigHgId={3} Activity={4} endTimes={5} Membership=[{6}]", transactionValue, AgentName(newActivity.AgentID), newActivity.HGID, newActivity.OriginalHGID, (UserState)newActivity.ActivityID, timesOutput, AgentMembership (newActivity )));
                        }

                        // Example: a send that starts at tick 5000 and ends at 5150 takes 150 ms
                        // and is traced. One that ends at 5100 is not, because the test is
                        // strictly greater than 100.
                        if ((Environment.TickCount - initTickCount) > 100)
                        {
                            TraceLogger.RTCEAgentTrace(string.Format("Add Agent Activity(Performance issue) : {0}ms", (Environment.TickCount - initTickCount)));
                        }

                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        TraceLogger.RTCEAgentTrace(string.Format("Add Agent Activity(failed)"));
                        RTCEConnectionFailure();
                    }
                }
            }
        }

        /// <summary>
        /// This formats the activity times for tracing and reports the shape through the ref flags.
        /// If the start is MinValue, it returns an empty string. If only the start is set, it
        /// returns just the start. If the end equals the start, it sets equalTimes. If the end is
        /// earlier, it sets errorTimes. Example: a 90-second span shows "Dur: 90".
        /// </summary>
        private static string ExtractActivityTimes(Galdevia.Sbcc.Rtce.Objects.AgentActivity activity, ref bool equalTimes, ref bool errorTimes)
        {
            string result = string.Empty;
            if (activity.StartDate != DateTime.MinValue)
            {
                if (activity.EndDate != DateTime.MinValue)
                {
                    if (activity.EndDate > activity.StartDate)
                    {
                        // TotalSeconds is printed as a double, so a span of one and a half seconds
                        // shows "Dur: 1.5".
                        TimeSpan ts = activity.EndDate.Subtract(activity.StartDate);
                        result = string.Format("{0} {1} Dur: {2}", TimeHelper.EncodeTime(activity.StartDate), TimeHelper.EncodeTime(activity.EndDate), ts.TotalSeconds .ToString ());
                    }
                    else if (activity.EndDate == activity.StartDate)
                    {
                        equalTimes = true;
                        result = TimeHelper.EncodeTime(activity.StartDate) + " equal";
                    }
                    else
                    {
                        errorTimes = true;
                        result = TimeHelper.EncodeTime(activity.StartDate) + " error " + TimeHelper.EncodeTime(activity.EndDate);
                    }
                }
                else
                {
                    result = TimeHelper.EncodeTime(activity.StartDate);
                }
            }
            return result;
        }

        public override void EndAgentActivity(object activityData, long transactionValue)
        {
            // This mirrors AddAgentActivity, except that zero-length activities are traced before
            // the connection check and only to the verbose agent trace.
            if (rteProxy != null)
            {
                if (activityData is Galdevia.Sbcc.Rtce.Objects.AgentActivity)
                {
                    try
                    {
                        Galdevia.Sbcc.Rtce.Objects.AgentActivity activity = (Galdevia.Sbcc.Rtce.Objects.AgentActivity)activityData;
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity newActivity = RTCEObjectMapper.MapAgentActivity(activity);

                        int initTickCount = Environment.TickCount;
                        bool equalTimes = false;
                        bool errorTimes = false;
                        string timesOutput = ExtractActivityTimes(activity, ref equalTimes, ref errorTimes);

                        if (equalTimes && newActivity.ActivityID != (int)UserState.WAIT && newActivity.ActivityID != (int)UserState.WAIT_NEXT_CALL && newActivity.ActivityID != (int)UserState.RING)
                        {
                            bool isCallState = false;

                            if (newActivity.CallListUID != Guid.Empty)
                            {
                                isCallState = true;
                            }

                            if (isCallState)
                            {
                                TraceLogger.RTCEVerboseAgentTrace(string.Format("{0} - End Agent Call Activity : {1} {2} {3}", transactionValue, AgentName(newActivity.AgentID), (UserState)newActivity.ActivityID, timesOutput));

                            }
                            else
                            {
                                TraceLogger.RTCEVerboseAgentTrace(string.Format("{0} - End Agent Activity : {1} {2} {3}", transactionValue, AgentName(newActivity.AgentID), (UserState)newActivity.ActivityID, timesOutput));
                            }

                        }

                        if (Connected)
                        {
                            // An activity with no start, or with its end before its start, is
                            // traced as an error but is still sent.
                            if (newActivity.StartDate.Equals(DateTime.MinValue) || newActivity.EndDate.CompareTo(newActivity.StartDate) < 0)
                            {
                                TraceLogger.RTCEVerboseAgentTrace(string.Format("{0} - End Agent Activity (Error !) : {1} {2} {3} {4}", transactionValue, AgentName(newActivity.AgentID), (UserState)newActivity.ActivityID, TimeHelper.EncodeTime(newActivity.StartDate), TimeHelper.EncodeTime(newActivity.EndDate)));
                            }

                            bool retVal = rteProxy.EndAgentActivity(newActivity);
                        }
                        else
                        {
                            TraceLogger.RTCEVerboseAgentTrace(string.Format("{0} - End Agent Activity(ignored) : {1} {2} {3}", transactionValue, AgentName(newActivity.AgentID), (UserState)newActivity.ActivityID, timesOutput));                         
                        }        
                    }
                    catch (Exception ex)
                    {
                        // Exceptions here are only logged. Unlike AddAgentActivity, a failure to
                        // end an activity does not call RTCEConnectionFailure or touch
                        // FailureCount.
                        TraceLogger.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        ///  add switch details
        /// </summary>
        public override void AddSwitch(object switchData, ref int returnValue)
        {
            // returnValue ends as a positive id on success, as 0 or -1 when the service or the
            // local checks refuse the switch, and as -2 when an exception is thrown.
            returnValue = -1;
            // RetrieveSwitch accepts XML or a switch object. Anything else gives null, and the
            // method returns with -1.
            Galdevia.Sbcc.Rtce.Objects.Switch newSwitch = RetrieveSwitch(switchData);

            if (newSwitch != null)
            {
                try
                {

                    //changed to allow re-registration of existing switches
                    if (_knownSwitches.ContainsKey(newSwitch.IP))
                    {
                        // Copying the cached id into the switch object sends a known IP down the
                        // update path below instead of adding it again.
                        newSwitch.SwitchID = _knownSwitches[newSwitch.IP];
                    }

                    if (Connected)
                    {
                        SwitchUnit aSwitchData = RTCEObjectMapper.MapSwitchObject(newSwitch);
                        // A switch whose mapped name is empty is refused locally with -1 before
                        // any service call.
                        if (string.IsNullOrEmpty(aSwitchData.Name))
                        {
                            returnValue = -1;
                        }
                        else
                        {
                            if (newSwitch.SwitchID > 0)
                            {
                                SwitchInformationUpdate siu = GetSwitchUpdateInformation(aSwitchData);
                                try
                                {
                                    // If the update throws, the existing id is kept, so
                                    // re-registration never loses a known switch.
                                    returnValue = rteProxy.UpdateSwitch(siu);
                                }
                                catch
                                {
                                    returnValue = newSwitch.SwitchID;
                                }
                            }
                            else
                            {
                                // A switch with no positive id is new, so it is added and the
                                // service supplies the id.
                                returnValue = rteProxy.AddSwitch(aSwitchData);
                            }
                        }


                        // Both 0 and -1 count as failure here. Only a positive id is cached below.
                        if (returnValue != -1 && returnValue != 0)
                        {
                            TraceLogger.DataConnectorTrace(string.Format("{0} - Add Switch : {1} {2} {3} : {4}", aSwitchData.IP, aSwitchData.DomainName, aSwitchData.Name, aSwitchData.IP, returnValue));
                        }
                        else
                        {
                         TraceLogger.DataConnectorTrace(string.Format(" Add Switch(failed) : {0} {1} {2} {3}", aSwitchData.DomainName, aSwitchData.Name, aSwitchData.IP, returnValue));
                        }
                    }
                    else
                    {
                        if (_virtualConnection)
                        {
                            // Outside virtual mode, with the link down, returnValue stays -1 and
                            // nothing is cached.
                            if (_knownSwitches.ContainsKey(newSwitch.IP))
                            {
                                int idValue = -1;
                                _knownSwitches.TryGetValue(newSwitch.IP, out idValue);
                                returnValue = idValue;
                            }
                            else
                            {
                                // A virtual switch id is count + 1, for example 2 when one switch
                                // is already known.
                                returnValue = _knownSwitches.Count + 1;
                                TraceLogger.DataConnectorTrace(string.Format("{0} - Add Switch : {1} {2} {3} : {4}", newSwitch.IP, newSwitch.DomainName, newSwitch.Name, newSwitch.IP, returnValue));
                            }
                        }

                    }

                    if (returnValue != -1 && returnValue != 0)
                    {
                        lock (_knownSwitchesLock)
                        {
                            // Existing entries are not overwritten, so an IP keeps its first id
                            // and an id keeps its first name.
                            if (!_knownSwitches.ContainsKey(newSwitch.IP))
                            {
                                _knownSwitches.Add(newSwitch.IP, returnValue);
                            }

                            if (!_knownSwitchNames.ContainsKey(returnValue))
                            {
                                _knownSwitchNames.Add(returnValue, newSwitch.Name);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger.DataConnectorTrace(string.Format(" Add Switch(failed) : {0} {1} {2}", newSwitch.DomainName, newSwitch.Name, newSwitch.IP));
                    // An exception counts as a connection failure, and -2 keeps it distinct from a
                    // plain refusal of 0 or -1.
                    RTCEConnectionFailure();
                    returnValue = -2;
                }
            }
        }

        private object _knownSwitchesLock = new object();

        public override void RemoveSwitch(object switchData)
        {
            Galdevia.Sbcc.Rtce.Objects.Switch newSwitch = RetrieveSwitch(switchData);

            if (newSwitch != null)
            {
                // The local entry is dropped before the service call, so it is gone even if the
                // removal fails. _knownSwitchNames is left untouched.
                if (_knownSwitches.ContainsKey(newSwitch.IP))
                {
                    _knownSwitches.Remove(newSwitch.IP);
                }

                try
                {
                    if (Connected)
                    {
                        SwitchUnit aSwitchData = RTCEObjectMapper.MapSwitchObject(newSwitch);
                        // The status is changed on the mapped copy only, so the service receives a
                        // removal request while the caller's switch object keeps its own status.
                        aSwitchData.Status = SwitchConfigurationStatus.RemovalInitiated;

                        bool result = rteProxy.RemoveSwitch(aSwitchData);

                        if (result)
                        {
                            TraceLogger.DataConnectorTrace(string.Format("{0} - Remove Switch : {1} {2} {3} : {4}", aSwitchData.IP, aSwitchData.DomainName, aSwitchData.Name, aSwitchData.IP, result));
                        }
                        else
                        {
                            TraceLogger.DataConnectorTrace(string.Format(" Remove Switch(failed) : {0} {1} {2} {3}", aSwitchData.DomainName, aSwitchData.Name, aSwitchData.IP, result));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger.DataConnectorTrace(string.Format(" Remove Switch(failed) : {0} {1} {2}", newSwitch.DomainName, newSwitch.Name, newSwitch.IP));
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// This returns the service result, or -1 when the input is not a SwitchInformationUpdate
        /// or the link is down. A result above 0 counts as success.
        /// </summary>
        public override int UpdateSwitch(object switchUpdateObject)
        {
            int result = -1;
            // The "as" cast gives null for any other type, and the null check below then skips the
            // send and leaves -1.
            SwitchInformationUpdate siu = switchUpdateObject as SwitchInformationUpdate;
            try
            {
                if (siu != null && Connected)
                {
                    result = rteProxy.UpdateSwitch(siu);
                    if (result > 0)
                    {
                        TraceLogger.DataConnectorTrace(string.Format("{0} - Update Switch : {1} {2} : {3}", siu.switchID, siu.ipAddress, siu.switchName, result));
                    }   
                    else
                    {
                        TraceLogger.DataConnectorTrace(string.Format(" Update Switch(failed) : {0} {1} {2} {3}", siu.switchID, siu.ipAddress, siu.switchName, result));
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorTrace(string.Format(" Update Switch(failed) : {0} {1} {2} {3}", siu.switchID, siu.ipAddress, siu.switchName, result));
            }

            return result;
        }

        /// <summary>
        /// AddSwitch and RemoveSwitch share this. Malformed XML throws from Deserialize, and
        /// because both callers make this call outside their try blocks, the exception reaches
        /// their callers.
        /// </summary>
        private static Galdevia.Sbcc.Rtce.Objects.Switch RetrieveSwitch(object switchData)
        {
            Galdevia.Sbcc.Rtce.Objects.Switch newSwitch = null ;

            if (switchData is string)
            {
                TextReader textReader = new StringReader((string)switchData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.Switch));
                newSwitch = (Galdevia.Sbcc.Rtce.Objects.Switch)serializer.Deserialize(reader);
            }
            else if (switchData is Galdevia.Sbcc.Rtce.Objects.Switch)
            {
                newSwitch = (Galdevia.Sbcc.Rtce.Objects.Switch)switchData;
            }
            return newSwitch;
        }

        /// <summary>
        /// This returns Guid.Empty when not connected or when the call fails.
        /// </summary>
        public override Guid RegisterDataAnalyser(string dataAnalyserIPAddress, string dataAnalyserName, string callbackAddress)
        {
            Guid uniqueDARegistrationId = Guid.Empty;
            try
            {
                if (Connected)
                {
                    // The service receives -1 and two empty strings for the three middle
                    // arguments. Only the analyser's IP, its name and the callback address come
                    // from the caller.
                    uniqueDARegistrationId = rteProxy.RegisterDataAnalyser(dataAnalyserIPAddress, dataAnalyserName, -1, string.Empty, string.Empty, callbackAddress);
                    TraceLogger.DataConnectorTrace(string.Format("{0} - Registered Data Analyser", dataAnalyserIPAddress));
                    return uniqueDARegistrationId;
                }
                else
                {
                   TraceLogger.DataConnectorTrace(string.Format("{0} - Registered Data Analyser - failed(No Connection)", dataAnalyserIPAddress)); 
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorTrace(string.Format("{0} - Registered Data Analyser - failed", dataAnalyserIPAddress));
            }

            return Guid.Empty;
        }

        public override bool UnRegisterDataAnalyser(Guid registeredIdentifier)
        {
            try
            {
                if (Connected)
                {
                    // The service's answer is returned as is. A down link or an exception gives
                    // false, and neither counts as a connection failure.
                    bool result = rteProxy.UnregisterDataAnalyser(registeredIdentifier);
                    TraceLogger.DataConnectorTrace(string.Format("UnRegistered Data Analyser - {0} - returned {1}", registeredIdentifier, result));
                    return result;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }

        public override bool NotifyRealTimeEngine()
        {
            try
            {
                // Reading Connected may already have re-notified during its own reconnect path. In
                // that case this call notifies a second time.
                if (Connected)
                {
                    return NotifyConnectedRealTimeEngine();
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            return false;
        }


        /// <summary>
        /// The configuration is marked initialised only after the connector manager has reconnected
        /// its connectors. A success sets havePreviouslyNotified, which enables the periodic
        /// re-notify in the timer.
        /// </summary>
        private bool NotifyConnectedRealTimeEngine()
        {
            bool result = false;
            // When the manager fails to reconnect its connectors, the service is told nothing and
            // the result is false, so havePreviouslyNotified keeps its value.
            if (base.CurrentDataConnectorManager.ReconnectConnectorsToRTCE())
            {
                // The -1 argument matches the one passed to CacheInitialised throughout this
                // class.
                result = rteProxy.ConfigurationInitialized(-1);
                TraceLogger.DataConnectorTrace(string.Format("ConfigurationInitialized - returned {0}", result));

                if (result)
                {
                    havePreviouslyNotified = true;
                }
                return result;
            }
            return false;
        }

        public override bool SendNetworkDetails(int switchIdentifier, NetworkDetails networkDetails)
        {
            try
            {
                if (Connected)
                {
                    bool result = rteProxy.SendNetworkDetails(switchIdentifier, networkDetails);
                    // The trace is written after the send and shows the reply with the original
                    // call id, CLI and DDI from the details.
                    TraceLogger.DataConnectorTrace(string.Format("{0} - SendNetworkDetails - {1} {2} {3} {4}", RetrieveSwitchIPAddress(switchIdentifier), result, networkDetails.OriginalCallId, networkDetails.CLI, networkDetails.DDI));
                    return result;
                }
                TraceLogger.DataConnectorTrace(string.Format("{0} - SendNetworkDetails - failed (No Connection)", RetrieveSwitchIPAddress(switchIdentifier)));
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorTrace(string.Format("{0} - SendNetworkDetails - failed ", RetrieveSwitchIPAddress(switchIdentifier)));
            }

            return false;
        }

        public override bool InitialisationComplete()
        {
            try
            {
                if (Connected)
                {
                    // This sends the same ConfigurationInitialized request as
                    // NotifyConnectedRealTimeEngine, but it neither reconnects the connectors
                    // first nor sets havePreviouslyNotified.
                    bool result = rteProxy.ConfigurationInitialized(-1);
                    TraceLogger.DataConnectorTrace(string.Format("InitialisationComplete - returned {0}", result));
                    return result;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// This overload deserialises an XML CallList and forwards it to the object overload.
        /// </summary>
        public override void AddCall(string callData, ref List<object> returnValue)
        {
            Galdevia.Sbcc.Rtce.Objects.CallList newCall = null ;
            
            // Deserialisation errors are not caught here and reach the caller. The object overload
            // catches only its own mapping and send failures.
            TextReader textReader = new StringReader(callData);
            XmlReader reader = XmlReader.Create(textReader);
            XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.CallList));
            newCall = (Galdevia.Sbcc.Rtce.Objects.CallList)serializer.Deserialize(reader);

            AddCall(newCall, ref returnValue);
        }

        /// <summary>
        /// Builds the one-line trace text for a call, either a compact form with short captions or
        /// a verbose one with full captions and resolved agent and group names. Empty strings,
        /// false flags, 0 or -1 numbers and unset identifiers are left out, so the text lists only
        /// what is set. A null item gives an empty string.
        /// </summary>
        private string GetAddCallText(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList item, IDeviceHandler nameResolver, bool verbose)
        {
            if (item != null)
            {
                StringBuilder astringlist = new StringBuilder();

                // Example: call 17 on switch 2 with CLI 0100 and no other fields set begins
                // "CallID : 17, CLI: 0100, SwitchId : 2" in compact form, followed by the creation
                // date.
                astringlist.Append("CallID : " + item.CallID);
                if (verbose)
                {
                    AddItem("ChangeA", item.AChange, astringlist);
                    AddItem("ChangeB", item.BChange, astringlist);
                    // Only the verbose form turns the category code into text. The compact form
                    // prints the bare number.
                    AddItem("Category", CategoryToText(item.CategoryID), astringlist);
                    AddItem("CallerName", item.CallerName, astringlist);
                    astringlist.Append(", ");
                    astringlist.Append("GUID: " + item.CallListUID);
                    AddItem("CallerID", item.CLI, astringlist);
                    AddItem("DDI", item.DDI, astringlist);
                    astringlist.Append(", ");
                    astringlist.Append("SwitchId : " + item.SwitchID);
                    // Only the creation dates pass true for the warning flag, so a missing
                    // creation date still shows with its "!" marker while a missing destroy date
                    // vanishes.
                    AddItem("Created", item.CreateDate , true,  astringlist);
                    AddItem("Destroyed", item.DestroyDate , false, astringlist);
                    AddItem("Dialled", item.NumberDialled, astringlist);
                    AddItem("Related", item.RelatedCallId, astringlist);
                    AddItem("TransferSetup", item.IsTransferSetup, astringlist);
                }
                else
                {
                    AddItem("ChA", item.AChange, astringlist);
                    AddItem("ChB", item.BChange, astringlist);
                    AddItem("Cat", item.CategoryID, astringlist);
                    AddItem("Caller", item.CallerName, astringlist);
                    AddItem("CLI", item.CLI, astringlist);
                    AddItem("DDI", item.DDI, astringlist);
                    astringlist.Append(", ");
                    astringlist.Append("SwitchId : " + item.SwitchID);
                    AddItem("Cr.", item.CreateDate, true, astringlist);
                    AddItem("Des.", item.DestroyDate, false, astringlist);
                    AddItem("Dial", item.NumberDialled, astringlist);
                    AddItem("Rel.", item.RelatedCallId, astringlist);
                    AddItem("TSet", item.IsTransferSetup, astringlist);

                }

                // At most three ends are printed. The first is tagged I, and the second and third
                // are both tagged R.
                if (item.EndList != null)
                {
                    if (item.EndList.Count > 0)
                    {
                        UpdateEnd(true, item.EndList[0], nameResolver, astringlist, verbose);
                        if (item.EndList.Count > 1)
                        {
                            UpdateEnd(false, item.EndList[1], nameResolver, astringlist, verbose);
                        }
                        if (item.EndList.Count > 2)
                        {
                            UpdateEnd(false, item.EndList[2], nameResolver, astringlist, verbose);
                        }
                    }
                }
                return astringlist.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Category codes in use here: 1 is outgoing, 2 is incoming, 3 is internal. Any other value
        /// prints as unknown.
        /// </summary>
        private static string CategoryToText(int category)
        {
            switch (category)
            {
                case 1: return category + "(Outgoing)";
                case 3: return category + "(Internal)";
                case 2: return category + "(Incoming)";
                default: return category + "(Unknown)";
            }
        }

        private static void UpdateEnd(bool iend, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallEnd item, IDeviceHandler nameResolver, StringBuilder astringlist, bool verbose)
        {
            string endTag = "R";
            if (iend)
            {
                endTag = "I";
            }
            if (verbose)
            {
                AddItem("New(" + endTag + ")", item.IsNew, astringlist);
                AddItem("InactiveEnd(" + endTag + ")", !item.ActiveEnd, astringlist);
                AddItem("EndUID(" + endTag + ")", item.CallEndUID, astringlist);
                AddAgentItem("AgentID(" + endTag + ")", nameResolver, item.AgentID, astringlist);
                AddItem("CreateDate(" + endTag + ")", item.CreateDate , true, astringlist);
                AddItem("DestroyDate(" + endTag + ")", item.DestroyDate, false, astringlist);
                AddItem("HGCall(" + endTag + ")", item.IsHGCall, astringlist);
                AddHGItem("HGID(" + endTag + ")", nameResolver, item.HGID, astringlist);
                // The original group is printed only when it differs from the current group.
                if (item.HGID != item.OriginalHGID)
                {
                    AddHGItem("HGID(original)(" + endTag + ")", nameResolver, item.OriginalHGID, astringlist);
                }
                AddItem("AccountCode(" + endTag + ")", item.AccountCode, astringlist);
                // The queued caption records whether this is the first queueing and whether the
                // destination changed. All four variants print the same Queued value.
                if (item.FirstQueued )
                {
                    if (item.QueueDestinationChanged)
                    {
                        AddItem("Queued(first + new destination)(" + endTag + ")", item.Queued, astringlist);
                    }
                    else
                    {
                        AddItem("Queued(first !destination)(" + endTag + ")", item.Queued, astringlist);
                    }
                }
                else
                {
                   if (item.QueueDestinationChanged)
                    {
                        AddItem("Queued(new destination)(" + endTag + ")", item.Queued, astringlist);
                    }
                    else
                    {
                       AddItem("Queued(" + endTag + ")", item.Queued, astringlist);
                    }
                }
                if (item.QueueCleared)
                {
                    AddItem("Queued(Cleared)(" + endTag + ")", item.QueueCleared, astringlist);
                }
                if ( item.OverflowCleared )
                {
                    AddItem("Overflow(Cleared)(" + endTag + ")", item.OverflowCleared, astringlist);
                }
                if (item.FirstAnswered)
                {
                    AddItem("Answered(first)(" + endTag + ")", item.IsAnswered, astringlist);
                }
                else
                {
                    AddItem("Answered(" + endTag + ")", item.IsAnswered, astringlist);
                }
                if (item.IsTransferSetupAnswered)
                {
                    AddItem("Answered(transfer setup)(" + endTag + ")", item.IsTransferSetupAnswered, astringlist);
                }
                if (item.IsAnsweredOther)
                {
                    AddItem("Answered Other(" + endTag + ")", item.IsAnsweredOther, astringlist);
                    AddItem("Answered Other Id(" + endTag + ")", item.AnsweredOtherAgentId, astringlist);
                }
                AddItem("Missed(" + endTag + ")", item.IsMissed, astringlist);
                AddItem("Lost(" + endTag + ")", item.IsLost, astringlist);
                if (item.IsTransferSetupLost)
                {
                    AddItem("Lost(transfer setup)(" + endTag + ")", item.IsTransferSetupLost, astringlist);
                }
                AddItem("Refused(" + endTag + ")", item.IsRefused, astringlist);
                if (item.FirstOverflowed)
                {
                    AddItem("Overflowed(First)(" + endTag + ")", item.IsOverflowed, astringlist);
                }
                else
                {
                    AddItem("Overflowed(" + endTag + ")", item.IsOverflowed, astringlist);
                }
                AddHGItem("OverflowedFromHGID(" + endTag + ")", nameResolver, item.OverflowedFromHGID, astringlist);
                if (item.IsOverflowing)
                {
                    AddItem("Overflowing(" + endTag + ")", item.IsOverflowing, astringlist);
                }
                AddHGItem("OverflowingToHGID(" + endTag + ")", nameResolver, item.OverflowingToHGID, astringlist);
                // Transfers are split the same way, by first or later and by unannounced or
                // manual. In this verbose form, unannounced captions print IsAutoTransfer and
                // manual ones print IsManualTransfer.
                if (item.FirstTransfer )
                {
                    if (item.IsAutoTransfer)
                    {
                        AddItem("Unannounced Transfer(First)(" + endTag + ")", item.IsAutoTransfer, astringlist);
                    }
                    else
                    {
                        AddItem("Transfer(First)(" + endTag + ")", item.IsManualTransfer, astringlist);
                    }
                }
                else
                {
                     if (item.IsAutoTransfer)
                    {
                        AddItem("Unannounced Transfer(" + endTag + ")", item.IsAutoTransfer, astringlist);
                    }
                    else
                    {
                        AddItem("Transfer(" + endTag + ")", item.IsManualTransfer, astringlist);
                    }
                }
                AddAgentItem("TransferFromAgentId(" + endTag + ")", nameResolver, item.TransferFromAgentId, astringlist);
                AddHGItem("TransferFromHuntgroupId(" + endTag + ")", nameResolver, item.TransferFromHuntGroupId, astringlist);
                AddItem("TransferToNumber(" + endTag + ")", item.TransferToNumber, astringlist);
                AddItem("StateDate(" + endTag + ")", item.StateCreateDate, false, astringlist);
                // StateToText adds the state's enum name to its number, for example "2(...)" with
                // the name filled in.
                AddItem("StateId(" + endTag + ")", StateToText(item.StateID ), astringlist);
                AddItem("TrunkId(" + endTag + ")", item.TrunkChannelID, astringlist);
                AddItem("Voicemail(" + endTag + ")", item.IsVoicemail, astringlist);
                AddItem("VMChannelID(" + endTag + ")", item.VMChannelID, astringlist);
                AddAgentItem("VMAgentID(" + endTag + ")", nameResolver, item.VoicemailAgentID, astringlist);
                AddItem("VMAnswered(" + endTag + ")", item.IsVMAnswered, astringlist);
                AddItem("VMLost(" + endTag + ")", item.IsVMLost, astringlist);
                AddItem("VMAnnotation(" + endTag + ")", item.VoicemailAnnotation, astringlist);
                AddItem("RoutingToVoicemail(" + endTag + ")", item.IsRoutingToVoicemail, astringlist);
                AddItem("VMTransfer(" + endTag + ")", item.IsVMTransfer, astringlist);
                AddItem("VMTransferring(" + endTag + ")", item.IsVMTransferring, astringlist);
                AddItem("FrontEndedByVoicemail(" + endTag + ")", item.FrontEndedByVoicemail, astringlist);
                if (item.TransferReturn)
                {
                    AddHGItem("TransferReturn(" + endTag + ")", nameResolver, item.TransferReturnHGID, astringlist);
                }
                AddItem("TrunkToTrunk(" + endTag + ")", item.IsTrunkToTrunk, astringlist);
                AddItem("FirstOutgoing(" + endTag + ")", item.FirstOutgoingCallIndication, astringlist);
                AddItem("ParkPickup(" + endTag + ")", item.ParkSlot, astringlist);
                AddItem("OverflowIndex(" + endTag + ")", item.OverflowIndex, astringlist);
                AddItem("TransferIndex(" + endTag + ")", item.TransferIndex, astringlist);
            }
            else
            {
                // A new end gets a "New(I):" or "New(R):" item after a comma. An existing end gets
                // only its bare tag, such as "R:", appended with no separator.
                if (item.IsNew)
                {
                    AddItem("New(" + endTag + "):", item.IsNew, astringlist);
                }
                else
                {
                    astringlist.Append(endTag + ":");
                }
                AddItem("AID", item.AgentID, astringlist);
                AddItem("Cr.", item.CreateDate, true, astringlist);
                AddItem("Des.", item.DestroyDate, false, astringlist);
                AddItem("HG", item.IsHGCall, astringlist);
                AddItem("HGID", item.HGID, astringlist);
                AddItem("HG.O", item.OriginalHGID, astringlist);
                AddItem("ACC", item.AccountCode, astringlist);
                if (item.FirstQueued )
                {
                    AddItem("Q!", item.Queued, astringlist);
                }
                else
                {
                    AddItem("Q", item.Queued, astringlist);
                }
                if ( item.QueueCleared )
                {
                    AddItem("~Q", item.QueueCleared, astringlist);
                }
                if ( item.OverflowCleared )
                {
                    AddItem("~Ov", item.OverflowCleared, astringlist);
                }
                if (item.FirstAnswered)
                {
                    AddItem("Ans!", item.IsAnswered, astringlist);
                }
                else
                {
                    AddItem("Ans", item.IsAnswered, astringlist);
                }
                if ( item.IsTransferSetupAnswered )
                {
                    AddItem("Ans(enq)", item.IsTransferSetupAnswered, astringlist);
                }
                if ( item.IsAnsweredOther )
                {
                    AddItem("Ans.O", item.IsAnsweredOther, astringlist);
                    AddItem("Ans.OId", item.AnsweredOtherAgentId, astringlist);
                }
                AddItem("Miss", item.IsMissed, astringlist);
                AddItem("Lost", item.IsLost, astringlist);
                if ( item.IsTransferSetupLost )
                {
                    AddItem("Lost(enq)", item.IsTransferSetupLost, astringlist);
                }
                AddItem("Ref", item.IsRefused, astringlist);
                if (item.FirstOverflowed)
                {
                    AddItem("Ovf!", item.IsOverflowed, astringlist);
                }
                else
                {
                    AddItem("Ovf", item.IsOverflowed, astringlist);
                }
                AddItem("Ovf.HGID", item.OverflowedFromHGID, astringlist);
                if (item.IsOverflowing)
                {
                    AddItem("Ovfing", item.IsOverflowing, astringlist);
                }
                AddItem("Ovfing.HGID", item.OverflowingToHGID, astringlist);
                if (item.FirstTransfer)
                {
                    if (item.IsAutoTransfer)
                    {
                        AddItem("U-Tran!", item.IsManualTransfer, astringlist);
                    }
                    else
                    {
                        AddItem("Tran!", item.IsManualTransfer, astringlist);
                    }
                }
                else
                {
                    if (item.IsAutoTransfer)
                    {
                        AddItem("U-Tran", item.IsManualTransfer, astringlist);
                    }
                    else
                    {
                        AddItem("Tran", item.IsManualTransfer, astringlist);
                    }
                }
                AddItem("Tran.AId", item.TransferFromAgentId, astringlist);
                AddItem("Tran.HGId", item.TransferFromHuntGroupId, astringlist);
                AddItem("Tran.No", item.TransferToNumber, astringlist);
                AddItem("St.Date", item.StateCreateDate, false, astringlist);
                // In the compact form only the state and trunk captions repeat the end tag.
                AddItem("St.Id(" + endTag + ")", item.StateID, astringlist);
                AddItem("Tr.Id(" + endTag + ")", item.TrunkChannelID, astringlist);
                AddItem("VM", item.IsVoicemail, astringlist);
                AddItem("VMC.ID", item.VMChannelID, astringlist);
                AddItem("VM.AID", item.VoicemailAgentID, astringlist);
                AddItem("VMAns", item.IsVMAnswered, astringlist);
                AddItem("VMLost", item.IsVMLost, astringlist);
                AddItem("VMAnn", item.VoicemailAnnotation, astringlist);
                AddItem("VMTr", item.IsVMTransfer, astringlist);
                AddItem("VMTring", item.IsVMTransferring, astringlist);
                AddItem("FrVM", item.FrontEndedByVoicemail, astringlist);
                AddItem("R2VM", item.IsRoutingToVoicemail, astringlist);
                AddItem("T2T", item.IsTrunkToTrunk, astringlist);
                AddItem("1stOG", item.FirstOutgoingCallIndication, astringlist);
                AddItem("PP", item.ParkSlot, astringlist);
            }
        }

        /// <summary>
        /// Casting an int to an enum never throws, so an undefined state prints as its number, for
        /// example "99(99)", rather than reaching the catch.
        /// </summary>
        private static string StateToText ( int stateId )
        {
            string result;
            try
            {
                CallState  aState  = (CallState)stateId;
                result = stateId + "(" + aState.ToString() + ")";
            }
            catch
            {
                result = stateId + "(Unknown)";
            }
            return result;
        }

        /// <summary>
        /// Null or empty strings are skipped. Otherwise ", caption: value" is appended.
        /// </summary>
        private static void AddItem(string itemCaption, string itemValue, StringBuilder astringlist)
        {
            if (!string.IsNullOrEmpty(itemValue))
            {
                astringlist.Append(", ");
                astringlist.Append(itemCaption + ": " + itemValue);
            }
        }

        /// <summary>
        /// A MinValue date is omitted unless warning is set. In that case it is printed with a "!"
        /// prefix to flag a missing creation time.
        /// </summary>
        private static void AddItem(string itemCaption, DateTime itemValue, bool warning, StringBuilder astringlist)
        {
            if (itemValue != DateTime.MinValue)
            {
                astringlist.Append(", ");
                astringlist.Append(itemCaption + ": " + TimeHelper.EncodeTime(itemValue));
            }
            else
            {
                if (warning)
                {
                    astringlist.Append(", ");
                    astringlist.Append("!" + itemCaption + ": " + TimeHelper.EncodeTime(itemValue));
                }
            }
        }

        /// <summary>
        /// Only true is printed, as ", caption: true", so false flags never appear.
        /// </summary>
        private static void AddItem(string itemCaption, bool itemValue, StringBuilder astringlist)
        {
            if (itemValue)
            {
                astringlist.Append(", ");
                astringlist.Append(itemCaption + ": true");
            }
        }

        /// <summary>
        /// Both 0 and -1 are treated as "no value" and omitted. The agent and hunt group helpers
        /// below follow the same rule.
        /// </summary>
        private static void AddItem(string itemCaption, int itemValue, StringBuilder astringlist)
        {
            if (!(itemValue == 0 || itemValue == -1))
            {
                astringlist.Append(", ");
                astringlist.Append(itemCaption + ": " + itemValue);
            }
        }

        /// <summary>
        /// Example: agent 7 that the device handler names "desk7" prints ", AgentID(I): 7(desk7)".
        /// An id the handler cannot name prints without the brackets, and 0 or -1 prints nothing.
        /// </summary>
        private static void AddAgentItem(string itemCaption, IDeviceHandler nameResolver, int itemValue, StringBuilder astringlist)
        {
            if (!(itemValue == 0 || itemValue == -1))
            {
                astringlist.Append(", ");
                astringlist.Append( itemCaption + ": " + itemValue);
                string resolvedName = nameResolver.GetAgentName(itemValue);
                if (!string.IsNullOrEmpty(resolvedName))
                {
                    astringlist.Append( "(" + resolvedName + ")");
                }
            }
        }

        /// <summary>
        /// Works like AddAgentItem but resolves the id through the device handler's hunt group
        /// names.
        /// </summary>
        private static void AddHGItem(string itemCaption, IDeviceHandler nameResolver, int itemValue, StringBuilder astringlist)
        {
            if (!(itemValue == 0 || itemValue == -1))
            {
                astringlist.Append(", ");
                astringlist.Append( itemCaption + ": " + itemValue);
                string resolvedName = nameResolver.GetHuntGroupName(itemValue);
                if (!string.IsNullOrEmpty(resolvedName))
                {
                    astringlist.Append( "(" + resolvedName + ")");
                }
            }
        }

        private static void AddItem(string itemCaption, Guid itemValue, StringBuilder astringlist)
        {
            if (itemValue != new Guid())
            {
                astringlist.Append(", ");
                astringlist.Append(itemCaption + ": " + itemValue);
            }
        }

        /// <summary>
        /// This defaults to true. The Licenced property and CallDataOutputPermitted both read this
        /// one field.
        /// </summary>
        private bool _licenced = true;

        public override bool Licenced
        {
            get
            {
                return _licenced;
            }
            set
            {
                _licenced = value;
            }
        }

        /// <summary>
        /// Call data goes out only while the pump is licensed. Otherwise AddCall and UpdateCall do
        /// nothing at all.
        /// </summary>
        public bool CallDataOutputPermitted
        {
            get { return _licenced; }
        }

        /// <summary>
        /// returnValue is created if null but never filled. Failures trigger RTCEConnectionFailure,
        /// and while disconnected the call is traced and dropped.
        /// </summary>
        public override void AddCall(object callData, ref List<object> returnValue)
        {
            // The licence check comes first, so an unlicensed pump returns before it even creates
            // returnValue.
            if (CallDataOutputPermitted)
            {
                if (returnValue == null)
                {
                    returnValue = new List<object>();
                }
                if (rteProxy != null)
                {
                    if (callData is Galdevia.Sbcc.Rtce.Objects.CallList)
                    {
                        try
                        {
                            Galdevia.Sbcc.Rtce.Objects.CallList newCall = (Galdevia.Sbcc.Rtce.Objects.CallList)callData;
                            int initTickCount = Environment.TickCount;
                            // The mapped message and its trace text are built before the
                            // connection check so the "No Connection" trace can show the call.
                            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList callMessage = RTCEObjectMapper.MapCallList(newCall);

                            string logReport = GetAddCallText(callMessage, base.CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled);

                            if (Connected)
                            {
                                try
                                {
                                    // Only an exception from the add counts as a failure here. The
                                    // inner catch then traces the call and calls
                                    // RTCEConnectionFailure.
                                    rteProxy.AddCall(callMessage);

                                    TraceLogger.DataConnectorTrace(string.Format("{0} - Add Call : {1} {2}", RetrieveSwitchIPAddress(newCall.SwitchID), newCall.SwitchID, logReport));
                                    // UpdateCallMessage writes a short summary of the ends after
                                    // the full trace above.
                                    UpdateCallMessage(true, callMessage);
                                    TraceLogger.RTCECallTrace(logReport);
                                }
                                catch (Exception ex)
                                {
                                    TraceLogger.LogException(ex);
                                    TraceLogger.RTCECallTrace(string.Format("{0} {1}", "Failed ", logReport));
                                    RTCEConnectionFailure();
                                }

                                // The timing starts before the mapping, so the 100 ms limit covers
                                // mapping, formatting and the send together.
                                if ((Environment.TickCount - initTickCount) > 100)
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format("Add Call[Performance issue] : {0} ms", (Environment.TickCount - initTickCount)));
                                    TraceLogger.RTCECallTrace(string.Format("{0} Add Call[Performance issue] {1} ms.", RetrieveSwitchIPAddress(newCall.SwitchID), (Environment.TickCount - initTickCount)));
                                }

                                callMessage = null;
                            }
                            else
                            {
                                TraceLogger.DataConnectorManagerTrace(string.Format("{0} - Update Call Failed [No Connection] : {1} ", RetrieveSwitchIPAddress(newCall.SwitchID), GetAddCallText(callMessage, base.CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled)));
                                TraceLogger.RTCECallTrace(string.Format("Failed[No Connection] {0}", logReport));
                            }

                        }
                        catch (Exception ex)
                        {
                            // The outer catch handles failures in the cast, mapping or formatting.
                            // It repeats the mapping inside its own try, so even when that fails a
                            // trace is written with whatever switch id was read and an empty call
                            // text.
                            TraceLogger.LogException(ex);

                            Galdevia.Sbcc.Rtce.Objects.CallList newCall = null;
                            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList callMessage = null;
                            int aSwitchId = -1;

                            try
                            {
                                newCall = (Galdevia.Sbcc.Rtce.Objects.CallList)callData;
                                aSwitchId = newCall.SwitchID;
                                callMessage = RTCEObjectMapper.MapCallList(newCall);
                            }
                            catch (Exception exe)
                            {
                                TraceLogger.LogException(exe);
                            }
                           
                            TraceLogger.DataConnectorManagerTrace(string.Format("{0} - Add Call(failed) : {1} {2}", RetrieveSwitchIPAddress(aSwitchId), aSwitchId, GetAddCallText(callMessage, base.CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled)));
                            RTCEConnectionFailure();

                        }
                    }
                }
            }
        }

        /// <summary>
        /// This follows the same flow as the object AddCall, but it sends UpdateCall and writes to
        /// the data connector trace. Failures are counted through RTCEConnectionFailure in the same
        /// way.
        /// </summary>
        public override void UpdateCall(object callData, ref List<object> returnValue)
        {
            if (CallDataOutputPermitted)
             {
                if (returnValue == null)
                {
                    returnValue = new List<object>();
                }
                if (rteProxy != null)
                {
                    if (callData is Galdevia.Sbcc.Rtce.Objects.CallList)
                    {
                        try
                        {
                            Galdevia.Sbcc.Rtce.Objects.CallList newCall = (Galdevia.Sbcc.Rtce.Objects.CallList)callData;
                            int initTickCount = Environment.TickCount;
                            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList callMessage = RTCEObjectMapper.MapCallList(newCall);
                            string logReport = GetAddCallText(callMessage,base .CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled);
                          
                            if (Connected)
                            {
                                try
                                {
                                    rteProxy.UpdateCall(callMessage);

                                    TraceLogger.DataConnectorTrace(string.Format("{0} - Update Call : {1} {2}", RetrieveSwitchIPAddress( newCall.SwitchID), newCall.SwitchID, logReport));
                                    
                                    // The short end summary is tagged "Call:" here rather than
                                    // "Call(New):".
                                    UpdateCallMessage(false, callMessage);
                                    TraceLogger.RTCECallTrace(logReport);
                                }
                                catch (Exception ex)
                                {
                                    TraceLogger.LogException(ex);
                                    TraceLogger.DataConnectorTrace(string.Format("Failed {0}", logReport));

                                    RTCEConnectionFailure();
                                }
                                if ((Environment.TickCount - initTickCount) > 100)
                                {
                                    TraceLogger.DataConnectorTrace(string.Format("Update Call[Performance issue] : {0} ms", (Environment.TickCount - initTickCount)));
                                    TraceLogger.RTCECallTrace(string.Format("{0} Update Call[Performance issue] {1} ms.", RetrieveSwitchIPAddress(newCall.SwitchID) , (Environment.TickCount - initTickCount)));
                                }
                            }
                            else
                            {
                                TraceLogger.DataConnectorTrace(string.Format("{0} - Update Call Failed [No Connection] : {1} ", RetrieveSwitchIPAddress(newCall.SwitchID), GetAddCallText(callMessage,base .CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled)));
                                TraceLogger.DataConnectorTrace(string.Format("Failed [No Connection] {0} ", logReport));
                            }

                        }
                        catch (Exception ex)
                        {
                            TraceLogger.LogException(ex);

                            Galdevia.Sbcc.Rtce.Objects.CallList newCall = null;
                            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList callMessage = null;
                            int aSwitchId = -1;

                            try
                            {
                                newCall = (Galdevia.Sbcc.Rtce.Objects.CallList)callData;
                                aSwitchId = newCall.SwitchID;
                                callMessage = RTCEObjectMapper.MapCallList(newCall);

                            }
                            catch (Exception exe)
                            {
                                TraceLogger.LogException(exe);
                            }

                            TraceLogger.DataConnectorTrace(string.Format("{0} - Update Call Failed(failed) : {1} {2}", RetrieveSwitchIPAddress(aSwitchId), aSwitchId, GetAddCallText(callMessage, base.CurrentDeviceHandler, TraceLogger.tsRTCVerboseCallTracingEnabled)));

                            RTCEConnectionFailure();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This expects EndList to be non-null. One end lists the initiator only, and two or more
        /// ends add the receiver.
        /// </summary>
        private void UpdateCallMessage(bool AddEvent, Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList newCallList)
        {
            string tag = string.Empty;
            if (AddEvent)
            {
                tag = "Call(New):";
            }
            else
            {
                tag = "Call:";
            }

            // Example: new call 17 dialling 2001, with agent 42 at the first end and trunk channel
            // 9 at the second, gives "Call(New):17 2001 (A1)42 (T2)9".
            tag = tag + newCallList.CallID + " " + newCallList.NumberDialled + " ";

            if (newCallList.EndList.Count > 1)
            {
                tag = tag + InitiatingEndData(newCallList) + " " + ReceivingEndData(newCallList);
            }
            else if (newCallList.EndList.Count == 0)
            {
                tag += " no ends";
            }
            else
            {
                tag = tag + InitiatingEndData(newCallList);
            }
            TraceLogger.DataConnectorTrace(string.Format("{0} : {1} ", RetrieveSwitchIPAddress(newCallList.SwitchID), tag));
        }

        /// <summary>
        /// An end shows its agent id when it has one. Otherwise it shows the trunk channel id, or
        /// nothing when both are 0 or -1.
        /// </summary>
        private static string InitiatingEndData(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList newCallList)
        {
            if (newCallList.EndList[0] != null)
            {
                if (newCallList.EndList[0].AgentID == 0 || newCallList.EndList[0].AgentID == -1)
                {
                    if (!(newCallList.EndList[0].TrunkChannelID == 0 || newCallList.EndList[0].TrunkChannelID == -1))
                    {
                        return "(T1)" + newCallList.EndList[0].TrunkChannelID;
                    }
                }
                else
                {
                    return "(A1)" + newCallList.EndList[0].AgentID;
                }
            }
            return "";
        }

        /// <summary>
        /// Chooses between the agent and the trunk channel in the same way as the initiating end,
        /// tagged A2 or T2, and appends the receiving end's hunt group as (HG) when it is set.
        /// Example: agent 0, trunk 9 and group 5 give "(T2)9(HG)5".
        /// </summary>
        private static string ReceivingEndData(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallList newCallList)
        {
            string endData = string.Empty;
            if (newCallList.EndList[1] != null)
            {
                if (newCallList.EndList[1].AgentID == 0 || newCallList.EndList[1].AgentID == -1)
                {
                    if (!(newCallList.EndList[1].TrunkChannelID == 0 || newCallList.EndList[1].TrunkChannelID == -1))
                    {
                        endData ="(T2)" + newCallList.EndList[1].TrunkChannelID;
                    }
                }
                else
                {
                    endData = "(A2)" +  newCallList.EndList[1].AgentID;
                }

                if (!(newCallList.EndList[1].HGID == 0 || newCallList.EndList[1].HGID == -1))
                {
                    endData = endData +  "(HG)" + newCallList.EndList[1].HGID;
                }
            }
            return endData;
        }

        public override void AddCallEnd(string callEndData, ref int returnValue)
        {
            // The XML is deserialised into a CallEnd and handed to the object overload. Malformed
            // XML throws to the caller.
            Galdevia.Sbcc.Rtce.Objects.CallEnd newCallEnd = null;

            TextReader textReader = new StringReader(callEndData);
            XmlReader reader = XmlReader.Create(textReader);
            XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.CallEnd));
            newCallEnd = (Galdevia.Sbcc.Rtce.Objects.CallEnd)serializer.Deserialize(reader);

            AddCallEnd(newCallEnd, ref returnValue);
        }

        public override void AddCallEnd(object callEndData, ref int returnValue)
        {
            returnValue = -1;
            if (rteProxy != null)
            {
                if (callEndData is Galdevia.Sbcc.Rtce.Objects.CallEnd)
                {
                    try
                    {
                        if (Connected)
                        {
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// A known group returns its cached id without contacting the service. A new group gets the
        /// service or virtual id, and only values other than 0 and -1 are cached.
        /// </summary>
        public override void AddHuntGroup(object huntGroupData, ref int returnValue)
        {
            returnValue = -1;
            // RetrieveRealTimeHuntGroupData gives null for anything other than XML or an HG
            // object, and the method then returns with -1.
            Galdevia.Sbcc.Rtce.Objects.HG aHuntGroup = RetrieveRealTimeHuntGroupData(huntGroupData);
            if (aHuntGroup != null)
            {
                // Example: group "Support" on switch 3 already cached as 12 returns 12 with no
                // service call and no trace.
                if (_knownHuntGroups.ContainsKey(aHuntGroup.SwitchID + "." + aHuntGroup.Name))
                {
                    _knownHuntGroups.TryGetValue(aHuntGroup.SwitchID + "." + aHuntGroup.Name, out returnValue);
                }
                else
                {
                    try
                    {
                        if (Connected)
                        {
                            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG newHG = RTCEObjectMapper.MapHuntGroup(aHuntGroup);
                            // The service's reply is traced as is, including 0 or -1. The locked
                            // block below decides whether it is cached.
                            returnValue = rteProxy.AddHG(newHG);


                            TraceLogger.RTCEAgentTrace(string.Format("Add HG : {0} {1} {2} : {3}", aHuntGroup.SwitchID, aHuntGroup.Name, aHuntGroup.Extension, returnValue));
                        }
                        else
                        {
                            if (_virtualConnection)
                            {
                                // Inside the virtual branch this check repeats the outer one, so a
                                // new group falls through to the count-based id.
                                if (_knownHuntGroups.ContainsKey(aHuntGroup.SwitchID + "." + aHuntGroup.Name))
                                {
                                    int idValue = -1;
                                    _knownHuntGroups.TryGetValue(aHuntGroup.SwitchID + "." + aHuntGroup.Name, out idValue);
                                    returnValue = idValue;
                                }
                                else
                                {
                                    // Example: with four groups cached, the next virtual group
                                    // gets 5.
                                    returnValue = _knownHuntGroups.Count + 1;
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Hunt Group : {1} {2} {3} {4} : {5}", RetrieveSwitchIPAddress(aHuntGroup.SwitchID), aHuntGroup.SwitchID, aHuntGroup.HGID, aHuntGroup.Name, aHuntGroup.Extension, returnValue));
                                }
                            }
                        }

                        lock (knownHuntGroupLock)
                        {
                            if (returnValue != -1 && returnValue != 0)
                            {
                                if (!_knownHuntGroups.ContainsKey(aHuntGroup.SwitchID + "." + aHuntGroup.Name))
                                {
                                    _knownHuntGroups.Add(aHuntGroup.SwitchID + "." + aHuntGroup.Name, returnValue);
                                }

                                if (!_knownHuntGroupsName.ContainsKey(returnValue))
                                {
                                    _knownHuntGroupsName.Add(returnValue, aHuntGroup.Name);
                                }
                            }
                            else
                            {
                                TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Hunt Group(failed) : {1} {2} {3} {4} : {5}", RetrieveSwitchIPAddress(aHuntGroup.SwitchID), aHuntGroup.SwitchID, aHuntGroup.HGID, aHuntGroup.Name, aHuntGroup.Extension, returnValue));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        TraceLogger.RTCEAgentTrace(string.Format("{0} - Add Hunt Group(failed) : {1} {2} {3} {4} : {5}", RetrieveSwitchIPAddress(aHuntGroup.SwitchID), aHuntGroup.SwitchID, aHuntGroup.HGID, aHuntGroup.Name, aHuntGroup.Extension, returnValue));
                        RTCEConnectionFailure();
                    }
                }
            }
        }

        /// <summary>
        /// When no state is recorded for the group yet, PrevState is set to a value that differs
        /// from the new state, so the service sees a transition. The send is skipped when the state
        /// is unchanged, unless force is set. The local state is recorded even when nothing was
        /// sent.
        /// </summary>
        public override void AddHuntGroupState(object huntGroupStateData, bool force, ref bool returnValue)
        {
            // returnValue stays false unless the service accepts the new state.
            returnValue = false;
            Galdevia.Sbcc.Rtce.Objects.HGState newHGState = null;

            if (huntGroupStateData is string)
            {
                TextReader textReader = new StringReader((string)huntGroupStateData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.HGState));
                newHGState = (Galdevia.Sbcc.Rtce.Objects.HGState)serializer.Deserialize(reader);
            }
            else if (huntGroupStateData is Galdevia.Sbcc.Rtce.Objects.HGState)
            {
                newHGState = (Galdevia.Sbcc.Rtce.Objects.HGState)huntGroupStateData;
            }

            // default(HGStatesEnum) is the enum's zero value. A group whose recorded state equals
            // that value gets a made-up PrevState, just like a group with no record.
            HGStatesEnum prevState = default(HGStatesEnum);

            if (newHGState != null)
            {
                // State is keyed by the group id as a string, for example "12".
                // RemoveKnownHuntGroup uses the same key.
                if ( _knownHuntGroupStates.ContainsKey(newHGState.HGID.ToString()))
                {
                    _knownHuntGroupStates.TryGetValue(newHGState.HGID.ToString(), out prevState);
                }

                // hgEntry is dereferenced after a successful send, so the device handler is
                // expected to know every group id passed in here.
                Galdevia.Sbcc.Notification.IHuntgroupNotification hgEntry = base.CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(newHGState.HGID.ToString());

                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HGState aHGState = RTCEObjectMapper.MapHuntGroupState(newHGState);
                if (prevState == default(HGStatesEnum))
                {
                    if (aHGState.State == HGStatesEnum.ServiceChange)
                    {
                        aHGState.PrevState = HGStatesEnum.NightMode;
                    }
                    else
                    {
                        aHGState.PrevState = HGStatesEnum.ServiceChange;
                    }
                }
                else
                {
                    aHGState.PrevState = prevState;
                }

                try
                {
                    if (Connected)
                    {
                        if (rteProxy != null)
                        {
                            // Example: a group recorded as DayMode that reports DayMode again is
                            // not re-sent unless force is true, but a move to NightMode is sent.
                            if (prevState != aHGState.State || force)
                            {
                                if (rteProxy.AddHGState(aHGState))
                                {
                                    // Once the service accepts the state, the device handler's
                                    // group entry is updated: DayMode maps to in service,
                                    // NightMode to after service, and ServiceChange or any other
                                    // state to out of service.
                                    switch (aHGState.State)
                                    {
                                        case HGStatesEnum.DayMode:
                                            hgEntry.ServiceMode = Galdevia.Sbcc.Notification.HuntgroupServiceMode.InService;
                                            break;
                                        case HGStatesEnum.NightMode:
                                            hgEntry.ServiceMode = Galdevia.Sbcc.Notification.HuntgroupServiceMode.AfterService;
                                            break;
                                        case HGStatesEnum.ServiceChange:
                                        default:
                                            hgEntry.ServiceMode = Galdevia.Sbcc.Notification.HuntgroupServiceMode.OutOfService;
                                            break;
                                    }
                                    returnValue = true;
                                }
                                else
                                {
                                    returnValue = false;
                                }

                                // The trace is written whenever a send was attempted, whatever the
                                // reply.
                                TraceLogger.RTCEAgentTrace(string.Format("Huntgroup Status : {0} {1} ", HuntGroupNameOrNumber(aHGState.HGId), aHGState.State));
                            }
                        }
                    }

                    lock (knownHuntGroupLock)
                    {
                        if (_knownHuntGroupStates.ContainsKey(newHGState.HGID.ToString()))
                        {
                            _knownHuntGroupStates[newHGState.HGID.ToString()] =  aHGState.State;
                        }
                        else
                        {
                            _knownHuntGroupStates.Add(newHGState.HGID.ToString(), aHGState.State);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// Unlike the other retrievers, both type checks run in turn. An HG instance replaces the
        /// XML result, and a string cannot also be an HG, so the outcome is the same.
        /// </summary>
        private static Galdevia.Sbcc.Rtce.Objects.HG RetrieveRealTimeHuntGroupData(object huntGroupData)
        {
            Galdevia.Sbcc.Rtce.Objects.HG aHuntGroup = null;

            if (huntGroupData is string)
            {
                TextReader textReader = new StringReader((string)huntGroupData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.HG));
                aHuntGroup = (Galdevia.Sbcc.Rtce.Objects.HG)serializer.Deserialize(reader);
            }

            if (huntGroupData is Galdevia.Sbcc.Rtce.Objects.HG)
            {
                aHuntGroup = (Galdevia.Sbcc.Rtce.Objects.HG)huntGroupData;
            }
            return aHuntGroup;
        }

        /// <summary>
        /// Membership is listed only for WAIT activities. Active groups are marked with "*", and
        /// groups the agent is not a member of are skipped.
        /// </summary>
        public string AgentMembership(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentActivity anactivity)
        {
            if (anactivity.ActivityID == (int)UserState.WAIT)
            {
                if (anactivity.TargetHuntGroups != null)
                {
                    if (anactivity.TargetHuntGroups.Count > 0)
                    {
                        StringBuilder astringBuilder = new StringBuilder();
                        bool first = true;
                        // Example: member groups 12 "Sales" (active) and 14 "Support" (inactive)
                        // print "Sales*, Support". A member group with no cached name prints as an
                        // empty entry between the commas.
                        foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HuntGroupAssistance anElement in anactivity.TargetHuntGroups)
                        {
                            if (anElement.Member)
                            {
                                if (!first)
                                {
                                    astringBuilder.Append(", ");
                                }
                                if (anElement.Active)
                                {
                                    astringBuilder.Append(HuntGroupName(anElement.HGID));
                                    astringBuilder.Append( "*");
                                }
                                else
                                {
                                    astringBuilder.Append(HuntGroupName(anElement.HGID));
                                }
                                first = false;
                            }
                        }
                        return astringBuilder.ToString();
                    }
                }
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks up agents first and then non-agents, under knownUsersLock. The text returned is
        /// the cached "switchId.name" key, for example "3.sales1", and -1 or an unknown id gives an
        /// empty string.
        /// </summary>
        public string AgentName(int identifier)
        {
            if (identifier != -1)
            {
                lock (knownUsersLock)
                {
                    if (_knownAgentsName.ContainsKey(identifier))
                    {
                        return (String)_knownAgentsName[identifier];
                    }
                    if (_knownNonAgentsName.ContainsKey(identifier))
                    {
                        return (String)_knownNonAgentsName[identifier];
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the same lookup as AgentName, but an unknown id falls back to its number, so traces
        /// always show something, for example "42".
        /// </summary>
        public override string AgentNameOrNumber(int identifier)
        {
            if (identifier != -1)
            {
                lock (knownUsersLock)
                {
                    if (_knownAgentsName.ContainsKey(identifier))
                    {
                        return (String)_knownAgentsName[identifier];
                    }
                    if (_knownNonAgentsName.ContainsKey(identifier))
                    {
                        return (String)_knownNonAgentsName[identifier];
                    }
                }
            }
            return identifier.ToString() ;
        }


        /// <summary>
        /// Returns the bare group name recorded by AddHuntGroup, or an empty string for -1 and
        /// unknown ids.
        /// </summary>
        public string HuntGroupName(int identifier)
        {
            if (identifier != -1)
            {
                lock (knownHuntGroupLock)
                {
                    if (_knownHuntGroupsName.ContainsKey(identifier))
                    {
                        return (String)_knownHuntGroupsName[identifier];
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like HuntGroupName but falls back to the number, so "12" is printed for a group
        /// with no cached name.
        /// </summary>
        public string HuntGroupNameOrNumber(int identifier)
        {
            if (identifier != -1)
            {
                lock (knownHuntGroupLock)
                {
                    if (_knownHuntGroupsName.ContainsKey(identifier))
                    {
                        return (String)_knownHuntGroupsName[identifier];
                    }
                }
            }
            return identifier .ToString ();
        }

        /// <summary>
        /// While connected, the membership is sent and traced on success. Offline, it is only
        /// traced. returnValue always ends at 0 unless an exception occurs first, in which case it
        /// stays -1.
        /// </summary>
        public override void AddHuntGroupMember(object huntGroupMemberData, ref int returnValue)
        {
            returnValue = -1;

            if (rteProxy != null)
            {
                Galdevia.Sbcc.Rtce.Objects.AgentToHG anAgentToHG = null;
                // The payload may be XML or an AgentToHG object. Any other type leaves it null,
                // and it is passed to the mapper as null inside the try below.
                if (huntGroupMemberData is string)
                {
                    TextReader textReader = new StringReader((string)huntGroupMemberData);
                    XmlReader reader = XmlReader.Create(textReader);
                    XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.AgentToHG));
                    anAgentToHG = (Galdevia.Sbcc.Rtce.Objects.AgentToHG)serializer.Deserialize(reader);
                }
                else if (huntGroupMemberData is Galdevia.Sbcc.Rtce.Objects.AgentToHG)
                {
                    anAgentToHG = (Galdevia.Sbcc.Rtce.Objects.AgentToHG)huntGroupMemberData;
                }

                try
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG newAG2HG = RTCEObjectMapper.MapHuntGroupMembership(anAgentToHG);

                    if (Connected)
                    {
                        // On success the membership is traced through PublishHuntGroupMembership.
                        // The offline branch traces it too, so the trace alone does not show
                        // whether the service was told.
                        if (rteProxy.AddAgentsToHG(newAG2HG))
                        {
                            PublishHuntGroupMembership(newAG2HG);
                            returnValue = 1;

                        }
                        else
                            returnValue = 0;
                    }
                    else
                    {
                        PublishHuntGroupMembership(newAG2HG);
                    }
                    returnValue = 0 ;
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    RTCEConnectionFailure();
                }
            }
        }

        private void PublishHuntGroupMembership(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG newAG2HG)
        {
            // Example: entries (12, 42) and (12, 43) with group 12 named "Sales" give "Sales: "
            // followed by the name of 42, then " ," and the name of 43. Only the first entry's
            // group heads the line, so entries for other groups appear under it.
            string huntGroupList = string.Empty;

            foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentHG anAgentHG in newAG2HG.AgentHGList)
            {
                if (string.IsNullOrEmpty(huntGroupList))
                {
                    huntGroupList = huntGroupList + HuntGroupNameOrNumber(anAgentHG.HGID);
                    huntGroupList = huntGroupList + ": " +  AgentName(anAgentHG.AgentID) ;
                }
                else
                {
                    huntGroupList = huntGroupList + " ," + AgentName(anAgentHG.AgentID);
                }
            }
            TraceLogger.RTCEAgentTrace(string.Format("Add Hunt Group Members : {0}", huntGroupList));
        }

        public override void ToggleHuntGroupMembership(object membershipData, ref int returnValue)
        {
            returnValue = -1;
            if (rteProxy != null)
            {
                Galdevia.Sbcc.Rtce.Objects.AgentHG anAgentHG = null;
                if (membershipData is string)
                {
                    TextReader textReader = new StringReader((string)membershipData);
                    XmlReader reader = XmlReader.Create(textReader);
                    XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.AgentHG));
                    anAgentHG = (Galdevia.Sbcc.Rtce.Objects.AgentHG)serializer.Deserialize(reader);
                }
                else if (membershipData is Galdevia.Sbcc.Rtce.Objects.AgentHG)
                {
                    anAgentHG = (Galdevia.Sbcc.Rtce.Objects.AgentHG)membershipData;
                }

                try
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentToHG Ag2HGMembership = null;

                    if (rteProxy.ToggleHGMembership(Ag2HGMembership))
                    {
                        returnValue = 1;
                    }
                    else
                        returnValue = 0;
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// Trunks are added under knownTrunkLock so that a check-then-add cannot race. A cached
        /// trunk returns its id. Any id other than -1, including 0 from the service, is cached.
        /// </summary>
        public override void AddTrunk(object trunkData, ref int returnValue)
        {
            // The payload may be XML or a TrunkGroup object, and the second check replaces any XML
            // result. A null payload leaves the method with -1.
            returnValue = -1;
            Galdevia.Sbcc.Rtce.Objects.TrunkGroup aTrunkGroup = null;

            if (trunkData is string)
            {
                TextReader textReader = new StringReader((string)trunkData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.TrunkGroup));
                aTrunkGroup = (Galdevia.Sbcc.Rtce.Objects.TrunkGroup)serializer.Deserialize(reader);
            }

            if (trunkData is Galdevia.Sbcc.Rtce.Objects.TrunkGroup)
            {
                aTrunkGroup = (Galdevia.Sbcc.Rtce.Objects.TrunkGroup)trunkData;
            }

            if (aTrunkGroup != null)
            {
                try
                {
                    lock (knownTrunkLock)
                    {
                        // Example: trunk "T1" on switch 3 already cached as 8 returns 8 with no
                        // service call.
                        if (_knownTrunks.ContainsKey(aTrunkGroup.SwitchID + "." + aTrunkGroup.Name))
                        {
                            _knownTrunks.TryGetValue(aTrunkGroup.SwitchID + "." + aTrunkGroup.Name, out returnValue);
                        }
                        else
                        {
                            if (Connected)
                            {
                                Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkGroup newTrunk = RTCEObjectMapper.MapTrunkGroup(aTrunkGroup);
                                // The reply is traced as a success only when it is neither 0 nor
                                // -1.
                                returnValue = rteProxy.AddTrunkGroup(newTrunk);
                                if (returnValue != -1 && returnValue != 0)
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Group : {1} {2} {3}", RetrieveSwitchIPAddress(newTrunk.SwitchID), aTrunkGroup.SwitchID, aTrunkGroup.Name, returnValue));
                                }
                                else
                                {
                                    TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Group (returns 0 value): {1} {2} {3}", RetrieveSwitchIPAddress(newTrunk.SwitchID), aTrunkGroup.SwitchID, aTrunkGroup.Name, returnValue));
                                }
                            }
                            else
                            {
                                if (_virtualConnection)
                                {
                                    if (_knownTrunks.ContainsKey(aTrunkGroup.SwitchID + "." + aTrunkGroup.Name))
                                    {
                                        int idValue = -1;
                                        _knownTrunks.TryGetValue(aTrunkGroup.SwitchID + "." + aTrunkGroup.Name, out idValue);
                                        returnValue = idValue;

                                    }
                                    else
                                    {
                                        TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Group (returns 0 value): {1} {2} {3}", RetrieveSwitchIPAddress(aTrunkGroup.SwitchID), aTrunkGroup.SwitchID, aTrunkGroup.Name, returnValue));
                                        // Example: with two trunks cached, a new virtual trunk
                                        // gets 3.
                                        returnValue = _knownTrunks.Count + 1;
                                    }
                                }
                            }

                            if (returnValue != -1)
                            {
                                _knownTrunks.Add(aTrunkGroup.SwitchID + "." + aTrunkGroup.Name, returnValue);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    // The catch maps the trunk again inside its own try, so a failure while
                    // building the trace is logged instead of escaping.
                    try
                    {
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkGroup newTrunk = RTCEObjectMapper.MapTrunkGroup(aTrunkGroup);
                        TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Group(failed) : {1} {2} {3}", RetrieveSwitchIPAddress(newTrunk.SwitchID), aTrunkGroup.SwitchID, aTrunkGroup.Name, returnValue));
                    }
                    catch (Exception ext)
                    {
                        TraceLogger.LogException(ext);
                    }

                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// While connected, the trunk table is checked under "switchId.trunkName", but the channel
        /// cache is written under "switchId.trunkName.channelName" and under the host identifier.
        /// Both channel entries are replaced, so the newest id wins.
        /// </summary>
        public override void AddTrunkChannel(int switchIdentifier, string trunkName, string hostIdentifier, object channelData, ref int returnValue)
        {
            returnValue = -1;
            // The payload may be XML or a TrunkChannel object. The channel name is needed for
            // mapping and for the cache key, so a payload that yields no channel fails on first
            // use, lands in the catch and is counted as a connection failure.
            Galdevia.Sbcc.Rtce.Objects.TrunkChannel aStringsChannel = null;

            if (channelData is string)
            {
                TextReader textReader = new StringReader((string)channelData);
                XmlReader reader = XmlReader.Create(textReader);
                XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.TrunkChannel));
                aStringsChannel = (Galdevia.Sbcc.Rtce.Objects.TrunkChannel)serializer.Deserialize(reader);
            }

            if (channelData is Galdevia.Sbcc.Rtce.Objects.TrunkChannel)
            {
                aStringsChannel = (Galdevia.Sbcc.Rtce.Objects.TrunkChannel)channelData;
            }

            try
            {
                if (Connected)
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel newChannel = MapTrunkChannel(aStringsChannel);
                    lock (knownTrunkLock)
                    {
                        if (_knownTrunks.ContainsKey(switchIdentifier + "." + trunkName))
                        {
                            _knownTrunks.TryGetValue(switchIdentifier + "." + trunkName, out returnValue);
                        }
                        else
                        {
                            // A new channel sends only its name to the service and takes the
                            // returned id.
                            returnValue = rteProxy.AddTrunkChannel(newChannel);
                            TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Channel: {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, trunkName, returnValue));
                        }
                    }
                }
                else
                {
                    if (_virtualConnection)
                    {
                        if (_knownChannels.ContainsKey(switchIdentifier + "." + trunkName + "." + aStringsChannel.Name))
                        {
                            int identifier = -1;
                            _knownChannels.TryGetValue(switchIdentifier + "." + trunkName + "." + aStringsChannel.Name, out identifier);
                            returnValue = identifier;
                        }
                        else
                        {
                            TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Channel: {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, trunkName, returnValue));
                            // Example: with five channels cached, the next virtual channel gets 6.
                            returnValue = _knownChannels.Count + 1;
                        }
                    }
                }
                if (returnValue != -1)
                {
                    string keyValue = switchIdentifier + "." + trunkName + "." + aStringsChannel.Name;
                    if (_knownChannels.ContainsKey(keyValue))
                    {
                        _knownChannels.Remove(keyValue);
                    }
                    _knownChannels.Add(switchIdentifier + "." + trunkName + "." + aStringsChannel.Name, returnValue);

                    if (_knownChannelsIdentifiers.ContainsKey(hostIdentifier))
                    {
                        _knownChannelsIdentifiers.Remove(hostIdentifier);
                    }

                    _knownChannelsIdentifiers.Add(hostIdentifier, returnValue);
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                try
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel newChannel = MapTrunkChannel(aStringsChannel);
                    TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add Trunk Channel(failed): {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, trunkName, returnValue));
                }
                catch (Exception exw)
                {
                    TraceLogger.LogException(exw);
                }
                RTCEConnectionFailure();
            }
        }

        /// <summary>
        /// Only the channel name is carried across to the service contract.
        /// </summary>
        private static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel MapTrunkChannel(Galdevia.Sbcc.Rtce.Objects.TrunkChannel aChannel)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel StringChannel = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.TrunkChannel();
            StringChannel.Name = aChannel.Name;
            return StringChannel;
        }

        public override void AddVoicemailChannel(int switchIdentifier, object voicemailData, ref int returnValue)
        {
            // no longer used by RTCE
            if (rteProxy != null)
            {
                Galdevia.Sbcc.Rtce.Objects.VMChannel aVoicemailChannel = null;

                if (voicemailData is string)
                {
                    TextReader textReader = new StringReader((string)voicemailData);
                    XmlReader reader = XmlReader.Create(textReader);
                    XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.VMChannel));
                    aVoicemailChannel = (Galdevia.Sbcc.Rtce.Objects.VMChannel)serializer.Deserialize(reader);
                }

                if (voicemailData is Galdevia.Sbcc.Rtce.Objects.VMChannel)
                {
                    aVoicemailChannel = (Galdevia.Sbcc.Rtce.Objects.VMChannel)voicemailData;
                }

                try
                {
                    if (Connected)
                    {
                        returnValue = rteProxy.AddVMChannel(null);
                    }
                    else
                    {
                        if (_virtualConnection)
                        {
                            returnValue = _knownVMChannels.Count + 1;
                        }
                    }

                    // Voicemail channels are cached under "switchId.name", and the first id
                    // recorded for a name is kept.
                    if (returnValue != -1)
                    {
                        if (!_knownVMChannels.ContainsKey(switchIdentifier + "." + aVoicemailChannel.Name))
                        {
                            _knownVMChannels.Add(switchIdentifier + "." + aVoicemailChannel.Name, returnValue);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// This adds a group entry with no existence check. A second add of the same name throws
        /// from Dictionary.Add and is counted as a connection failure.
        /// </summary>
        public override void AddVoicemailGroup(int switchIdentifier, object voicemailData, ref int returnValue)
        {
            // No longer used by RTCE
            if (rteProxy != null)
            {
                Galdevia.Sbcc.Rtce.Objects.VMGroup aVoicemailGroup = null;

                if (voicemailData is string)
                {
                    TextReader textReader = new StringReader((string)voicemailData);
                    XmlReader reader = XmlReader.Create(textReader);
                    XmlSerializer serializer = new XmlSerializer(typeof(Galdevia.Sbcc.Rtce.Objects.VMGroup));
                    aVoicemailGroup = (Galdevia.Sbcc.Rtce.Objects.VMGroup)serializer.Deserialize(reader);
                }

                if (voicemailData is Galdevia.Sbcc.Rtce.Objects.VMGroup)
                {
                    aVoicemailGroup = (Galdevia.Sbcc.Rtce.Objects.VMGroup)voicemailData;
                }

                try
                {
                    if (Connected)
                    {
                        // The group and its channels are mapped through MapVMGroup before sending,
                        // so only the fields it copies reach the service.
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMGroup newVMGroup = MapVMGroup(aVoicemailGroup);
                        returnValue = rteProxy.AddVMGroup(newVMGroup);
                    }
                    else
                    {
                        if (_virtualConnection)
                        {
                            // Example: with one voicemail group cached, a new virtual group gets
                            // 2.
                            returnValue = _knownVMGroups.Count + 1;
                        }
                    }

                    if (returnValue != -1 && returnValue != 0)
                    {
                        _knownVMGroups.Add(switchIdentifier + "." + aVoicemailGroup.Name, returnValue);
                        TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add VM Group: {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, aVoicemailGroup.Name, returnValue));
                    }
                    else
                    {

                        TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add VM Group(failed): {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, aVoicemailGroup.Name, returnValue));
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger.DataConnectorManagerTrace(string.Format(" {0} Add VM Group(failed): {1} {2} {3}", RetrieveSwitchIPAddress(switchIdentifier), switchIdentifier, aVoicemailGroup.Name, returnValue));
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// This copies each channel's AAName, Name and VMEntrypoint, and the group's dates, name
        /// and ids. A null channel list gives an empty list.
        /// </summary>
        private static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMGroup MapVMGroup(Galdevia.Sbcc.Rtce.Objects.VMGroup aGroup)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMGroup aVMGroup = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMGroup();
            aVMGroup.ChannelList = new List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMChannel>();

            int channelCount = 0;

            if (aGroup.ChannelList != null)
            {
                foreach (Galdevia.Sbcc.Rtce.Objects.VMChannel aChannel in aGroup.ChannelList)
                {
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMChannel newChannel = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMChannel();
                    newChannel.AAName = aChannel.AAName;
                    newChannel.Name = aChannel.Name;
                    newChannel.VMEntrypoint = aChannel.VMEntrypoint;
                    aVMGroup.ChannelList.Add(newChannel);
                    channelCount++;
                }
            }

            aVMGroup.CreateDate = aGroup.CreateDate;
            aVMGroup.DestroyDate = aGroup.DestroyDate;
            aVMGroup.Name = aGroup.Name;
            aVMGroup.SwitchID = aGroup.SwitchID;
            aVMGroup.VoicemailGroupID = aGroup.VoicemailGroupID;
            return aVMGroup;
        }

        public override void AddVoicemailSelection(object aSelection, ref int returnValue)
        {
            if (rteProxy != null)
            {
                try
                {
                    if (aSelection is Galdevia.Sbcc.Rtce.Objects.VMSelection)
                    {
                        // The selection is mapped before the connection check. With the link down,
                        // returnValue keeps whatever the caller passed in.
                        Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection newVMSelection = MapVMGroup((Galdevia.Sbcc.Rtce.Objects.VMSelection)aSelection);
                        if (Connected)
                        {
                            returnValue = rteProxy.AddVMSelection(newVMSelection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                    RTCEConnectionFailure();
                }
            }
        }

        /// <summary>
        /// Copies the seven selection fields one to one into the service contract.
        /// </summary>
        private static Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection MapVMGroup(Galdevia.Sbcc.Rtce.Objects.VMSelection aSelection)
        {
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection aVMSelection = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.VMSelection();
            aVMSelection.Annotation = aSelection.Annotation;
            aVMSelection.CallListUID = aSelection.CallListUID;
            aVMSelection.CallEndUID = aSelection.CallEndUID;
            aVMSelection.Completed = aSelection.Completed;
            aVMSelection.EventDate = aSelection.EventDate;
            aVMSelection.GroupName = aSelection.GroupName;
            aVMSelection.Topic = aSelection.Topic;
            return aVMSelection;
        }

        /// <summary>
        /// This checks the local table first. On a miss it scans the service switch cache and
        /// caches the match, including its name. It returns -1 when neither source has the IP.
        /// </summary>
        public override Int32 RetrieveSwitchIdentifier(string ipAddress)
        {
            if (_knownSwitches.ContainsKey(ipAddress))
            {
                Int32 switchIdentifier = -1;
                if (_knownSwitches.TryGetValue(ipAddress, out switchIdentifier))
                {
                    return switchIdentifier;
                }
            }
            else
            {
                if (rteProxy != null)
                {
                    // The service cache is read without a Connected check, and an exception from
                    // it reaches the caller. A match is added to both switch tables so the next
                    // lookup is local.
                    List<SwitchUnit> switchCache = rteProxy.GetSwitchCache();
                    if (switchCache != null)
                    {
                        foreach (SwitchUnit aSwitch in switchCache)
                        {
                            if (aSwitch != null)
                            {
                                // IP strings are compared exactly, so the same address written in
                                // a different form does not match.
                                if (aSwitch.IP.Equals(ipAddress))
                                {
                                    if (!_knownSwitches.ContainsKey(ipAddress))
                                    {
                                        _knownSwitches.Add(ipAddress, aSwitch.SwitchID);
                                    }

                                    if (!_knownSwitchNames.ContainsKey(aSwitch.SwitchID))
                                    {
                                        _knownSwitchNames.Add(aSwitch.SwitchID, aSwitch.Name);
                                    }

                                    return aSwitch.SwitchID;
                                }
                            }
                        }
                    }
                }
            }

            TraceLogger.DataConnectorManagerTrace(string.Format(" RetrieveSwitchIdentifier - {0} failed", ipAddress));

            return -1;
        }

        /// <summary>
        /// Returns the cached name for the id, or an empty string when neither AddSwitch nor
        /// RetrieveSwitchIdentifier has recorded that id.
        /// </summary>
        public override string RetrieveSwitchName(Int32 switchIdentifier)
        {
            if (_knownSwitchNames.ContainsKey(switchIdentifier))
            {
                string result = string.Empty;
                if (_knownSwitchNames.TryGetValue(switchIdentifier, out result))
                {
                    return result;
                }
                return result;
            }
            return string.Empty;
        }


        /// <summary>
        /// This is a linear reverse scan by value. It returns the first IP mapped to the id, or an
        /// empty string, which is what the trace lines show for unknown switches.
        /// </summary>
        public override string RetrieveSwitchIPAddress(Int32 switchIdentifier)
        {
            foreach (KeyValuePair<string, int> aPair in _knownSwitches)
            {
                if (aPair.Value == switchIdentifier)
                {
                    return aPair.Key ;
                }
            }
            return string.Empty ;
        }


        /// <summary>
        /// This returns the cached trunk id, or -1 when the trunk is unknown. hostIdentifier is not
        /// used.
        /// </summary>
        public override Int32 RetrieveTrunkIdentifier(int switchIdentifier, string trunkName, string hostIdentifier)
        {
            Int32 result = -1;
            bool found = false;
            lock (knownTrunkLock)
            {
                if (_knownTrunks.ContainsKey(switchIdentifier + "." + trunkName))
                {
                    if (_knownTrunks.TryGetValue(switchIdentifier + "." + trunkName, out result))
                    {
                        found = true;
                    }
                    else
                    {
                        result = -2;
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// The name key is tried first, then the host identifier. The result is -1 when both miss.
        /// </summary>
        public override Int32 RetrieveChannelIdentifier(int switchIdentifier, string trunkName, string channelName, string hostIdentifier)
        {
            Int32 result = -1;
            bool found = false;
            if (_knownChannels.ContainsKey(switchIdentifier + "." + trunkName + "." + channelName))
            {
                if (_knownChannels.TryGetValue(switchIdentifier + "." + trunkName + "." + channelName, out result))
                {
                    found = true;
                }
                else
                {
                    result = -2;
                }
            }
            if (!found)
            {
                if (_knownChannelsIdentifiers.ContainsKey(hostIdentifier))
                {
                    // Example: a channel whose name key is missing but whose host identifier was
                    // cached as 31 returns 31.
                    if (_knownChannelsIdentifiers.TryGetValue(hostIdentifier, out result))
                    {
                        found = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the cached id for "switchId.groupName", or -1 when the group is unknown. No lock
        /// is taken.
        /// </summary>
        public override Int32 RetrieveHuntGroupIdentifier(int switchIdentifier, string huntGroupName)
        {
            Int32 result = -1;

            if (_knownHuntGroups.ContainsKey(switchIdentifier + "." + huntGroupName))
            {
                if (_knownHuntGroups.TryGetValue(switchIdentifier + "." + huntGroupName, out result))
                {
                }
                else
                {
                    result = -2;
                }
            }
            return result;
        }

        public override void ClearRegistrationCheckValue()
        {
            // Resetting to MinValue makes the next RegisteredDataAnalyser call refresh from the
            // service at once.
            _checkedRegistration = DateTime.MinValue;
        }

        /// <summary>
        /// The registration list is refreshed at most every 10 minutes, or right away after
        /// ClearRegistrationCheckValue. The tables are rebuilt only when the service returns at
        /// least one registration, so an empty reply keeps the previous data and retries on the
        /// next call.
        /// </summary>
        private bool CheckRegistration()
        {
            bool suspendCheck = false;

            if (_checkedRegistration == DateTime.MinValue)
            {
                suspendCheck = true;
            }
            else
            {
                // Example: a refresh made 9 minutes ago is reused, while one made 11 minutes ago
                // triggers a new query.
                TimeSpan forcedCheckTimeSpan = DateTime.Now.Subtract(_checkedRegistration);
                if (forcedCheckTimeSpan.TotalMinutes > 10)
                {
                    suspendCheck = true;
                }
            }

            if (suspendCheck)
            {
                DataAnalyzerRegistration[] daList = rteProxy.GetDataAnalyzerRegistrations();
                if (daList.Length > 0)
                {
                    _checkedRegistration = DateTime.Now;

                    _knownDataAnalysersById.Clear();
                    _knownDataAnalysersByIPAddr.Clear();

                    // A registration with a managed switch list contributes one entry per switch.
                    // One without a list contributes its own single switch. Later entries
                    // overwrite earlier ones for the same id or IP.
                    foreach (DataAnalyzerRegistration daAnalyzerRegistration in daList)
                    {
                        if (daAnalyzerRegistration.managedSwitchList != null)
                        {
                            foreach (SwitchConnectionDetails aSwitch in daAnalyzerRegistration.managedSwitchList)
                            {
                                DAInfo diag = new DAInfo();

                                // Each DAInfo records the analyser's IP and instance name with one
                                // switch's id and IP.
                                diag.HostIP = daAnalyzerRegistration.ipAdresss;
                                diag.HostName = daAnalyzerRegistration.daInstanceName;

                                diag.SwitchIdentifier = aSwitch.switchID;
                                diag.SwitchIP = aSwitch.ipAddress;

                                if (!_knownDataAnalysersById.ContainsKey(diag.SwitchIdentifier))
                                {
                                    _knownDataAnalysersById.Add(diag.SwitchIdentifier, diag);
                                }
                                else
                                {
                                    _knownDataAnalysersById[diag.SwitchIdentifier] = diag;
                                }

                                if (!_knownDataAnalysersByIPAddr.ContainsKey(diag.SwitchIP))
                                {
                                    _knownDataAnalysersByIPAddr.Add(diag.SwitchIP, diag);
                                }
                                else
                                {
                                    _knownDataAnalysersByIPAddr[diag.SwitchIP] = diag;
                                }
                            }
                        }
                        else
                        {
                            DAInfo diag = new DAInfo();

                            diag.HostIP = daAnalyzerRegistration.ipAdresss;
                            diag.HostName = daAnalyzerRegistration.daInstanceName;

                            diag.SwitchIdentifier = daAnalyzerRegistration.switchIdentifier;
                            diag.SwitchIP = daAnalyzerRegistration.switchIpAdresss;

                            if (!_knownDataAnalysersById.ContainsKey(diag.SwitchIdentifier))
                            {
                                _knownDataAnalysersById.Add(diag.SwitchIdentifier, diag);
                            }
                            else
                            {
                                _knownDataAnalysersById[diag.SwitchIdentifier] = diag;
                            }

                            if (!_knownDataAnalysersByIPAddr.ContainsKey(diag.SwitchIP))
                            {
                                _knownDataAnalysersByIPAddr.Add(diag.SwitchIP, diag);
                            }
                            else
                            {
                                _knownDataAnalysersByIPAddr[diag.SwitchIP] = diag;
                            }

                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Both RegisteredDataAnalyser overloads may call the service first, through
        /// CheckRegistration, and then answer from the refreshed tables.
        /// </summary>
        public override bool RegisteredDataAnalyser(int switchIdentifier)
        {
            CheckRegistration();
            if (_knownDataAnalysersById.ContainsKey(switchIdentifier))
            {
                return true;
            }
            return false;
        }

        public override bool RegisteredDataAnalyser(IPAddress switchIPAddress)
        {
            CheckRegistration();
            // The address is compared in its ToString form against the switch IP strings that
            // CheckRegistration stored.
            if (_knownDataAnalysersByIPAddr.ContainsKey(switchIPAddress.ToString ()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// These retrieval methods return null when not connected or when the call fails, and an
        /// empty collection when the service cache is null.
        /// </summary>
        public override Collection<object> RetrieveDatabaseAgents(int switchIdentifier)
        {
            try
            {
                if (Connected)
                {
                    Collection<object> agentList = new Collection<object>();

                    // The service's list is copied into a Collection<object>, so callers receive
                    // the service contract agents as plain objects.
                    List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent> agentCache = rteProxy.GetAgentCache(switchIdentifier);
                    if (agentCache != null)
                    {
                        foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.Agent anAgent in agentCache)
                        {
                            agentList.Add(anAgent);
                        }
                    }
                    return agentList;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }

            return null ;
        }

        public override Collection<object> RetrieveDatabaseHuntGroups(int switchIdentifier)
        {
            try
            {
                if (Connected)
                {
                    Collection<object> huntGroupList = new Collection<object>();

                    // Hunt groups are copied the same way, and a failure here counts as a
                    // connection failure.
                    List<Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG> huntgroupCache = rteProxy.GetHuntGroupCache(switchIdentifier);
                    if (huntgroupCache != null)
                    {
                        foreach (Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.HG aHuntGroup in huntgroupCache)
                        {
                            huntGroupList.Add(aHuntGroup);
                        }
                    }

                    return huntGroupList;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }

            return null;
        }

        public override Collection<object> RetrieveDatabaseSwitches()
        {
            try
            {
                if (Connected)
                {
                    Collection<object> switchList = new Collection<object>();

                    // The whole switch cache is returned, not filtered to this analyser's
                    // switches.
                    List<SwitchUnit> switchCache = rteProxy.GetSwitchCache();
                    if (switchCache != null)
                    {
                        foreach (SwitchUnit aSwitch in switchCache)
                        {
                            switchList.Add(aSwitch);
                        }
                    }
                    return switchList;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }

            return null;
        }

        public override Collection<object> RetrieveDatabaseMembership(int switchIdentifier)
        {
            try
            {
                if (Connected)
                {
                    Collection<object> membership = new Collection<object>();

                    // Membership comes back as simple agent-to-group pairs for the given switch.
                    List<AgentToHGSimple> huntGroupMembership = rteProxy.GetHuntGroupMembershipCache(switchIdentifier);
                    if (huntGroupMembership != null)
                    {
                        foreach (AgentToHGSimple anHuntGroupMembership in huntGroupMembership)
                        {
                            membership.Add(anHuntGroupMembership);
                        }
                    }
                    return membership;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }

            return null;
        }

        /// <summary>
        /// The up-time call works as a liveness probe, since it throws if the service is
        /// unreachable. Availability also requires the service cache to be initialised.
        /// </summary>
        public override bool RealTimeAvailable()
        {
            try
            {
                if (Connected)
                {
                    String strUpTime = rteProxy.DiagnosticsGetUpTime();
                    if (rteProxy.CacheInitialised(-1))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }

        public override bool VoiceMailBoxMessageStatus(int huntGroupId, int newMessages, int readMessages, int unreadMessages)
        {
            try
            {
                if (Connected)
                {
                    // The four counts go to the service as one status object keyed by hunt group
                    // id. The trace names the group or falls back to its number.
                    VoiceMessageBoxMsgStatus msgboxCounter = new VoiceMessageBoxMsgStatus();
                    msgboxCounter.HuntGroupId = huntGroupId;
                    msgboxCounter.NewMessages = newMessages;
                    msgboxCounter.ReadMessages = readMessages;
                    msgboxCounter.UnreadMessages = unreadMessages;

                    rteProxy.VoiceMailBoxMessageStatus(msgboxCounter);

                    TraceLogger.RTCEAgentTrace(string.Format("Voicemail Mailbox : {0} New:{1} Read:{2} Unread:{3}", HuntGroupNameOrNumber(huntGroupId), newMessages, readMessages, unreadMessages));

                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }
            return false;
        }

        public override bool LineCongestionStatus(string trunkGroupName, int trunkId, bool congested, int totalTrunks, int administeredTrunks, int usedTrunks)
        {
            try
            {   
                if (Connected)
                {
                    // The congested flag and the three trunk counts go to the service as one
                    // status object. True means only that the call completed without throwing.
                    Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus lineCongestion = new Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LineCongestionStatus();
                    lineCongestion.trunkId = trunkId;
                    lineCongestion.congested = congested;
                    lineCongestion.administeredTrunks = administeredTrunks;
                    lineCongestion.totalTrunks = totalTrunks;
                    lineCongestion.usedTrunks = usedTrunks;
                    rteProxy.LineCongestionStatus(lineCongestion);
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }
            return false;
        }

        public override bool ResetVolatileStats(int switchIdentifier)
        {
            try
            {
                if (Connected)
                {
                    // True means the request was sent without throwing, because the service's own
                    // outcome is not reported back.
                    rteProxy.ResetVolatileStats(switchIdentifier);
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                RTCEConnectionFailure();
            }
            return false;
        }

        public override bool RequestGetSwitchList(Guid daRegistrationId, SwitchConfigurationStatus filter)
        {
            try
            {
                if (Connected)
                {
                    // The registration id and filter are forwarded as given. Failures are only
                    // traced and are not counted as connection failures.
                    rteProxy.RequestSwitchEndPointList(daRegistrationId, filter);
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            return false;
        }

        public override bool UpdateRegistration(Guid registrationID, List<SwitchConnectionDetails> managedSwitchList)
        {
            try
            {
                // The update pairs the registration id with the caller's list of managed switches.
                // A down link or a failed refresh gives false.
                DASwitchRegistrationListUpdate update = new DASwitchRegistrationListUpdate();
                update.uniqueID = registrationID;
                update.managedSwitchList = managedSwitchList;

                if (Connected)
                {
                    rteProxy.RefreshDataAnalyserRegistrations(update);
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }

            return false;
        }

        /// <summary>
        /// This clears every device table except the switch tables, so switch ids survive a device
        /// reset.
        /// </summary>
        public override void ResetKnownDevices()
        {
            // The static NonAgentIndex counter is not reset, so extensions added after a reset get
            // new, higher ids than before.
            _knownAgents.Clear();
            _knownAgentsName.Clear();

            _knownChannels.Clear();
            _knownChannelsIdentifiers.Clear();

            _knownHuntGroups.Clear();
            _knownHuntGroupsName.Clear();
            _knownHuntGroupStates.Clear();

            _knownNonAgents.Clear();
            _knownNonAgentsName.Clear();

            _knownTrunks.Clear();

            _knownVMChannels.Clear();
            _knownVMGroups.Clear();
        }


        /// <summary>
        /// The Remove* notification handlers drop only the local cache entries and never contact
        /// the service. An identifier that does not parse as an int leaves the tables untouched.
        /// </summary>
        public override void RemoveKnownHuntGroup(Galdevia.Sbcc.Notification.HuntGroupNotification huntGroupItem)
        {
            if (huntGroupItem != null)
            {
                lock (knownHuntGroupLock)
                {
                    try
                    {
                        // Example: group "Support" with identifier "12" on switch 3 removes the
                        // key "3.Support", id 12 from the name table and "12" from the state
                        // table.
                        var k = string.Format("{0}.{1}", huntGroupItem.SwitchIdentifier, huntGroupItem.Name);
                        var v = -1;
                        if (int.TryParse(huntGroupItem.Identifier, out v))
                        {
                            if (_knownHuntGroups != null && _knownHuntGroups.ContainsKey(k)) _knownHuntGroups.Remove(k);
                            if (_knownHuntGroupsName != null && _knownHuntGroupsName.ContainsKey(v)) _knownHuntGroupsName.Remove(v);
                            if (_knownHuntGroupStates != null && _knownHuntGroupStates.ContainsKey(v.ToString())) _knownHuntGroupStates.Remove(v.ToString());
                        }
                    }
                    catch (NullReferenceException e)
                    {
                        // Only NullReferenceException is caught. Any other exception from the
                        // tables reaches the notification caller.
                        TraceLogger.LogException(e);
                    }
                }
            }
        }


        public override void RemoveKnownUser(Galdevia.Sbcc.Notification.UserNotification userItem)
        {
            if (userItem != null)
            {
                lock (knownUsersLock)
                {
                    try
                    {
                        // The same name key and id are removed from both the agent and the
                        // non-agent tables.
                        var k = string.Format("{0}.{1}", userItem.SwitchIdentifier, userItem.Name);
                        var v = -1;
                        if (int.TryParse(userItem.Identifier, out v))
                        {
                            if (_knownAgents != null && _knownAgents.ContainsKey(k)) _knownAgents.Remove(k);
                            if (_knownAgentsName != null && _knownAgentsName.ContainsKey(v)) _knownAgentsName.Remove(v);
                            if (_knownNonAgents != null && _knownNonAgents.ContainsKey(k)) _knownNonAgents.Remove(k);
                            if (_knownNonAgentsName != null && _knownNonAgentsName.ContainsKey(v)) _knownNonAgentsName.Remove(v);
                        }
                    }
                    catch (NullReferenceException e)
                    {
                        TraceLogger.LogException(e);
                    }
                }
            }
        }

        public override void RemoveKnownTrunk(Galdevia.Sbcc.Notification.TrunkNotification trunkNotificationItem)
        {
            if (trunkNotificationItem != null)
            {
                lock (knownTrunkLock)
                {
                    try
                    {
                        // The trunk key is "switchId.name", matching the key AddTrunk writes.
                        var k = string.Format("{0}.{1}", trunkNotificationItem.SwitchIdentifier, trunkNotificationItem.Name);

                        // Channels are removed under the same lock as the trunk table, using each
                        // channel's switch id and the parent trunk's name.
                        if (_knownTrunks != null && _knownTrunks.ContainsKey(k)) _knownTrunks.Remove(k);

                        if (trunkNotificationItem.Channels != null)
                        {
                            foreach (var channel in trunkNotificationItem.Channels.Values)
                            {
                                RemoveKnownTrunkChannels(trunkNotificationItem, channel);
                            }
                        }
                    }
                    catch (NullReferenceException e)
                    {
                        TraceLogger.LogException(e);
                    }
                }
            }
        }

        private void RemoveKnownTrunkChannels(Galdevia.Sbcc.Notification.TrunkNotification parent, Galdevia.Sbcc.Notification.TrunkNotification channel)
        {
            if (channel != null && parent != null)
            {
                try
                {
                    // Example: channel "C1" of trunk "T1" on switch 3 removes "3.T1.C1" and the
                    // channel's host identifier entry.
                    var k2 = string.Format("{0}.{1}.{2}", channel.SwitchIdentifier, parent.Name, channel.Name);
                    if (_knownChannels != null && _knownChannels.ContainsKey(k2)) _knownChannels.Remove(k2);
                    if (_knownChannelsIdentifiers != null && _knownChannelsIdentifiers.ContainsKey(channel.HostIdentifier)) _knownChannelsIdentifiers.Remove(channel.HostIdentifier);
                }
                catch (NullReferenceException e)
                {
                    TraceLogger.LogException(e);
                }
            }
        }

        public override void RemoveKnownVoicemailGroup(Galdevia.Sbcc.Notification.VoicemailNotification vmItem)
        {
            if (vmItem != null)
            {
                // Unlike the other removal handlers, no lock is taken here.
                try
                {
                    var k = string.Format("{0}.{1}", vmItem.SwitchIdentifier, vmItem.Name);
                    if (_knownVMGroups != null && _knownVMGroups.ContainsKey(k)) _knownVMGroups.Remove(k);
                    // The voicemail channel entry is removed with the group key "switchId.name".
                    // That matches only a channel with the same name as the group.
                    if (_knownVMChannels != null && _knownVMChannels.ContainsKey(k)) _knownVMChannels.Remove(k);
                }
                catch (NullReferenceException e)
                {
                    TraceLogger.LogException(e);
                }
            }
        }

        /// <summary>
        /// True only when the business rules ask to discard SCN lookup data and the connector
        /// manager does not manage the IP. With no settings or no manager the answer is false.
        /// </summary>
        private bool CanbeAdded(string ipAddress)
        {
            bool result = false;
            bool isValid = false;
            if (base .CurrentSettings != null)
            {
                isValid = base.CurrentSettings.BusinessRules.DiscardSCNLookupData;
            }

            if (base.CurrentDataConnectorManager != null)
            {
                if (!base.CurrentDataConnectorManager.IsManagedSwitch(ipAddress) && isValid)
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// This builds the update from the mapped switch, plus this analyser's registration id and
        /// current IP address, so the service can tie the switch to this connector.
        /// </summary>
        private Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SwitchInformationUpdate GetSwitchUpdateInformation(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SwitchUnit anSwitch)
        {
            SwitchInformationUpdate siu = new SwitchInformationUpdate();

            siu.daRegistration = base.CurrentDataConnectorManager.CurrentRegistrationId;
            siu.domain = anSwitch.DomainName;
            siu.firmWareVersion = anSwitch.FirmwareVersion;
            siu.ipAddress = anSwitch.IP;
            siu.lastConfigMerge = anSwitch.LastConfigMerge;


            siu.macAddressLower = anSwitch.MacAddressLower;
            siu.macAddressUpper = anSwitch.MacAddressUpper;
            siu.status = anSwitch.Status;

            siu.switchID = anSwitch.SwitchID;
            siu.switchName = anSwitch.Name;
            
            // DNSHelper supplies this machine's current IP address at the moment the update is
            // built.
            siu.daIPAddress = DNSHelper.ReturnCurrentIPAddress();

            return siu;
        }

        public override bool SetDASwitchLinkStatus(int switchId, bool switchConnected)
        {
            try
            {
                if (Connected)
                {
                    // Reports whether this analyser's link to the switch is up. A down link or an
                    // exception gives false without counting a failure.
                    rteProxy.SetDASwitchLinkStatus(switchId, switchConnected);
                    return true;
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            return false;
        }
    }
}
