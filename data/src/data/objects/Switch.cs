/*
 * Holds the decoded state of one switch as a tree of child data objects, and exposes it through
 * getters, setters and a few derived views. Message bits reach decodeFields with a field id. The
 * switch on that id does one of two things: it decodes the bits into the matching member,
 * replacing or updating it, or, for get-reference messages, it hands the bits to the current child
 * object and returns what comes back. The constructors call init, which empties the members and
 * creates the trace buffer, abandoned-call list and alarm-history list owned by this switch;
 * dispose later stops and drops them. Derived values such as the licence level, hardware family,
 * actual time and trunk display names are computed on demand from whatever members have been
 * decoded so far.
 */
using System;
using System.Text;

namespace data.objects
{
	
	using comm;
	using basictypes = data.basictypes;
	using prop = prop;
	using enums = data.enums;

    /// <summary>
    /// Root data object for a switch. Its public ID_ constants are the field numbers that
    /// decodeFields switches on, so a new field needs a constant, a member and a case in that
    /// switch together.
    /// </summary>
    public class Switch:DataObject
    {
        /// <summary>The identifier for the port groups.</summary>
        public const int ID_PORT_GROUPS = 0;
        /// <summary>The identifier for the total extensions. </summary>
        public const int ID_TOTAL_EXTENSIONS = 1;
        /// <summary>The identifier for the total trunks. </summary>
        public const int ID_TOTAL_TRUNKS = 2;
        /// <summary>The identifier for the base module information.</summary>
        public const int ID_BASE_MODULE_INFO = 3;
        /// <summary>The identifier for the switch name.</summary>
        public const int ID_SWITCH_NAME = 4;
        /// <summary>The identifier for the switch address.</summary>
        public const int ID_SWITCH_ADDRESS = 5;
        /// <summary>The identifier for the system information.</summary>
        public const int ID_SYSTEM_INFO = 6;
        /// <summary>The identifier for the start time.</summary>
        public const int ID_START_TIME = 7;
        /// <summary>The identifier for the switch up time.</summary>
        public const int ID_SWITCH_UP_TIME = 8;
        /// <summary>The identifier for the last configuration merge. </summary>
        public const int ID_LAST_CONFIG_MERGE = 9;
        /// <summary>The identifier for the alarms.</summary>
        public const int ID_ALARMS = 10;
        /// <summary>The identifier for the datainterfaces.</summary>
        public const int ID_DATA_INTERFACES = 11;
        /// <summary>The identifier for the data routes.</summary>
        public const int ID_DATA_ROUTES = 12;
        /// <summary>The identifier for the VPN information.</summary>
        public const int ID_VPN_INFO = 13;
        /// <summary>The identifier for the licence information.</summary>
        public const int ID_LICENCE_INFO = 14;
        /// <summary>The identifier for the directory information.</summary>
        public const int ID_DIRECTORY_INFO = 15;
        /// <summary>The identifier for the voice mail information.</summary>
        public const int ID_VOICE_MAIL_INFO = 16;
        /// <summary>The identifier for the territory variant. </summary>
        public const int ID_TERRITORY_VARIANT = 17;
        /// <summary>The identifier for the manager access history. </summary>
        public const int ID_MANAGER_ACCESS_HISTORY = 18;
        /// <summary>The identifier for the all calls. </summary>
        public const int ID_ALL_CALLS = 19;
        /// <summary>The identifier for the active calls. </summary>
        public const int ID_ACTIVE_CALLS = 20;
        /// <summary>The identifier for the conferences. </summary>
        public const int ID_CONFERENCE_TABLE = 21;
        /// <summary>The identifier for the ICR table. </summary>
        public const int ID_INCOMING_CALL_ROUTES = 22;
        /// <summary>The identifier for the ping results. </summary>
        public const int ID_PING_RESULTS = 23;
        /// <summary>The identifier for the off switch event. </summary>
        public const int ID_OFF_SWITCH_EVENT = 24;
        /// <summary>The identifier for the last restart reason. </summary>
        public const int ID_LAST_RESTART_REASON = 25;
        /// <summary>The identifier for the restarted by. </summary>
        public const int ID_RESTARTED_BY = 26;
        /// <summary>The identifier for stack dump. </summary>
        public const int ID_TERMINATION_CAUSE = 27;
        /// <summary>The identifier for the WAN3 supported </summary>
        public const int ID_WAN3_SUPPORTED = 28;
        /// <summary>The identifier for call processing epochs </summary>
        public const int ID_CALL_PROCESSING_EPOCHS = 29;
        /// <summary>The identifier for the SSISTATS </summary>
        public const int ID_SSI_STATS = 30;
        /// <summary>The identifier for the offline upgrade mode </summary>
        public const int ID_OFFLINE_UPGRADE_MODE = 31;
        /// <summary>Identifier of the SBCC disk space message.</summary>
        public const int ID_SBCC_DISK_SPACE = 32;
        /// <summary>Identifier of the total backup memory.</summary>
        public const int ID_TOTAL_MEMORY_CARDS = 33;
        /// <summary>Identifier of the time server info. </summary>
        public const int ID_TIME_SERVER_INFO = 34;
        /// <summary>Identifier of the InspectorISA Security info. </summary>
        public const int ID_SECURITY_INFO = 35;
        /// <summary>Identifier of the Test Alarm message. </summary>
        public const int ID_TEST_ALARM = 36;
        /// <summary>Identifier of the webservices info. </summary>
        public const int ID_WEBSERVICES_INFO = 37;
        /// <summary>Identifier of the outdialer info . </summary>
        public const int ID_OUTDIALER_INFO = 38;
        /// <summary>Identifier of the location table. </summary>
        public const int ID_LOCATION_TABLE = 39;


        /*
	* The current serial version UID.
	*/
        new private const long serialVersionUID = 1L;

        /// <summary>List of abandoned calls.</summary>
        public AbandonedCallList abandonedCalls;

        /// <summary>List of ACD queues.</summary>
        public ACDQueueTable acdQueues;

        /// <summary>List of active calls.</summary>
        public CallList activeCalls;

        /// <summary>The list of recent alarms.</summary>
        public AlarmHistoryList alarmHistoryList;

        /// <summary>The list of alarms.</summary>
        public AlarmList alarms;

        /// <summary>List of all calls.</summary>
        public UniqueCallList allCalls;

        /// <summary>The base module information. </summary>
        public LoadableModule baseModuleInfo;

        /// <summary>Call processing epochs</summary>
        public basictypes.Cardinal callProcessingEpochs;

        /// <summary>Conference table - all calls that are in conferences</summary>
        public ConferenceTable conferences;

        /// <summary>The remote address, either set by us or the one the switch gives.</summary>
        public basictypes.IPAddress connectionAddress;

        /// <summary>List of data interfaces.</summary>
        public InterfaceTable dataInterfaces;

        /// <summary>List of data routes. </summary>
        public RoutingTable dataRoutes;

        /// <summary>List of users/groups/extensions</summary>
        public Directory directory;

        /// <summary>List of incoming call routes</summary>
        public ICRTable incomingCallRoutes;

        /// <summary>The configuration merge status. </summary>
        public basictypes.SwitchTime lastConfigMerge;

        /// <summary>Why the switch restarted </summary>
        public enums.RestartReasonEnum lastRestartReason;

        /// <summary>The licence information. </summary>
        public LicenceInfo licences;

        /// <summary>Manager access information.</summary>
        public ManagerAccess managerAccessHistory;

        /// <summary>Is the switch used for off-line config.</summary>
        private bool offlineMode;

        /// <summary>Flag that informs upgrade is in progress </summary>
        public bool offlineUpgradeMode;

        /// <summary>Ping results</summary>
        public PingResultsEvent pingResults;

        /// <summary>List of port groups</summary>
        public PortGroupList portGroups;

        /// <summary>Who restarted the switch </summary>
        public basictypes.SSIString restartedBy;

        /// <summary>The SBCC disk space command </summary>
        public CardinalCommand sbccDiskSpaceCmd;

        /// <summary>SSI Statistics information</summary>
        public SSIStats ssiStats;

        /// <summary>The start up time of the switch.</summary>
        public basictypes.AbsoluteTime startTime;

        /// <summary>The switch address. </summary>
        public basictypes.IPAddress switchAddress;

        /// <summary>The name of the switch. </summary>
        public basictypes.SSIString switchName;

        /// <summary>The running time of the switch. </summary>
        public basictypes.SwitchTime switchUpTime;

        /// <summary>the basic switch information.</summary>
        public SystemInfo systemInfo;

        /// <summary>The stack dump which terminated the switch </summary>
        public basictypes.SSIString terminationCause;

        /// <summary>The territory of the switch. </summary>
        public enums.TerritoryVariantEnum territory;

        /// <summary>Test alarm for generating an alarm in the switch</summary>
        public TestAlarm testAlarm;

        /// <summary>Switch time</summary>
        public TimeServerInfo timeServer;

        /// <summary>The total number of extensions.</summary>
        public basictypes.Cardinal totalExtensions;

        /// <summary>Total number of cards/modules when the Id_VPN_INFO message was sent</summary>
        public basictypes.Cardinal totalMemoryCards;

        /// <summary>The total number of trunks.</summary>
        public basictypes.Cardinal totalTrunks;

        /// <summary>The collection of lastly received trace events.</summary>
        public TraceBuffer traceEvents;

        /// <summary>
        /// Static trace source shared by every Switch instance. Its name selects the tracing
        /// configuration that controls the dump line written when a switch address field is
        /// decoded.
        /// </summary>
        private static System.Diagnostics.TraceSource tsSSIDump = new System.Diagnostics.TraceSource("SSIDecoderDumpTracing");
        /// <summary>
        /// Evaluated once when the type is initialised. A later change to the trace level therefore
        /// does not turn the address dump on or off for this class.
        /// </summary>
        private static bool tsSSIDumpEnabled = tsSSIDump.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information);

        /// <summary>The voice mail information. </summary>
        public VoiceMailInfo voiceMail;

        /// <summary>Virtual private networking information.</summary>
        public VPNInfo vpnInfo;

        /// <summary>Tells whether the switch is WAN3 or not. </summary>
        public bool wan3Supported;

        /// <summary>Webservices provisioning information</summary>
        public WebservicesInfo webservicesInfo;

        /// <summary>InspectorISA Security information</summary>
        public SecurityInfo securityInfo;

        /// <summary>
        /// Outdialer details, filled by the ID_OUTDIALER_INFO case of decodeFields or through
        /// setOutdialer.
        /// </summary>
        public OutdialerInfo outdialer;

        /// <summary>
        /// Location table decoded under ID_LOCATION_TABLE. It is protected rather than public, so
        /// outside code reaches it only through getLocationTable and setLocationTable.
        /// </summary>
        protected LocationTable locationTable;

        /// <summary>
        /// Creates an online switch. When the connection address is not null, getSwitchAddress
        /// returns it in preference to the address the switch reports.
        /// </summary>
        public Switch(basictypes.IPAddress onlineAddress)
            : base()
        {
            // init does not touch offlineMode, so each constructor sets it itself.
            offlineMode = false;
            // init resets connectionAddress to null, so it must run before the address is stored
            // on the next line. Swapping the two lines would lose the address passed in.
            init();
            this.connectionAddress = onlineAddress;
        }

        /// <summary>
        /// Same as the one-argument constructor, but also records whether the switch is used for
        /// offline configuration. The mode is stored last, after init and the address.
        /// </summary>
        public Switch(basictypes.IPAddress onlineAddress, bool mode)
            : base()
        {
            offlineMode = false;
            init();
            this.connectionAddress = onlineAddress;
            // This is the only place where offlineMode can receive a value other than false;
            // nothing else in the class changes it afterwards.
            this.offlineMode = mode;
        }

        /// <summary>
        /// Decodes the given fields against the expected data I determined with the message and the field itself.
        /// </summary>
        /// <param name="data">The data we want to decode.</param>
        /// <param name="message">The expected message type, which determines the class of the data.</param>
        /// <param name="field">The expected field, which determines the more specific decoding we have to do.</param>
        /// <returns>Returns a DataObjectInterface, which describes the interface we have to call to get a hold on the decoded data of the packet.</returns>
        public override DataObjectInterface decodeFields(BitArray data,
                enums.SSIMessagesEnum message, basictypes.Cardinal field)
        {
            // Both caught exception types are logged and converted into SSACommException, so
            // callers see a single exception type for these decode failures.
            try
            {
                // Each case handles one field id. Cases ending in break go on to the final return
                // null, while get-reference branches return early with whatever
                // decodeGetRefObjectMessage produced.
                switch (field.getIntValue())
                {
                    case ID_PORT_GROUPS:
                        // A get-reference message does not replace portGroups.
                        // decodeGetRefObjectMessage resolves the bits against the current list,
                        // and its result goes straight back to the caller.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.portGroups);
                        }
                        // List-valued fields go through decodeListField, which is given the
                        // current list and the full type name so it can work with the existing
                        // instance or one of that type. The list it returns becomes the member.
                        portGroups = (PortGroupList) decodeListField(field,
                                data, message, portGroups,
                                typeof(PortGroupList).FullName);
                        break;
                    // Scalar fields such as this count are decoded into a new Cardinal that
                    // replaces the old one. They have no get-reference branch.
                    case ID_TOTAL_EXTENSIONS:
                        totalExtensions = decodeCardinalField(field, data,
                                message);
                        break;
                    case ID_TOTAL_TRUNKS:
                        totalTrunks = decodeCardinalField(field, data, message);
                        break;
                    case ID_BASE_MODULE_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.baseModuleInfo);
                        }
                        
                        // Embedded objects are passed in with their current value so
                        // decodeEmbeddedObjectField can work on it. The cast relies on the type
                        // name given matching the member's declared type.
                        baseModuleInfo = (LoadableModule) decodeEmbeddedObjectField(
                                data, message, baseModuleInfo, typeof(LoadableModule).FullName);
                        break;
                    case ID_SWITCH_NAME:
                        switchName = decodeSSIStringField(field, data, message);
                        break;
                    case ID_SWITCH_ADDRESS:
                        // The trace line is written only when the SSIDecoderDumpTracing source was
                        // enabled for Information at type initialisation.
                        if (tsSSIDumpEnabled)
                            tsSSIDump.TraceInformation("****Switch IP address****");
                        // Stores the address the switch reports. getSwitchAddress still returns
                        // connectionAddress instead whenever one was supplied.
                        switchAddress = decodeIPAddressField(field, data, message);
                        break;
                    case ID_SYSTEM_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.systemInfo);
                        }
                        systemInfo = (SystemInfo) decodeEmbeddedObjectField(
                                data, message, systemInfo, typeof(SystemInfo).FullName);
                        break;
                    case ID_START_TIME:
                        // startTime and switchUpTime together feed getActualTime.
                        startTime = decodeAbsoluteTimeField(field, data, message);
                        break;
                    case ID_SWITCH_UP_TIME:
                        switchUpTime = decodeSwitchTimeField(field, data, message);
                        break;
                    case ID_LAST_CONFIG_MERGE:
                        lastConfigMerge = decodeSwitchTimeField(field, data,
                                message);
                        break;
                    case ID_ALARMS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.alarms);
                        }
                        alarms = (AlarmList) decodeListField(field, data, message,
                                alarms, typeof(AlarmList).FullName);
                        break;
                    case ID_DATA_INTERFACES:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.dataInterfaces);
                        }
                        dataInterfaces = (InterfaceTable) decodeEmbeddedObjectField(
                                data, message, dataInterfaces, typeof(InterfaceTable).FullName);
                        break;
                    case ID_DATA_ROUTES:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.dataRoutes);
                        }
                        dataRoutes = (RoutingTable) decodeEmbeddedObjectField(data,
                                message, dataRoutes, typeof(RoutingTable).FullName);
                        break;
                    case ID_VPN_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.vpnInfo);
                        }
                        vpnInfo = (VPNInfo) decodeEmbeddedObjectField(data,
                                message, vpnInfo, typeof(VPNInfo).FullName);
                        break;
                    case ID_LICENCE_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.licences);
                        }
                        licences = (LicenceInfo) decodeEmbeddedObjectField(data,
                                message, licences, typeof(LicenceInfo).FullName);
                        break;
                    case ID_DIRECTORY_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.directory);
                        }
                        directory = (Directory) decodeEmbeddedObjectField(data,
                                message, directory, typeof(Directory).FullName);
                        break;
                    case ID_VOICE_MAIL_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.voiceMail);
                        }
                        voiceMail = (VoiceMailInfo) decodeEmbeddedObjectField(data,
                                message, voiceMail, typeof(VoiceMailInfo).FullName);
                        break;
                    case ID_TERRITORY_VARIANT:
                        // Enum fields are decoded by type name and then cast. A result of another
                        // type would raise InvalidCastException, which neither catch block below
                        // handles.
                        territory = (enums.TerritoryVariantEnum) decodeEnumField(field,
                                data, message, typeof(enums.TerritoryVariantEnum).FullName);
                        break;
                    case ID_MANAGER_ACCESS_HISTORY:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.managerAccessHistory);
                        }
                        managerAccessHistory = (ManagerAccess) decodeEmbeddedObjectField(
                                data, message, managerAccessHistory,
                                typeof(ManagerAccess).FullName);
                        break;
                    case ID_ALL_CALLS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.allCalls);
                        }
                        allCalls = (UniqueCallList) decodeEmbeddedObjectField(data,
                                message, allCalls, typeof(UniqueCallList).FullName);
                        break;
                    case ID_ACTIVE_CALLS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.activeCalls);
                        }
                        activeCalls = (CallList) decodeEmbeddedObjectField(data,
                                message, activeCalls, typeof(CallList).FullName);
                        break;
                    case ID_CONFERENCE_TABLE:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.conferences);
                        }
                        conferences = (ConferenceTable) decodeEmbeddedObjectField(
                                data, message, conferences, typeof(ConferenceTable).FullName);
                        break;
                    case ID_INCOMING_CALL_ROUTES:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.incomingCallRoutes);
                        }
                        incomingCallRoutes = (ICRTable) decodeEmbeddedObjectField(data,
                                message, incomingCallRoutes, typeof(ICRTable).FullName);
                        break;
                    case ID_PING_RESULTS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.pingResults);
                        }
                        pingResults = (PingResultsEvent) decodeEmbeddedObjectField(data,
                                message, pingResults, typeof(PingResultsEvent).FullName);
                        break;
                    case ID_OFF_SWITCH_EVENT:
                        // This field id is recognised but not decoded: only a warning naming the
                        // field is logged, no member changes, and null is returned.
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("field not implemented at the moment: " + getFieldIDName(field.getIntValue()));
                        break;
                    case ID_LAST_RESTART_REASON:
                        lastRestartReason = (enums.RestartReasonEnum) decodeEnumField(field, data,
                                message, typeof(enums.RestartReasonEnum).FullName);
                        break;
                    case ID_RESTARTED_BY:
                        restartedBy = decodeSSIStringField(field, data, message);
                        break;
                    case ID_TERMINATION_CAUSE:
                        terminationCause = decodeSSIStringField(field, data, message);
                        break;
                    case ID_WAN3_SUPPORTED:
                        // Boolean fields land in plain bool members, so they cannot be unset; they
                        // read false until decoded because init sets them that way.
                        wan3Supported = decodeBooleanField(field, data, message);
                        break;
                    case ID_CALL_PROCESSING_EPOCHS:
                        {
                            // The previous value is kept so that a change can be detected once the
                            // new one is decoded.
                            basictypes.Cardinal oldValue = callProcessingEpochs;
                            // Unlike the other Cardinal cases, this one uses
                            // decodeCardinalFieldNoUpdates. The only notification in this case is
                            // the trace-buffer trigger below.
                            callProcessingEpochs = decodeCardinalFieldNoUpdates(data, message);
                            //Notify the listeners about changes in the trace events
                            if (callProcessingEpochs != null &&
							    !callProcessingEpochs.Equals(oldValue))
                            {
                                // Trace events refresh their call events only when the new epoch
                                // value is non-null and not equal to the old one. For example, old
                                // 4 and new 5 triggers, while a repeated 4 does not. After dispose
                                // the trace buffer is null and nothing is triggered.
                                if (getTraceEvents() != null)
                                {
                                    // The null check goes through getTraceEvents, but the call is
                                    // made on the field. Both refer to the same object unless a
                                    // subclass overrides the getter.
                                    traceEvents.triggerCallEventUpdates();
                                }
                            }
                            // The braces give oldValue its own scope within this case.
                            break;
                        }
                    case ID_SSI_STATS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.ssiStats);
                        }
                        ssiStats =
                                (SSIStats)
                                        decodeEmbeddedObjectField(
                                                data, message, ssiStats, typeof(SSIStats).FullName);
                        break;
                    case ID_OFFLINE_UPGRADE_MODE:
                        offlineUpgradeMode =
                                decodeBooleanField(field, data, message);
                        break;
                    case ID_SBCC_DISK_SPACE:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.sbccDiskSpaceCmd);
                        }
                        // The disk-space command goes through decodeCommandField rather than the
                        // embedded-object helper, with two false flags whose effect is decided
                        // inside that helper.
                        sbccDiskSpaceCmd = (CardinalCommand) decodeCommandField(
                                data, message, sbccDiskSpaceCmd,
                                typeof(CardinalCommand).FullName, false, false);
                        break;
                    // Decoded like the extension and trunk counts: a new Cardinal replaces the old
                    // value.
                    case ID_TOTAL_MEMORY_CARDS:
                        totalMemoryCards = decodeCardinalField(field, data,
                                message);
                        break;
                    case ID_TIME_SERVER_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.timeServer);
                        }
                        timeServer = (TimeServerInfo) decodeEmbeddedObjectField(data,
                                message, timeServer, typeof(TimeServerInfo).FullName);
                        break;
                    case ID_SECURITY_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.securityInfo);
                        }
                        securityInfo = (SecurityInfo) decodeEmbeddedObjectField(data,
                                message, securityInfo, typeof(SecurityInfo).FullName);
                        break;
                    case ID_TEST_ALARM:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.testAlarm);
                        }
                        testAlarm = (TestAlarm) decodeEmbeddedObjectField(data,
                                message, testAlarm, typeof(TestAlarm).FullName);
                        break;
                    case ID_WEBSERVICES_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.webservicesInfo);
                        }
                        webservicesInfo = (WebservicesInfo) decodeEmbeddedObjectField(
                                data, message, webservicesInfo, typeof(WebservicesInfo).FullName);
                        break;
                    case ID_OUTDIALER_INFO:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.outdialer);
                        }
                        outdialer = (OutdialerInfo) decodeEmbeddedObjectField(
                            data, message, outdialer, typeof(OutdialerInfo).FullName);
                        break;
                    // The location table follows the same get-reference and embedded-object
                    // pattern as the public members, even though its member is protected.
                    case ID_LOCATION_TABLE:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, this.locationTable);
                        }
                        locationTable = (LocationTable)decodeEmbeddedObjectField(
                            data, message, locationTable, typeof(LocationTable).FullName);
                        break;
                    default:
                        // Any id outside the cases above is logged with its value and turned into
                        // an SSACommException, so the whole decode call fails for it.
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(
                                "Unknwon field: " + field);
                        throw new SSACommException(ID_VPN_INFO);
                }
            }
            catch (basictypes.MessageFormatException e)
            {
                // A format error is logged with its own exception. If a default listener exists,
                // it also receives a stack trace with code 66 before a warning naming the field is
                // written.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                if (defaultlistener() != null)
                {
                    System.Diagnostics.StackTrace curStack = new System.Diagnostics.StackTrace();
                    // The StackTrace is captured here in the catch block, so it shows the call
                    // path into decodeFields rather than the frame where the format error was
                    // raised.
                    defaultlistener().traceUpdate(curStack.ToString(), 66);
                }
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(
                        "Field: " + getFieldIDName(field.getIntValue()) + " "
                                + e.Message);
                // The caught exception is not attached to the new one; only the log entries above
                // keep its details.
                throw new SSACommException(ID_VPN_INFO);
            }
            catch (CreateObjectException e)
            {
                // A failure to create a child object is reported to the log and listener the same
                // way, but without the field-name warning.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                if (defaultlistener() != null)
                {
                    System.Diagnostics.StackTrace curStack = new System.Diagnostics.StackTrace();
                    defaultlistener().traceUpdate(curStack.ToString(), 66);
                }
                // Rethrown with the IMPLEMENTATION_ERROR code instead of the code used for format
                // errors.
                throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
            }
            // Reached by every case that decoded into a member or only logged. Only the
            // get-reference branches return from inside the switch.
            return null;
        }

        /// <summary>
        /// Releases what this switch owns. The trace buffer is cleared and stopped before the
        /// reference is dropped; then the abandoned-call list, the alarm-history list and the
        /// connection address are dropped. Other members keep their values, so getters still work
        /// afterwards, and getSwitchAddress then falls back to switchAddress.
        /// </summary>
        public virtual void  dispose()
        {
            // Because traceEvents is null after the first call, a second dispose skips the clear
            // and stop calls.
            if (traceEvents != null)
            {
                traceEvents.clear();
                traceEvents.stop();
                traceEvents = null;
            }
            this.abandonedCalls = null;
            this.alarmHistoryList = null;
            this.connectionAddress = null;
        }

        public virtual AbandonedCallList getAbandonedCalls()
        {
            return abandonedCalls;
        }

        public virtual SecurityInfo getSecurityInfo()
        {
            return securityInfo;
        }

        public virtual CallList getActiveCalls() 
        {
            return activeCalls;
        }

        /// <summary>
        /// Current switch time, derived as start time plus uptime. For example, a start time of
        /// 10:00 and an uptime of two hours gives 12:00. startTime must already be decoded: if it
        /// is null, the Clone call throws NullReferenceException.
        /// </summary>
        public virtual basictypes.AbsoluteTime getActualTime()
        {
            // The addition is applied to a clone, so the stored startTime object is not the one
            // passed to add.
            basictypes.AbsoluteTime time = (basictypes.AbsoluteTime) this.startTime.Clone();
            time.add(switchUpTime);
            return time;
        }

        public virtual AlarmHistoryList getAlarmHistoryList()
        {
            return alarmHistoryList;
        }

        public virtual AlarmList getAlarms() 
        {
            return alarms;
        }

        public virtual UniqueCallList getAllCalls() 
        {
            return allCalls;
        }

        public virtual LoadableModule getBaseModuleInfo()
        {
            return baseModuleInfo;
        }

        public virtual basictypes.Cardinal getCallProcessingEpochs()
        {
            return callProcessingEpochs;
        }

        public virtual ConferenceTable getConferences()
        {
            return conferences;
        }

        public virtual InterfaceTable getDataInterfaces() 
        {
            return dataInterfaces;
        }

        public virtual RoutingTable getDataRoutes() 
        {
            return dataRoutes;
        }

        public virtual Directory getDirectory() 
        {
            return directory;
        }

        public virtual ICRTable getIncomingCallRoutes()
        {
            return incomingCallRoutes;
        }

        public virtual basictypes.SwitchTime getLastConfigMerge() 
        {
            return lastConfigMerge;
        }

        public virtual enums.RestartReasonEnum getLastRestartReason()
        {
            return lastRestartReason;
        }

        public virtual LicenceInfo getLicences() 
        {
            return licences;
        }

        public virtual ManagerAccess getManagerAccessHistory()
        {
            return managerAccessHistory;
        }

        public virtual PingResultsEvent getPingResults()
        {
            return pingResults;
        }

        public virtual PortGroupList getPortGroups() 
        {
            return portGroups;
        }

        /// <summary>
        /// Maps the base module firmware version to a licence level. Major 9 gives 7 for minor 0
        /// and 8 otherwise; major 8 gives 5 or 6; major 7 always gives 5; major 6 gives 3 or 4. For
        /// example, firmware 8.2 yields 6, 6.0 yields 3 and 5.1 yields 0.
        /// </summary>
        public virtual int getSoftwareLicenceLevel()
        {
            if (baseModuleInfo != null)
            {
                if (baseModuleInfo.majorFirmwareVersion != null)
                {
                    // The minor version must be present even for major 7, where its value is not
                    // used; without it the result is 0.
                    if (baseModuleInfo.minorFirmwareVersion != null)
                    {
                        if (baseModuleInfo.majorFirmwareVersion.getIntValue() == 9) 
                        {
                            if (baseModuleInfo.minorFirmwareVersion.getIntValue() == 0)
                            {
                                return 7;
                            }
                            return 8;
                        }
                        if (baseModuleInfo.majorFirmwareVersion.getIntValue() == 8)
                        {
                            if (baseModuleInfo.minorFirmwareVersion.getIntValue() == 0)
                            {
                                return 5;
                            }
                            return 6;
                        }
                        if (baseModuleInfo.majorFirmwareVersion.getIntValue() == 7)
                        {
                            return 5;
                        }
                        if (baseModuleInfo.majorFirmwareVersion.getIntValue() == 6)
                        {
                            if (baseModuleInfo.minorFirmwareVersion.getIntValue() == 0)
                            {
                                return 3;
                            }
                            return 4;
                        }
                    }
                }
            }
            // Reached for any major version other than 6 to 9, and whenever the module or either
            // version part has not been decoded.
            return 0;
        }

        /// <summary>Returns the referenced object with the given reference. </summary>
        /// <param name="ref">The reference.</param>
        /// <returns>The referenced object.</returns>
        public virtual Object getReferencedObject(Identifier @ref)
        {
            // Stays null if resolving fails, so callers cannot tell a missing object from an
            // error.
            Object referenced = null;
            // The identifier is encoded into a fresh BitArray so the BitArray overload of
            // getReferencedObject can resolve it like message data.
            BitArray bits = new BitArray();
            bits.setDontWait(true);
            @ref.encode(bits);
            try
            {
                referenced = getReferencedObject(bits);
            }
            catch (System.Exception e)
            {
                // Any exception while resolving is logged and swallowed. encode runs before the
                // try, however, so a null ref is not caught here.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
            }
            return referenced;
        }

        public virtual basictypes.SSIString getRestartedBy()
        {
            return restartedBy;
        }

        public virtual CardinalCommand getSBCCDiskSpaceCmd()
        {
            return sbccDiskSpaceCmd;
        }

        public virtual SSIStats getSSIStats()
        {
            return ssiStats;
        }

        public virtual basictypes.AbsoluteTime getStartTime()
        {
            return startTime;
        }

        /// <summary>
        /// Prefers the address the connection was made with and falls back to the address decoded
        /// from the switch. For example, connecting to A while the switch reports B returns A; with
        /// no connection address it returns B, or null if neither is known.
        /// </summary>
        public virtual basictypes.IPAddress getSwitchAddress()
        {
            if (connectionAddress == null)
            {
                return switchAddress;
            }
            return connectionAddress;
        }

        public virtual basictypes.SSIString getSwitchName()
        {
            return switchName;
        }


        public virtual System.String getSwitchNameText()
        {
            // The local builder shadows the switchName field, which is why the field is read
            // through this.switchName below.
            var switchName = new StringBuilder();
            // Without a decoded name the result is an empty string, even if an address is known.
            // With name N and address A the result is "N (A)", and with no address at all it is
            // just "N".
            if (this.switchName != null)
            {
                switchName.Append(this.getSwitchName());
                basictypes.IPAddress addr = this.getSwitchAddress();
                if (addr != null)
                {
                    switchName.Append(" (");
                    switchName.Append(this.getSwitchAddress());
                    switchName.Append(')');
                }
            }
            return switchName.ToString();
        }

        /// <summary>Returns the switch type with the localized name of the module. </summary>
        /// <returns>The name of the witch type.</returns>
        public virtual String getSwitchType()
        {
            // Empty string when no base module info, or no module type in it, has been decoded.
            String type = "";
            if (baseModuleInfo != null && baseModuleInfo.getModuleType() != null)
            {
                type = baseModuleInfo.getModuleType().toLocalizedString();
            }
            return type;
        }

        public virtual basictypes.SwitchTime getSwitchUpTime()
        {
            return switchUpTime;
        }

        public virtual SystemInfo getSystemInfo()
        {
            return systemInfo;
        }

        public virtual basictypes.SSIString getTerminationCause()
        {
            return terminationCause;
        }

        public virtual enums.TerritoryVariantEnum getTerritory()
        {
            return territory;
        }
        public virtual TestAlarm getTestAlarm()
        {
            return testAlarm;
        }
        public virtual TimeServerInfo getTimeServer()
        {
            return timeServer;
        }

        public virtual basictypes.Cardinal getTotalExtensions()
        {
            return totalExtensions;
        }

        public virtual basictypes.Cardinal getTotalMemoryCards()
        {
            return totalMemoryCards;
        }

        public virtual basictypes.Cardinal getTotalTrunks()
        {
            return totalTrunks;
        }

        /// <summary>
        /// Also consulted by decodeFields to decide whether trace listeners are told about a new
        /// call processing epoch.
        /// </summary>
        public virtual TraceBuffer getTraceEvents()
        {
            return traceEvents;
        }

        /// <summary>
        /// Builds a display name for a trunk reference by resolving parts of the identifier against
        /// this switch's objects. The first two elements identify the port group. Analogue groups
        /// are named from the trunk channel's number; otherwise the element at index 2 chooses
        /// between the analogue VoIP trunk group and a digital trunk module.
        /// </summary>
        public virtual String getTrunkDisplayName(Identifier @ref,
                                                  basictypes.Cardinal uriGroup)
        {
            String name = "";
            // A null reference gives an empty name without logging.
            if (@ref == null)
            {
                return name;
            }
            try
            {
                // getReferencedObject returns null on failure, so a bad port-group prefix surfaces
                // as an exception at isAnalogue and ends in the catch block with "!Invalid Ref".
                PortGroup portGroup = (PortGroup)getReferencedObject(@ref.getSubIdentifier(0, 2));
                if (portGroup.isAnalogue())
                {
                    // For analogue groups the full reference must resolve to a TrunkChannel. Its
                    // number or trunk group number is looked up as a line name in the port group,
                    // and a null number leaves the name empty.
                    basictypes.Cardinal extn = ((TrunkChannel)getReferencedObject(@ref)).getNumberOrTrunkGroupNumber();
                    if (extn != null)
                    {
                        name = portGroup.getLineName(extn);
                    }
                    return name;
                }
                TrunkGroup trunkGroup = null;
                // Everything after the two-element port-group prefix. Its first field selects the
                // trunk kind and, for digital modules, its next field is the trunk group number.
                Identifier groupIdent = @ref
                        .getSubIdentifier(2, -1);
                // The kind is read once here and the variable is reused later for the channel
                // element appended to the name.
                basictypes.Cardinal field = groupIdent.getFirstField();
                // Analogue SIP group.
                if (field.getIntValue() == PortGroup.ID_TRUNK_GROUP)
                {
                    // The name starts with the line name of the group's analogue VoIP trunk group.
                    // It is followed, each after a localised label, by the URI group when one is
                    // given and by the element at index 4 for references of five or more elements.
                    // For example, line name L, uriGroup 3 and element 7 give "L", label, "3",
                    // label, "7", with the parts joined by spaces.
                    name = portGroup.getLineName(portGroup
                            .getAnalogueVoipTrunkGroup().getNumber());
                    if (uriGroup != null)
                    {
                        name = name + "  " + prop.DataProp.getString("Switch.62") + " "
                                + uriGroup;
                    }
                    if (@ref.size() >= 5)
                    {
                        field = @ref.getSubIdentifier(4, -1).getFirstField();

                        name = name + "  " + prop.DataProp.getString("Switch.65") + " "
                                + field;

                    }
                    return name;
                }
                // Digital SIP group.
                if (!(field.getIntValue() == PortGroup.ID_DIGITAL_TRUNK_MODULE))
                {
                    // A reference whose third element is neither the trunk-group id nor the
                    // digital-module id gets an empty name.
                    return name;
                }
                // The digital trunk group is found by the number following the module id; the
                // checks below treat a null group as unavailable instead of failing.
                trunkGroup = portGroup.getDigitalTrunkGroups().getTrunkGroup(
                        groupIdent.getNextField().getIntValue());
                // A reference of seven or more elements points at a channel in the digital group.
                // The element at index 6 is appended after a localised label, and it is still
                // shown when the group itself is missing.
                if (@ref.size() >= 7)
                {
                    field = @ref.getSubIdentifier(6, -1)
                            .getFirstField();
                    if (trunkGroup != null)
                    {
                        if (trunkGroup.getNumber() != null)
                        {
                            return portGroup.getLineName(trunkGroup
                                    .getNumber())
                                    + "  " + prop.DataProp.getString("Switch.68") + " " + field;
                        }
                        // A group without a number drops the channel element and returns only "
                        // Unavailable ".
                        return " Unavailable ";
                    }
                    return " Unavailable " + prop.DataProp.getString("Switch.68") + " " + field;
                }

                //range over all of the non-anaogue trunkChannels

                if (trunkGroup != null)
                {
                    // Shorter references name only the digital trunk group, by its line name.
                    if (trunkGroup.getNumber() != null)
                    {
                        return portGroup.getLineName(trunkGroup.getNumber());
                    }
                    return " Unavailable ";
                }
                return " Unavailable ";

            }
            catch (System.Exception e)
            {
                // Logs both the exception and the reference. The returned marker text sets this
                // case apart from the empty and " Unavailable " results.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Invalid reference " + @ref);
                return "!Invalid Ref";
            }
        }

        public virtual VoiceMailInfo getVoiceMail()
        {
            return voiceMail;
        }

        public virtual VPNInfo getVpnInfo()
        {
            return vpnInfo;
        }

        public virtual WebservicesInfo getWebservicesInfo()
        {
            return webservicesInfo;
        }

        /// <summary>
        ///  Returns the outdialer we have in the browser.
        /// </summary>
        /// <returns>The outdialer we have in the browser, or <code>null</code> if we do not have it.</returns>
        public virtual OutdialerInfo getOutdialer()
        {
            return outdialer;
        }

        /// <summary>
        ///  Sets the outdialer for the browser.
        /// </summary>
        /// <param name="outdialer">The outdialer.</param>
        public virtual void setOutdialer(OutdialerInfo outdialer)
        {
            this.outdialer = outdialer;
        }

        /// <summary>
        /// Puts the decoded members back to their empty state and creates the three owned
        /// collections with this switch as parent. securityInfo, testAlarm, webservicesInfo and
        /// acdQueues are not listed, so they keep their current value, which in a new object is
        /// null.
        /// </summary>
        private void  init()
        {
            portGroups = null;
            totalExtensions = null;
            totalTrunks = null;
            baseModuleInfo = null;
            switchAddress = null;
            // Reset here, which is why the constructors assign the connection address only after
            // init returns.
            connectionAddress = null;
            switchName = null;
            systemInfo = null;
            startTime = null;
            switchUpTime = null;
            lastConfigMerge = null;
            alarms = null;
            dataInterfaces = null;
            dataRoutes = null;
            vpnInfo = null;
            licences = null;
            directory = null;
            voiceMail = null;
            territory = null;
            managerAccessHistory = null;
            timeServer = null;
            allCalls = null;
            activeCalls = null;
            conferences = null;
            incomingCallRoutes = null;
            pingResults = null;
            lastRestartReason = null;
            restartedBy = null;
            terminationCause = null;
            wan3Supported = false;
            callProcessingEpochs = null;
            ssiStats = null;
            offlineUpgradeMode = false;
            sbccDiskSpaceCmd = null;
            // Unlike the other members, these three are non-null after init and stay so until
            // dispose or a setter replaces them.
            traceEvents = new TraceBuffer(this);
            abandonedCalls = new AbandonedCallList(this);
            alarmHistoryList = new AlarmHistoryList(this);
            totalMemoryCards = null;
            outdialer = null;
            locationTable = null;
        }

        /// <summary>
        /// Reports ISA hardware when the module type, compared through its equals method, matches
        /// one of the values 36, 37 or 35 held by ID_TEST_ALARM, ID_WEBSERVICES_INFO and
        /// ID_SECURITY_INFO. It is false when the module or its type is missing.
        /// </summary>
        public virtual bool isISAHardware()
        {
            return (baseModuleInfo != null 
                && baseModuleInfo.getModuleType() != null 
                && (baseModuleInfo.getModuleType().equals(ID_TEST_ALARM)
			        || baseModuleInfo.getModuleType().equals(ID_WEBSERVICES_INFO)
			        || baseModuleInfo.getModuleType().equals(ID_SECURITY_INFO)));
        }

        /// <summary>
        /// Reflects only the constructor argument; decoding never changes it. offlineUpgradeMode,
        /// by contrast, follows the ID_OFFLINE_UPGRADE_MODE field.
        /// </summary>
        public virtual bool isOfflineMode()
        {
            return offlineMode;
        }

        public virtual bool isOfflineUpgradeMode()
        {
            return offlineUpgradeMode;
        }

        /// <summary>
        /// True for either SAMBA variant below: module type value 27 (ID_TERMINATION_CAUSE) for V1
        /// or 34 (ID_TIME_SERVER_INFO) for V2. The result equals isSAMBAV1Hardware or
        /// isSAMBAV2Hardware.
        /// </summary>
        public virtual bool isSAMBAHardware()
        {
            return (baseModuleInfo != null 
                     && baseModuleInfo.getModuleType() != null
                     && (baseModuleInfo.getModuleType().equals(ID_TERMINATION_CAUSE)
                     || baseModuleInfo.getModuleType().equals(ID_TIME_SERVER_INFO)));
        }

        /// <summary>
        /// Module type compared with the value 27 held by ID_TERMINATION_CAUSE; false if no module
        /// info or type is known.
        /// </summary>
        public virtual bool isSAMBAV1Hardware()
        {
            return (baseModuleInfo != null
                && baseModuleInfo.getModuleType() != null
                && baseModuleInfo.getModuleType().equals(ID_TERMINATION_CAUSE));
        }

        /// <summary>
        /// Module type compared with the value 34 held by ID_TIME_SERVER_INFO; false if no module
        /// info or type is known.
        /// </summary>
        public virtual bool isSAMBAV2Hardware()
        {
            return (baseModuleInfo != null
                && baseModuleInfo.getModuleType() != null
                && baseModuleInfo.getModuleType().equals(ID_TIME_SERVER_INFO));
        }


        public virtual bool isWan3Supported()
        {
            return wan3Supported;
        }
        /// <summary>
        /// Makes this switch the parent of the given list. A null argument throws
        /// NullReferenceException at setParent, after the field has already been set to null.
        /// </summary>
        public virtual void  setAbandonedCalls(AbandonedCallList abandonedCalls)
        {
            this.abandonedCalls = abandonedCalls;
            this.abandonedCalls.setParent(this);
        }

        /// <summary>
        /// Same parent rule and null behaviour as setAbandonedCalls.
        /// </summary>
        public virtual void setAlarmHistoryList(AlarmHistoryList alarmHistoryList)
        {
            this.alarmHistoryList = alarmHistoryList;
            this.alarmHistoryList.setParent(this);
        }

        /// <summary>
        /// Unlike the three owned collections, this setter and the plain ones below store the
        /// object without setting its parent.
        /// </summary>
        public virtual void setDataInterfaces(InterfaceTable dataInterfaces)
        {
            this.dataInterfaces = dataInterfaces;
        }

        public virtual void setDataRoutes(RoutingTable dataRoutes) 
        {
            this.dataRoutes = dataRoutes;
        }

        public virtual void setDirectory(Directory directory)
        {
            this.directory = directory;
        }

        public virtual void setLicences(LicenceInfo licences) 
        {
            this.licences = licences;
        }

        public virtual void setManagerAccessHistory(ManagerAccess managerAccessHistory)
        {
            this.managerAccessHistory = managerAccessHistory;
        }

        public virtual void setPortGroups(PortGroupList portGroups) 
        {
            this.portGroups = portGroups;
        }

        public virtual void setSystemInfo(SystemInfo systemInfo)
        {
            this.systemInfo = systemInfo;
        }

        public virtual void setTimeServer(TimeServerInfo timeServer)
        {
            this.timeServer = timeServer;
        }

        /// <summary>
        /// The previous buffer is replaced without being cleared or stopped the way dispose does
        /// it. The new one gets this switch as parent, so a null argument throws
        /// NullReferenceException.
        /// </summary>
        public virtual void setTraceEvents(TraceBuffer traceEvents)
        {
            this.traceEvents = traceEvents;
            this.traceEvents.setParent(this);
        }

        public virtual void setVoiceMail(VoiceMailInfo voiceMail)
        {
            this.voiceMail = voiceMail;
        }

        public virtual LocationTable getLocationTable()
        {
            return locationTable;
        }

        public virtual void setLocationTable(LocationTable table)
        {
            locationTable = table;
        }

        public virtual void  setVpnInfo(VPNInfo vpnInfo)
        {
            this.vpnInfo = vpnInfo;
        }

        /// <summary>
        /// Joins every non-null member as a label and value, wrapping child objects in parentheses.
        /// Every entry after the port groups begins with ", ", so when portGroups is null the text
        /// starts with ", ". For example, with only totalTrunks decoded, the text begins ", Total
        /// trunks: " followed by its value.
        /// </summary>
        public override System.String ToString()
        {
            var value = new StringBuilder();
            if (portGroups != null)
            {
                value.Append("Port groups: (");
                value.Append(portGroups.ToString());
                value.Append(")");
            }
            if (totalExtensions != null)
            {
                value.Append(", Total extensions: ");
                value.Append(totalExtensions.ToString());
            }
            if (totalTrunks != null)
            {
                value.Append(", Total trunks: ");
                value.Append(totalTrunks.ToString());
            }
            if (baseModuleInfo != null)
            {
                value.Append(", Base module info: ");
                value.Append(baseModuleInfo.ToString());
            }
            if (switchName != null)
            {
                value.Append(", Switch name: ");
                value.Append(switchName.ToString());
            }
            if (switchAddress != null) {
                value.Append(", Switch address: ");
                value.Append(switchAddress.ToString());
            }
            if (systemInfo != null) {
                value.Append(", System info: (");
                value.Append(systemInfo.ToString());
                value.Append(")");
            }
            if (startTime != null) {
                value.Append(", Start time: ");
                value.Append(startTime.ToString());
            }
            if (switchUpTime != null) {
                value.Append(", Switch up time: ");
                value.Append(switchUpTime.ToString());
            }
            if (lastConfigMerge != null) {
                value.Append(", Last config merge: ");
                value.Append(lastConfigMerge.ToString());
            }
            if (alarms != null) {
                value.Append(", Alarms: (");
                value.Append(alarms.ToString());
                value.Append(")");
            }
            if (dataInterfaces != null) {
                value.Append(", DataInterfaces: (");
                value.Append(dataInterfaces.ToString());
                value.Append(")");
            }
            if (dataRoutes != null) {
                value.Append(", DataRoutes: (");
                value.Append(dataRoutes.ToString());
                value.Append(")");
            }
            if (vpnInfo != null) {
                value.Append(", VPNInfo: (");
                value.Append(vpnInfo.ToString());
                value.Append(")");
            }
            if (licences != null) {
                value.Append(", LicenceInfo: (");
                value.Append(licences.ToString());
                value.Append(")");
            }
            if (directory != null) {
                value.Append(", DirectoryInfo: (");
                value.Append(directory.ToString());
                value.Append(")");
            }
            if (voiceMail != null) {
                value.Append(", VoiceMailInfo: (");
                value.Append(voiceMail.ToString());
                value.Append(")");
            }
            if (territory != null) {
                value.Append(", Territory: ");
                value.Append(territory.ToString());
            }
            if (managerAccessHistory != null) {
                value.Append(", ManagerAccessHistory: (");
                value.Append(managerAccessHistory.ToString());
                value.Append(")");
            }
            if (allCalls != null) {
                value.Append(", AllCalls: (");
                value.Append(allCalls.ToString());
                value.Append(")");
            }
            if (activeCalls != null) {
                value.Append(", ActiveCalls: (");
                value.Append(activeCalls.ToString());
                value.Append(")");
            }
            if (conferences != null) {
                value.Append(", Conferences: (");
                value.Append(conferences.ToString());
                value.Append(")");
            }
            if (incomingCallRoutes != null) {
                value.Append(", ICRTable: (");
                value.Append(incomingCallRoutes.ToString());
                value.Append(")");
            }
            if (pingResults != null) {
                value.Append(", PingResults: (");
                value.Append(pingResults.ToString());
                value.Append(")");
            }
            if (lastRestartReason != null) {
                value.Append(", Last restart reason: ");
                value.Append(lastRestartReason.ToString());
            }
            if (restartedBy != null) {
                value.Append(", Restarted by: ");
                value.Append(restartedBy.ToString());
            }
            if (terminationCause != null) {
                value.Append(", Stack dump: ");
                value.Append(terminationCause.ToString());
            }
            // bool has no null state, so this flag and offlineUpgradeMode are printed on every
            // call, as True or False.
            value.Append(", WAN3 supported: ");
            value.Append(wan3Supported);
            if (callProcessingEpochs != null) {
                value.Append(", CallProcessingEpochs: ");
                value.Append(callProcessingEpochs.ToString());
            }
            if (ssiStats != null) {
                value.Append(", SSIStats: (");
                value.Append(ssiStats.ToString());
                value.Append(")");
            }
            value.Append(", OfflineUpgradeMode: ");
            value.Append(offlineUpgradeMode);
            // traceEvents, abandonedCalls and alarmHistoryList are created by init, so they appear
            // here unless dispose has dropped them.
            if (traceEvents != null) {
                value.Append(", TraceEvents: (");
                value.Append(traceEvents.ToString());
                value.Append(")");
            }
            if (abandonedCalls != null) {
                value.Append(", Abandoned Calls: (");
                value.Append(abandonedCalls.ToString());
                value.Append(")");
            }
            if (alarmHistoryList != null) {
                value.Append(", Alarm History List: (");
                value.Append(alarmHistoryList.ToString());
                value.Append(")");
            }
            if (totalMemoryCards != null) {
                value.Append(", TotalMemoryCards: (");
                value.Append(totalMemoryCards.ToString());
                value.Append(")");
            }
            if (securityInfo != null) {
                value.Append(", SecurityInfo: (");
                value.Append(securityInfo.ToString());
                value.Append(")");
            }
            if (testAlarm != null) {
                value.Append(", TestAlarm: (");
                value.Append(testAlarm.ToString());
                value.Append(")");
            }
            if (webservicesInfo != null) {
                value.Append(", WebservicesInfo: (");
                value.Append(webservicesInfo.ToString());
                value.Append(")");
            }
            if (outdialer != null) {
                value.Append(", outdialer: (");
                value.Append(outdialer.ToString());
                value.Append(")");
            }
            if (locationTable != null)
            {
                value.Append(", locationTable: (");
                value.Append(locationTable.ToString());
                value.Append(")");
            }
            return value.ToString();
        }
    }
}
