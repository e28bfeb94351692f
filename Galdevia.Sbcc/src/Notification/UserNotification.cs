/*
 * Keeps the state of one switch user (agent class, logon, do-not-disturb, forwarding, hardware
 * flags and calls) and turns state changes into messages built by the device handler's data pump
 * encoder. SetAgentState ranks agent classes under a lock shared by every instance, so a weaker
 * request cannot replace a stronger class, and some accepted changes notify the user handler
 * through UpdateAgentStatus. The nine-argument ApplyState is the core. For a real user who is an
 * agent, it updates the matching call in the call set, decides whether anything changed, sends
 * login, logoff, hunt group, do-not-disturb or call messages, and records the state through the
 * base SetState and SetStateTime. For anyone else it only records the state. Numeric identifiers
 * are parsed once and cached until Identifier changes, and CopySelf and Assign copy a chosen set
 * of fields between instances.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.Calls.CallSet;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// This class extends the base notification to include user specific data.
    /// </summary>
    public class UserNotification : BaseNotification, IUserNotification
    {
        /// <summary>
        /// used to lock while settin the agent state
        /// </summary>
        private static object agentStateLock = new object();

        /// <summary>
        /// ACW status
        /// </summary>
        private ACWState _acw = ACWState.Unknown;

        /// <summary>
        /// Wrap up status
        /// </summary>
        private WrapupState _wrapup = WrapupState.Unknown;

        /// <summary>
        /// Force login status
        /// </summary>
        private ForceLoginState _forceLogin = ForceLoginState.Unknown;


        /// <summary>
        /// Do not disturb status
        /// </summary>
        private DoNotDisturbState _dnd = DoNotDisturbState.Unknown;

        /// <summary>
        /// last time we changed
        /// </summary>
        private DoNotDisturbState _lastDnd = DoNotDisturbState.Unknown;

        /// <summary>
        /// do not disturb reason
        /// </summary>
        private int _dndReason = -1;

        /// <summary>
        /// DND pending reason
        /// </summary>
        private int _dndPendingReason = -1;

        /// <summary>
        /// Logon status
        /// </summary>
        private LogonState _logon = LogonState.Unknown;

        /// <summary>
        /// first time
        /// </summary>
        private bool _firstTime = true;

        /// <summary>
        /// Agent state
        /// </summary>
        private UserAgentState _agent = UserAgentState.Unknown;

        /// <summary>
        /// Name
        /// </summary>
        private string _name;

        /// <summary>
        /// The User Handler
        /// </summary>
        private IUserHandler _userHandler = null;

        /// <summary>
        /// Extension numnber
        /// </summary>
        private string _extension;

        /// <summary>
        /// Module identifier
        /// </summary>
        private int _module = -1;

        /// <summary>
        /// Default extension
        /// </summary>
        private int _defaultExtension = -1;

        /// <summary>
        /// Line/Port number
        /// </summary>
        private int _port = -1;

        // Hardware type

        /// <summary>
        /// T3 phone type
        /// </summary>
        private bool _isT3 = false;

        /// <summary>
        /// IP Dect phone type
        /// </summary>
        private bool _isIPDect = false;

        /// <summary>
        /// unistim phone type
        /// </summary>
        private bool _isD100 = false;

        /// <summary>
        /// This call has been held because of transfer or conference
        /// </summary>
        private bool _isHeldDueToTransferOrConference;

        /// <summary>
        /// IP address
        /// </summary>
        private string _ipAddress = string.Empty;

        /// <summary>
        /// MAC address
        /// </summary>
        private string _macAddress = string.Empty;

        /// <summary>
        /// Forwarding status
        /// </summary>
        private ForwardingState _forwarding = ForwardingState.Unknown;

        /// <summary>
        /// Forwarding destination number
        /// </summary>
        private string _forwardDestination = "";

        /// <summary>
        /// Representation of the calls the agent has
        /// </summary>
        private string _calls = "";

        /// <summary>
        /// The last event identifier that was processed for this user
        /// </summary>
        private int _lastActivityIdentifier = -1;

        /// <summary>
        /// Real user or pseudo notification
        /// </summary>
        private bool _realUser = false;

        /// <summary>
        /// suspended call
        /// </summary>
        private bool bSuspended = false;

        /// <summary>
        /// Agent local id
        /// </summary>
        private int _localIdentifier = -1;

        /// <summary>
        /// last do not disturb reason that was sent
        /// </summary>
        private int _lastReason = -1;

        /// <summary>
        /// the last huntgroup
        /// </summary>
        private int _lasthuntgroupId = 0;

        /// <summary>
        /// last call id
        /// </summary>
        private Guid _lastCallId = Guid.Empty;

        /// <summary>
        /// last outgoing call
        /// </summary>
        private Guid _lastOutgoingCallId = Guid.Empty;

        /// <summary>
        /// Represents the number in which the agent made a call from and within structure control.
        /// </summary>
        private string _lastConnection;

        /// <summary>
        /// Represent whether the agent state called was made by directory or from a numeric extension.
        /// </summary>
        private string _setType;

        /// <summary>
        /// The calls of this user
        /// </summary>
        private IUserCallSet currentCallSet;

        /// <summary>
        /// The last active call identifier
        /// </summary>
        private int lastActiveCallIdentifier;

        /// <summary>
        /// The number of calls the agent currently holds
        /// </summary>
        private int activeCallCount;

        /// <summary>
        /// Create a new instance of UserNotification type
        /// </summary>
        /// <param name="deviceHandler"></param>
        public UserNotification(IDeviceHandler deviceHandler)
            : base(deviceHandler, -1)
        {
            // The held flag is cleared before UpdateUserList caches the handler's user handler.
            // The call set is created last and receives this instance, so every constructor leaves
            // CurrentCallSet non-null.
            _isHeldDueToTransferOrConference = false;
            UpdateUserList(deviceHandler);
            currentCallSet = new CallSet(this);
        }

        /// <summary>
        /// Shared by all three constructors. When deviceHandler is null, _userHandler stays null,
        /// and UpdateAgentStatus then skips its notification instead of failing.
        /// </summary>
        void UpdateUserList(IDeviceHandler deviceHandler)
        {
            if (deviceHandler != null)
            {
                _isHeldDueToTransferOrConference = false;
                _userHandler = deviceHandler.UserHandler;
            }
        }

        /// <summary>
        /// Create a new instance of UserNotification type
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        public UserNotification(IDeviceHandler deviceHandler, int switchIdentifier)
            : base(deviceHandler, switchIdentifier)
        {
            // The held flag is not set here, so it keeps its field default of false.
            // UpdateUserList clears it again when a handler is given.
            UpdateUserList(deviceHandler);
            currentCallSet = new CallSet(this);
        }

        /// <summary>
        /// Create a new instance of UserNotification type
        /// </summary>
        /// <param name="deviceHandler"></param>
        /// <param name="switchIdentifier"></param>
        /// <param name="userName"></param>
        public UserNotification(IDeviceHandler deviceHandler, int switchIdentifier, string userName)
            : base(deviceHandler, switchIdentifier)
        {
            // deviceHandler is used here before UpdateUserList's null check, so this constructor
            // needs a non-null handler. A user already known to the handler under this switch and
            // name supplies the stored name, extension and identifier. An unknown name is kept
            // exactly as passed, and the extension stays null.
            IUserNotification userNotification = deviceHandler.GetUserObject(switchIdentifier, userName);
            if (userNotification != null)
            {
                _name = userNotification.Name;
                _extension = userNotification.Extension;
                // This assignment goes through the overridden Identifier setter, so a differing
                // value also clears the cached numeric identifier.
                Identifier = userNotification.Identifier;
            }
            else
            {
                _name = userName;
            }
            UpdateUserList(deviceHandler);
            currentCallSet = new CallSet(this);
        }

        /// <summary>
        /// The user handler
        /// </summary>
        public IUserHandler UserHandler
        {
            get
            {
                // Returns the handler cached by UpdateUserList. It is null when the instance was
                // built without a device handler.
                return _userHandler;
            }
        }

        /// <summary>
        /// Extension number
        /// </summary>
        public override string Extension
        {
            get
            {
                // Also written by the Name setter and the third constructor when a user lookup
                // succeeds. Every agent trace message includes it.
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        /// <summary>
        /// Module identifier
        /// </summary>
        public int Module
        {
            get
            {
                // ApplyState resets this to -1 when it processes a logoff, together with Port and
                // DefaultExtension.
                return _module;
            }
            set
            {
                _module = value;
            }
        }

        /// <summary>
        /// Default extension
        /// </summary>
        public int DefaultExtension
        {
            get
            {
                // The default value -1 is also the value restored on logoff.
                return _defaultExtension;
            }
            set
            {
                _defaultExtension = value;
            }
        }

        /// <summary>
        /// last call id
        /// </summary>
        public Guid LastCallId
        {
            // Written only by ApplyState, after a successful non-suspended call message.
            // ApplyState compares it with the incoming call id, so a repeat of the same state for
            // a different call still counts as a change.
            get
            {
                return _lastCallId;
            }
        }

        /// <summary>
        /// the last huntgroup
        /// </summary>
        public int LastHuntGroupId
        {
            // Starts at 0. ApplyState treats 0 as "no hunt group yet", so the first positive hunt
            // group id it sees always counts as a change.
            get
            {
                return _lasthuntgroupId;
            }
        }

        /// <summary>
        /// Identifier of the user, a change clears the cached numeric identifier
        /// </summary>
        public override string Identifier
        {
            get
            {
                return base.Identifier;
            }
            set
            {
                // The cache is cleared only when the value actually changes. The next
                // GetIdentifier or GetAgentIdentifier then parses the new string. Assigning the
                // same identifier keeps the cached number.
                if (base.Identifier != value)
                {
                    base.Identifier = value;
                    _localIdentifier = -1;
                }
            }
        }

        /// <summary>
        /// Updates the status of an agent
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public UserAgentState SetAgentState(UserAgentState value)
        {
            // The lock object is static, so calls on different users also wait for one another.
            // The whole read, decide and write sequence on _agent happens inside it.
            lock (agentStateLock)
            {
                // Asking for the current class does nothing, not even a trace, and the current
                // class is returned.
                if (value != _agent)
                {
                    TraceLogger.RTCEAgentTrace(
                        "Set Agent State : " + Name +
                        " Current : " + _agent.ToString() + " New Value:" + value.ToString());
                    // The first classification is always accepted, and ForceExtension is stored as
                    // ExtensionSetByExtension. This path assigns _agent directly, so the user
                    // handler is not told about the first class.
                    if (_agent == UserAgentState.Unknown)
                    {
                        if (value == UserAgentState.ForceExtension)
                        {
                            _agent = UserAgentState.ExtensionSetByExtension;
                        }
                        else
                        {
                            _agent = value;
                        }
                    }
                    else
                    {
                        // In this switch, once the class is EnforcedAgent, every request is
                        // refused. Requests whose values have no case below leave the class
                        // unchanged.
                        switch (value)
                        {
                            // Stored directly, with no user handler notification.
                            case UserAgentState.EnforcedAgent:
                                _agent = value;
                                break;
                            // A plain Agent request cannot replace EnforcedAgent,
                            // AgentSetByExtension or AgentSetByDirectory. For example, from
                            // HonoraryAgentSetByExtension it is accepted and the handler is
                            // notified.
                            case UserAgentState.Agent:
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    // do not downgrade
                                    break;
                                }
                                if (_agent == UserAgentState.AgentSetByExtension)
                                {
                                    // downgrade to honorary only by numeric extension key
                                    break;
                                }
                                if (_agent == UserAgentState.AgentSetByDirectory)
                                {
                                    // downgrade to honorary only by numeric extension key
                                    break;
                                }
                                UpdateAgentStatus(value);
                                break;
                            // A change from AgentSetByDirectory is stored directly without
                            // notifying the handler. Other accepted changes, for example from
                            // ExtensionSetByDefault, go through UpdateAgentStatus.
                            case UserAgentState.AgentSetByExtension:
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    // do not downgrade
                                    break;
                                }
                                if (_agent == UserAgentState.AgentSetByExtension)
                                {
                                    // downgrade to honorary only by numeric extension key
                                    break;
                                }
                                else if (_agent == UserAgentState.AgentSetByDirectory)
                                {
                                    _agent = value;
                                }
                                else
                                {
                                    UpdateAgentStatus(value);
                                }
                                break;
                            // Refused when the current class is EnforcedAgent or
                            // AgentSetByExtension. Accepted, with notification, from Agent,
                            // honorary or any extension class.
                            case UserAgentState.AgentSetByDirectory:
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    // do not downgrade
                                    break;
                                }
                                if (_agent == UserAgentState.AgentSetByExtension)
                                {
                                    // an agent set by extension stays so
                                    break;
                                }
                                UpdateAgentStatus(value);
                                break;
                            // Refused from EnforcedAgent, AgentSetByExtension,
                            // ExtensionSetByExtension and AgentSetByDirectory. Accepted, with
                            // notification, from classes such as Agent, ExtensionSetByDefault or
                            // ExtensionSetByDirectory.
                            case UserAgentState.HonoraryAgentSetByExtension:
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    // do not downgrade
                                    break;
                                }
                                else if (_agent == UserAgentState.AgentSetByExtension)
                                {
                                    // leave fixed in an agent
                                    break;
                                }
                                else if (_agent == UserAgentState.ExtensionSetByExtension)
                                {
                                    // number key can fall to honorary
                                    break;
                                }
                                else if (_agent == UserAgentState.AgentSetByDirectory)
                                {
                                    // number key can fall to honorary
                                    break;
                                }
                                UpdateAgentStatus(value);
                                break;
                            // The honorary check must come before the IsAgent check, because
                            // IsAgent is true for HonoraryAgentSetByExtension. Without this order
                            // an honorary agent could never move to ExtensionSetByExtension. Any
                            // other agent class refuses the request.
                            case UserAgentState.ExtensionSetByExtension:
                                if (_agent == UserAgentState.HonoraryAgentSetByExtension)
                                {
                                    // allow loging in SetAgent(ExtensionState);
                                    UpdateAgentStatus(value);
                                    break;
                                }
                                if (IsAgent)
                                {
                                    break;
                                }
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    break;
                                }
                                UpdateAgentStatus(value);
                                break;
                            // None of the agent classes, honorary included, can be lowered to a
                            // default extension. An accepted change is stored without notifying
                            // the handler.
                            case UserAgentState.ExtensionSetByDefault:
                                if (IsAgent)
                                {
                                    break;
                                }
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    break;
                                }
                                _agent = value;
                                break;
                            // Same rule as ExtensionSetByDefault: any agent class refuses it, and
                            // an accepted change is stored without notification.
                            case UserAgentState.ExtensionSetByDirectory:
                                if (IsAgent)
                                {
                                    break;
                                }
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    break;
                                }
                                _agent = value;
                                break;
                            // Replaces every class except EnforcedAgent, agent classes included.
                            // The stored value is always ExtensionSetByExtension, never
                            // ForceExtension, so the completion trace below always fires for this
                            // request.
                            case UserAgentState.ForceExtension:
                                if (_agent == UserAgentState.EnforcedAgent)
                                {
                                    // ensure the enforced agents cannot be affected by the concurrent tasks.
                                    break;
                                }
                                _agent = UserAgentState.ExtensionSetByExtension;
                                break;
                        }
                    }

                    // Logs whenever the resulting class differs from the one requested. That
                    // covers both refusals and remappings, for example ForceExtension being stored
                    // as ExtensionSetByExtension.
                    if (_agent != value)
                    {
                        TraceLogger.RTCEAgentTrace(
                            "Agent State(Complete) : " + Name +
                            " Current : " + _agent.ToString() + " Requested Value:" + value.ToString());
                    }
                }
            }
            // Callers learn the outcome by comparing this result with their request.
            return _agent;
        }

        /// <summary>
        /// Get the agent identifier
        /// </summary>
        /// <returns></returns>
        public override int GetAgentIdentifier()
        {
            // Only agents use their own parsed identifier. For example, an agent with identifier
            // "1234" gets 1234, and later calls return the cached value without parsing again.
            if (IsAgent)
            {
                if (_localIdentifier == -1)
                {
                    // On a failed parse TryParse stores 0, so the cache is set back to -1 and this
                    // call, like later ones, falls through below.
                    if (int.TryParse(GetIdentifierString(), out _localIdentifier))
                    {
                        return _localIdentifier;
                    }
                    _localIdentifier = -1;
                }
                else
                {
                    return _localIdentifier;
                }
            }

            // Reached by non-agents and by agents whose identifier string does not parse. It
            // returns the handler's default non-agent id only when the business rule asks for one,
            // and 0 otherwise, including when there is no handler.
            if (CurrentDeviceHandler != null)
            {
                if (CurrentDeviceHandler.CurrentConfiguration.BusinessRules.ProvideDefaultNonAgent)
                {
                    return CurrentDeviceHandler.GetDefaultNonAgentId(SwitchIdentifier);
                }
            }
            return 0;
        }

        /// <summary>
        /// Get the user identifier
        /// </summary>
        /// <returns></returns>
        public override int GetIdentifier()
        {
            // Uses the same _localIdentifier cache as GetAgentIdentifier, but ignores the agent
            // class and has no default non-agent fallback. An identifier string that does not
            // parse yields 0, and parsing is tried again on every call.
            if (_localIdentifier == -1)
            {
                if (int.TryParse(GetIdentifierString(), out _localIdentifier))
                {
                    return _localIdentifier;
                }
                _localIdentifier = -1;
            }
            else
            {
                return _localIdentifier;
            }
            return 0;
        }

        /// <summary>
        /// update the agent status
        /// </summary>
        /// <param name="value"></param>
        void UpdateAgentStatus(UserAgentState value)
        {
            // _agent is set before the handler is called, so the handler reads the new class from
            // this instance. Only some of the accepted transitions in SetAgentState come through
            // here.
            _agent = value;
            if (_userHandler != null)
            {
                _userHandler.UpdateAgentStatus(this);
            }
        }

        /// <summary>
        /// The agent state
        /// </summary>
        public UserAgentState AGENT
        {
            get
            {
                // The raw class with no mapping. Assign(IBaseNotification) reads it from other
                // instances.
                return _agent;
            }
        }

        /// <summary>
        /// Name of user
        /// </summary>
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // With a handler, the new name is looked up on this switch. A known user supplies
                // its identifier string (which clears the numeric cache if it differs), its stored
                // name and its extension. An unknown name is stored as given, and the identifier
                // and extension are left as they were.
                if (CurrentDeviceHandler != null)
                {
                    IUserNotification userNotification = CurrentDeviceHandler.GetUserObject(SwitchIdentifier, value);
                    if (userNotification != null)
                    {
                        Identifier = userNotification.GetIdentifierString();
                        _name = userNotification.Name;
                        _extension = userNotification.Extension;
                    }
                    else
                    {
                        _name = value;
                    }
                }
                else
                {
                    _name = value;
                }
            }
        }

        /// <summary>
        /// True if a real user agent, else pedning to the device agent
        /// </summary>
        public bool RealUser
        {
            get
            {
                // Together with IsAgent this chooses the full messaging path in ApplyState. It
                // defaults to false, so a new instance only records states until this is set.
                return _realUser;
            }
            set
            {
                _realUser = value;
            }
        }

        /// <summary>
        /// True if this is an agent
        /// </summary>
        public bool IsAgent
        {
            get
            {
                // Five classes count as agent. Unknown, the three extension classes and
                // ForceExtension do not. Type and GetAgentIdentifier depend on this result.
                if (_agent == UserAgentState.Agent ||
                    _agent == UserAgentState.AgentSetByExtension ||
                    _agent == UserAgentState.AgentSetByDirectory ||
                    _agent == UserAgentState.HonoraryAgentSetByExtension ||
                    _agent == UserAgentState.EnforcedAgent)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// current state
        /// </summary>
        public override UserState State
        {
            get
            {
                return base.State;
            }
        }

        /// <summary>
        /// Pending force login status
        /// </summary>
        public ForceLoginState ForceLogin
        {
            get
            {
                // A plain stored value with no side effects. Both Assign overloads copy it through
                // this property.
                return _forceLogin;
            }
            set
            {
                _forceLogin = value;
            }
        }

        /// <summary>
        /// port number on switch
        /// </summary>
        public int Port
        {
            get
            {
                // ApplyState sets this back to -1 on logoff.
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// Representation of the phones IP
        /// </summary>
        public string IPAddress
        {
            // Neither Assign overload copies this, so a CopySelf result starts with an empty
            // string.
            get { return _ipAddress; }
            set { _ipAddress = value; }
        }

        /// <summary>
        /// Representation of the phones Mac
        /// </summary>
        public string MacAddress
        {
            get { return _macAddress; }
            set { _macAddress = value; }
        }

        /// <summary>
        /// Forwarding status
        /// </summary>
        public ForwardingState Forwarding
        {
            get
            {
                // A plain stored value with no side effects. Both Assign overloads copy it.
                return _forwarding;
            }
            set
            {
                _forwarding = value;
            }
        }

        /// <summary>
        /// Forwarding destination number
        /// </summary>
        public string ForwardDestination
        {
            get
            {
                return _forwardDestination;
            }
            set
            {
                _forwardDestination = value;
            }
        }

        /// <summary>
        /// Representation of the calls the agent has
        /// </summary>
        public string Calls
        {
            get
            {
                // A text form kept apart from CurrentCallSet. Assign copies this string but not
                // the call set.
                return _calls;
            }
            set
            {
                _calls = value;
            }
        }

        /// <summary>
        /// The last event identifier that was processed for this user
        /// </summary>
        public int LastActivityIdentifier
        {
            get
            {
                // Starts at -1 until a caller sets it. Both Assign overloads copy it.
                return _lastActivityIdentifier;
            }
            set
            {
                _lastActivityIdentifier = value;
            }
        }

        /// <summary>
        /// True if applied user state
        /// </summary>
        /// <param name="newState"></param>
        /// <returns></returns>
        public override bool ApplyState(UserState newState)
        {
            // This single-argument overload always returns false and changes nothing. State
            // changes go through the overloads below.
            return false;
        }

        /// <summary>
        /// Should apply a idle state
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldApplyIdleState()
        {
            // True only while no state has ever been recorded, that is while State is still
            // Unknown.
            if (State == UserState.Unknown)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// should apply a logged in state
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldApplyLoggedInState()
        {
            // True when the logon state has never been set or the user is logged off, so an
            // already logged-on user gets false.
            if (Logon == LogonState.Unknown || Logon == LogonState.LoggedOff)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// apply a new state
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="stateTime"></param>
        /// <param name="transactionValue"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        public virtual bool ApplyState(UserState newState, DateTime stateTime, long transactionValue, bool force)
        {
            // Uses hunt group 0 and an empty dialled number. Because 0 is not positive, no hunt
            // group lookup happens and the hunt group cannot count as a change. Suspension is
            // always off, so a previously suspended user counts as changed.
            return ApplyState(newState, stateTime, 0, 0, Guid.Empty, string.Empty, transactionValue, false, force);
        }

        /// <summary>
        /// Apply the new state
        /// </summary>
        /// <param name="newState"></param>
        /// <param name="stateTime"></param>
        /// <param name="huntgroupId"></param>
        /// <param name="originalHuntgroupId"></param>
        /// <param name="callId"></param>
        /// <param name="numberDialled"></param>
        /// <param name="transactionValue"></param>
        /// <param name="bSuspendCallState"></param>
        /// <param name="force"></param>
        /// <returns></returns>
        public bool ApplyState(UserState newState, DateTime stateTime, int huntgroupId, int originalHuntgroupId, Guid callId, string numberDialled, long transactionValue, bool bSuspendCallState, bool force)
        {
            // Only a real user in an agent class gets change detection and messages. Everyone else
            // takes the else branch further down, which records the state and always returns
            // false.
            if (_realUser && IsAgent)
            {

                bool bUpdatedNumberDialled = false;
                bool bUpdateLastDialledCallDirection = false;
                ICallInformation callInformation = null;
                // A known call has its action recomputed for the new state. An unknown call gets a
                // fresh DefaultCallInformation, so the steps below always have an object to read
                // and to set TrunkSiezedTime on.
                ICallInformation cInfo = CurrentCallSet.GetCall(callId);
                if (cInfo != null)
                {
                    cInfo.Action = ExtractCallInformationAction(cInfo, newState);
                    callInformation = cInfo;
                }
                else
                {
                     callInformation = new DefaultCallInformation();
                }

                // This bookkeeping runs before change detection, and the flags it sets feed the
                // trigger test below.
                switch (newState)
                {
                    // A change of call direction while busy forces a message even when nothing
                    // else changed. When the direction is unchanged, the trunk seize time is
                    // cleared instead.
                    case UserState.Busy:
                        bUpdatedNumberDialled = UpdateNumberDialled(numberDialled);
                        if (UpdateLastDialledCallDirection(callInformation.Direction))
                        {
                            force = true;
                            bUpdateLastDialledCallDirection = true;   
                        }
                        else
                            callInformation.TrunkSiezedTime = DateTime.MinValue;
                        break;

                    // The direction is recorded, but here a change of direction does not force a
                    // message. The trunk seize time is always cleared.
                    case UserState.InternalMade:
                    case UserState.ForwardingIndication:
                        bUpdatedNumberDialled = UpdateNumberDialled(numberDialled);
                        UpdateLastDialledCallDirection(callInformation.Direction);
                        callInformation.TrunkSiezedTime = DateTime.MinValue;
                        break;

                    // The trunk seize time is cleared only when the same call is reported Outgoing
                    // twice in a row. For example, the first Outgoing for call A keeps the time,
                    // and a second Outgoing for call A clears it.
                    case UserState.Outgoing:
                        bUpdatedNumberDialled = UpdateNumberDialled(numberDialled);
                        UpdateLastDialledCallDirection(callInformation.Direction);
                        if (_lastOutgoingCallId == callId)
                            callInformation.TrunkSiezedTime = DateTime.MinValue;
                        _lastOutgoingCallId = callId;
                        break;

                    // Going idle clears pending wrapups, marks the call set idle, ends after-call
                    // work and resets the last direction to InternalCall. The next Busy on an
                    // external call therefore counts as a direction change.
                    case UserState.Idle:
                        currentCallSet.ClearPendingWrapups();
                        CurrentCallSet.SetIdle();
                        UpdateAgentACWState(newState);
                        callInformation.TrunkSiezedTime = DateTime.MinValue;
                        _lastDialledCallDirection = CallDirection.InternalCall;
                        break;
                    // The dialled number is blanked so that the message carries none. Pending
                    // wrapups are dropped only when leaving Idle for a state other than ACW.
                    default:
                        numberDialled = string.Empty;
                        callInformation.TrunkSiezedTime = DateTime.MinValue;
                        UpdateAgentACWState(newState);
                        ClearPendingACWState(newState);
                        break;
                }

                bool dndEnable = false;
                bool bLoginState = false;
                bool bBusyInb = false;
                bool bHuntSet = false;
                string huntgroupName = string.Empty;
                IHuntgroupNotification huntgroupNotification;
                // The hunt group name is looked up only for positive ids. It is used in the traces
                // and in availability messages, and it stays empty when the lookup fails.
                if (huntgroupId > 0)
                {
                    huntgroupNotification = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(huntgroupId);
                    if (huntgroupNotification != null)
                    {
                        huntgroupName = huntgroupNotification.Name;
                    }
                }

                // BusyNA counts as a change only when a reason is set and differs from the one
                // last sent. For example, with _lastReason 3 and DNDReason 5 it counts; with both
                // at 5 it does not, unless another trigger applies.
                if (newState == UserState.BusyNA)
                {
                    if (_lastReason != _dndReason && _dndReason != -1)
                    {
                        dndEnable = true;
                    }
                }

                // Login states always count as a change. Under non-agent assistance, every other
                // state is rewritten to Busy before the triggers below are tested.
                if (newState == UserState.LoggedIn || newState == UserState.LoggedInInitial)
                {
                    bLoginState = true;
                }
                else
                {
                    if (NonAgentAssistance)
                    {
                        newState = UserState.Busy;
                    }
                }

                // Hunt group availability states always count as a change, so repeated
                // availability reports are sent.
                if (newState == UserState.UnAvailableForHuntGroup ||
                    newState == UserState.AvailableForHuntGroup)
                {
                    bBusyInb = true;
                }

                // A positive hunt group id counts as a change when it differs from the last
                // recorded one. That includes the first id seen after 0.
                if (huntgroupId > 0)
                {
                    if (_lasthuntgroupId == 0)
                    {
                        bHuntSet = true;
                    }
                    else if (huntgroupId != _lasthuntgroupId)
                    {
                        bHuntSet = true;
                    }
                }

                // Staying in the same state for a different call is treated as new. For example,
                // Busy for call A followed by Busy for call B sets bNewCall.
                bool bNewCall = false;
                if (base.State == newState)
                {
                    if (!LastCallId.Equals(callId))
                    {
                        bNewCall = true;
                    }
                }
                // When none of these triggers hold, nothing is sent or recorded, and the method
                // returns false at its end.
                if (base.State != newState ||
                    bLoginState ||
                    bBusyInb ||
                    dndEnable ||
                    bHuntSet ||
                    bSuspended != bSuspendCallState ||
                    force ||
                    bUpdatedNumberDialled ||
                    bNewCall ||
                    bUpdateLastDialledCallDirection)
                {

                    switch (newState)
                    {
                        // All five logoff variants are handled alike: the message and the recorded
                        // state both use LoggedOffByUser.
                        case UserState.LoggedOffByUser:
                        case UserState.LoggedOffNoUser:
                        case UserState.LoggedOffAll:
                        case UserState.LoggedOffTransition:
                        case UserState.LoggedOffKnowledge:
                            {
                                if (NonAgentAssistance)
                                {
                                    // non agent assistance does not report a real log off
                                    return false;
                                }
                                // A repeated logoff is dropped and returns false unless it is
                                // forced.
                                if (_logon != LogonState.LoggedOff || force)
                                {
                                    _logon = LogonState.LoggedOff;
                                    // If the encoder returns null, this is only traced, and the
                                    // local logoff below still happens. _firstTime, passed to each
                                    // encoder call, is cleared after the first successful message
                                    // of any kind.
                                    if (CurrentDeviceHandler.DataPump.Encoder.GenerateCSTAStateMessage(SwitchIdentifier, GetAgentIdentifier(),
                                        UserState.LoggedOffByUser, huntgroupId, originalHuntgroupId,
                                        "", "", callId, callInformation, numberDialled, stateTime,
                                        transactionValue, force, _firstTime) != null)
                                    {
                                        TraceLogger.RTCEAgentTrace(string.Format("{0} - event[log out]: {1} ({2}) {3} First:{4}",
                                        newState.ToString(), Name, Extension, stateTime, _firstTime));
                                        if (_firstTime)
                                        {
                                            _firstTime = false;
                                        }
                                    }
                                    else
                                    {
                                        TraceLogger.RTCEAgentTrace(string.Format("{0} - event(failed): {1} ({2})",
                                            newState.ToString(), Name, Extension));
                                    }
                                    // Logoff resets module, port and default extension to -1 and
                                    // drops pending wrapups. It then reports the agent unavailable
                                    // in every hunt group it belongs to, and returns true even
                                    // when the logoff message itself failed.
                                    base.SetState(UserState.LoggedOffByUser);
                                    base.SetStateTime(stateTime);
                                    Module = -1;
                                    Port = -1;
                                    DefaultExtension = -1;
                                    currentCallSet.ClearPendingWrapups();
                                    // report the agent unavailable in each of its hunt groups
                                    Collection<MembershipData> membershipList = CurrentDeviceHandler.GetAgentHuntGroupList(
                                        SwitchIdentifier, GetAgentIdentifier());
                                    if (membershipList != null)
                                    {
                                        foreach (MembershipData membershipData in membershipList)
                                        {
                                            huntgroupNotification = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(membershipData.HuntGroupId);
                                            if (huntgroupNotification != null)
                                            {
                                                huntgroupName = huntgroupNotification.Name;
                                            }
                                            SendHuntGroupAvailability(UserState.UnAvailableForHuntGroup, stateTime,
                                            membershipData.HuntGroupId, membershipData.HuntGroupId, Guid.Empty, transactionValue, huntgroupName, force);
                                        }
                                    }
                                    return true;
                                }
                            }
                            return false;
                        case UserState.LoggedIn:
                        case UserState.LoggedInInitial:
                            // A login is sent when the user is not logged on, when the recorded
                            // state is still LoggedOffByUser, or when forced. For example, _logon
                            // LoggedOn with State LoggedOffByUser still resends it.
                            if (_logon != LogonState.LoggedOn || State == UserState.LoggedOffByUser || force)
                            {
                                _logon = LogonState.LoggedOn;

                                // This branch sets _logon but does not call base.SetState, so
                                // State keeps its previous value after a login.
                                if (CurrentDeviceHandler.DataPump.Encoder.GenerateCSTAStateMessage(SwitchIdentifier, GetAgentIdentifier(),
                                    newState, huntgroupId, originalHuntgroupId,
                                    "", "", callId, callInformation, numberDialled, stateTime,
                                    transactionValue, force, _firstTime) != null)
                                {
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} - event[log in]: {1} ({2}) {3} First:{4}",
                                        newState.ToString(), Name, Extension, stateTime, _firstTime));
                                    if (_firstTime)
                                    {
                                        _firstTime = false;
                                    }
                                }
                                else
                                {
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} - event(failed): {1} ({2})",
                                        newState.ToString(), Name, Extension));
                                }
                                // report the agent availability in each of its hunt groups
                                Collection<MembershipData> membershipList = CurrentDeviceHandler.GetAgentHuntGroupList(
                                    SwitchIdentifier, GetAgentIdentifier());
                                // Each membership is reported available or unavailable according
                                // to its own Available value, and true is returned whatever the
                                // message results were.
                                foreach (MembershipData membershipData in membershipList)
                                {
                                    huntgroupNotification = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(membershipData.HuntGroupId);
                                    if (huntgroupNotification != null)
                                    {
                                        huntgroupName = huntgroupNotification.Name;
                                    }
                                    if (membershipData.Available == Availability.Available)
                                    {
                                        SendHuntGroupAvailability(UserState.AvailableForHuntGroup,
                                            stateTime, membershipData.HuntGroupId, membershipData.HuntGroupId, Guid.Empty, transactionValue, huntgroupName,
                                            force);
                                    }
                                    else
                                    {
                                        SendHuntGroupAvailability(UserState.UnAvailableForHuntGroup,
                                           stateTime, membershipData.HuntGroupId, membershipData.HuntGroupId, Guid.Empty, transactionValue, huntgroupName,
                                           force);
                                    }
                                }
                                return true;
                            }
                            return false;
                        // Sends a single availability message for the given hunt group, skipped
                        // under non-agent assistance. No state is recorded, and the result is
                        // whether the encoder produced a message.
                        case UserState.AvailableForHuntGroup:
                        case UserState.UnAvailableForHuntGroup:
                            if (!NonAgentAssistance)
                            {
                                if (SendHuntGroupAvailability(newState, stateTime, huntgroupId, originalHuntgroupId, callId, transactionValue, huntgroupName, force))
                                {
                                    return true;
                                }
                            }
                            return false;
                    }

                    // The remaining states are sent only while logged on. Otherwise the method
                    // falls through to return false without recording anything.
                    if (_logon == LogonState.LoggedOn)
                    {
                        switch (newState)
                        {
                            case UserState.BusyNA:
                                {
                                    // The reason text comes from the handler's reason list when
                                    // there is one, and stays empty otherwise. The message carries
                                    // both the reason number as text and this reason text.
                                    string DndReasonString = string.Empty;
                                    if (CurrentDeviceHandler.ReasonList != null)
                                    {
                                        DndReasonString = CurrentDeviceHandler.ReasonList.Reason(SwitchIdentifier, DNDReason);
                                    }
                                    if (CurrentDeviceHandler.DataPump.Encoder.GenerateCSTAStateMessage(SwitchIdentifier, GetAgentIdentifier(),
                                        newState, huntgroupId, originalHuntgroupId,
                                        DNDReason.ToString(), DndReasonString, callId, cInfo, numberDialled, stateTime,
                                        transactionValue, force, _firstTime) != null)
                                    {
                                        // On success the state, time, hunt group and _lastReason
                                        // are recorded, so the same reason will not trigger again.
                                        // On failure nothing is recorded, and the next BusyNA with
                                        // that reason is tried again.
                                        if (_firstTime)
                                        {
                                            _firstTime = false;
                                        }
                                        TraceLogger.RTCEAgentTrace(string.Format("{0} - event[bna]: {1} ({2}) {3} {4}",
                                            newState.ToString(), Name, Extension, DndReasonString, stateTime));
                                        if (newState != UserState.LoggedIn)
                                        {
                                            base.SetState(newState);
                                            base.SetStateTime(stateTime);
                                            _lasthuntgroupId = huntgroupId;
                                        }
                                        _lastReason = DNDReason;
                                        return true;
                                    }
                                }
                                break;
                            default:
                                // A suspended call state is recorded without sending anything, and
                                // the method returns false. bSuspended is set, so the next
                                // unsuspended report differs from it and counts as a change.
                                if (bSuspendCallState)
                                {
                                    base.SetState(newState);
                                    base.SetStateTime(stateTime);
                                    _lasthuntgroupId = huntgroupId;
                                    bSuspended = true;
                                    TraceLogger.RTCEAgentTrace(string.Format("{0} - suspended event: {1} ({2}) {3}",
                                            newState.ToString(), Name, Extension, huntgroupName));
                                }
                                else
                                {
                                    // Clearing the flag here means a message is sent for the first
                                    // unsuspended report after a suspension. The traces below vary
                                    // only by whether a hunt group name and a dialled number are
                                    // present.
                                    bSuspended = false;
                                    if (CurrentDeviceHandler.DataPump.Encoder.GenerateCSTAStateMessage(SwitchIdentifier, GetAgentIdentifier(),
                                        newState, huntgroupId, originalHuntgroupId,
                                        "", "", callId, callInformation, numberDialled, stateTime,
                                        transactionValue, force, _firstTime) != null)
                                    {
                                        if (_firstTime)
                                        {
                                            _firstTime = false;
                                        }
                                        if (string.IsNullOrEmpty(huntgroupName))
                                        {
                                            if (string.IsNullOrEmpty(numberDialled))
                                            {
                                                TraceLogger.RTCEAgentTrace(string.Format("{0} - event: {1} ({2}) {3}",
                                                    newState.ToString(), Name, Extension, stateTime));
                                            }
                                            else
                                            {
                                                TraceLogger.RTCEAgentTrace(string.Format("{0} - event: {1} ({2}) dialled:{3} {4}",
                                                    newState.ToString(), Name, Extension, numberDialled, stateTime));
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(numberDialled))
                                            {
                                                TraceLogger.RTCEAgentTrace(string.Format("{0} - event: {1} ({2}) hg:\"{3}\" {4}",
                                                    newState.ToString(), Name, Extension, huntgroupName, stateTime));
                                            }
                                            else
                                            {

                                                TraceLogger.RTCEAgentTrace(string.Format("{0} - event: {1} ({2}) dialled:{3} hg:\"{4}\" {5}",
                                                    newState.ToString(), Name, Extension, numberDialled, huntgroupName, stateTime));
                                            }
                                        }
                                        // Call id, state, time and hunt group are recorded only
                                        // after a successful message. After a failure the next
                                        // identical report still differs from State and is tried
                                        // again.
                                        if (newState != UserState.LoggedIn)
                                        {
                                            _lastCallId = callId;
                                            base.SetState(newState);
                                            base.SetStateTime(stateTime);
                                            _lasthuntgroupId = huntgroupId;
                                        }
                                        return true;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                // The non-agent path: the state is recorded without any message, logoff variants
                // are collapsed to LoggedOffByUser, and the result is always false.
                switch (newState)
                {
                    case UserState.LoggedOffByUser:
                    case UserState.LoggedOffNoUser:
                    case UserState.LoggedOffAll:
                    case UserState.LoggedOffTransition:
                    case UserState.LoggedOffKnowledge:
                        base.SetState(UserState.LoggedOffByUser);
                        break;
                    default:
                        base.SetState(newState);
                        break;
                }
                base.SetStateTime(stateTime);
                _lasthuntgroupId = huntgroupId;
            }
            return false;
        }

        /// <summary>
        /// Maps the new user state to the call's next action. States not listed produce None, which
        /// resets the action. Park, overflow and pending-transfer actions are carried forward into
        /// their matching variants.
        /// </summary>
        private CallInformationActionState ExtractCallInformationAction(ICallInformation callInformation, UserState newState)
        {
            CallInformationActionState action = CallInformationActionState.None;
            switch (newState)
            {
                case UserState.Hold:
                    if (callInformation.Action == CallInformationActionState.ClearedDueToPark)
                        action = CallInformationActionState.HeldDueToPark;
                    else
                        action = CallInformationActionState.Held;
                    break;
                case UserState.ACW:
                    action = CallInformationActionState.Cleared;
                    break;
                case UserState.Busy:
                    action = CallInformationActionState.Dialled;
                    break;
                case UserState.Alerting:
                    if (callInformation.Action == CallInformationActionState.Overflowing)
                        action = CallInformationActionState.Overflowing;
                    else
                        action = CallInformationActionState.Presented;
                    break;
                case UserState.Incoming:
                case UserState.Outgoing:
                case UserState.InternalMade:
                case UserState.InternalReceived:
                    if (callInformation.Action == CallInformationActionState.TransferPending)
                        action = CallInformationActionState.ConnectedPostTransfer;
                    else
                        action = callInformation.Action;
                    break;
            }
            return action;
        }

        /// <summary>
        /// Returns true only on a change, storing the new direction as it does so. For example,
        /// going from InternalCall to another direction returns true once, and the same direction
        /// again returns false.
        /// </summary>
        private bool UpdateLastDialledCallDirection(CallDirection currentCallDirection)
        {
            bool bUpdated = false;
            if (currentCallDirection != _lastDialledCallDirection)
            {
                bUpdated = true;
                _lastDialledCallDirection = currentCallDirection;
            }
            return bUpdated;
        }

        /// <summary>
        /// Null or empty numbers never count and never overwrite the stored number. For example,
        /// "1234" twice in a row returns true and then false.
        /// </summary>
        private bool UpdateNumberDialled(string numberDialled)
        {
            if (!string.IsNullOrEmpty(numberDialled))
            {
                if (!numberDialled.Equals(_lastNumberDialled))
                {
                    _lastNumberDialled = numberDialled;
                    return true;
                }
            }
            return false;
        }

        private void ClearPendingACWState(UserState newState)
        {
            // State still holds the previous state here, because this runs before ApplyState
            // records the new one.
            if (State == UserState.Idle)
            {
                if (newState != UserState.ACW)
                {
                    CurrentCallSet.ClearPendingWrapups();
                }
            }
        }

        private void UpdateAgentACWState(UserState newState)
        {
            // Any state other than ACW ends after-call work. A user who is not working after a
            // call is left unchanged.
            if (ACW == ACWState.AgentWorkingAfterCall && newState != UserState.ACW)
            {
                ACW = ACWState.AgentNotWorkingAfterCall;
            }
        }

        /// <summary>
        /// Uses a fresh DefaultCallInformation and an empty reason and dialled number. It passes
        /// _firstTime but never clears it, and returns whether the encoder produced a message.
        /// </summary>
        private bool SendHuntGroupAvailability(UserState newState, DateTime stateTime,
            int huntgroupId, int originalHuntgroupId,
            Guid callId, long transactionValue,
            string huntgroupName, bool force)
        {
            if (CurrentDeviceHandler.DataPump.Encoder.GenerateCSTAStateMessage(SwitchIdentifier, GetAgentIdentifier(),
                newState, huntgroupId, originalHuntgroupId,
                string.Empty, string.Empty, callId, new DefaultCallInformation(), string.Empty, stateTime,
                transactionValue, force, _firstTime) != null)
            {
                TraceLogger.RTCEAgentTrace(string.Format("{0} - event[avail]: {1} ({2}) {3} {4}",
                    newState.ToString(), Name, Extension, huntgroupName, stateTime));
                return true;
            }
            return false;
        }
        /// <summary>
        /// Final name and extension
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Includes the set type and the logon state as well as the name, extension and user
            // state.
            StringBuilder str = new StringBuilder();
            // final status
            str.AppendFormat("UserNotification: {0} {1} {2} State:{3} Logon:{4}", _name, _extension, _setType,
                State, _logon);
            return str.ToString();
        }

        /// <summary>
        /// True if this is the placeholder user
        /// </summary>
        /// <returns></returns>
        public bool IsNoUser()
        {
            // The comparison ignores case, so "nouser" also matches.
            return Name.Equals("NoUser", StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Do not disturb status
        /// </summary>
        public DoNotDisturbState DoNotDisturb
        {
            get
            {
                // A plain stored value. ApplyState does not read it.
                return _dnd;
            }
            set
            {
                _dnd = value;
            }
        }

        /// <summary>
        /// do not disturb reason
        /// </summary>
        public int DNDReason
        {
            get
            {
                // -1 means no reason is set, and ApplyState then never treats BusyNA as a reason
                // change. The value is also sent in BusyNA messages.
                return _dndReason;
            }
            set
            {
                _dndReason = value;
            }
        }

        /// <summary>
        /// DND penidng reason
        /// </summary>
        public int DNDPendingReason
        {
            get
            {
                // A plain stored value, copied by both Assign overloads. ApplyState does not read
                // it.
                return _dndPendingReason;
            }
            set
            {
                _dndPendingReason = value;
            }
        }

        /// <summary>
        /// Agent working in ACW
        /// </summary>
        public virtual ACWState ACW
        {
            get
            {
                // UpdateAgentACWState moves this from AgentWorkingAfterCall to
                // AgentNotWorkingAfterCall on any state other than ACW.
                return this._acw;
            }
            set
            {
                this._acw = value;
            }
        }

        /// <summary>
        /// WrapupState
        /// </summary>
        public virtual WrapupState WrapUp
        {
            get
            {
                return this._wrapup;
            }
            set
            {
                _wrapup = value;
            }
        }

        /// <summary>
        /// Logon status
        /// </summary>
        public virtual LogonState Logon
        {
            get
            {
                // Setting this directly skips ApplyState. The value decides whether login and
                // logoff are resent and whether other states are sent at all.
                return _logon;
            }
            set
            {
                _logon = value;
            }
        }

        /// <summary>
        /// Copy self to new instance
        /// </summary>
        /// <returns></returns>
        public override IBaseNotification CopySelf()
        {
            // The copy builds its own empty CallSet and gets only the fields Assign copies. Among
            // the fields left at their defaults is _realUser, so the copy takes the non-agent path
            // in ApplyState.
            UserNotification notification = new UserNotification(CurrentDeviceHandler, SwitchIdentifier);
            notification.Assign(this);
            return notification;
        }

        /// <summary>
        /// Assign from class object
        /// </summary>
        /// <param name="value"></param>
        public override void Assign(object value)
        {
            // Base fields are copied first. Most fields are then read directly from the other
            // instance, and a few go through their plain property setters.
            base.Assign(value);
            if (value is UserNotification)
            {
                _acw = ((UserNotification)value)._acw;
                _wrapup = ((UserNotification)value)._wrapup;
                ForceLogin = ((UserNotification)value).ForceLogin;
                _dnd = ((UserNotification)value)._dnd;
                _lastDnd = ((UserNotification)value)._lastDnd;
                _dndReason = ((UserNotification)value)._dndReason;
                _dndPendingReason = ((UserNotification)value)._dndPendingReason;
                _logon = ((UserNotification)value)._logon;
                _agent = ((UserNotification)value)._agent;
                _name = ((UserNotification)value)._name;
                _extension = ((UserNotification)value)._extension;
                _module = ((UserNotification)value)._module;
                _defaultExtension = ((UserNotification)value)._defaultExtension;
                Port = ((UserNotification)value).Port;
                _isT3 = ((UserNotification)value)._isT3;
                Forwarding = ((UserNotification)value).Forwarding;
                ForwardDestination = ((UserNotification)value).ForwardDestination;
                Calls = ((UserNotification)value).Calls;
                _lastActivityIdentifier = ((UserNotification)value).LastActivityIdentifier;
                NonAgentAssistance = ((UserNotification)value).NonAgentAssistance;
            }
        }

        /// <summary>
        /// Assign from base
        /// </summary>
        /// <param name="value"></param>
        public override void Assign(IBaseNotification value)
        {
            // Unlike the object overload, this one does not copy _lastDnd. It reads the other
            // values through the interface properties, including IsT3.
            base.Assign(value);
            if (value is IUserNotification)
            {
                _acw = ((IUserNotification)value).ACW;
                _wrapup = ((UserNotification)value)._wrapup;
                ForceLogin = ((IUserNotification)value).ForceLogin;
                _dnd = ((IUserNotification)value).DoNotDisturb;
                _dndReason = ((IUserNotification)value).DNDReason;
                _dndPendingReason = ((IUserNotification)value).DNDPendingReason;
                _logon = ((IUserNotification)value).Logon;
                _agent = ((IUserNotification)value).AGENT;
                _name = ((IUserNotification)value).Name;
                _extension = ((IUserNotification)value).Extension;
                _module = ((IUserNotification)value).Module;
                _defaultExtension = ((IUserNotification)value).DefaultExtension;
                Port = ((IUserNotification)value).Port;
                Forwarding = ((IUserNotification)value).Forwarding;
                ForwardDestination = ((IUserNotification)value).ForwardDestination;
                Calls = ((IUserNotification)value).Calls;
                _lastActivityIdentifier = ((IUserNotification)value).LastActivityIdentifier;
                NonAgentAssistance = ((IUserNotification)value).NonAgentAssistance;
                _isT3 = ((IUserNotification)value).IsT3;
            }
        }

        /// <summary>
        ///  The identifier of the held call
        /// </summary>
        public override int HeldCall
        {
            get
            {
                return base.HeldCall;
            }
            set
            {
                // A held call id is kept only for T3 hardware. Every other device stores 0
                // whatever value is given.
                if (_isT3)
                {

                    base.HeldCall = value;

                }
                else
                {
                    base.HeldCall = 0;
                }
            }
        }

        /// <summary>
        /// True if hardware is T3
        /// </summary>
        public override bool IsT3
        {
            get { return _isT3; }
            set { _isT3 = value; }
        }

        /// <summary>
        /// True if E-DECT hardware
        /// </summary>
        public override Boolean IsIPDect
        {
            get { return _isIPDect; }
            set { _isIPDect = value; }
        }

        /// <summary>
        /// True if d100 hardware
        /// </summary>
        public override Boolean IsD100
        {
            get { return _isD100; }
            set { _isD100 = value; }
        }

        /// <summary>
        /// Get / Set whether the current call is on hold due to a transfer or conference
        /// </summary>
        public override bool IsHeldCallDueToTransferOrConference
        {
            get { return _isHeldDueToTransferOrConference; }
            set { _isHeldDueToTransferOrConference = value; }
        }

        /// <summary>
        /// True if the logon state is logged on
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool LogonStateToBoolean(LogonState value)
        {
            // Only LoggedOn maps to true. Unknown and every logged-off state map to false.
            if (value == LogonState.LoggedOn)
                return true;
            else
                return false;
        }

        /// <summary>
        /// return the current user call set
        /// </summary>
        public IUserCallSet CurrentCallSet
        {
            // Created once in every constructor and never replaced. CopySelf therefore gives the
            // copy its own empty set.
            get { return currentCallSet; }
        }

        /// <summary>
        /// return the last active call identifier 
        /// </summary>
        public int LastActiveCallIdentifier
        {
            // A plain stored value. Neither Assign overload copies it.
            get { return lastActiveCallIdentifier; }
            set { lastActiveCallIdentifier = value; }
        }

        /// <summary>
        /// return the number of calls that the agent currently holds
        /// </summary>
        public int ActiveCallCount
        {
            // A plain count with no checks. Neither Assign overload copies it.
            get { return activeCallCount; }
            set { activeCallCount = value; }
        }


        /// <summary>
        /// Represents the number in which the agent made a call from and within structure control.
        /// </summary>
        public string LastConnection
        {
            set
            {
                _lastConnection = value;
            }

            get
            {
                return _lastConnection;
            }
        }

        /// <summary>
        /// Represent whether the agent state called was made by directory or from a numeric extension.
        /// </summary>
        public string SetType
        {
            set
            {
                // Appears in ToString only, and is not copied by Assign.
                _setType = value;
            }
            get
            {
                return _setType;
            }
        }

        /// <summary>
        /// Starts Unknown. Nothing shown reads it apart from its property.
        /// </summary>
        MobileState _mobileState = MobileState.Unknown;
        /// <summary>
        /// whether the mobile is on the phone
        /// </summary>
        public MobileState CurrentMobileState
        {
            get { return _mobileState; }
            set { _mobileState = value; }
        }

        /// <summary>
        /// Written only by UpdateNumberDialled, which never stores an empty number. It therefore
        /// keeps the last non-empty number dialled, even across idle.
        /// </summary>
        string _lastNumberDialled = string.Empty;
        /// <summary>
        /// the last number dialled
        /// </summary>
        public string LastNumberDialled
        {
            get { return _lastNumberDialled; }
        }

        /// <summary>
        /// Starts empty and is changed only through CurrentMobileCallId.
        /// </summary>
        string _mobileCallId = string.Empty;
        /// <summary>
        /// the current mobile call identifier
        /// </summary>
        public string CurrentMobileCallId
        {
            get { return _mobileCallId; }
            set { _mobileCallId = value; }
        }

        /// <summary>
        /// Starts at InternalCall and is reset to it whenever ApplyState handles Idle. A Busy on a
        /// call whose direction differs from this then forces a message.
        /// </summary>
        private CallDirection _lastDialledCallDirection = CallDirection.InternalCall;

        /// <summary>
        /// Return the notificaition type
        /// </summary>
        public override NotificationType Type
        {
            get
            {
                // Follows IsAgent, so the reported type changes as soon as SetAgentState moves the
                // user into or out of an agent class.
                if (IsAgent)
                    return NotificationType.agent;
                else
                    return NotificationType.user;
            }
        }
    }
}
