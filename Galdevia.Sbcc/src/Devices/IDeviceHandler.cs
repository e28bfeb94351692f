using System;
using System.Net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Database;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   Enumeration indicating the status when updating the state of
    ///   a user or hunt group e.g. the state is being initialised,
    ///   awaiting a new state from the rest of the system, the
    ///   state is pending to an actual database update, the state
    ///   is being sent to the rest of the system or the state
    ///   is being applied.
    /// </summary>
    public enum StateCondition
    {
        /// <summary>
        /// Default member with value zero, so a StateCondition field that was never assigned reads
        /// as Unknown.
        /// </summary>
        Unknown,
        Initializing,
        AwaitingNewState,
        /// <summary>
        /// Pending sits between AwaitingNewState and Sending in declaration order, so any code
        /// comparing these values numerically depends on this order being kept.
        /// </summary>
        Pending,
        Sending,
        Set,
        None,
        UNKNOWN = Unknown,
    }

    /// <summary>
    ///   Enumeration indicating whether the agent has been discovered and mapped to a user
    ///   to indicate that the object has been removed from the switch.
    /// </summary>
    public enum RemoveAgentType
    {
        /// <summary>
        ///   Removal type is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///   The database identifier is used to identify the agent
        ///   to be deleted. This is used when the switch reports that
        ///   an agent with a specific extension does not exist.
        /// </summary>
        DatabaseIndex,

        /// <summary>
        ///   An identifier is known
        /// </summary>
        Agent,

        /// <summary>
        ///   An extension is known
        /// </summary>
        Extension,
        USER,
        Deleted,
        Removed,
        AgentRename,
        ExtensionRename,
        AGENT = Agent,
    }

    /// <summary>
    ///   Enumeration indicating reason that this agent is considered to
    ///   be removed by discovery.
    /// </summary>
    public enum RemoveAgentContext
    {
        /// <summary>
        ///   The reason that the agent is being removed is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///   The database contains knowledge of a DN that does not
        ///   belong to an agent, the agent is marked for deletion.
        /// </summary>
        DatabaseContainsUnknownAgent,

        /// <summary>
        ///   The database contains knowledge of a DN that belongs
        ///   to an agent that has not been discovered this time, the
        ///   agent is marked for deletion.
        /// </summary>
        DatabaseContainsUndiscoveredAgent,

        /// <summary>
        ///   The switch is reporting that the agent has been removed
        ///   and so the agent should be marked for deletion.
        /// </summary>
        SwitchReportsAgentAsRemoved,

        /// <summary>
        ///   The agent is being removed to simplify the processing
        ///   of an agent replacement.
        /// </summary>
        RemovalPriorToReplace,

        /// <summary>
        ///   The agent is being removed due to an indication from
        ///   an external programs that manipulates a directory.
        /// </summary>
        DirectoryRemovalIndication,

        /// <summary>
        ///   The agent already exists in the agent list, but
        ///   its name has changed, so remove the existing
        ///   agent.
        /// </summary>
        RemoveRenamedAgent,
        PENDING_STATE,
        SHUTDOWN,
        CPCRESET,
        OUT_OF_SERVICE,
        EXTENSION_UNASSIGN,
        NETWORK_DESTROYED,
        BACKUP_COMPLETE,
        Directory,
        DirectoryNameChange,
    }

    /// <summary>
    ///   Enumeration indicating whether the user has been discovered and mapped to
    ///   identifying the hunt group to continue the process of removing the user
    ///   from the hunt group.
    /// </summary>
    public enum RemoveHuntGroupType
    {
        /// <summary>
        ///   Removal type is not known.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///   The database identifier is used to identify the hunt group
        ///   containing the user to be removed.
        /// </summary>
        DatabaseIndex,

        /// <summary>
        ///   The user is removed from the specified agent hunt group.
        /// </summary>
        AgentHuntGroup,

        /// <summary>
        ///   The user is removed from the specified non agent hunt group.
        /// </summary>
        NonAgentHuntGroup,

        /// <summary>
        ///   The user is removed from an unknown hunt group.
        /// </summary>
        UnknownHuntGroup,

        /// <summary>
        ///   The hunt group is being removed.
        /// </summary>
        DeleteHuntGroup,

        /// <summary>
        ///   The hunt group already exists in the hunt group list, but
        ///   its name has changed, so remove the existing
        ///   hunt group.
        /// </summary>
        RenamedHuntGroup,
        NON_HUNT_GROUP,
        ExplicitDelete,
        LogOff,
        Removed,
        AgentRename,
        ExtensionRename,
        AGENT_HUNT_GROUP = AgentHuntGroup,
    }

    /// <summary>
    ///   Enumeration indicating reason that a user is to be removed from
    ///   a hunt group.
    /// </summary>
    public enum RemoveHuntGroupContext
    {
        /// <summary>
        ///   The reason that the user is being removed from the hunt group
        ///   is unknown.
        /// </summary>
        Unknown = 0,

        /// <summary>
        ///   The database contains knowledge of a hunt group that does not exist,
        ///   the hunt group is marked for deletion.
        /// </summary>
        DatabaseContainsUnknownHuntgroup,

        /// <summary>
        ///   The database contains knowledge of a hunt group that is not on
        ///   the switch, the hunt group is marked for deletion.
        /// </summary>
        DatabaseContainsUndiscoveredHuntGroup,

        /// <summary>
        ///   The database contains knowledge of an agent that is not on
        ///   the switch, the pseudo hunt group is marked for deletion.
        /// </summary>
        DatabaseContainsUndiscoveredAgent,

        /// <summary>
        ///   The database contains knowledge of an extension that is not
        ///   on the switch, the pseudo hunt group is marked for deletion.
        /// </summary>
        DatabaseContainsUnknownAgent,

        /// <summary>
        ///   The switch is reporting that the hunt group has been removed
        ///   and so the hunt group should be marked for deletion.
        /// </summary>
        SwitchReportsHuntGroupAsRemoved,

        /// <summary>
        ///   The switch is reporting that the agent has been removed
        ///   and so the pseudo hunt group should be marked for deletion.
        /// </summary>
        SwitchReportsAgentAsRemoved,

        /// <summary>
        ///   The user is being removed to simplify the processing
        ///   of a user replacement.
        /// </summary>
        RemovalPriorToReplace,

        /// <summary>
        ///   The user is being removed due to an indication from
        ///   an external program that manipulates a directory.
        /// </summary>
        DirectoryRemovalIndication,

        /// <summary>
        ///   The hunt group is being removed as it is not a CCR hunt
        ///   group and the configuration indication indicates that
        ///   non CCR hunt groups should not be discovered.
        /// </summary>
        NotDiscoveredExplicitDelete,

        /// <summary>
        ///   The hunt group is being removed as not hunt group
        ///   agents cannot be members of the hunt groups.
        /// </summary>
        NonAgentHuntGroup,

        /// <summary>
        ///   The hunt group already exists in the hunt group list, but
        ///   its name has changed, so remove the existing
        ///   hunt group.
        /// </summary>
        RemoveRenamedHuntGroup,

        /// <summary>
        ///   The agent already exists in the agent list, but
        ///   its name has changed, so remove the existing
        ///   agent.
        /// </summary>
        RemoveRenamedAgent,

        /// <summary>
        ///   The hunt group was discovered, but it is not a CCR hunt
        ///   group, so it should not be stored
        /// </summary>
        RemoveNonCCRHuntGroup,

        /// <summary>
        ///   The agent has transitioined from an agent to a user, so
        ///   manage the changes accordingly
        /// </summary>
        TransitionFromAgentToUser,
        PENDING_STATE,
        AGENT_GONE,
        PROCESS_SHUTDOWN,
        CPC_RESET,
        OUT_OF_SERVICE,
        EXTENSION_UNASSIGN,
        NETWORK_DESTROYED,
        BACKUP_COMPLETE,
        LogOn,
        LogOff,
        LinkDown,
        Directory,
        DirectoryNameChange,
        UserDirectoryNameChange,
    }

    /// <summary>
    /// The agent or extension role of a user, together with the source that decided it: enforced,
    /// extension, directory or default.
    /// </summary>
    public enum UserAgentState
    {
        /// <summary>
        /// Value zero, so a user whose role has not yet been decided reads as Unknown.
        /// </summary>
        Unknown,
        /// <summary>
        /// EnforcedAgent and ForceExtension set the role outright, while the SetBy values record
        /// which source supplied it.
        /// </summary>
        EnforcedAgent,
        Agent,
        AgentSetByExtension,
        AgentSetByDirectory,
        HonoraryAgentSetByExtension,
        ExtensionSetByDefault,
        ExtensionSetByExtension,
        ExtensionSetByDirectory,
        ForceExtension,
        LOGGED_OFF,
        NONAGENT,
        NONAGENT_EXT_ASSIGN,
        RESERVED,
        RTCE_NONAGENT,
        REGULAR_EXTENSION,
        USER,
        LoggedOut,
        BLANK,
        EXTENSION_USER,
        Csr,
        NonAgentUser,
        CSR,
        AGENT_UNAVAILABLE,
        CSR_AVAILABLE,
        AGENT_AVAILABLE,
        LOGGING_OUT,
        NOT_AGENT,
        AGENT_NONE,
        NOTKNOWN = Unknown,
        // an agent logged on at an extension; an agent not logged on keeps the plain agent role
        AGENT_LOGGED_ON = AgentSetByExtension,
        AGENT_LOGGED_OFF = Agent,
        LOGGED_ON = AGENT_LOGGED_ON,
        // a CSR (agent) user as the directory (CONSOLE) or the extension (EXTENSION_CONSOLE) marks it
        CONSOLE = AgentSetByDirectory,
        EXTENSION_CONSOLE = AgentSetByExtension,
        LoggedOn = LOGGED_ON,
        unknown = Unknown,
        AGENT = Agent,
    }

    /// <summary>
    /// Selects which database add, delete or membership message a notification carries.
    /// </summary>
    public enum MembershipNotificationType
    {
        /// <summary>
        /// Value zero, the default for a notification type that was never set.
        /// </summary>
        Unknown,

        /// <summary>
        ///   A new user is to be added to the database.
        /// </summary>
        User,

        /// <summary>
        ///   A new agent is to be added to the database.
        /// </summary>
        Agent,

        /// <summary>
        ///   A new user is to be deleted from the database.
        /// </summary>
        DeleteUser,

        /// <summary>
        ///   A new agent is to be deleted from the database.
        /// </summary>
        DeleteAgent,

        /// <summary>
        ///   An single agent membership message needs to be sent.
        /// </summary>
        SingleMembership,

        /// <summary>
        ///   A new local hunt group is to be added to the database.
        /// </summary>
        LocalHuntgroup,

        /// <summary>
        ///   A new distributed hunt group is to be added to the database.
        /// </summary>
        DistributedHuntgroup,

        /// <summary>
        ///   A new hunt group is to be deleted from the database.
        /// </summary>
        DeleteHuntgroup,

        /// <summary>
        ///   An agent hunt group membership message needs to be sent.
        /// </summary>
        HuntgroupMembership,

        /// <summary>
        ///   Directory notification.
        /// </summary>
        Directory,
        LinkMemberToHuntGroup,
        Delete,
        AddDistributionHG,
        AddHG,
        DeleteCsrUser,
        AddCsrUser,
        AddUser,
        DISCOVERY_START,
        HUNTGROUP_ADDED,
        HUNTGROUP_UPDATED,
        HUNTGROUP_REMOVED,
        USER_ADDED,
        USER_UPDATED,
        AGENT_REMOVED,
        USER_REMOVED,
        NIGHTSERVICE,
        HELP,
        DIRECTORYENTRYUPDATE,
        DIRECTORYMERGE,
        SINGLE_MEMBERSHIP = SingleMembership,
        HUNTGROUP_MEMBERSHIP = HuntgroupMembership,
    }

    /// <summary>
    ///   Enumeration indicating the logon state of a user.
    /// </summary>
    public enum LogonState
    {
        /// <summary>
        /// Value zero, so a logon state that has not been reported reads as neither logged on nor
        /// logged off.
        /// </summary>
        Unknown,
        LoggedOn,
        LoggedOff,
        NOT_FOUND,
        LOGON_IN,
        LOGON_OUT,
        OFF,
        NONE,
        // the device code's names for the logon the user notification keeps
        LOGGEDIN = LoggedOn,
        LOGGEDOUT = LoggedOff,
        LOGON = LoggedOn,
        UNKNOWN = Unknown,
        LOGGED_ON = LoggedOn,
        LOGGED_OFF = LoggedOff,
    }

    /// <summary>
    /// The kinds of change reported for a user, covering ready, do not disturb, logon and logoff,
    /// forwarding, after call work and busy states.
    /// </summary>
    public enum UserChangeType
    {
        /// <summary>
        /// Value zero, the default when no change kind has been set.
        /// </summary>
        Unknown,
        UserReady,
        UserInvokedDoNotDisturb,
        UserReleasedDoNotDisturb,
        UserLoggedOn,
        UserLoggedOffByUser,
        /// <summary>
        /// Logoff changes are split three ways: logged off by the user, logged off with no user,
        /// and logged off through knowledge.
        /// </summary>
        UserLoggedOffNoUser,
        UserLoggedOffKnowledge,
        UserForwardingOn,
        UserForwardingOff,
        UserStateChange,
        UserCallStateChange,
        /// <summary>
        /// Trunk state changes are also reported through this user change enumeration.
        /// </summary>
        TrunkStateChange,
        UserAfterCallWork,
        /// <summary>
        /// After call work entered because of busy wrapup is a separate value from ordinary after
        /// call work, so the two can be handled differently.
        /// </summary>
        UserAfterCallWorkDueToBusyWrapup,
        UserReleasedAfterCallWork,
        UserInvokedDoNotDisturbReasonChange,
        UserBusy,
        LOGON,
        ChangeToLoggedOff,
        ChangeToSwitched,
        ChangeToLoggedOn,
        ChangeToACWHasOverride,
        ChangeToACWHasNoOverride,
        ChangeToBusy,
        ChangeToDoNotDisturbHasOverride,
        ChangeToDoNotDisturbOverride,
        ChangeToAvailable,
        None,
        AccountStateChange,
    }

    // Enumeration indicating the state of receiving wrapup events from the
    // switch.
    public enum WrapupState
    {
        /// <summary>
        /// Value zero, the state before any wrapup event has been received.
        /// </summary>
        Unknown,
        /// <summary>
        /// Declared in the order entering, exiting, exited, which is the order of a busy wrapup
        /// cycle.
        /// </summary>
        AgentEnteringBusyWrapup,
        AgentExitingBusyWrapup,
        AgentExitedBusyWrapup,
        Active,
    }

    /// <summary>
    ///   IDecviceHandler is the definition of a class of methods to process scn device state.
    /// </summary>
    public interface IDeviceHandler
    {
        /// <summary>
        /// Handler for a single switch model. Its lookups take a switch identifier, so one instance
        /// covers every connected switch.
        /// </summary>
        IBaseDataPump DataPump { get; }
        IUserHandler UserHandler { get; }
        ITrunkHandler TrunkHandler { get; }
        IVoicemailHandler VoicemailHandler { get; }
        IReasonList ReasonList { get; }
        IConfigurationSettings CurrentConfiguration { get; }

        /// <summary>
        /// Maps a switch IP address to its numeric switch identifier; RetrieveSwitchName maps an
        /// identifier back to a name.
        /// </summary>
        int RetrieveSwitchIdentifier(string ipAddress);
        string RetrieveSwitchName(int switchIdentifier);

        /// <summary>
        ///   Cause a hunt group to be deleted from the database. The relevant indicator
        ///   will be manipulated to indicate that the hunt group has been deleted from
        ///   the switch but so that it remains in the switch. Any users that are members of
        ///   this hunt group will also be removed from this hunt group.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="huntgroupId"></param>
        /// <param name="huntgroupName"></param>
        /// <param name="isHG"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        bool RemoveHuntGroup(int switchIdentifier,
                             int huntgroupId, string huntgroupName, RemoveHuntGroupType isHG, RemoveHuntGroupContext context);

        /// <summary>
        /// Removes every member of one hunt group. The context records why, so the database update
        /// can be traced to its cause.
        /// </summary>
        bool RemoveUsersFromHuntGroup(int switchIdentifier, int huntgroupId, RemoveHuntGroupContext context);

        /// <summary>
        /// Returns a string identifier for the user. The force flag allows the add to go ahead even
        /// when the stored state would otherwise block it.
        /// </summary>
        string AddUser(int switchIdentifier, DateTime eventTime,
                       string userName, string userExtension, UserAgentState agent, object userItem, bool force);
        /// <summary>
        /// The transaction value is passed with each state message, so later messages can be
        /// matched to the state they follow.
        /// </summary>
        void SendInitialState(int switchIdentifier, int agentIdentifer,
                              string userName, DateTime eventTime, long transactionValue);
        /// <summary>
        /// The temporary flag allows a removal that is not final. The type and context say how the
        /// agent is identified and why it is being removed.
        /// </summary>
        bool RemoveUser(int switchIdentifier, int agentId, string userName, bool temporary,
                        RemoveAgentType isAgent,
                        RemoveAgentContext context);

        /// <summary>
        /// Sends the hunt group membership of one agent; the transaction value ties it to a
        /// particular state update.
        /// </summary>
        bool SendHuntGroupMembership(int switchIdentifier, int agentId, DateTime eventTime, long transactionValue);

        string AddVoicemail(int switchIdentifier,
                            string voicemailName, object voicemailItem);

        /// <summary>
        /// The xmlData payload is passed through untyped; its format is known only to the
        /// implementing class.
        /// </summary>
        bool SetUserLogonState(int switchIdentifier, DateTime eventTime,
                               string userName, string userExtension, object xmlData);

        /// <summary>
        /// The hunt group and the user may belong to different switches, so each carries its own
        /// switch identifier.
        /// </summary>
        bool AddUserToHuntGroup(int huntGroupSwitchIdentifier, string huntGroupName,
                                int userSwitchIdentifier, string userName, DateTime eventTime, object huntGroupObject, bool force);
        /// <summary>
        /// The distributed flag separates local from distributed hunt groups, matching the two hunt
        /// group notification types.
        /// </summary>
        string AddHuntGroup(int switchIdentifier, DateTime eventTime,
                            string huntGroupName, string huntGroupExtension, bool distributed, AgentHuntGroupState agentHuntGroup, object huntgroupItem, bool force);
        bool AddHuntGroupState(int switchIdentifier, DateTime eventTime,
                               string huntGroupName, HuntgroupServiceMode huntgroupServiceMode, object huntGroupStateData, bool force);
        /// <summary>
        /// Removal can be done by name or, in the overload below, by database identifiers; the
        /// context gives the reason in both cases.
        /// </summary>
        bool RemoveUserFromHuntGroup(int switchIdentifier,
                                     string huntGroupName, string userName, RemoveHuntGroupContext context);
        bool RemoveUserFromHuntGroup(int switchIdentifier,
                                     int huntGroupId, int userId, RemoveHuntGroupContext context);
        /// <summary>
        /// Removes the user from every hunt group on the switch, for example when the agent itself
        /// is being removed.
        /// </summary>
        bool RemoveUserFromAllHuntGroups(int switchIdentifier,
                                             int userId, RemoveHuntGroupContext context);
        /// <summary>
        /// Membership check by switch and name; the overload below checks by identifiers alone.
        /// </summary>
        bool GetUserIsHuntGroupMember(int huntGroupSwitchIdentifier,
                                      string huntGroupName, int userSwitchIdentifier, string userName);
        bool GetUserIsHuntGroupMember(int huntGroupIdentifier, int userIdentifier);
        /// <summary>
        /// Sets membership on or off instead of adding or removing the member. The agentHuntGroup
        /// value records how the group's agent status was determined.
        /// </summary>
        bool ToggleUserInHuntGroup(int huntGroupSwitchIdentifier,
                                   string huntGroupName, int userSwitchIdentifier, string userName,
                                   bool enabled,
                                   AgentHuntGroupState agentHuntGroup,
                                   DateTime eventTime, long transactionValue, bool force);

        /// <summary>
        /// The scnSwitchIdentifier is kept separate from switchIdentifier, since a trunk may be
        /// reported by one switch on behalf of another in the network.
        /// </summary>
        bool AddTrunkGroup(int switchIdentifier, int scnSwitchIdentifier,
                                string trunkName, string trunkType,
                                string hostIdentifier, bool voip, object trunkItem
                                );
        bool AddTrunkChannel(int switchIdentifier, int scnSwitchIdentifier,
                             string trunkName, string channelName, string hostIdentifier,
                             bool voip, object channelItem);

        /// <summary>
        /// Returns false when the name is not found, and in that case the out value is not
        /// meaningful.
        /// </summary>
        bool GetUserId(int switchIdentifier, string name, out int value);
        string GetAgentName(int agentId);
        string GetHuntGroupName(int hgId);
        string GetTrunkId(int switchIdentifier, string Name);
        /// <summary>
        /// allowNonHuntGroup widens the lookup to include groups that are not agent hunt groups.
        /// </summary>
        bool GetHuntGroupId(int switchIdentifier, string name, bool allowNonHuntGroup,
                            out int value);
        /// <summary>
        ///   Should no longer be used.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="name"></param>
        /// <param name="hostIdentifier"></param>
        /// <returns></returns>
        ITrunkNotification GetTrunkObject(int switchIdentifier,
                                          string name, string hostIdentifier);

        /// <summary>
        /// Resolves a user notification by switch and name. The overloads below resolve by
        /// extension, by a CSTA identifier list or by stored identifier.
        /// </summary>
        IUserNotification GetUserObject(int switchIdentifier, string name);
        IUserNotification GetUserObjectByExtension(string extension);
        /// <summary>
        /// Takes a list of CSTA identifiers, because a device in a CSTA event can be identified in
        /// more than one way.
        /// </summary>
        IUserNotification GetUserNotification(int switchIdentifier, Collection<CSTASimpleIdentifier> list);
        BaseNotification GetTrunkNotification(int switchIdentifier, string name);
        BaseNotification GetTrunkNotification(int switchIdentifier, Collection<CSTASimpleIdentifier> list);
        BaseNotification GetTrunkNotificationByHostIdentifier(int switchIdentifier,
                                                              string trunkName, string hostIdentifier);
        IVoicemailNotification GetVoicemailObject(int switchIdentifier, string Name);
        IParkNotification GetParkObject(int switchIdentifier, string Name);
        IARSNotification GetARSObject(int switchIdentifier, string Name);
        /// <summary>
        /// The event time is passed in, so the queue object can be created or updated with that
        /// timestamp.
        /// </summary>
        IQueueNotification GetQueueObject(int switchIdentifier, DateTime eventTime, string Name);
        /// <summary>
        /// Fallback trunk used when a call arrives on a trunk that cannot be resolved; it matches
        /// the unknownTrunk notification type.
        /// </summary>
        ITrunkNotification GetUnknownTrunkObject(int switchIdentifier);
        IHuntgroupNotification GetHuntGroupObject(int switchIdentifier, string Name);
        // Overload for the main backdoor routine, as the payload will
        // provide the additional parameters.
        IUserNotification GetUserObject(int switchIdentifier,
                                string userName, int defaultExtension,
                                int module, int port, string ipAddress, string macAddress,
                                LogonState logonState, bool allowFailure);
        /// <summary>
        /// String and integer overloads exist side by side; identifiers are stored in both forms on
        /// the notifications.
        /// </summary>
        IUserNotification GetUserObjectByIdentifier(string identifier);
        IUserNotification GetUserObjectByIdentifier(int identifier);
        ITrunkNotification GetTrunkObjectByIdentifier(string identifier);
        IHuntgroupNotification GetHuntgroupObjectByIdentifier(string identifier);
        IHuntgroupNotification GetHuntgroupObjectByIdentifier(int identifier);
        IVoicemailNotification GetVoicemailObjectByIdentifier(string identifier);

        /// <summary>
        /// The command is sent to the switch with the given IP address; the return value reports
        /// whether it was executed.
        /// </summary>
        bool ExecuteCommand(string switchIPAddress, string commandIdentifier);
        /// <summary>
        /// Availability can be checked by switch identifier or by IP address.
        /// </summary>
        bool HostAvailable(int switchIdentifier);
        bool HostAvailable(IPAddress switchIPAddress);
        String HostIPAddress(int switchIdentifier);

        /// <summary>
        /// The logged-on and logged-off lists return agent names as strings, not identifiers.
        /// </summary>
        bool GetAgentLoggedOn(int switchId, int agentId);
        List<string> GetAgentLoggedOnList(int switchId);

        List<string> GetAgentLoggedOffList(int switchId);

        /// <summary>
        /// Lists the hunt groups an agent belongs to; GetHuntGroupAgentList below gives the reverse
        /// view.
        /// </summary>
        Collection<MembershipData> GetAgentHuntGroupList(int switchId, int agentId);

        Collection<MembershipData> GetHuntGroupAgentList(int switchId, int huntgroupId);


        /// <summary>
        /// These flags control whether the per-discovery markers may be cleared, and whether a
        /// discovery pass is in progress.
        /// </summary>
        bool AllowClearHuntGroupsDiscovered { get; set; }
        bool AllowClearUsersDiscovered { get; set; }
        bool Discovering { get; set; }

        /// <summary>
        /// Clears the DiscoveredThisTime markers before a new pass, so items not found again can be
        /// told apart as undiscovered.
        /// </summary>
        bool ClearUsersDiscoveredThisTime(int switchIdentifier);
        bool ClearHuntGroupsDiscoveredThisTime(int switchIdentifier);

        /// <summary>
        /// Congestion is given as counts of total, administered and used trunks for one trunk
        /// group.
        /// </summary>
        bool UpdateLineGroupCongestion(string trunkGroupName, string trunkIdstr,
            int totalTrunks, int administeredTrunks, int usedTrunks);

        /// <summary>
        /// Logs off every agent on the switch.
        /// </summary>
        bool LogOffAgents(int switchIdentifier);
        /// <summary>
        ///   Mark all of the group in the system as being out of service. This is
        ///   typically used when an IP Office has been detected to go out of service and with
        ///   RTCE being used as a client then the group notifications will indicate that
        ///   there is no problem with the system.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        bool SetHuntGroupsOutOfService(int switchIdentifier);

        /// <summary>
        /// Default identifiers used for an agent or hunt group that cannot be resolved.
        /// </summary>
        int GetDefaultNonAgentId(int switchIdentifier);
        int GetDefaultNonHuntGroupId(int switchIdentifier);

        /// <summary>
        /// The notification is passed by ref because the transition may replace it with a new
        /// object of the other kind.
        /// </summary>
        bool TransitionFromUserToAgent(ref IUserNotification auser, DateTime eventTime, long transactionValue);
        bool TransitionFromAgentToUser(ref IUserNotification auser, DateTime eventTime, long transactionValue);
        bool TransitionFromNonHuntGroupToAgentHuntGroup(ref IHuntgroupNotification anHuntGroup, DateTime eventTime, long transactionValue);
        bool TransitionFromAgentHuntGroupToNonHuntGroup(ref IHuntgroupNotification anHuntGroup, DateTime eventTime, long transactionValue);
        /// <summary>
        /// Clears the state held for one switch; the other switches keep theirs.
        /// </summary>
        void Reset(int switchIdentifier);
    }
}
