/*
 * Declares the database-facing pump that connectors feed. It covers add, update and remove
 * operations for agents, activities, switches, calls, hunt groups, trunks and voicemail, plus
 * lookups that turn names into numeric identifiers. Most write methods take their payload as
 * object and report through a ref argument rather than a return value. The pump also exposes the
 * encoders, its connection state and connection event, data analyser registration and real-time
 * service calls.
 */
using System.Collections.ObjectModel;
using System.Net;

using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.State;
using System;

namespace Galdevia.Sbcc.Database
{
    public interface IBaseDataPump
    {
        /**
       * DataPump object operations.
       */
        void AddAgent(object AgentData, ref bool created, ref int returnValue);
        /// <summary>
        /// Unlike AddAgent, removal names the agent by switch number, agent id and name together
        /// and returns its outcome as a bool.
        /// </summary>
        bool RemoveAgent(int switchIdentifier, int agentId, string agentName, bool temporary, RemoveAgentType isAgent, RemoveAgentContext context);
        string AgentNameOrNumber(int agentId);
        /*
* DataPump object operations.
*/
        int GetRTCQueueCount();
        void AddAgentActivity(object ActivityData, long transactionValue);
        void UpdateAgentActivity(object Activity, long transactionValue);
        void EndAgentActivity(object Activity, long transactionValue);

        /**
         * DataPump object operations.
         */
        void UpdateAgent(object AgentData, ref int returnValue);
        void AddSwitch(object switchData, ref int returnValue);
        /// <summary>
        /// The result list is passed by ref, so one call payload can yield several result objects,
        /// and the method may replace the caller's list with a new one.
        /// </summary>
        void AddCall(object callData, ref System.Collections.Generic.List<object> returnValue);
        void AddCallEnd(object callEnd, ref int returnValue);
        void AddHuntGroup(object huntGroupData, ref int returnValue);
        /// <summary>
        /// Reports through a ref bool rather than the ref int the neighbouring add methods use.
        /// </summary>
        void AddHuntGroupState(object huntGroupStateData, bool force, ref bool returnValue);
        bool RemoveHuntGroup(int switchIdentifier, int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context);
        void AddHuntGroupMember(object huntGroupMembershipData, ref int returnValue);
        bool RemoveHuntGroupMember(int switchIdentifier, int huntgroupId, int agentId, RemoveHuntGroupContext context);
        void ToggleHuntGroupMembership(object membershipData, ref int returnValue);
        void AddTrunk(object trunkData, ref int returnValue);
        /// <summary>
        /// Trunk channels are keyed by switch number, trunk name and host identifier together, the
        /// same three values RetrieveTrunkIdentifier takes.
        /// </summary>
        void AddTrunkChannel(int switchIdentifier, string trunkName, string hostIdentifier, object channelData, ref int returnValue);
        void AddVoicemailGroup(int switchIdentifier, object voicemailData, ref int returnValue);
        void AddVoicemailChannel(int switchIdentifier, object voicemailData, ref int returnValue);
        void AddVoicemailSelection(object aSelection, ref int returnValue);

        /**
         * DataPump Encoder object operations.
         */
        IStaticEncoder Encoder { get;}

        /**
         * DataPump CallEncoder object operations.
         */
        ICallEncoder CallEncoder { get;}

        /**
         * The database connection string.
         */
        string ConnectionString { get; set; }

        bool Connected { get; }

        /// <summary>
        /// Takes its own connection string argument, separate from the ConnectionString property,
        /// and reports success as a bool.
        /// </summary>
        bool ConnectToDataBase(string connectionString);

        string ServerNameFromConnectionString(string connectionString);

        bool DisconnectFromDataBase();

        /**
         * Database connection events
         */
        ConnectionEvent eConnectionEvent { get; set; }

        /**
         * DataPump object operations - now really use by the CSTAXMLEncoder only.
         */
        void UpdateCall(object Call, ref System.Collections.Generic.List<object> returnValue);
        /// <summary>
        /// Returns its result as int, while AddCallEnd fills a ref int.
        /// </summary>
        int UpdateCallEnd(object CallEnd);
        /// <summary>
        /// Both trunk group busy methods take raw XML text rather than an object payload, and each
        /// returns an int as well as filling a ref int.
        /// </summary>
        int AddTrunkGroupBusy(string XMLData, ref int returnValue);
        int UpdateTrunkGroupBusy(string XMLData, ref int returnValue);
        /// <summary>
        /// Each Retrieve...Identifier lookup maps a name or address, scoped by switch number, to an
        /// int identifier. The two methods that follow go back from a switch number to its name or
        /// IP address.
        /// </summary>
        int RetrieveSwitchIdentifier(string ipAddress);
        string RetrieveSwitchName(int switchIdentifier);
        string RetrieveSwitchIPAddress(int switchIdentifier);
        int RetrieveTrunkIdentifier(int switchIdentifier, string trunkName, string hostIdentifier);
        int RetrieveChannelIdentifier(int switchIdentifier, string trunkName, string channelName, string hostIdentifier);
        int RetrieveHuntGroupIdentifier(int switchIdentifier, string huntGroupName);
        int RetrieveAgentIdentifier(int switchIdentifier, string agentName);
        int RetrieveVoicemailIdentifier(int switchIdentifier, string voicemailName);
        int RetrieveVoicemailChannelIdentifier(int switchIdentifier, string voicemailName);
        /// <summary>
        /// Takes the agent id as a string, unlike the int agent ids used elsewhere in this
        /// contract.
        /// </summary>
        int GetAgentActivityIndex(string AgentId);

        /**
         * Current device handler
         */
        IDeviceHandler CurrentDeviceHandler { get; set; }

        /**
         * Retrieve function information
         */
        Collection<SimpleCallData> RetrieveCurrentCalls();

        /**
         * To determine whether or not a registration exists.
         */
        bool RegisteredDataAnalyser(int switchIdentifier);

        /// <summary>
        /// Checks registration by switch IP address instead of by switch number.
        /// </summary>
        bool RegisteredDataAnalyser(IPAddress switchIPAddress);

        bool AlreadyRegistered(string machineName, string switchName, string switchIPAddress, int switchIdentifier, string callBack);

        /// <summary>
        /// Returns a Guid. UnRegisterDataAnalyser, UpdateRegistration and RequestGetSwitchList each
        /// take a Guid of this kind.
        /// </summary>
        System.Guid RegisterDataAnalyser(string dataAnalyserIPAddress, string dataAnalyserName, string callbackAddress);

        bool UnRegisterDataAnalyser(System.Guid registeredIdentifier);

        bool SendNetworkDetails(int switchIdentifier,NetworkDetails networkDetails);

        /**
         * To mark that a Data Analyser Common Connector has completed.
         */
        bool InitialisationComplete();

        /**
         * Methods used to interrogate and connect to a real-time data engine (DeltaService)
         */
        string RealTimeServiceAddress { get; set; }

        bool RealTimeAvailable();

        /// <summary>
        /// Gives the new, read and unread message counts separately for one hunt group id.
        /// </summary>
        bool VoiceMailBoxMessageStatus(int huntGroupId, int newMessages, int readMessages, int unreadMessages);

        /// <summary>
        /// Carries a congested flag together with the total, administered and used trunk counts,
        /// keyed by trunk group name and trunk id.
        /// </summary>
        bool LineCongestionStatus(string trunkGroupName, int trunkId, bool congested, int totalTrunks, int administeredTrunks, int usedTrunks);
        bool ResetVolatileStats(int switchIdentifier);

        /**
         * Whether this pump has a valid licence.
         */
        bool Licenced { get; set; }

        bool RequestGetSwitchList(Guid daRegistrationId, SwitchConfigurationStatus filter);
        
        bool UpdateRegistration(Guid registrationID, System.Collections.Generic.List<SwitchConnectionDetails> managedSwitchList);
        void ClearRegistrationCheckValue();

        /**
         * Methods to retrieve information from the database for switch construction
         */
        Collection<object> RetrieveDatabaseAgents(int switchIdentifier);
        /// <summary>
        /// Agents, hunt groups and memberships are read per switch number, while switches are read
        /// all at once, each as an untyped Collection&lt;object&gt;.
        /// </summary>
        Collection<object> RetrieveDatabaseHuntGroups(int switchIdentifier);
        Collection<object> RetrieveDatabaseSwitches();
        Collection<object> RetrieveDatabaseMembership(int switchIdentifier);

        /**
         * The method handles deleted switch information
         */
        void RemoveSwitch(object switchData);

        /**
        * The method adjusts the supported version number associated with a given switch, or alternatively
        * changes the status of the switch disabled (resulting in connections not being made)
        */
        int UpdateSwitch(object switchUpdateObject);

        bool SetDASwitchLinkStatus(int switchId, bool connected);

        /**
        * Remove all the known device from the SBCC database
        */
        void ResetKnownDevices();
        /// <summary>
        /// Each RemoveKnown method takes the notification object for one device, while
        /// ResetKnownDevices takes no argument.
        /// </summary>
        void RemoveKnownHuntGroup(HuntGroupNotification huntGroupItem);
        void RemoveKnownUser(UserNotification userItem);
        void RemoveKnownTrunk(TrunkNotification trunkNotificationItem);
        void RemoveKnownVoicemailGroup(VoicemailNotification vmItem);
    }
}
