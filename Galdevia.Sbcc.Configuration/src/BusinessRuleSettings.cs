/*
 * Holds business-rule options as plain read/write properties over private fields, and the field
 * initializers supply the defaults. XmlSerializer reads and writes the public properties, so a
 * document that lacks an element leaves that field at its initializer value. The three [XmlIgnore]
 * properties never come from XML and keep their defaults unless code sets them. Assign copies
 * another instance's backing fields straight across and does not go through the properties. No
 * setter validates or clamps, so any bool, int or double is stored exactly as given.
 */
using System.Xml.Serialization;

namespace Galdevia.Sbcc.Configuration {
    /// <summary>
    /// XmlSerializer needs a public parameterless constructor, and the implicit one provides it
    /// here. Adding a constructor that takes parameters, without also declaring a parameterless
    /// one, would stop XML deserialization of this type.
    /// </summary>
    public class BusinessRuleSettings : IBusinessRuleSettings {
        public bool LostIsRefused {
            get { return _lostIsRefused; }
            set { _lostIsRefused = value; }
        }

        /// <summary>
        /// Default 3000 comes from the field initializer below. Zero and negative values are stored
        /// without complaint.
        /// </summary>
        public int DiscardEventTime {
            get { return _discardEventTime; }
            set { _discardEventTime = value; }
        }

        public bool GenerateGuids {
            get { return _generateGuids; }
            set { _generateGuids = value; }
        }

        public bool IgnoreTrunkChannels {
            get { return _ignoreTrunkChannels; }
            set { _ignoreTrunkChannels = value; }
        }

        public bool AgentUnansweredToVoicemailIsLost {
            get { return _agentUnansweredToVoicemailIsLost; }
            set { _agentUnansweredToVoicemailIsLost = value; }
        }

        /// <summary>
        /// This count and RetainCallTransactions below are independent fields, and nothing in this
        /// class makes the count depend on the flag.
        /// </summary>
        public int CallTransactionsToRetain {
            get { return _callTransactionsToRetain; }
            set { _callTransactionsToRetain = value; }
        }

        public bool RetainCallTransactions {
            get { return _retainCallTransactions; }
            set { _retainCallTransactions = value; }
        }

        /// <summary>
        /// The serialized element name follows the property name, not the field _useCCLicences.
        /// Renaming this property changes the XML element, and existing documents would then fall
        /// back to the default false.
        /// </summary>
        public bool UseCCCLicences {
            get { return _useCCLicences; }
            set { _useCCLicences = value; }
        }

        public bool SetCreateDateOnStateChange {
            get { return _setCreateDateOnStateChange; }
            set { _setCreateDateOnStateChange = value; }
        }

        /// <summary>
        /// Both doubles default to 0 and accept any value, including negatives, NaN and infinities.
        /// XmlSerializer writes them in its own numeric format.
        /// </summary>
        public double NetworkTimeDiscrepency {
            get { return _networkTimeDiscrepency; }
            set { _networkTimeDiscrepency = value; }
        }

        public double MinimumRefusedDuration {
            get { return _minimumRefusedDuration; }
            set { _minimumRefusedDuration = value; }
        }

        public bool UseSwitchTargetting {
            get { return _useSwitchTargetting; }
            set { _useSwitchTargetting = value; }
        }

        public int ReconnectionTime {
            get { return _reconnectionTime; }
            set { _reconnectionTime = value; }
        }

        public bool AllowSmallCommunityNetworking {
            get { return _allowSmallCommunityNetworking; }
            set { _allowSmallCommunityNetworking = value; }
        }

        public bool SetAnsweredOtherOnAgentToVoicemail {
            get { return _setAnsweredOtherOnAgentToVoicemail; }
            set { _setAnsweredOtherOnAgentToVoicemail = value; }
        }

        public bool AlarmOnCongestion {
            get { return _alarmOnCongestion; }
            set { _alarmOnCongestion = value; }
        }

        public bool UseSwitchTimes {
            get { return _useSwitchTimes; }
            set { _useSwitchTimes = value; }
        }

        public bool AllowTimeOutFailure {
            get { return _allowTimeOutFailure; }
            set { _allowTimeOutFailure = value; }
        }

        public int ReconnectionRetryTime {
            get { return _reconnectionRetryTime; }
            set { _reconnectionRetryTime = value; }
        }

        public int MaximumNumberOfRetriesBeforeShutdown {
            get { return _maximumNumberOfRetriesBeforeShutdown; }
            set { _maximumNumberOfRetriesBeforeShutdown = value; }
        }

        /// <summary>
        /// Excluded from XML, so an instance loaded from a document holds false here until code
        /// sets it. Assign still copies it between instances.
        /// </summary>
        [XmlIgnore]
        public bool EnquiryCallMayBeLost {
            get { return _enquiryCallMayBeLost; }
            set { _enquiryCallMayBeLost = value; }
        }

        /// <summary>
        /// Independent of EnquiryCallMayBeLost. The defaults are true for this one and false for
        /// that one, and nothing stops both being true.
        /// </summary>
        public bool EnquiryCallIsAnswered {
            get { return _enquiryCallIsAnswered; }
            set { _enquiryCallIsAnswered = value; }
        }

        public bool SIPAddresswithIP {
            get { return _sipaddrwithip; }
            set { _sipaddrwithip = value; }
        }

        public bool ProvideDefaultNonAgent {
            get { return _provideDefaultNonAgent; }
            set { _provideDefaultNonAgent = value; }
        }

        public bool OnlyIncomingCallsAreLostInVoicemail {
            get { return _onlyIncomingCallsAreLostInVoicemail; }
            set { _onlyIncomingCallsAreLostInVoicemail = value; }
        }

        public bool FailedOutgoingGoingCallsAreLost {
            get { return _failedOutgoingGoingCallsAreLost; }
            set { _failedOutgoingGoingCallsAreLost = value; }
        }

        public bool AlwaysMarkOutgoingCallsAsAnswered {
            get { return _alwaysMarkOutgoingCallsAsAnswered; }
            set { _alwaysMarkOutgoingCallsAsAnswered = value; }
        }

        public bool ShutDownOnDeltaServerConnnection {
            get { return _shutDownOnDeltaServerConnnection; }
            set { _shutDownOnDeltaServerConnnection = value; }
        }

        public bool SendQueueDestinationChangeEvent {
            get { return _sendQueueDestinationChangeEvent; }
            set { _sendQueueDestinationChangeEvent = value; }
        }

        public bool SendVoicemailAnnotationOnInitiatingEnd {
            get { return _sendVoicemailAnnotationOnInitiatingEnd; }
            set { _sendVoicemailAnnotationOnInitiatingEnd = value; }
        }

        public bool SendOverflowingInformation {
            get { return _sendOverflowingInformation; }
            set { _sendOverflowingInformation = value; }
        }

        public bool SendVoicemailFlagOnAnnotationChange {
            get { return _sendVoicemailFlagOnAnnotationChange; }
            set { _sendVoicemailFlagOnAnnotationChange = value; }
        }

        public bool ForceDatabaseEventOnAnnotationChange {
            get { return _forceDatabaseEventOnAnnotationChange; }
            set { _forceDatabaseEventOnAnnotationChange = value; }
        }

        public bool AnalogueFixes {
            get { return _analogueFixes; }
            set { _analogueFixes = value; }
        }

        public bool UseSwitchAgentHuntGroupInformation {
            get { return _useSwitchAgentHuntGroupInformation; }
            set { _useSwitchAgentHuntGroupInformation = value; }
        }

        /// <summary>
        /// TreatBusyWrapUpAsACW defaults to true and TreatBusyWrapUpAsBusy to false. The two are
        /// separate fields with no check between them, so code that reads both decides what happens
        /// when both are set.
        /// </summary>
        public bool TreatBusyWrapUpAsACW {
            get { return _treatBusyWrapUpAsACW; }
            set { _treatBusyWrapUpAsACW = value; }
        }

        public bool TreatBusyWrapUpAsBusy {
            get { return _treatBusyWrapUpAsBusy; }
            set { _treatBusyWrapUpAsBusy = value; }
        }

        public bool TreatCallListenAsVoicemail {
            get { return _treatCallListenAsVoicemail; }
            set { _treatCallListenAsVoicemail = value; }
        }

        /// <summary>
        /// Like EnquiryCallMayBeLost, this is not serialized, so after loading from XML it stays at
        /// its default of true.
        /// </summary>
        [XmlIgnore]
        public bool DiscardSCNLookupData {
            get { return _discardSCNLookupData; }
            set { _discardSCNLookupData = value; }
        }

        /// <summary>
        /// Not serialized either. It defaults to true and changes only through this setter or
        /// Assign.
        /// </summary>
        [XmlIgnore]
        public bool SupportBusyOnHold {
            get { return _supportBusyOnHold; }
            set { _supportBusyOnHold = value; }
        }

        /// <summary>
        /// Overwrites this instance's values with those of value and returns true when value is a
        /// BusinessRuleSettings or a subclass of it. For null or any other type, the is test fails,
        /// nothing changes and the method returns false.
        /// </summary>
        public bool Assign(object value) {
            if (value is BusinessRuleSettings) {
                // Reading lvalue's private fields is legal because C# access is checked per type,
                // not per instance.
                BusinessRuleSettings lvalue = (BusinessRuleSettings)value;
                // Fields are written directly, so any logic later added to a property setter is
                // bypassed here. Each new setting needs its own line in this block to be carried
                // across.
                _lostIsRefused = lvalue._lostIsRefused;
                _generateGuids = lvalue._generateGuids;
                _ignoreTrunkChannels = lvalue._ignoreTrunkChannels;
                _agentUnansweredToVoicemailIsLost = lvalue._agentUnansweredToVoicemailIsLost;
                _callTransactionsToRetain = lvalue._callTransactionsToRetain;
                _retainCallTransactions = lvalue._retainCallTransactions;
                _useCCLicences = lvalue._useCCLicences;
                _setCreateDateOnStateChange = lvalue._setCreateDateOnStateChange;
                _networkTimeDiscrepency = lvalue._networkTimeDiscrepency;
                _minimumRefusedDuration = lvalue._minimumRefusedDuration;
                _discardEventTime = lvalue._discardEventTime;
                _useSwitchTargetting = lvalue._useSwitchTargetting;
                _reconnectionTime = lvalue._reconnectionTime;
                _allowSmallCommunityNetworking = lvalue._allowSmallCommunityNetworking;
                _alarmOnCongestion = lvalue._alarmOnCongestion;
                _useSwitchTimes = lvalue._useSwitchTimes;
                _allowTimeOutFailure = lvalue._allowTimeOutFailure;
                _reconnectionRetryTime = lvalue._reconnectionRetryTime;
                _maximumNumberOfRetriesBeforeShutdown = lvalue._maximumNumberOfRetriesBeforeShutdown;
                _enquiryCallIsAnswered = lvalue._enquiryCallIsAnswered;
                // XmlIgnore settings are copied as well, so a value set in code survives an Assign
                // even though it never round-trips through XML.
                _enquiryCallMayBeLost = lvalue._enquiryCallMayBeLost;
                _provideDefaultNonAgent = lvalue._provideDefaultNonAgent;
                _onlyIncomingCallsAreLostInVoicemail = lvalue._onlyIncomingCallsAreLostInVoicemail;
                _failedOutgoingGoingCallsAreLost = lvalue._failedOutgoingGoingCallsAreLost;
                _alwaysMarkOutgoingCallsAsAnswered = lvalue._alwaysMarkOutgoingCallsAsAnswered;
                _shutDownOnDeltaServerConnnection = lvalue._shutDownOnDeltaServerConnnection;
                _sendQueueDestinationChangeEvent = lvalue._sendQueueDestinationChangeEvent;
                _sendVoicemailAnnotationOnInitiatingEnd = lvalue._sendVoicemailAnnotationOnInitiatingEnd;
                _sendOverflowingInformation = lvalue._sendOverflowingInformation;
                _sendVoicemailFlagOnAnnotationChange = lvalue._sendVoicemailFlagOnAnnotationChange;
                _forceDatabaseEventOnAnnotationChange = lvalue._forceDatabaseEventOnAnnotationChange;
                _analogueFixes = lvalue._analogueFixes;
                _useSwitchAgentHuntGroupInformation = lvalue._useSwitchAgentHuntGroupInformation;
                _treatBusyWrapUpAsACW = lvalue._treatBusyWrapUpAsACW;
                _treatBusyWrapUpAsBusy = lvalue._treatBusyWrapUpAsBusy;
                _treatCallListenAsVoicemail = lvalue._treatCallListenAsVoicemail;
                // The source's two remaining XmlIgnore values are taken as they stand, even when
                // the source was just deserialized and therefore holds its defaults.
                _discardSCNLookupData = lvalue._discardSCNLookupData;
                _supportBusyOnHold = lvalue._supportBusyOnHold;
                // Reached only after every assignment above has run. Because the copy goes field
                // by field, a reader on another thread during the copy could observe a mix of old
                // and new values.
                return true;
            }
            // A non-matching argument is not an error. Callers must check the return value to
            // learn whether anything was copied.
            return false;
        }

        /// <summary>
        /// These initializers set the defaults. They run at construction, which includes the
        /// construction XmlSerializer performs before it applies the elements found in a document.
        /// </summary>
        private bool _lostIsRefused = false;

        private bool _generateGuids = true;

        private bool _ignoreTrunkChannels = true;

        private bool _agentUnansweredToVoicemailIsLost = false;

        /// <summary>
        /// The default keeps 100 call transactions. Zero and negative counts are accepted and
        /// stored as given.
        /// </summary>
        private int _callTransactionsToRetain = 100;

        private bool _retainCallTransactions = true;

        private double _networkTimeDiscrepency = 0;

        private double _minimumRefusedDuration = 0;

        private bool _alarmOnCongestion = true;

        private bool _sipaddrwithip = false;

        private bool _useCCLicences = false;

        private bool _setCreateDateOnStateChange = false;

        private int _discardEventTime = 3000;

        private bool _useSwitchTargetting = false;

        /// <summary>
        /// The defaults are 45 for ReconnectionTime, 10 for ReconnectionRetryTime and 25 for
        /// MaximumNumberOfRetriesBeforeShutdown. The setters leave any bounds on these ints to the
        /// code that reads them.
        /// </summary>
        private int _reconnectionTime = 45;

        private bool _allowSmallCommunityNetworking = false;

        private bool _setAnsweredOtherOnAgentToVoicemail = false;

        private bool _useSwitchTimes = false;

        private bool _allowTimeOutFailure = false;

        private int _reconnectionRetryTime = 10;

        private int _maximumNumberOfRetriesBeforeShutdown = 25;

        /// <summary>
        /// The XmlIgnore field below, _enquiryCallMayBeLost, is declared next to this one. Only
        /// this one, EnquiryCallIsAnswered, is written to XML.
        /// </summary>
        private bool _enquiryCallIsAnswered = true;

        private bool _enquiryCallMayBeLost = false;

        private bool _provideDefaultNonAgent = true;

        private bool _onlyIncomingCallsAreLostInVoicemail = false;

        private bool _failedOutgoingGoingCallsAreLost = false;

        /// <summary>
        /// The default true here reaches callers unchanged whenever a document omits the
        /// AlwaysMarkOutgoingCallsAsAnswered element.
        /// </summary>
        private bool _alwaysMarkOutgoingCallsAsAnswered = true;

        private bool _shutDownOnDeltaServerConnnection = false;

        private bool _sendQueueDestinationChangeEvent = false;

        private bool _sendVoicemailAnnotationOnInitiatingEnd = false;

        private bool _sendOverflowingInformation = true;

        private bool _sendVoicemailFlagOnAnnotationChange = true;

        private bool _forceDatabaseEventOnAnnotationChange = false;

        private bool _analogueFixes = true;

        private bool _useSwitchAgentHuntGroupInformation = true;

        private bool _treatBusyWrapUpAsACW = true;

        private bool _treatBusyWrapUpAsBusy = false;

        private bool _treatCallListenAsVoicemail = false;

        /// <summary>
        /// This field and _supportBusyOnHold below both default to true and back XmlIgnore
        /// properties. Deserialized instances therefore always start with them true.
        /// </summary>
        private bool _discardSCNLookupData = true;

        /// <summary>
        /// This is the last backing field. A setting added after it still needs a property, an
        /// initializer here if its default is not the type's zero value, and a line in Assign.
        /// </summary>
        private bool _supportBusyOnHold = true;
    }
}
