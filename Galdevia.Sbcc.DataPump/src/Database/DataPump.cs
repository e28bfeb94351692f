/*
 * DataPump is the abstract base that concrete data pumps derive from: it stores the connector
 * manager, host address, settings and device handler given at construction and exposes them as
 * properties, while declaring the store, registration and real-time operations each pump must
 * supply. Operations a pump may leave out have virtual defaults here that report nothing found or
 * not done: they set or return -1, return false or an empty collection, or do nothing.
 * ReconnectToDatabase relies on ConnectionString, which the base never fills in itself, so a pump
 * has to store it through SetConnectionString or the property before a reconnect is useful.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;

using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Sessions;

namespace Galdevia.Sbcc.Database
{
    /// <summary>
    /// The base of the data pumps: it holds the connection manager, host address, settings and
    /// device handler that a pump works for, and leaves the store operations to the pump.
    /// </summary>
    public abstract class DataPump : IBaseDataPump
    {
        /// <summary>
        /// Set only in the constructor; the connector manager, host address and settings stay fixed
        /// for the life of the pump.
        /// </summary>
        private readonly IDataConnectorManager _connectorManager;
        private readonly string _hostIp;
        private readonly IConfigurationSettings _settings;
        /// <summary>
        /// Not readonly, unlike the other fields, because CurrentDeviceHandler has a setter that
        /// can replace it after construction.
        /// </summary>
        private IDeviceHandler _deviceHandler;

        /// <summary>
        /// Stores the four arguments as given, with no checks, so a null passed here is what the
        /// matching property later returns.
        /// </summary>
        protected DataPump(IDataConnectorManager mgr, string hostIp, IConfigurationSettings settings, IDeviceHandler deviceHandler)
        {
            _connectorManager = mgr;
            _hostIp = hostIp;
            _settings = settings;
            _deviceHandler = deviceHandler;
        }

        public IDataConnectorManager CurrentDataConnectorManager { get { return _connectorManager; } }
        public string HostIPAddress { get { return _hostIp; } }
        public IConfigurationSettings CurrentSettings { get { return _settings; } }
        /// <summary>
        /// Virtual so a pump can override how the handler is read or replaced; the base accessors
        /// just read and write _deviceHandler.
        /// </summary>
        public virtual IDeviceHandler CurrentDeviceHandler
        {
            get { return _deviceHandler; }
            set { _deviceHandler = value; }
        }

        /// <summary>
        /// A pump takes agents in its own object types; the base knows none of them.
        /// </summary>
        public virtual void AddAgent(object AgentData, ref bool created, ref int returnValue) { returnValue = -1; }
        /// <summary>
        /// Gets the removal kind and context as enum values, so one method serves several removal
        /// cases.
        /// </summary>
        public abstract bool RemoveAgent(int switchIdentifier, int agentId, string agentName, bool temporary, RemoveAgentType isAgent, RemoveAgentContext context);
        public abstract string AgentNameOrNumber(int agentId);
        public abstract int GetRTCQueueCount();
        public abstract void AddAgentActivity(object ActivityData, long transactionValue);
        public abstract void UpdateAgentActivity(object Activity, long transactionValue);
        public abstract void EndAgentActivity(object Activity, long transactionValue);
        /// <summary>
        /// Most Add operations report their outcome through the ref int rather than a return value;
        /// the caller's variable holds the result after the call.
        /// </summary>
        public abstract void AddSwitch(object switchData, ref int returnValue);
        /// <summary>
        /// Takes its result as a list of objects by ref, so a call can report more than one value,
        /// unlike the single int of the other Add operations.
        /// </summary>
        public abstract void AddCall(object callData, ref System.Collections.Generic.List<object> returnValue);
        public abstract void AddCallEnd(object callEnd, ref int returnValue);
        public abstract void AddHuntGroup(object huntGroupData, ref int returnValue);
        /// <summary>
        /// Takes a force flag and reports through a ref bool rather than the ref int used by the
        /// other Add operations.
        /// </summary>
        public abstract void AddHuntGroupState(object huntGroupStateData, bool force, ref bool returnValue);
        public abstract bool RemoveHuntGroup(int switchIdentifier, int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context);
        public abstract void AddHuntGroupMember(object huntGroupMembershipData, ref int returnValue);
        public abstract bool RemoveHuntGroupMember(int switchIdentifier, int huntgroupId, int agentId, RemoveHuntGroupContext context);
        public abstract void ToggleHuntGroupMembership(object membershipData, ref int returnValue);
        public abstract void AddTrunk(object trunkData, ref int returnValue);
        public abstract void AddTrunkChannel(int switchIdentifier, string trunkName, string hostIdentifier, object channelData, ref int returnValue);
        public abstract void AddVoicemailGroup(int switchIdentifier, object voicemailData, ref int returnValue);
        public abstract void AddVoicemailChannel(int switchIdentifier, object voicemailData, ref int returnValue);
        public abstract void AddVoicemailSelection(object aSelection, ref int returnValue);
        public abstract IStaticEncoder Encoder { get;}
        public abstract ICallEncoder CallEncoder { get;}
        public abstract bool Connected { get; }
        /// <summary>
        /// The connection string passed here is the one ReconnectToDatabase later needs, through
        /// ConnectionString.
        /// </summary>
        public abstract bool ConnectToDataBase(string connectionString);
        public abstract string ServerNameFromConnectionString(string connectionString);
        public abstract bool DisconnectFromDataBase();
        /// <summary>
        /// Abstract, with both a getter and a setter, so each pump decides where this value is
        /// kept.
        /// </summary>
        public abstract ConnectionEvent eConnectionEvent { get; set; }
        public abstract void UpdateCall(object Call, ref System.Collections.Generic.List<object> returnValue);
        public abstract int RetrieveSwitchIdentifier(string ipAddress);
        public abstract string RetrieveSwitchName(int switchIdentifier);
        public abstract string RetrieveSwitchIPAddress(int switchIdentifier);
        public abstract int RetrieveTrunkIdentifier(int switchIdentifier, string trunkName, string hostIdentifier);
        public abstract int RetrieveChannelIdentifier(int switchIdentifier, string trunkName, string channelName, string hostIdentifier);
        public abstract int RetrieveHuntGroupIdentifier(int switchIdentifier, string huntGroupName);
        public abstract int RetrieveAgentIdentifier(int switchIdentifier, string agentName);
        public abstract bool RegisteredDataAnalyser(int switchIdentifier);
        /// <summary>
        /// Overload of the method above that takes the switch's IPAddress in place of its integer
        /// identifier.
        /// </summary>
        public abstract bool RegisteredDataAnalyser(IPAddress switchIPAddress);
        public abstract bool AlreadyRegistered(string machineName, string switchName, string switchIPAddress, int switchIdentifier, string callBack);
        /// <summary>
        /// Returns a Guid for the registration; UnRegisterDataAnalyser and UpdateRegistration take
        /// a Guid of the same kind.
        /// </summary>
        public abstract System.Guid RegisterDataAnalyser(string dataAnalyserIPAddress, string dataAnalyserName, string callbackAddress);
        public abstract bool UnRegisterDataAnalyser(System.Guid registeredIdentifier);
        public abstract bool SendNetworkDetails(int switchIdentifier,NetworkDetails networkDetails);
        public abstract bool InitialisationComplete();
        public abstract string RealTimeServiceAddress { get; set; }
        public abstract bool RealTimeAvailable();
        public abstract bool VoiceMailBoxMessageStatus(int huntGroupId, int newMessages, int readMessages, int unreadMessages);
        public abstract bool LineCongestionStatus(string trunkGroupName, int trunkId, bool congested, int totalTrunks, int administeredTrunks, int usedTrunks);
        public abstract bool ResetVolatileStats(int switchIdentifier);
        public abstract bool Licenced { get; set; }
        public abstract bool RequestGetSwitchList(Guid daRegistrationId, SwitchConfigurationStatus filter);
        public abstract bool UpdateRegistration(Guid registrationID, System.Collections.Generic.List<SwitchConnectionDetails> managedSwitchList);
        public abstract void ClearRegistrationCheckValue();
        /// <summary>
        /// The four Retrieve methods return untyped objects in a Collection, so callers cast to the
        /// types the pump stores.
        /// </summary>
        public abstract Collection<object> RetrieveDatabaseAgents(int switchIdentifier);
        public abstract Collection<object> RetrieveDatabaseHuntGroups(int switchIdentifier);
        public abstract Collection<object> RetrieveDatabaseSwitches();
        public abstract Collection<object> RetrieveDatabaseMembership(int switchIdentifier);
        public abstract void RemoveSwitch(object switchData);
        public abstract int UpdateSwitch(object switchUpdateObject);
        public abstract bool SetDASwitchLinkStatus(int switchId, bool connected);
        /// <summary>
        /// The ResetKnownDevices and RemoveKnown methods work on the pump's record of devices it
        /// has already seen, taking the notification item to remove.
        /// </summary>
        public abstract void ResetKnownDevices();
        public abstract void RemoveKnownHuntGroup(HuntGroupNotification huntGroupItem);
        public abstract void RemoveKnownUser(UserNotification userItem);
        public abstract void RemoveKnownTrunk(TrunkNotification trunkNotificationItem);
        public abstract void RemoveKnownVoicemailGroup(VoicemailNotification vmItem);
        /// <summary>
        /// The store operations below are those a pump may leave out: the base keeps the
        /// connection string, knows no voicemail identifiers or calls, and handles no XML items.
        /// </summary>
        public virtual string ConnectionString { get; set; }
        /// <summary>
        /// Protected so only a pump sets the value through this helper; it goes through the virtual
        /// property, so an override of ConnectionString also sees the write.
        /// </summary>
        protected void SetConnectionString(string connectionString) { ConnectionString = connectionString; }
        /// <summary>
        /// Connects again with the connection string of the last connection.
        /// </summary>
        public virtual bool ReconnectToDatabase() { return ConnectToDataBase(ConnectionString); }
        /// <summary>
        /// The defaults in this section report failure with -1 so a caller can tell an unsupported
        /// operation from a real identifier or count.
        /// </summary>
        public virtual void UpdateAgent(object AgentData, ref int returnValue) { returnValue = -1; }
        public virtual int UpdateCallEnd(object CallEnd) { return -1; }
        /// <summary>
        /// Sets the ref value to -1 and also returns it, so a caller gets -1 through either path.
        /// </summary>
        public virtual int AddTrunkGroupBusy(string XMLData, ref int returnValue) { returnValue = -1; return returnValue; }
        public virtual int UpdateTrunkGroupBusy(string XMLData, ref int returnValue) { returnValue = -1; return returnValue; }
        public virtual int RetrieveVoicemailIdentifier(int switchIdentifier, string voicemailName) { return -1; }
        public virtual int RetrieveVoicemailChannelIdentifier(int switchIdentifier, string voicemailName) { return -1; }
        public virtual int GetAgentActivityIndex(string AgentId) { return -1; }
        /// <summary>
        /// Builds a new empty collection on each call, so a caller may add to the result without
        /// touching a shared instance.
        /// </summary>
        public virtual Collection<SimpleCallData> RetrieveCurrentCalls() { return new Collection<SimpleCallData>(); }
        /// <summary>
        /// String overload of AddCall that does nothing; unlike the string AddCallEnd below, it
        /// leaves returnValue as the caller passed it.
        /// </summary>
        public virtual void AddCall(string callData, ref System.Collections.Generic.List<object> returnValue) { }
        /// <summary>
        /// String overload of AddCallEnd whose default sets returnValue to -1 and keeps nothing.
        /// </summary>
        public virtual void AddCallEnd(string callEndData, ref int returnValue) { returnValue = -1; }
        /// <summary>
        /// Tells the real-time engine about the configuration known so far; false when there is none.
        /// </summary>
        public virtual bool NotifyRealTimeEngine() { return false; }
    }
}
