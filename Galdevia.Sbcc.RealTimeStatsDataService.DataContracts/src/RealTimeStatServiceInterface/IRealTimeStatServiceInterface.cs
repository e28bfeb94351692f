/*
 * Declares the WCF contract of the real-time statistics service: data analyser registration,
 * diagnostics, licences, cache reads, switch, agent, hunt group, extension, trunk and voice mail
 * configuration, call updates, statistics and alarms. Most operations are request-reply and return
 * a Boolean, a new identifier or cached data; seven are one-way, so their callers learn only that
 * the message was sent. Each Action equals what WCF would derive from the namespace, the fixed
 * contract name and the operation name, and each ReplyAction adds Response to it. Renaming the
 * interface leaves the wire untouched, but renaming a method still changes its operation and body
 * element names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface
{
    /// <summary>
    /// Service contract of the real-time statistics service, rebuilt from its generated client twin
    /// (GaldeviaSbccRealTimeStatContract): same operation names, actions, one-way operations and namespace.
    /// </summary>
    [ServiceContract(Name = "GaldeviaSbccRealTimeStatContract", Namespace = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01")]
    public interface IRealTimeStatServiceInterface
    {
        /// <summary>
        /// Returns an array where the cache reads return List&lt;T&gt;. The DataContractSerializer
        /// writes both as the same repeated-element collection, so the wire shape does not differ
        /// between them.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDataAnalyzerRegistrations", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDataAnalyzerRegistrationsResponse")]
        DataAnalyzerRegistration[] GetDataAnalyzerRegistrations();

        /// <summary>
        /// The registration to remove is keyed by a Guid, the same kind of key
        /// RequestSwitchEndPointList takes as daRegistration, and the only thing that comes back is
        /// a Boolean.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UnRegisterDataAnalyzerInstance", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UnRegisterDataAnalyzerInstanceResponse")]
        Boolean UnRegisterDataAnalyzerInstance(Guid uniqueId);

        /// <summary>
        /// Parameter names become element names in the request body, so daRegistationSwitchUpdate
        /// must keep exactly this spelling for existing clients to match.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshManagedSwitchList", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshManagedSwitchListResponse")]
        Boolean RefreshManagedSwitchList(DASwitchRegistrationListUpdate daRegistationSwitchUpdate);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConfigurationInitialized", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConfigurationInitializedResponse")]
        Boolean ConfigurationInitialized();

        /// <summary>
        /// Diagnostics come back as preformatted strings rather than typed data, so the contract
        /// fixes no format and callers can only display or parse text.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DiagnosticsGetUpTime", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DiagnosticsGetUpTimeResponse")]
        string DiagnosticsGetUpTime();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDiagnosticsRawAnsweredTotal", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetDiagnosticsRawAnsweredTotalResponse")]
        string GetDiagnosticsRawAnsweredTotal();

        /// <summary>
        /// enableTableCounters is the only input, and the contract leaves what it adds to the
        /// returned text to the service.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetQueueManagementCounters", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetQueueManagementCountersResponse")]
        string GetQueueManagementCounters(bool enableTableCounters);

        /// <summary>
        /// GetStackDumpCount returns a count and GetStackDumpItem returns one item by indexNo; the
        /// contract puts no range on indexNo, so its bounds are whatever the service enforces.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpCount", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpCountResponse")]
        int GetStackDumpCount();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpItem", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStackDumpItemResponse")]
        string GetStackDumpItem(int indexNo);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetCacheStatus", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetCacheStatusResponse")]
        RealTimeCacheInfo GetCacheStatus();

        /// <summary>
        /// timeToLive is a plain Int32 with no unit or range fixed here. The operation returns void
        /// but is not one-way, so the caller still waits for it to finish or fault.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetCallPurgeTime", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetCallPurgeTimeResponse")]
        void SetCallPurgeTime(Int32 timeToLive);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetVolatileStats", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetVolatileStatsResponse")]
        Boolean ResetVolatileStats(ResetVolatileStatsMsg reset);

        /// <summary>
        /// ReleaseLicence repeats the switch, role, session and user arguments of ConsumeLicence
        /// below and adds the force and manualInit flags; both report only a Boolean outcome.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ReleaseLicence", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ReleaseLicenceResponse")]
        Boolean ReleaseLicence(Int32 switchIdentifier, Int32 role, string sessionIdentifier, String userName, Boolean force, Boolean manualInit);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConsumeLicence", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ConsumeLicenceResponse")]
        Boolean ConsumeLicence(Int32 switchIdentifier, Int32 role, string sessionIdentifier, String userName);

        /// <summary>
        /// LicenceCount and LicenceTotal take the same switch and role pair, and each returns a
        /// single Int32.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceCount", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceCountResponse")]
        Int32 LicenceCount(Int32 switchIdentifier, Int32 role);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceTotal", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LicenceTotalResponse")]
        Int32 LicenceTotal(Int32 switchIdentifier, Int32 role);

        /// <summary>
        /// GetSwitchCache returns every switch unit, while the agent, hunt group and membership
        /// reads below are each scoped by switchIdentifier.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetSwitchCache", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetSwitchCacheResponse")]
        List<SwitchUnit> GetSwitchCache();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentCache", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentCacheResponse")]
        List<Agent> GetAgentCache(Int32 switchIdentifier);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupCache", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupCacheResponse")]
        List<HG> GetHuntGroupCache(Int32 switchIdentifier);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupMembershipCache", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetHuntGroupMembershipCacheResponse")]
        List<AgentToHGSimple> GetHuntGroupMembershipCache(Int32 switchIdentifier);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetViewDefinitions", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetViewDefinitionsResponse")]
        List<SupervisorViews> GetViewDefinitions();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStatsROT", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetStatsROTResponse")]
        List<StatDefinition> GetStatsROT();

        /// <summary>
        /// SetASAThreshold takes only a ThresholdSecondsValue, whereas GetASAThreshold below
        /// addresses a threshold by viewId alone.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetASAThreshold", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetASAThresholdResponse")]
        Boolean SetASAThreshold(ThresholdSecondsValue secondsValue);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetASAThreshold", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetASAThresholdResponse")]
        ThresholdSecondsValue GetASAThreshold(Int32 viewId);

        /// <summary>
        /// Takes both an agent and a hunt group identifier and returns the status as a raw Int32.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentActivityStatus", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAgentActivityStatusResponse")]
        Int32 GetAgentActivityStatus(Int32 agentId, Int32 huntGroupId);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ManageSwitchRegistration", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ManageSwitchRegistrationResponse")]
        Boolean ManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest);

        /// <summary>
        /// One-way, so nothing comes back on this call: whatever list it requests can reach the
        /// caller only through some other message, and service faults are not returned either.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestSwitchEndPointList", IsOneWay = true)]
        void RequestSwitchEndPointList(Guid daRegistration, SwitchConfigurationStatus filter);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetServerTimeReference", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetServerTimeReferenceResponse")]
        ServiceTimeReference GetServerTimeReference();

        /// <summary>
        /// One-way, so the caller does not wait and gets no fault back if the service fails to
        /// apply the link status.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/SetDASwitchLinkStatus", IsOneWay = true)]
        void SetDASwitchLinkStatus(SwitchConnectionStatus linkStatus);

        /// <summary>
        /// The add operations for switch units, agents, hunt groups and extensions return Int32,
        /// while those for trunk groups, VM groups and VM selections return Int16. Changing any of
        /// these widths changes the schema that existing clients expect.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddSwitchUnit", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddSwitchUnitResponse")]
        Int32 AddSwitchUnit(SwitchUnit switchUnit);

        /// <summary>
        /// One-way, so an update that the service cannot apply is not reported to the sender.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateSwitchInfo", IsOneWay = true)]
        void UpdateSwitchInfo(DataContracts.SwitchInformationUpdate switchInfo);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgent", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentResponse")]
        Int32 AddAgent(Agent agent);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgent", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentResponse")]
        Boolean RemoveAgent(Agent agent);

        /// <summary>
        /// One-way, so no confirmation comes back that huntGroupId was added for viewId.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHuntGroupToAsa", IsOneWay = true)]
        void AddHuntGroupToAsa(Int32 huntGroupId, Int32 viewId);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGState", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGStateResponse")]
        Boolean AddHGState(HGState hgs);

        /// <summary>
        /// AddAgentActivity and EndAgentActivity are both one-way and carry the same AgentActivity
        /// type, so the start and the end of an activity travel as separate messages with no reply
        /// to either.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentActivity", IsOneWay = true)]
        void AddAgentActivity(AgentActivity aa);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/EndAgentActivity", IsOneWay = true)]
        void EndAgentActivity(AgentActivity aa);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddHGResponse")]
        Int32 AddHG(HG hg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveHGResponse")]
        Boolean RemoveHG(HG hg);

        /// <summary>
        /// AddAgentsToHG and RemoveAgentsFromHG take the same AgentToHG message; the operation
        /// called, not the message, decides the direction.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentsToHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAgentsToHGResponse")]
        Boolean AddAgentsToHG(AgentToHG aghg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentsFromHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveAgentsFromHGResponse")]
        Boolean RemoveAgentsFromHG(AgentToHG aghg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtension", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionResponse")]
        Int32 AddExtension(Extension ex);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtension", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensionResponse")]
        Boolean RemoveExtension(Extension extension);

        /// <summary>
        /// ExtensionToHG likewise serves both adding and removing, and the operation called decides
        /// which.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionsToHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddExtensionsToHGResponse")]
        Boolean AddExtensionsToHG(ExtensionToHG exhg);

        /// <summary>
        /// The operation name and both actions use the spelling RemoveExtensiosFromHG. Clients must
        /// send exactly that action, so the name cannot change without breaking them.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensiosFromHG", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveExtensiosFromHGResponse")]
        Boolean RemoveExtensiosFromHG(ExtensionToHG exhg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddTrunkGroup", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddTrunkGroupResponse")]
        Int16 AddTrunkGroup(TrunkGroup tg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMGroup", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMGroupResponse")]
        Int16 AddVMGroup(VMGroup vg);

        /// <summary>
        /// Returns void but sets a ReplyAction and is not one-way, so the caller blocks until the
        /// service finishes or faults. LineCongestionStatus below works the same way.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/VoiceMailBoxMessageStatus", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/VoiceMailBoxMessageStatusResponse")]
        void VoiceMailBoxMessageStatus(VoiceMessageBoxMsgStatus vmMsgStatus);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMSelection", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddVMSelectionResponse")]
        Int16 AddVMSelection(VMSelection vs);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LineCongestionStatus", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/LineCongestionStatusResponse")]
        void LineCongestionStatus(LineCongestionStatus lineCongestionStatus);

        /// <summary>
        /// Returns the congestion data as a list of bare Int32 values, and the contract gives the
        /// individual numbers no further structure.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLineCongestionStatus", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLineCongestionStatusResponse")]
        List<Int32> GetLineCongestionStatus();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveTrunkGroup", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveTrunkGroupResponse")]
        Boolean RemoveTrunkGroup(TrunkGroup tg);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveVMGroup", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveVMGroupResponse")]
        Boolean RemoveVMGroup(VMGroup vg);

        /// <summary>
        /// Like the other remove operations, RemoveSwitch takes the whole object rather than just
        /// its identifier.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveSwitch", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RemoveSwitchResponse")]
        Boolean RemoveSwitch(SwitchUnit sw);

        /// <summary>
        /// AddCall is one-way while UpdateCall below is request-reply, so a new call is sent
        /// without waiting, but an update blocks until the service has handled it or faulted.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddCall", IsOneWay = true)]
        void AddCall(CallList cl);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateCall", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/UpdateCallResponse")]
        void UpdateCall(CallList cl);

        /// <summary>
        /// Sends a list of requests and gets a list of results in one round trip; the contract
        /// itself does not tie a result to the position of its request.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestStats", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RequestStatsResponse")]
        List<StatResult> RequestStats(List<StatRequest> statRequest);

        /// <summary>
        /// ResetStats takes a userId and returns nothing, so GetLastResetTime below is the only
        /// operation here that reads back anything about resets.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetStats", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/ResetStatsResponse")]
        void ResetStats(Int32 userId);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLastResetTime", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetLastResetTimeResponse")]
        LastStatsReset GetLastResetTime();

        /// <summary>
        /// AddAlarm returns an Int32, while GetAlarms below returns the same AddAlarmRequest type
        /// that was sent in, so stored alarms come back in their request shape.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAlarm", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/AddAlarmResponse")]
        Int32 AddAlarm(AddAlarmRequest alarmDef);

        /// <summary>
        /// DeleteAlarm and DeleteAlarmEx take different request types, DeleteAlarmRequest and
        /// RemoveAlarmRequestEx. Both return void, but both are request-reply, so the caller still
        /// waits.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarm", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmResponse")]
        void DeleteAlarm(DeleteAlarmRequest alarmRequest);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAlarms", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/GetAlarmsResponse")]
        List<AddAlarmRequest> GetAlarms();

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmEx", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/DeleteAlarmExResponse")]
        void DeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest);

        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshAlarmTriggerLevel", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RefreshAlarmTriggerLevelResponse")]
        void RefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList);

        /// <summary>
        /// Returns a long, whereas UnRegisterDataAnalyzerInstance takes a Guid, so the value
        /// returned on registration and the key used to unregister are of different types.
        /// </summary>
        [OperationContract(Action = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RegisterDataAnalyzer", ReplyAction = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01/GaldeviaSbccRealTimeStatContract/RegisterDataAnalyzerResponse")]
        long RegisterDataAnalyzer(DataAnalyzerRegistration regDetails);
    }

    /// <summary>
    /// Serves the cross domain policy that Silverlight clients ask for before they call the service.
    /// </summary>
    [ServiceContract]
    public interface ICrossDomainPolicyRetriever
    {
        /// <summary>
        /// WebGet binds the operation to an HTTP GET on this relative path when it is exposed
        /// through a web HTTP endpoint. Returning a Stream makes WCF write its bytes as the
        /// response body without wrapping them.
        /// </summary>
        [OperationContract, WebGet(UriTemplate = "/clientaccesspolicy.xml")]
        Stream GetCrossDomainPolicy();
    }
}
