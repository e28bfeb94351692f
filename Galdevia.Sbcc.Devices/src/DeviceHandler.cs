/*
 * Routes device operations (users and agents, hunt groups, queues, trunks, voicemail, park and ARS
 * entries) to per-category handlers, sends switch lookups and message encoding to a data pump, and
 * sends host checks and commands to a connector manager. One shared instance is built through
 * CreateInstance, and each handler is created on first access with this object as its owner, so
 * every caller works against the same stores. Most methods forward their arguments and fall back
 * to a neutral value (empty string, false, null, -1 or 0) when a collaborator is missing.
 * Hunt-group and user additions first pass a switch filter taken from the business rules. Agent
 * and hunt-group transitions remove the existing entry and add it back from a freshly encoded
 * message, and user transitions are de-duplicated per name for five seconds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Net;

using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.State;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Facade over the device handlers, held as a single shared instance. The handlers are built
    /// lazily and the settings flags are read once, in the constructor, so a maintainer changing
    /// configuration at run time should not expect these flags to follow.
    /// </summary>
    [CLSCompliant(false)]
    public class DeviceHandler : BaseHandler, IDeviceHandler
    {
        /// <summary>
        /// The handler fields stay null until their Current* property is first read. Reset tests
        /// these fields directly so that it never creates a handler only to reset it.
        /// </summary>
        private UserHandler _userHandler = null;
        private TrunkHandler _trunkHandler = null;
        private VoicemailHandler _voicemailHandler = null;
        private ParkHandler _parkHandler = null;
        private ARSHandler _arsHandler = null;

        /// <summary>
        /// Supplies switch lookups (identifier, name, IP address) and the Encoder used during
        /// transitions. It stays null when an instance is built without one, and in that case the
        /// switch lookups return -1 or an empty string.
        /// </summary>
        private IBaseDataPump _dataPump = null;
        private ReasonList _reasonList = null;
        /// <summary>
        /// Copied from BusinessRules.DiscardSCNLookupData in the constructor. When true, CanbeAdded
        /// refuses additions for any switch that the connection manager does not report as managed.
        /// </summary>
        private bool _discardSCNLookupData = false;
        /// <summary>
        /// Copied from BusinessRules.IgnoreTrunkChannels in the constructor. When true,
        /// GetTrunkNotificationByHostIdentifier skips the host-identifier lookup and resolves
        /// trunks by name only.
        /// </summary>
        private bool _IgnoreTrunkChannels = false;
        
        // Connection manager giving access to the configuration settings
        private BaseConnectorManager _connectionManager = null;

        /// <summary>
        /// Returns the same field as CurrentDataPump. The two names exist side by side, so either
        /// one can be used without any change in behaviour.
        /// </summary>
        public IBaseDataPump DataPump
        {
            get
            {
                return _dataPump;
            }
        }

        public IBaseDataPump CurrentDataPump
        {
            get
            {
                return _dataPump;
            }
        }

        /// <summary>
        /// Reading this property creates the UserHandler if it does not exist yet. The `as` cast
        /// yields null if the handler type does not implement IUserHandler.
        /// </summary>
        public IUserHandler UserHandler
        {
            get
            {
                return CurrentUserHandler as IUserHandler;
            }
        }

        /// <summary>
        /// Builds a UserHandler owned by this object on first read. The setter replaces the
        /// instance; assigning null makes the next read build a fresh, empty handler, so any users
        /// and hunt groups held by the old one are no longer reachable through this class.
        /// </summary>
        public UserHandler CurrentUserHandler
        {
            get
            {
                if (_userHandler == null)
                {
                    _userHandler = new UserHandler(this);
                }

                return _userHandler;
            }

            set
            {
                _userHandler = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as CurrentUserHandler: the first read builds a TrunkHandler bound to
        /// this object, and assigning null causes a new one to be built on the next read.
        /// </summary>
        public TrunkHandler CurrentTrunkHandler
        {
            get
            {
                if (_trunkHandler == null)
                {
                    _trunkHandler = new TrunkHandler(this);
                }

                return _trunkHandler;
            }

            set
            {
                _trunkHandler = value;
            }
        }

        public ITrunkHandler TrunkHandler
        {
            get
            {
                return CurrentTrunkHandler as ITrunkHandler;
            }
        }

        /// <summary>
        /// Lazily builds the VoicemailHandler. GetVoicemailNotification relies on this getter to
        /// find or create voicemail entries.
        /// </summary>
        public VoicemailHandler CurrentVoicemailHandler
        {
            get
            {
                if (_voicemailHandler == null)
                {
                    _voicemailHandler = new VoicemailHandler(this);
                }

                return _voicemailHandler;
            }

            set
            {
                _voicemailHandler = value;
            }
        }

        public IVoicemailHandler VoicemailHandler
        {
            get
            {
                return CurrentVoicemailHandler as IVoicemailHandler;
            }
        }

        /// <summary>
        /// Lazily builds the ParkHandler that GetParkNotification uses for its find-or-create
        /// lookups.
        /// </summary>
        public ParkHandler CurrentParkHandler
        {
            get
            {
                if (_parkHandler == null)
                {
                    _parkHandler = new ParkHandler(this);
                }

                return _parkHandler;
            }

            set
            {
                _parkHandler = value;
            }
        }

        /// <summary>
        /// Lazily builds the ARSHandler that GetARSNotification uses for its find-or-create
        /// lookups.
        /// </summary>
        public ARSHandler CurrentARSHandler
        {
            get
            {
                if (_arsHandler == null)
                {
                    _arsHandler = new ARSHandler(this);
                }

                return _arsHandler;
            }

            set
            {
                _arsHandler = value;
            }
        }

        public IParkHandler ParkHandler
        {
            get
            {
                return CurrentParkHandler as IParkHandler;
            }
        }

        public IReasonList ReasonList
        {
            get
            {
                return CurrentReasonList as IReasonList;
            }
        }

        /// <summary>
        /// Lazily builds an empty ReasonList. Unlike the handlers, it takes no owner argument.
        /// </summary>
        public ReasonList CurrentReasonList
        {
            get
            {
                if (_reasonList == null)
                {
                    _reasonList = new ReasonList();
                }

                return _reasonList;
            }

            set
            {
                _reasonList = value;
            }
        }

        public BaseConnectorManager CurrentConnectionManager
        {
            get 
            { 
                return _connectionManager; 
            }
        }

        /// <summary>
        /// Exposes the connector manager through IDataConnectorManager. It is null when there is no
        /// manager, or when the manager does not implement that interface.
        /// </summary>
        public IDataConnectorManager ConnectionManager
        {
            get
            {
                return _connectionManager as IDataConnectorManager;
            }
        }

        /// <summary>
        /// Caches the manager's CurrentSettings on the first read where both are available. Once
        /// the cache holds a non-null reference, later reads return that same reference and do not
        /// query the manager again.
        /// </summary>
        public IConfigurationSettings CurrentConfiguration
        {
            get
            {
                if (_CurrentConfiguration == null && _connectionManager != null)
                {
                    _CurrentConfiguration = _connectionManager.CurrentSettings;
                }

                return _CurrentConfiguration;
            }
        }

        private IConfigurationSettings _CurrentConfiguration = null;

        /// <summary>
        /// Set and read only through the Discovering property. Nothing else in this class reads it.
        /// </summary>
        bool _discovering = false;

        /// <summary>
        /// Separate locks mean a user transition and a hunt-group transition can run at the same
        /// time. Two transitions of the same kind run one after the other.
        /// </summary>
        private object huntGroupTransitionLock = new object();
        private object transitionLock = new object();

        /// <summary>
        /// connectionManager must not be null, because its CurrentSettings is read straight away.
        /// The two business-rule flags are captured only when settings exist; otherwise they keep
        /// their false defaults.
        /// </summary>
        private DeviceHandler(BaseConnectorManager connectionManager,IBaseDataPump dataPump)
        {
            _connectionManager = connectionManager;
            if (_connectionManager.CurrentSettings != null)
            {
                _IgnoreTrunkChannels = _connectionManager.CurrentSettings.BusinessRules.IgnoreTrunkChannels;
                _discardSCNLookupData = _connectionManager.CurrentSettings.BusinessRules.DiscardSCNLookupData;
            }
            _dataPump = dataPump;
        }

        /// <summary>
        /// No connection manager is set here. As a result CanbeAdded returns false, so hunt-group
        /// and user additions are refused, and the host and command methods return false.
        /// </summary>
        private DeviceHandler(IBaseDataPump dataPump)
        {
            _dataPump = dataPump;
        }

        /// <summary>
        /// Leaves every collaborator null. Switch lookups then return their fallback values, and
        /// additions are refused by CanbeAdded.
        /// </summary>
        private DeviceHandler()
        {
        }

        /// <summary>
        /// Every call takes the lock, and only the first call builds the instance. Arguments passed
        /// on later calls are ignored, so a second call with a different manager or data pump still
        /// returns the original object.
        /// </summary>
        public static DeviceHandler CreateInstance(BaseConnectorManager connectionManager, IBaseDataPump dataPump)
        {
            lock (_deviceHandlerLock)
            {
                if (_instance == null)
                {
                    _instance = new DeviceHandler(connectionManager, dataPump);
                }
            }

            return _instance;
        }

        /// <summary>
        /// Returns -1 when there is no data pump. The same -1 value makes CanbeAdded reject the
        /// switch.
        /// </summary>
        public int RetrieveSwitchIdentifier(string ipAddress)
        {
            if (_dataPump != null)
            {
                return _dataPump.RetrieveSwitchIdentifier(ipAddress);
            }

            return -1;
        }

        public string RetrieveSwitchName(int switchIdentifier)
        {
            if (_dataPump != null)
            {
                return _dataPump.RetrieveSwitchName(switchIdentifier);
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns the identifier string produced by the user handler. An empty string means the
        /// hunt group was refused by the switch filter or not added; TransitionHuntGroup treats any
        /// non-empty result as success.
        /// </summary>
        public string AddHuntGroup(int switchIdentifier, DateTime eventTime, string huntGroupName, string huntGroupExtension, bool distributed,
                                   AgentHuntGroupState agentHuntGroup, object huntGroupData, bool force)
        {
            if (CurrentUserHandler != null)
            {
                if (!CanbeAdded(switchIdentifier))
                    return String.Empty;

                return CurrentUserHandler.AddHuntGroup(switchIdentifier, eventTime, huntGroupName, huntGroupExtension, distributed, agentHuntGroup,
                                                       huntGroupData, force);
            }
            
            return String.Empty;
        }

        /// <summary>
        /// Passes through the same switch filter as AddHuntGroup before the service-mode state is
        /// recorded. It returns false when the filter refuses the switch.
        /// </summary>
        public bool AddHuntGroupState(int switchIdentifier, DateTime eventTime, string huntGroupName, HuntgroupServiceMode huntgroupServiceMode,
                                      object huntGroupStateData, bool force)
        {
            if (CurrentUserHandler != null)
            {
                if (!CanbeAdded(switchIdentifier))
                    return false;

                return CurrentUserHandler.AddHuntGroupState(switchIdentifier, eventTime, huntGroupName, huntgroupServiceMode, huntGroupStateData,
                                                            force);
            }
            
            return false;
        }

        /// <summary>
        /// Not filtered by CanbeAdded, so removal works for any switch. isHG and context tell the
        /// user handler which kind of entry to remove and why; transitions pass PENDING_STATE here.
        /// </summary>
        public bool RemoveHuntGroup(int switchIdentifier, int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.RemoveHuntGroup(switchIdentifier, huntgroupId, huntgroupName, isHG, context);
            }

            return false;
        }
        
        /// <summary>
        /// Returns the new user's identifier as a string, or empty when refused or not added.
        /// TransitionAgent parses this value as an integer, so a non-empty result is expected to be
        /// numeric.
        /// </summary>
        public string AddUser(int switchIdentifier, DateTime eventTime, string userName, string userExtension,
                              UserAgentState agent, object agentData, bool force)
        {
            string addResult = String.Empty;

            if (CurrentUserHandler != null)
            {
                if (!CanbeAdded(switchIdentifier))
                    return String.Empty;

                addResult = CurrentUserHandler.AddUser(switchIdentifier, eventTime, userName, userExtension, agent, agentData, force);
            }

            return addResult;
        }

        /// <summary>
        /// Returns one of three values. Example: with no default non-agent user it returns 0; if
        /// that user exists but the name lookup fails, GetHuntGroupId writes -1 into id and -1 is
        /// returned; otherwise the hunt group's id comes back. Non-agent entries are not allowed in
        /// the name lookup.
        /// </summary>
        public int GetDefaultNonHuntGroupId(int switchIdentifier)
        {
            int id = 0;

            if (CurrentUserHandler != null)
            {
                UserNotification agent = RetrieveDefaultNonAgentObject(switchIdentifier);
                if (agent != null)
                {
                    if (GetHuntGroupId(switchIdentifier, SBCCNameIdentifiers.SBCCNameStringNonHuntGroup, false, out id))
                    {
                        return id;
                    }
                }
            }

            return id;
        }

        public HuntGroupNotification RetrieveDefaultNonHuntGroupObject(int switchIdentifier)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.RetrieveDefaultNonHuntGroupObject(switchIdentifier);
            }

            return null;
        }

        /// <summary>
        /// Returns 0 when there is no default non-agent user or its identifier string is empty;
        /// otherwise it returns the numeric identifier.
        /// </summary>
        public int GetDefaultNonAgentId(int switchIdentifier)
        {
            if (CurrentUserHandler != null)
            {
                UserNotification agent = RetrieveDefaultNonAgentObject(switchIdentifier);
                if (agent != null)
                {
                    if (!String.IsNullOrEmpty(agent.GetIdentifierString()))
                    {
                        return agent.GetIdentifier();
                    }
                }
            }

            return 0;
        }

        private UserNotification RetrieveDefaultNonAgentObject(int switchIdentifier)
        {
            return CurrentUserHandler.RetrieveDefaultNonAgentObject(switchIdentifier);
        }

        /// <summary>
        /// temporary and context are forwarded unchanged. TransitionAgent calls this with temporary
        /// set to true and PENDING_STATE before it re-adds the user.
        /// </summary>
        public bool RemoveUser(int switchIdentifier, int agentId, string userName, bool temporary, RemoveAgentType isAgent,
                               RemoveAgentContext context)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.RemoveUser(switchIdentifier, agentId, userName, temporary, isAgent, context);
            }

            return false;
        }
        
        /// <summary>
        /// Forwards to the user handler, which sends the membership of the given agent.
        /// SendInitialState calls this first, before it resets connector state.
        /// </summary>
        public bool SendHuntGroupMembership(int switchIdentifier, int agentId, DateTime eventTime, long transactionValue)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.SendHuntGroupMembership(switchIdentifier, agentId, eventTime, transactionValue);
            }

            return false;
        }

        /// <summary>
        /// Records a logon for the named user. It returns false only if the user handler reports
        /// failure.
        /// </summary>
        public bool SetUserLogonState(int switchIdentifier, DateTime eventTime, string userName, string userExtension,
                                      object logonData)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.SetUserLogonState(switchIdentifier, eventTime, userName, userExtension, logonData);
            }

            return result;
        }
        
        /// <summary>
        /// This overload identifies the hunt group and the user by name on one switch. The next
        /// overload uses numeric identifiers instead.
        /// </summary>
        public bool RemoveUserFromHuntGroup(int switchIdentifier, string huntGroupName, string userName, RemoveHuntGroupContext context)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.RemoveUserFromHuntGroup(switchIdentifier, huntGroupName, userName, context);
            }

            return result;
        }

        public bool RemoveUserFromHuntGroup(int switchIdentifier, int huntGroupId, int userId, RemoveHuntGroupContext context)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.RemoveUserFromHuntGroup(switchIdentifier, huntGroupId, userId, context);
            }

            return result;
        }

        /// <summary>
        /// Removes every member of the given hunt group in a single call to the user handler.
        /// </summary>
        public bool RemoveUsersFromHuntGroup(int switchIdentifier, int huntGroupId, RemoveHuntGroupContext context)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.RemoveUsersFromHuntGroup(switchIdentifier, huntGroupId, context);
            }

            return result;
        }

        /// <summary>
        /// Removes the user from every hunt group it belongs to on the given switch.
        /// </summary>
        public bool RemoveUserFromAllHuntGroups(int switchIdentifier, int userId, RemoveHuntGroupContext context)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.RemoveUserFromAllHuntGroups(switchIdentifier, userId, context);
            }

            return result;
        }

        /// <summary>
        /// Only the hunt group's switch goes through CanbeAdded; the user's switch is passed on
        /// without that check.
        /// </summary>
        public bool AddUserToHuntGroup(int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, string userName, DateTime eventTime, object membershipData, bool force)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                if (!CanbeAdded(huntGroupSwitchIdentifier))
                    return false;

                result = CurrentUserHandler.AddUserToHuntGroup(huntGroupSwitchIdentifier, huntGroupName, userSwitchIdentifier, 
                                                               userName, eventTime, membershipData, force);
            }

            return result;
        }

        /// <summary>
        /// Membership test by switch and name. The overload below tests by numeric identifiers
        /// only.
        /// </summary>
        public bool GetUserIsHuntGroupMember(int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, string userName)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.GetUserIsHuntGroupMember(huntGroupSwitchIdentifier, huntGroupName, userSwitchIdentifier, userName);
            }

            return result;
        }

        public bool GetUserIsHuntGroupMember(int huntGroupIdentifier, int userIdentifier)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.GetUserIsHuntGroupMember(huntGroupIdentifier, userIdentifier);
            }

            return result;
        }

        /// <summary>
        /// Forwards to the user handler's ToggleUsersInHuntGroup. availability and agentHuntGroup
        /// choose the state applied to the member, and transactionValue is passed through
        /// unchanged.
        /// </summary>
        public bool ToggleUserInHuntGroup(int huntGroupSwitchIdentifier, string huntGroupName, int userSwitchIdentifier, 
                                          string userName, bool availability, AgentHuntGroupState agentHuntGroup,
                                          DateTime eventTime, long transactionValue, bool force)
        {
            bool result = false;

            if (CurrentUserHandler != null)
            {
                result = CurrentUserHandler.ToggleUsersInHuntGroup(huntGroupSwitchIdentifier, huntGroupName, userSwitchIdentifier, 
                                                                   userName, availability, agentHuntGroup, eventTime,
                                                                   transactionValue, force);
            }

            return result;
        }


        /// <summary>
        /// Trunk additions do not pass through CanbeAdded, so trunk groups are recorded for
        /// unmanaged switches even when SCN lookup data is discarded.
        /// </summary>
        public bool AddTrunkGroup(int switchIdentifier, int scnSwitchIdentifier, string trunkGroupName, string trunkGroupType, 
                                  string hostIdentifer, bool voip, object xmlData)
        {
            bool result = false;

            if (CurrentTrunkHandler != null)
            {
                result = CurrentTrunkHandler.AddTrunkGroup(switchIdentifier, scnSwitchIdentifier, trunkGroupName, trunkGroupType, 
                                                           hostIdentifer, voip, xmlData);
            }

            return result;
        }

        /// <summary>
        /// Adds a channel to an existing trunk group by name. Whether a missing group is created or
        /// refused is decided inside the trunk handler.
        /// </summary>
        public bool AddTrunkChannel(int switchIdentifier, int scnSwitchIdentifier, string trunkGroupName, string trunkChannelName, 
                                    string hostIdentifier, bool voip, object channelData)
        {
            bool result = false;

            if (CurrentTrunkHandler != null)
            {
                result = CurrentTrunkHandler.AddChannelToTrunkGroup(switchIdentifier, scnSwitchIdentifier, trunkGroupName,
                                                                    trunkChannelName, hostIdentifier, voip, channelData);
            }

            return result;
        }

        /// <summary>
        /// Only the switch and name reach the voicemail handler. It returns the handler's
        /// identifier string, or empty on failure.
        /// </summary>
        public string AddVoicemail(int switchIdentifier, string voicemailName, object agentData)
        {
            string result = String.Empty;

            if (CurrentVoicemailHandler != null)
            {
                result = CurrentVoicemailHandler.AddVoicemail(switchIdentifier, voicemailName);
            }

            return result;
        }

        /// <summary>
        /// The user handler yields the id as a string, and Int32.Parse converts it, so a
        /// non-numeric id throws FormatException. When the user is not found, value is -1 and the
        /// method returns false.
        /// </summary>
        public bool GetUserId(int switchIdentifier, string name, out int value)
        {
            string val = String.Empty;

            if (CurrentUserHandler != null)
            {
                if (CurrentUserHandler.GetUserId(switchIdentifier, name, out val))
                {
                    value = Int32.Parse(val);
                    return true;
                }
            }

            value = -1; 
            return false;
        }

        public string GetAgentName(int agentId)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.GetUserNameByIdentifier(agentId);
            }

            return String.Empty;
        }

        public string GetHuntGroupName(int hgId)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.GetHuntGroupNameByIdentifier(hgId);
            }

            return String.Empty;
        }

        /// <summary>
        /// Returns the trunk handler's identifier string. An empty string comes back only when no
        /// handler is available.
        /// </summary>
        public string GetTrunkId(int switchIdentifier, string name)
        {
            if (CurrentTrunkHandler != null)
            {
                return CurrentTrunkHandler.GetTrunkId(switchIdentifier, name);
            }

            return String.Empty;
        }

        /// <summary>
        /// Same contract as GetUserId: value is -1 and the result is false when no hunt group
        /// matches. allowNonAgent controls whether non-agent hunt groups can match.
        /// </summary>
        public bool GetHuntGroupId(int switchIdentifier, string name, bool allowNonAgent, out int value)
        {
            int val = 0;

            if (CurrentUserHandler != null)
            {
                if (CurrentUserHandler.GetHuntGroupIdByName(switchIdentifier, name, allowNonAgent, out val))
                {
                    value = val;
                    return true;
                }
            }

            value = -1;
            return false;
        }

        /// <summary>
        /// Looks the trunk up by name first and falls back to the host identifier only when the
        /// name finds nothing. GetTrunkNotificationByHostIdentifier uses the reverse order.
        /// </summary>
        public virtual ITrunkNotification GetTrunkObject(int switchIdentifier, string name, string hostIdentifier)
        {
            ITrunkNotification trunk = null;

            if (CurrentTrunkHandler != null)
            {
                trunk = CurrentTrunkHandler.RetrieveTrunk(switchIdentifier, name);
                if (trunk == null)
                {
                    trunk = CurrentTrunkHandler.RetrieveTrunkByHostIdentifier(switchIdentifier, hostIdentifier);
                }
            }

            return trunk;
        }

        public virtual ITrunkNotification GetTrunkObjectByIdentifier(string identifier)
        {
            ITrunkNotification trunk = null;

            if (CurrentTrunkHandler != null)
            {
                trunk = CurrentTrunkHandler.RetrieveTrunkByIdentifier(identifier);
            }

            return trunk;
        }

        /// <summary>
        /// Name-only trunk lookup that returns the base notification type. It performs no
        /// host-identifier fallback.
        /// </summary>
        public virtual BaseNotification GetTrunkNotification(int switchIdentifier, string name)
        {
            BaseNotification trunk = null;

            if (CurrentTrunkHandler != null)
            {
                trunk = CurrentTrunkHandler.RetrieveTrunk(switchIdentifier, name);
            }

            return trunk;
        }

        /// <summary>
        /// Host identifier first, unless IgnoreTrunkChannels is set; then the trunk name, but only
        /// when it is non-empty. Example: with the flag set and an empty trunkName, the result is
        /// null without any lookup.
        /// </summary>
        public virtual BaseNotification GetTrunkNotificationByHostIdentifier(int switchIdentifier, string trunkName, string hostIdentifier)
        {
            BaseNotification trunk = null;

            if (!_IgnoreTrunkChannels)
            {
                if (CurrentTrunkHandler != null)
                {
                    trunk = CurrentTrunkHandler.RetrieveTrunkByHostIdentifier(switchIdentifier, hostIdentifier);
                }
            }

            if (trunk == null)
            {
                if (!String.IsNullOrEmpty(trunkName))
                {
                    trunk = CurrentTrunkHandler.RetrieveTrunk(switchIdentifier, trunkName);
                }
            }
            
            return trunk;
        }



        /// <summary>
        /// Builds a temporary TrunkHandler from the identifier list and uses the Name of its first
        /// trunk as the lookup key. When the list yields no trunks, the lookup runs with an empty
        /// identifier.
        /// </summary>
        public virtual BaseNotification GetTrunkNotification(int switchIdentifier, Collection<CSTASimpleIdentifier> list)
        {
            TrunkHandler th = new TrunkHandler(this, switchIdentifier, list);

            BaseNotification trunk = null;
            string trunkIdentifier = String.Empty;
            string trunkName = String.Empty;

            if (CurrentTrunkHandler != null)
            {
                // trunkName is filled from the Extension here, but only trunkIdentifier is used in
                // the lookup below.
                if (th.Count >= 1)
                {
                    ITrunkNotification tn = th.TrunkNotifications(0);
                    trunkIdentifier = tn.Name;
                    trunkName = tn.Extension;
                }

                trunk = CurrentTrunkHandler.RetrieveTrunk(switchIdentifier, trunkIdentifier);
            }

            th = null;
            return trunk;
        }

        /// <summary>
        /// Exact lookup by switch and name. It returns null when no user matches.
        /// </summary>
        public virtual IUserNotification GetUserObject(int switchIdentifier, string name)
        {
            IUserNotification user = null;

            if (CurrentUserHandler != null)
            {
                user = CurrentUserHandler.RetrieveUser(switchIdentifier, name);
            }

            return user;
        }

        /// <summary>
        /// Looks the user up by extension alone, across switches, with no switch identifier
        /// involved.
        /// </summary>
        public virtual IUserNotification GetUserObjectByExtension(string extension)
        {
            IUserNotification user = null;

            if (CurrentUserHandler != null)
            {
                user = CurrentUserHandler.RetrieveUserByExtension(extension);
            }

            return user;
        }

        public virtual BaseNotification GetUserNotification(int switchIdentifier, string name)
        {
            BaseNotification user = null;

            if (CurrentUserHandler != null)
            {
                user = CurrentUserHandler.RetrieveUser(switchIdentifier, name);
            }

            return user;
        }

        /// <summary>
        /// Only the first identifier in the list is used, and its Name is the lookup key. An empty
        /// list returns null; a null list throws when Count is read.
        /// </summary>
        public virtual IUserNotification GetUserNotification(int switchIdentifier, Collection<CSTASimpleIdentifier> list)
        {
            IUserNotification user = null;
            
            if (CurrentUserHandler != null)
            {
                if (list.Count >= 1)
                {
                    CSTASimpleIdentifier csti = list[0];
                    user = CurrentUserHandler.RetrieveUser(switchIdentifier, csti.Name);
                }
            }

            return user;
        }

        /// <summary>
        /// String overload; the Int32 overload below passes a numeric identifier straight to the
        /// user handler.
        /// </summary>
        public virtual IUserNotification GetUserObjectByIdentifier(string identifier)
        {
            IUserNotification user = null;

            if (CurrentUserHandler != null)
            {
                user = CurrentUserHandler.RetrieveUserByIdentifier(identifier);
            }

            return user;
        }

        public virtual IUserNotification GetUserObjectByIdentifier(Int32 identifier)
        {
            IUserNotification user = null;

            if (CurrentUserHandler != null)
            {
                user = CurrentUserHandler.RetrieveUserByIdentifier(identifier);
            }

            return user;
        }

        /// <summary>
        /// A name match is accepted outright when logonState is NOT_FOUND; otherwise its Logon must
        /// equal logonState. Example: a user found by name but logged off, with LOGON requested, is
        /// rejected, and the lookup falls through to the extension, module, port, IP and MAC
        /// search. A trace line is written only when allowFailure is false and both lookups fail.
        /// </summary>
        public virtual IUserNotification GetUserObject(int switchIdentifier, string userName, int defaultExtension, int module, int port, 
                                                       string ipAddress, string macAddress, LogonState logonState, bool allowFailure)
        {
            IUserNotification user = null;
            IUserNotification userByName = null;

            if (CurrentUserHandler != null)
            {
                if (!String.IsNullOrEmpty(userName))
                {
                    userByName = CurrentUserHandler.RetrieveUser(switchIdentifier, userName);

                    if (logonState == LogonState.NOT_FOUND)
                    {
                        user = userByName;
                    }
                    else
                    {
                        if (userByName != null && userByName.Logon == logonState)
                        {
                            user = userByName;
                        }
                    }
                }

                if (user == null)
                {
                    // The last argument is always false here, whatever the caller passed in
                    // allowFailure.
                    user = CurrentUserHandler.RetrieveUser(switchIdentifier, defaultExtension, 
                                                           module, port, ipAddress, macAddress, logonState, false);
                }

                if (!allowFailure)
                {
                    if (user == null)
                    {
                        TraceLogger.RTCEAgentTrace("GetUserObject failed " + userName + " Extn: " + defaultExtension + " " + 
                                                   module + " " + port + " IP: " + ipAddress + " MAC: " + macAddress);
                    }
                }
            }

            return user;
        }

        /// <summary>
        /// Hunt-group lookup by identifier string. The Int32 overload below passes the numeric form
        /// instead.
        /// </summary>
        public virtual IHuntgroupNotification GetHuntgroupObjectByIdentifier(string identifier)
        {
            IHuntgroupNotification group = null;

            if (CurrentUserHandler != null)
            {
                group = CurrentUserHandler.RetrieveHuntgroupByIdentifier(identifier);
            }

            return group;
        }

        public virtual IHuntgroupNotification GetHuntgroupObjectByIdentifier(Int32 identifier)
        {
            IHuntgroupNotification group = null;

            if (CurrentUserHandler != null)
            {
                group = CurrentUserHandler.RetrieveHuntgroupByIdentifier(identifier);
            }

            return group;
        }

        /// <summary>
        /// Same find-or-create behaviour as GetVoicemailNotification, returned through the
        /// interface type.
        /// </summary>
        public virtual IVoicemailNotification GetVoicemailObject(int switchIdentifier, string name)
        {
            return GetVoicemailNotification(switchIdentifier, name) as IVoicemailNotification;
        }

        /// <summary>
        /// Finds or creates the entry: when no voicemail exists for the switch and name, one is
        /// added, then retrieved. A non-empty identifier from AddVoicemail signals success; if the
        /// add fails, null is returned.
        /// </summary>
        public virtual BaseNotification GetVoicemailNotification(int switchIdentifier, string name)
        {
            VoicemailNotification voicemail = null;

            if (CurrentVoicemailHandler != null)
            {
                if (CurrentVoicemailHandler.VoicemailExists(switchIdentifier, name))
                {
                    voicemail = CurrentVoicemailHandler.RetrieveVoicemail(switchIdentifier, name);
                }
                else
                {
                    if (!String.IsNullOrEmpty(CurrentVoicemailHandler.AddVoicemail(switchIdentifier, name)))
                    {
                        voicemail = CurrentVoicemailHandler.RetrieveVoicemail(switchIdentifier, name);
                    }
                }
            }

            return voicemail;
        }

        public virtual IParkNotification GetParkObject(int switchIdentifier, string name)
        {
            return GetParkNotification(switchIdentifier, name) as IParkNotification;
        }


        /// <summary>
        /// Same find-or-create behaviour as GetARSNotification, returned through the interface
        /// type.
        /// </summary>
        public virtual IARSNotification GetARSObject(int switchIdentifier, string name)
        {
            return GetARSNotification(switchIdentifier, name) as IARSNotification;
        }

        /// <summary>
        /// Same find-or-create pattern as voicemail: ParkExists decides between retrieving and
        /// adding, and an empty result from AddPark leaves the return value null.
        /// </summary>
        public virtual BaseNotification GetParkNotification(int switchIdentifier, string name)
        {
            ParkNotification park = null;

            if (CurrentParkHandler != null)
            {
                if (CurrentParkHandler.ParkExists(switchIdentifier, name))
                {
                    park = CurrentParkHandler.RetrievePark(switchIdentifier, name);
                }
                else
                {
                    if (!String.IsNullOrEmpty(CurrentParkHandler.AddPark(switchIdentifier, name)))
                    {
                        park = CurrentParkHandler.RetrievePark(switchIdentifier, name);
                    }
                }
            }

            return park;
        }

        /// <summary>
        /// Find-or-create for ARS entries. When AddARS returns an empty identifier, the method
        /// returns null rather than a partial object.
        /// </summary>
        public virtual BaseNotification GetARSNotification(int switchIdentifier, string name)
        {
            ARSNotification ars = null;

            if (CurrentARSHandler != null)
            {
                if (CurrentARSHandler.ARSExists(switchIdentifier, name))
                {
                    ars = CurrentARSHandler.RetrieveARS(switchIdentifier, name);
                }
                else
                {
                    if (!String.IsNullOrEmpty(CurrentARSHandler.AddARS(switchIdentifier, name)))
                    {
                        ars = CurrentARSHandler.RetrieveARS(switchIdentifier, name);
                    }
                }
            }

            return ars;
        }

        /// <summary>
        /// Lookup only; unlike voicemail, park and ARS, a missing hunt group is not created here.
        /// </summary>
        public virtual IHuntgroupNotification GetHuntGroupObject(int switchIdentifier, string name)
        {
            IHuntgroupNotification huntGroup = null;

            if (CurrentUserHandler != null)
            {
                huntGroup = CurrentUserHandler.RetrieveHuntGroup(switchIdentifier, name);
            }

            return huntGroup;
        }


        /// <summary>
        /// Lookup only by identifier; no voicemail entry is created when none matches.
        /// </summary>
        public virtual IVoicemailNotification GetVoicemailObjectByIdentifier(string identifier)
        {
            VoicemailNotification voicemail = null;

            if (CurrentVoicemailHandler != null)
            {
                voicemail = CurrentVoicemailHandler.RetrieveVoicemailByIdentifier(identifier);
            }

            return voicemail;
        }

        public virtual IQueueNotification GetQueueObject(int switchIdentifier, DateTime eventTime, string name)
        {
            return GetQueueNotification(switchIdentifier, eventTime, name) as IQueueNotification;
        }


        /// <summary>
        /// Returns the trunk handler's placeholder trunk for the switch. Callers use it when no
        /// real trunk matches.
        /// </summary>
        public virtual ITrunkNotification GetUnknownTrunkObject(int switchIdentifier)
        {
            if (CurrentTrunkHandler != null)
            {
                return CurrentTrunkHandler.RetrieveUnknownTrunk(switchIdentifier);
            }

            return null;
        }

        /// <summary>
        /// Resolves or creates a queue in two ways. If a hunt group with this name exists, the
        /// queue belongs to that hunt group. Otherwise the queue hangs off the switch's default
        /// non-hunt-group object and is flagged NonAgentAssistance.
        /// </summary>
        public virtual BaseNotification GetQueueNotification(int switchIdentifier, DateTime eventTime, string name)
        {
            QueueNotification queue = null;
            
            if (CurrentUserHandler != null)
            {
                if (CurrentUserHandler.HuntGroupExists(switchIdentifier, name))
                {
                    queue = CurrentUserHandler.RetrieveQueue(switchIdentifier, name);
                    if (queue != null)
                    {
                        // A queue created earlier without a hunt group is upgraded once the hunt
                        // group exists: the flag is cleared and the queue takes the hunt group's
                        // Identifier. Example: a queue made via the default object, then a hunt
                        // group added with the same name, gets that hunt group's identifier on the
                        // next call.
                        if (queue.NonAgentAssistance)
                        {
                            IHuntgroupNotification huntGroup = CurrentUserHandler.RetrieveHuntGroup(switchIdentifier, name);
                            if (huntGroup != null)
                            {
                                queue.NonAgentAssistance = false;
                                queue.Identifier = huntGroup.Identifier;
                            }
                        }
                    }

                    // No queue yet: create one keyed to the hunt group's agent identifier, then
                    // read it back so the stored instance is returned.
                    if (queue == null)
                    {
                        IHuntgroupNotification huntGroup = CurrentUserHandler.RetrieveHuntGroup(switchIdentifier, name);
                        if (huntGroup != null)
                        {
                            if (CurrentUserHandler.AddQueue(switchIdentifier, name, huntGroup.GetAgentIdentifier()))
                            {
                                queue = CurrentUserHandler.RetrieveQueue(switchIdentifier, name);
                            }
                        }
                    }
                }
                else
                {
                    // Without a default non-hunt-group object for the switch, no queue is looked
                    // up or created and null is returned.
                    IHuntgroupNotification huntGroup = CurrentUserHandler.RetrieveDefaultNonHuntGroupObject(switchIdentifier);
                    if (huntGroup != null)
                    {
                        queue = CurrentUserHandler.RetrieveQueue(switchIdentifier, name);
                        if (queue == null)
                        {
                            if (CurrentUserHandler.AddQueue(switchIdentifier, name, huntGroup.GetAgentIdentifier()))
                            {
                                queue = CurrentUserHandler.RetrieveQueue(switchIdentifier, name);
                                // Only a newly created queue gets the flag here. An existing queue
                                // found in this branch keeps whatever flag it already has.
                                queue.NonAgentAssistance = true;
                            }
                        }
                    }
                }
            }

            return queue;
        }

        /// <summary>
        /// Passes the command through to the connector manager. The result is false when there is
        /// no manager.
        /// </summary>
        public bool ExecuteCommand(string switchIpAddress, string commandIdentifier)
        {
            if (_connectionManager != null)
            {
                return _connectionManager.ExecuteCommand(switchIpAddress, commandIdentifier);
            }

            return false;
        }

        /// <summary>
        /// Both overloads delegate to the connector manager, one by switch identifier and one by IP
        /// address. They return false without a manager.
        /// </summary>
        public bool HostAvailable(int switchIdentifier)
        {
            if (_connectionManager != null)
            {
                return _connectionManager.HostAvailable(switchIdentifier);
            }

            return false;
        }

        public bool HostAvailable(IPAddress switchIpAddress)
        {
            if (_connectionManager != null)
            {
                return _connectionManager.HostAvailable(switchIpAddress);
            }

            return false;
        }

        /// <summary>
        /// Resolves the switch's IP address as a string through the data pump. It returns an empty
        /// string without one.
        /// </summary>
        public string HostIPAddress(int switchIdentifier)
        {
            if (_dataPump != null)
            {
                return _dataPump.RetrieveSwitchIPAddress(switchIdentifier);
            }

            return String.Empty;
        }

        /// <summary>
        /// The agent is found by its identifier converted to a string. The method returns true only
        /// when that user's Logon is exactly LOGON.
        /// </summary>
        public bool GetAgentLoggedOn(int switchId, int agentId)
        {
            if (CurrentUserHandler != null)
            {
                UserNotification user = CurrentUserHandler.RetrieveUserByIdentifier(agentId.ToString());
                if (user != null)
                {
                    return (user.Logon == LogonState.LOGON);
                }
            }

            return false;
        }

        /// <summary>
        /// Returns null, not an empty list, when the user handler is unavailable. Callers must
        /// check for null before iterating.
        /// </summary>
        public List<String> GetAgentLoggedOnList(int switchId)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.GetAgentLoggedOnList(switchId);
            }

            return null;
        }

        public List<String> GetAgentLoggedOffList(int switchId)
        {
            if (CurrentUserHandler != null)
            {
                return CurrentUserHandler.GetAgentLoggedOffList(switchId);
            }

            return null;
        }

        /// <summary>
        /// Converts the agent id to a user and uses the user's name to fetch memberships. It
        /// returns null when no user matches the id.
        /// </summary>
        public Collection<MembershipData> GetAgentHuntGroupList(int switchId, int agentId)
        {
            if (CurrentUserHandler != null)
            {
                UserNotification user = CurrentUserHandler.RetrieveUserByIdentifier(agentId.ToString());
                if (user != null)
                {
                    return CurrentUserHandler.GetHuntGroupList(user.Name);
                }
            }

            return null;
        }

        /// <summary>
        /// Mirror of GetAgentHuntGroupList: the hunt group id is resolved to its name, then the
        /// member list is fetched by that name.
        /// </summary>
        public Collection<MembershipData> GetHuntGroupAgentList(int switchId, int huntgroupId)
        {
            if (CurrentUserHandler != null)
            {
                HuntGroupNotification huntGroup = CurrentUserHandler.RetrieveHuntgroupByIdentifier(huntgroupId.ToString());
                if (huntGroup != null)
                {
                    return CurrentUserHandler.GetAgentList(huntGroup.Name);
                }
            }

            return null;
        }

        /// <summary>
        /// Reads and writes go straight to the user handler's flag, which is created on demand if
        /// it does not exist yet.
        /// </summary>
        public bool AllowClearHuntGroupsDiscovered
        {
            get
            {
                return CurrentUserHandler.AllowClearHuntGroupsDiscovered;
            }
            set
            {
                CurrentUserHandler.AllowClearHuntGroupsDiscovered = value;
            }
        }

        public bool AllowClearUsersDiscovered
        {
            get
            {
                return CurrentUserHandler.AllowClearUsersDiscovered;
            }
            set
            {
                CurrentUserHandler.AllowClearUsersDiscovered = value;
            }
        }

        /// <summary>
        /// A plain flag held here. Nothing in this class reads it, so its meaning depends on the
        /// callers.
        /// </summary>
        public bool Discovering
        {
            get
            {
                return _discovering;
            }
            set
            {
                _discovering = value;
            }
        }

        /// <summary>
        /// These and the bulk methods below call the Current* handler getters directly. They do not
        /// test for a missing handler, because the getter builds one on first use.
        /// </summary>
        public bool ClearUsersDiscoveredThisTime(int switchIdentifier)
        {
            return CurrentUserHandler.ClearUsersDiscoveredThisTime(switchIdentifier);
        }

        public bool ClearHuntGroupsDiscoveredThisTime(int switchIdentifier)
        {
            return CurrentUserHandler.ClearHuntGroupsDiscoveredThisTime(switchIdentifier);
        }

        /// <summary>
        /// The congestion figures are passed to the trunk handler unchanged; trunkGroupName and
        /// trunkIdstr identify the group.
        /// </summary>
        public bool UpdateLineGroupCongestion(string trunkGroupName, string trunkIdstr,
                                              int totalTrunks, int administeredTrunks, int usedTrunks)
        {
            return CurrentTrunkHandler.UpdateLineGroupCongestion(trunkGroupName, trunkIdstr, totalTrunks, administeredTrunks, usedTrunks);
        }

        public bool LogOffAgents(int switchIdentifier)
        {
            return CurrentUserHandler.LogOffAgents(switchIdentifier);
        }

        public bool SetHuntGroupsOutOfService(int switchIdentifier)
        {
            return CurrentUserHandler.SetHuntGroupsOutOfService(switchIdentifier);
        }

        /// <summary>
        /// The four public transition methods return false for a null argument. Otherwise they call
        /// the private worker with agentStatus set to true for the agent or agent-hunt-group
        /// direction and false for the reverse.
        /// </summary>
        public bool TransitionFromUserToAgent(ref IUserNotification auser, DateTime eventTime, long transactionValue)
        {
            if (auser != null)
            {
                return TransitionAgent(ref auser, ref eventTime, transactionValue, true);
            }

            return false;
        }

        public bool TransitionFromAgentToUser(ref IUserNotification auser, DateTime eventTime, long transactionValue)
        {
            if (auser != null)
            {
                return TransitionAgent(ref auser, ref eventTime, transactionValue, false);
            }

            return false;
        }

        public bool TransitionFromNonHuntGroupToAgentHuntGroup(ref IHuntgroupNotification anHuntGroup, DateTime eventTime, long transactionValue)
        {
            if (anHuntGroup != null)
            {
                return TransitionHuntGroup(ref anHuntGroup, ref eventTime, transactionValue, true);
            }

            return false;
        }

        public bool TransitionFromAgentHuntGroupToNonHuntGroup(ref IHuntgroupNotification anHuntGroup, DateTime eventTime, long transactionValue)
        {
            if (anHuntGroup != null)
            {
                return TransitionHuntGroup(ref anHuntGroup, ref eventTime, transactionValue, false);
            }

            return false;
        }

        // So we are going to transition a user agent
        private bool TransitionAgent(ref IUserNotification auser, ref DateTime eventTime, long transactionValue, bool agentStatus)
        {
            // Turns a user into an agent or back by removing the entry and adding it again. On
            // success, auser is replaced with the newly added object and its initial state is
            // sent. The method returns false when the call is suppressed as a repeat, when the add
            // fails, or when an exception is logged.
            try
            {
                if (auser != null)
                {
                    lock (transitionLock)
                    {
                        bool perform = false;

                        int userId = auser.GetIdentifier();
                        int switchIdentifier = auser.SwitchIdentifier;
                        string name = auser.Name;
                        string extension = auser.Extension;

                        // _recentTransitions suppresses repeats of the same transition. An entry
                        // older than five seconds, or one carrying a different transaction value,
                        // is replaced and the transition runs. Example: "u1" at t=0 with tx 7; t=3
                        // with tx 7 is skipped; t=3 with tx 8 runs; t=6 with tx 7 runs.
                        if (_recentTransitions.ContainsKey(name))
                        {
                            KeyValuePair<DateTime, long> value = _recentTransitions[name];
                            TimeSpan span = DateTime.Now.Subtract(value.Key);
                            if (span.TotalSeconds > 5.0)
                            {
                                _recentTransitions.Remove(name);
                                perform = true;
                            }
                            else
                            {
                                if (value.Value != transactionValue)
                                {
                                    _recentTransitions.Remove(name);
                                    perform = true;
                                }
                            }
                        }
                        else
                        {
                            perform = true;
                        }

                        // When perform is false, the method leaves the lock without acting and
                        // falls through to return false.
                        if (perform)
                        {
                            // The entry is recorded before removal and re-adding. A transition
                            // whose add fails therefore still blocks an identical retry for five
                            // seconds.
                            _recentTransitions.Add(name, new KeyValuePair<DateTime, long>(DateTime.Now, transactionValue));

                            RemoveAgentType removeType = RemoveAgentType.USER;
                            if (agentStatus)
                            {
                                removeType = RemoveAgentType.AGENT;
                            }

                            // Removal is temporary and marked PENDING_STATE. The type removed is
                            // the one being transitioned to, so the user handler can tell this
                            // apart from a real deletion.
                            RemoveUser(auser.SwitchIdentifier, userId, name, true, removeType, RemoveAgentContext.PENDING_STATE);

                            object obj = null;
                            if (agentStatus)
                            {
                                // Builds the add message that AddUser receives as its agent data.
                                // The user's name is passed as both name arguments, with an empty
                                // string in the same position for both directions.
                                obj = CurrentDataPump.Encoder.GenerateAddAgentMessage(switchIdentifier, name, name, extension, false, "", eventTime);
                            }
                            else
                            {
                                obj = CurrentDataPump.Encoder.GenerateAddUserMessage(switchIdentifier, name, name, extension, false, "", eventTime);
                            }

                            UserAgentState state = UserAgentState.NOTKNOWN;
                            if (agentStatus)
                            {
                                state = UserAgentState.LOGGED_ON;
                            }
                            else
                            {
                                state = UserAgentState.LOGGED_OFF;
                            }

                            // Goes through AddUser, so the CanbeAdded switch filter applies here
                            // too. A refused switch gives an empty result and the transition
                            // returns false.
                            string result = AddUser(switchIdentifier, eventTime, name, extension, state, obj, false);
                            if (!String.IsNullOrEmpty(result))
                            {
                                // Swaps the caller's reference for the new object, which is looked
                                // up by the returned identifier string. The same string is then
                                // parsed as the numeric id.
                                auser = GetUserObjectByIdentifier(result);

                                userId = Int32.Parse(result);
                                SendInitialState(switchIdentifier, userId, name, eventTime, transactionValue);

                                return true;
                            }

                            return false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception, including a parse failure on a non-numeric identifier, is logged
                // here and the method returns false.
                TraceLogger.LogException(exc);
            }

            return false;
        }

        /// <summary>
        /// First sends the user's hunt-group membership, then looks the user up again. It asks each
        /// connector on the same switch to reset that user's state. When no connector accepts,
        /// LOGON is applied to the user object directly.
        /// </summary>
        public void SendInitialState(int switchIdentifier, int userIdentifier, string userName, DateTime eventTime, long transactionValue)
        {
            SendHuntGroupMembership(switchIdentifier, userIdentifier, eventTime, transactionValue);

            IUserNotification auser = GetUserObjectByIdentifier(userIdentifier.ToString());

            if (auser != null)
            {
                bool found = false;

                // Every connector is visited, and a success from any one of them sets found.
                // Connectors for other switches are skipped.
                foreach (ICommonConnector cnc in CurrentConnectionManager)
                {
                    if (cnc != null)
                    {
                        if (cnc.SwitchIdentifier == switchIdentifier)
                        {
                            if (cnc.ResetCurrentState(userName, auser.AGENT))
                            {
                                found = true;
                            }
                        }
                    }
                }

                if (!found)
                {
                    auser.ApplyState(UserState.LOGON, eventTime, transactionValue, false);
                }
            }
        }

        // So we are going to transition a hunt group between agent and non-agent
        private bool TransitionHuntGroup(ref IHuntgroupNotification anHuntGroup, ref DateTime eventTime, long transactionValue, bool agentStatus)
        {
            // Same remove-then-add approach as TransitionAgent, but with no repeat suppression:
            // each call performs the transition. Any exception makes the method return false.
            try
            {
                if (anHuntGroup != null)
                {
                    lock (huntGroupTransitionLock)
                    {
                        int huntGroupId = anHuntGroup.GetIdentifier();
                        int switchIdentifier = anHuntGroup.SwitchIdentifier;
                        string name = anHuntGroup.Name;
                        string extension = anHuntGroup.Extension;
                        // Distributed is read before removal so that the re-added hunt group keeps
                        // the same setting.
                        bool distributed = anHuntGroup.Distributed;

                        RemoveHuntGroupType removeType = RemoveHuntGroupType.NON_HUNT_GROUP;
                        if (agentStatus)
                        {
                            removeType = RemoveHuntGroupType.AGENT_HUNT_GROUP;
                        }

                        // Removal is marked PENDING_STATE, with the type taken from agentStatus,
                        // so the user handler can tell this apart from a real deletion.
                        RemoveHuntGroup(switchIdentifier, huntGroupId, anHuntGroup.Name, removeType, RemoveHuntGroupContext.PENDING_STATE);

                        object obj = null;
                        if (agentStatus)
                        {
                            // The encoded message and the state passed to AddHuntGroup below carry
                            // the same AgentHuntGroupState. A mismatch between them would add the
                            // hunt group in one state with data describing the other.
                            obj = CurrentDataPump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, name, extension, AgentHuntGroupState.AGENT, eventTime);
                        }
                        else
                        {
                            obj = CurrentDataPump.Encoder.GenerateAddHuntGroupMessage(switchIdentifier, name, extension, AgentHuntGroupState.NON_HUNTGROUP, eventTime);
                        }

                        AgentHuntGroupState state = AgentHuntGroupState.UNKNOWN;
                        if (agentStatus)
                        {
                            state = AgentHuntGroupState.AGENT;
                        }
                        else
                        {
                            state = AgentHuntGroupState.NON_HUNTGROUP;
                        }

                        // Goes through AddHuntGroup and its CanbeAdded filter. Unlike
                        // TransitionAgent, the caller's reference is not replaced with the new
                        // object.
                        string result = AddHuntGroup(switchIdentifier, eventTime, name, extension, distributed, state, obj, false);
                        if (!String.IsNullOrEmpty(result))
                        {
                            return true;
                        }

                        return false;
                    }
                }
            }
            catch
            {
            }
            
            return false;
        }

        /// <summary>
        /// Resets per-switch state in the handlers and the reason list, but only those already
        /// created. The field checks stop Reset from building empty handlers through the lazy
        /// getters.
        /// </summary>
        public void Reset(int switchIdentifier)
        {
            if (_userHandler != null)
                CurrentUserHandler.Reset(switchIdentifier);

            if (_trunkHandler != null)
                CurrentTrunkHandler.Reset(switchIdentifier);

            if (_voicemailHandler != null)
                CurrentVoicemailHandler.Reset(switchIdentifier);

            if (_reasonList != null)
                CurrentReasonList.Reset(switchIdentifier);

            if (_parkHandler != null)
                CurrentParkHandler.Reset(switchIdentifier);

            if (_arsHandler != null)
                CurrentARSHandler.Reset(switchIdentifier);
        }

        /// <summary>
        /// Returns false when there is no connection manager or the switch identifier is -1, the
        /// value RetrieveSwitchIdentifier gives without a data pump.
        /// </summary>
        private bool CanbeAdded(int switchIdentifier)
        {
            bool val = false;

            if (!(CurrentConnectionManager == null || switchIdentifier == -1))
            {
                // Managed switches always pass. An unmanaged switch passes only when SCN lookup
                // data is kept. Example: with DiscardSCNLookupData true and switch 12 unmanaged,
                // additions for switch 12 are refused.
                if (CurrentConnectionManager.IsManagedSwitch(switchIdentifier) || !_discardSCNLookupData)
                {
                    val = true;
                }
            }

            return val;
        }

        /// <summary>
        /// Keyed by user name; each value holds the time of the last transition and its transaction
        /// value. Entries are replaced only when the same name transitions again, and they are read
        /// and written under transitionLock.
        /// </summary>
        private Dictionary<String, KeyValuePair<DateTime, long>> _recentTransitions = new Dictionary<string, KeyValuePair<DateTime, long>>();

        /// <summary>
        /// The shared instance is written only inside CreateInstance's lock and is declared
        /// volatile.
        /// </summary>
        private static volatile DeviceHandler _instance = null;
        private static object _deviceHandlerLock = new object();
    }
}
