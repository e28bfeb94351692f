/*
 * Turns switch directory notifications, extension updates, call events and licence events into
 * updates of the device handler's user and hunt-group model. Directory notifications are wrapped
 * in an ASyncCallStateManagement item and queued. When the item is handled, its membership type
 * picks the handler that runs. Each directory handler changes the model only while a data pump is
 * present, and logs any exception instead of rethrowing it. An extension update decides, from the
 * extension's idle state and the user's service state, whether to assign the extension to the
 * state object or only mark its data as available; the queued call, directory and licence handlers
 * complete their state object and drop its references afterwards, even after a failure.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Remoting.Messaging;

using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.IPOffice.Sessions;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;

using data;
using data.enums;
using data.objects;
using static data.objects.Directory;

using comm;
using System.Threading;


namespace Galdevia.Sbcc.IPOffice.Decoding
{
    public partial class SSIDecoder : data.DataObjectListener, comm.ConnectionListener
    {
        #region Call state management

        /// <summary>
        /// Reads an extension's user details and idle state, then either assigns the extension
        /// through stateInfo or only flags stateInfo's data as available. Both paths revive the
        /// queue and return true; false comes back only when an exception is caught. When the
        /// caller passes a null userObject, it is filled from the device handler, so the caller
        /// sees the looked-up user. userChange is passed on unchanged.
        /// </summary>
        private bool ProcessExtensionUpdate(ASyncCallStateManagement stateInfo, int switchIdentifier, string huntgroupName,
            ref IUserNotification userObject, ref UserChangeType userChange, data.objects.Extension anExtension, DateTime eventTime, uint transactionValue)
        {
            bool assignExtension;
            try
            {
                // Assignment is the default. It is turned off only by some idle states when the
                // user is not in service, or by idle state 1 when the user is in service and has
                // neither DND value 2 nor a BNA reason code. A BNA reason code later turns it back
                // on.
                assignExtension = true;
                var module = -1;
                var port = -1;
                var channel = -1;
                string moduleText = string.Empty;
                string portText = string.Empty;
                var idle = false;
                var idleAfterStateChange = false;
                // Stays true for every idle state except 15, the only case that clears it.
                var acwDueToBusyWrapup = true;
                var dndOn = false;
                var busyWrapupAsBusy = false;
                // Stays -1 unless the extension carries a BNA reason code, whose integer value
                // then replaces it.
                var bnaReasonCode = -1;
                var userName = string.Empty;
                var userNumber = string.Empty;
                var connectedDevice = "";
                var isT = false;
                var isIPDect = false;
                var isD100 = false;

                // The -1 module, port and channel defaults are replaced by the out values, and the
                // three device flags are copied onto the user object below.
                ExtensionView.extractModuleandPortFromExtension(anExtension, out module, out port, out channel, out moduleText, out portText, out isT, out isIPDect, out isD100);
                if (anExtension != null)
                {
                    if (anExtension.getUserName() != null)
                    {
                        userName = anExtension.getUserName().ToString();
                    }
                    if (anExtension.getUserNumber() != null)
                    {
                        userNumber = anExtension.getUserNumber().ToString();
                    }
                    if (anExtension.getConnectedDevice() != null)
                    {
                        connectedDevice = anExtension.getConnectedDevice().ToString();
                    }
                    // The user is looked up by name on this switch. If none is found, userObject
                    // stays null, and the null-user branches below then treat the extension as
                    // idle.
                    if (userObject == null)
                    {
                        userObject = CurrentDeviceHandler.GetUserObject(switchIdentifier, userName);
                    }
                    if (userObject != null)
                    {
                        userObject.IsT3 = isT;
                        userObject.IsIPDect = isIPDect;
                        userObject.IsD100 = isD100;
                    }
                    if (anExtension.getIdleExtensionState() != null)
                    {
                        // Each group of case values shares one rule. Values not listed, such as
                        // 14, hit the default and leave idle false and assignment on. Worked:
                        // value 6 with a user in SUPERVISOR state sets assignExtension false,
                        // while the same value with an IN_SERVICE user sets idle.
                        switch (((SSIEnum) anExtension.idleExtensionState).getValue().getIntValue())
                        {
                            case 2:
                            case 6:
                            case 7:
                            case 8:
                            case 11:
                            {
                                if (userObject != null)
                                {
                                    if (userObject.State != UserState.IN_SERVICE)
                                    {
                                        assignExtension = false;
                                    }
                                    else
                                    {
                                        idle = true;
                                    }
                                }
                                else
                                {
                                    idle = true;
                                }
                                break;
                            }
                            // Two business rules decide value 3, in this order:
                            // TreatBusyWrapUpAsBusy wins over TreatBusyWrapUpAsACW. Only when
                            // neither is set does the user's service state decide, as it does for
                            // the other idle groups.
                            case 3:
                                if (this.CurrentDeviceHandler.CurrentConfiguration.BusinessRules.TreatBusyWrapUpAsBusy)
                                {
                                    busyWrapupAsBusy = true;
                                }
                                else
                                {
                                    if (this.CurrentDeviceHandler.CurrentConfiguration.BusinessRules.TreatBusyWrapUpAsACW)
                                    {
                                        idle = true;
                                    }
                                    else if (userObject != null)
                                    {
                                        if (userObject.State != UserState.IN_SERVICE)
                                        {
                                            assignExtension = false;
                                        }
                                        else
                                        {
                                            idle = true;
                                        }
                                    }
                                    else
                                    {
                                        idle = true;
                                    }
                                }
                                break;
                            // Values 4, 5, 9, 10, 12 and 13, and 16 below, follow the same rule as
                            // the first group: a user who is not in service blocks assignment;
                            // otherwise, or with no user at all, the extension is idle.
                            case 4:
                            case 5:
                            case 9:
                            case 10:
                            case 12:
                            case 13:
                            {
                                if (userObject != null)
                                {
                                    if (userObject.State != UserState.IN_SERVICE)
                                    {
                                        assignExtension = false;
                                    }
                                    else
                                    { 
                                       idle = true;
                                    }
                                }
                                else
                                {
                                    idle = true;
                                }
                                break;
                            }

                            // The extension is idle whatever the user's state, and
                            // acwDueToBusyWrapup is cleared, so the state object is told this idle
                            // period is not after-call work due to busy wrap-up.
                            case 15:
                            {
                                idle = true;
                                acwDueToBusyWrapup = false;
                                break;
                            }
                            case 16:
                            {
                                if (userObject != null)
                                {
                                    if (userObject.State != UserState.IN_SERVICE)
                                    {
                                        assignExtension = false;
                                    }
                                    else
                                    { 
                                        idle = true;
                                    }
                                }
                                else
                                {
                                    idle = true;
                                }
                                break;
                            }

                            default:
                                {
                                    break;
                                }
                            // For value 1 the rule is inverted. A user in service is assigned only
                            // when DND equals 2 or a BNA reason code is present. A user not in
                            // service stays assigned and is usually marked idle after a state
                            // change. A null user leaves every default unchanged.
                            case 1:
                            {
                                if (userObject != null)
                                {
                                    if (userObject.State == UserState.IN_SERVICE)
                                    {
                                        if ((anExtension.getDNDStatus() != null && ((SSIEnum)anExtension.getDNDStatus()).equals(2)) || anExtension.getBNAReasonCode() != null)
                                        {
                                            assignExtension = true;
                                        }
                                        else
                                        {
                                            assignExtension = false;
                                        }
                                    }
                                    else
                                    {
                                        var stateChanged = true;
                                        // This is the one case not counted as a state change: the
                                        // user moved from IN_SERVICE to SUPERVISOR at exactly this
                                        // event time, and wrap-up is not active.
                                        if (userObject.PreviousState == UserState.IN_SERVICE && userObject.State == UserState.SUPERVISOR &&
                                            userObject.StateTime.Equals(eventTime) && userObject.WrapUp != WrapupState.Active)
                                        {
                                            stateChanged = false;
                                        }
                                        if (stateChanged)
                                        {
                                            idleAfterStateChange = true;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // A BNA reason code forces assignment after the switch, overriding any false
                    // set above, so an extension with a reason code is always assigned.
                    if (anExtension.getBNAReasonCode() != null)
                    {
                        assignExtension = true;
                        bnaReasonCode = anExtension.getBNAReasonCode().getIntValue();
                    }
                    // DND value 2 is the only value that sets dndOn; any other value, or no status
                    // at all, leaves it off.
                    if (anExtension.getDNDStatus() != null)
                    {
                        if (((SSIEnum)anExtension.getDNDStatus()).equals(2))
                        {
                            dndOn = true;
                        }
                    }
                }
                if (assignExtension)
                {
                   // Passes every value gathered above. The argument order must match
                   // AssignExtension's parameter list.
                   stateInfo.AssignExtension(switchIdentifier, huntgroupName, userObject, userChange, eventTime, transactionValue, module, port, channel, moduleText, portText, idle, acwDueToBusyWrapup, dndOn, busyWrapupAsBusy, bnaReasonCode, userName, userNumber, connectedDevice, idleAfterStateChange);
                    ReviveQueue();
                    return true;
                }
                // When the extension is not assigned, only the wrap-up flag and DataAvailable are
                // set, so stateInfo is still marked as having data, though no extension details
                // are passed.
                stateInfo.IsACWDueToBusyWrapup = acwDueToBusyWrapup;
                stateInfo.DataAvailable = true;
                ReviveQueue();
                return true;
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
                TraceLogger.DataConnectorTrace(string.Format("ProcessExtensionUpdate(failure) {0}", ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Queue callback for a call event. When d is set and a call is attached, d is invoked with
        /// the event index, call id, call, event time and call-destroying flag. A missing call is
        /// only traced. Exceptions from d are logged, so the cleanup below still runs.
        /// </summary>
        private void PerformCallEvent(object state)
        {
            if (state != null)
            {
                var asyncCallStateManagement = (ASyncCallStateManagement) state;
                try
                {
                    if (d != null)
                    {
                        if (asyncCallStateManagement.Call != null)
                        {
                            this.d(this, asyncCallStateManagement.EventIndex, asyncCallStateManagement.Call.CallId, asyncCallStateManagement.Call, asyncCallStateManagement.EventTime, asyncCallStateManagement.CallDestroying);
                        }
                        else
                        {
                            TraceLogger.CallsTrace(string.Format("PerformCallEvent[{0}](no call)", HostIpAddress));
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
                // Cleanup runs only when a call was attached. The item is completed and marked for
                // deletion, and its call and callback references are dropped.
                if (asyncCallStateManagement != null)
                {
                    if (asyncCallStateManagement.Call != null)
                    {
                        asyncCallStateManagement.Complete();
                        asyncCallStateManagement.MarkedForDeletion = true;
                        asyncCallStateManagement.Call = null;
                        asyncCallStateManagement.CallBack = null;
                        asyncCallStateManagement = null;
                    }
                }
            }
        }

        /// <summary>
        /// Defers the notification: it is wrapped with the hunt-group kind, event time and
        /// transaction value, and queued. The directory change is applied when the queued item is
        /// handled, not here. The method returns true before anything is processed.
        /// </summary>
        private bool PerformDirectoryEvent(MembershipNotification notification, AgentHuntGroupState agentHuntGroup, DateTime eventTime, uint transactionValue)
        {
            TraceLogger.SSITrace(string.Format("PerformDirectoryEvent - {0}", notification));
            var state = new ASyncCallStateManagement(notification, agentHuntGroup, eventTime, transactionValue);
            EnqueueEventItem(state);
            return true;
        }

        /// <summary>
        /// Handles a queued directory item by dispatching on its membership type; unmatched types
        /// and a null Members are ignored. The item's EventIndex goes to the handlers in their
        /// transactionValue parameter.
        /// </summary>
        private void PerformDirectoryEvent(object state)
        {
            // A null state skips both the dispatch and the cleanup, so there is nothing to
            // complete.
            var asyncCallStateManagement = (ASyncCallStateManagement) state;
            try
            {
                if (asyncCallStateManagement != null)
                {
                    var eventTime = asyncCallStateManagement.EventTime;
                    var eventIndex = asyncCallStateManagement.EventIndex;
                    if (asyncCallStateManagement.Members != null)
                    {
                        switch (asyncCallStateManagement.Members.Type)
                        {
                            case MembershipNotificationType.SINGLE_MEMBERSHIP:
                            PerformDirectorySingleMembership(asyncCallStateManagement, eventTime, eventIndex);
                            break;
                            case MembershipNotificationType.HUNTGROUP_MEMBERSHIP:
                            PerformDirectoryHuntgroupMembership(asyncCallStateManagement, eventTime, eventIndex);
                            break;
                            case MembershipNotificationType.DISCOVERY_START:
                            PerformDirectoryDirectory(eventTime, eventIndex);
                            break;
                            // Order matters here. The transition check first aligns a known hunt
                            // group's agent status with the notification, so the membership and
                            // service-state steps that follow see the new kind.
                            case MembershipNotificationType.HUNTGROUP_ADDED:
                            case MembershipNotificationType.HUNTGROUP_UPDATED:
                            PerformDirectoryHuntGroupTransitionCheck(asyncCallStateManagement, eventTime, eventIndex);
                            PerformDirectoryHuntgroupMembership(asyncCallStateManagement, eventTime, eventIndex);
                            PerformDirectoryHuntGroup(asyncCallStateManagement, eventTime, eventIndex);
                            break;
                            case MembershipNotificationType.HUNTGROUP_REMOVED:
                            PerformDirectoryDeleteHuntgroup(asyncCallStateManagement);
                            break;
                            case MembershipNotificationType.USER_ADDED:
                            case MembershipNotificationType.USER_UPDATED:
                            PerformDirectoryAgent(asyncCallStateManagement, eventTime, eventIndex);
                            break;
                            case MembershipNotificationType.AGENT_REMOVED:
                            case MembershipNotificationType.USER_REMOVED:
                            PerformDirectoryDeleteAgent(asyncCallStateManagement);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLogger.LogException(ex);
            }
            // Completion and the release of Members and CallBack happen whether or not a handler
            // threw, so a dequeued item is always finished.
            if (asyncCallStateManagement != null)
            {
                asyncCallStateManagement.Complete();
                asyncCallStateManagement.Members = null;
                asyncCallStateManagement.CallBack = null;
            }
            asyncCallStateManagement = null;
        }

        /// <summary>
        /// Applies one user-to-hunt-group membership change. It acts only when the hunt group is
        /// known, the notification names a user or an extension, and the user found by name exists
        /// and is an agent. Non-agents are skipped.
        /// </summary>
        private void PerformDirectorySingleMembership(ASyncCallStateManagement stateInfo, DateTime eventTime, long transactionValue)
        {
            if(CurrentDataPump != null)
            {
                try
                {
                    var huntgroupObject = CurrentDeviceHandler.GetHuntGroupObject(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName);
                    if(huntgroupObject != null)
                    {
                        if (!string.IsNullOrEmpty(stateInfo.Members.UserName) || !string.IsNullOrEmpty(stateInfo.Members.UserExtension))
                        {
                            // The user is looked up by name, even when the notification sets only
                            // the extension.
                            var userNotification = CurrentDeviceHandler.GetUserObject(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName);
                            if (userNotification != null)
                            {
                                if (userNotification.IsAgent)
                                {
                                    // A logged-off agent is first reported through c as a LOGON
                                    // change with empty details, before its membership is touched.
                                    if (userNotification.Logon == LogonState.OFF)
                                   {
                                        this.c(this, UserChangeType.LOGON, userNotification, "", -1, "", "", "", eventTime, transactionValue);
                                    }
                                    // A new member gets an add-member message and is added, then
                                    // toggled with the final argument true. An existing member is
                                    // only toggled, with false. The notification's availability is
                                    // passed in both cases.
                                    if (!CurrentDeviceHandler.GetUserIsHuntGroupMember(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName))
                                    {
                                        var message = CurrentDataPump.Encoder.GenerateAddHuntGroupMemberMessage(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.HuntgroupExtension, stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, stateInfo.Members.UserExtension, stateInfo.AgentHuntGroup, eventTime);
                                        CurrentDeviceHandler.AddUserToHuntGroup(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, eventTime, message, false);
                                        CurrentDeviceHandler.ToggleUserInHuntGroup(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, stateInfo.Members.Availability, stateInfo.AgentHuntGroup, eventTime, transactionValue, true);
                                    }
                                    else
                                    {
                                        CurrentDeviceHandler.ToggleUserInHuntGroup(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, stateInfo.Members.Availability, stateInfo.AgentHuntGroup, eventTime, transactionValue, false);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Removes a known user after a USER_REMOVED or AGENT_REMOVED notification; a user whose id
        /// can't be found is ignored.
        /// </summary>
        private void PerformDirectoryDeleteAgent(ASyncCallStateManagement stateInfo)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    var found = false;
                    var id = -1;
                    if (CurrentDeviceHandler.GetUserId(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, out id))
                    {
                        found = true;
                    }
                    if (found)
                    {
                        // remove agent
                        TraceLogger.DataConnectorTrace($"PerformDirectoryEvent Delete User - {stateInfo.Members.UserName}");
                        // USER_REMOVED maps to Removed, and the other type dispatched here,
                        // AGENT_REMOVED, maps to Deleted.
                        var type = RemoveAgentType.Deleted;
                        if (stateInfo.Members.Type == MembershipNotificationType.USER_REMOVED)
                        {
                            type = RemoveAgentType.Removed;
                        }
                        CurrentDeviceHandler.RemoveUser(stateInfo.Members.UserSwitchIdentifier, id, stateInfo.Members.UserName, false, type, RemoveAgentContext.Directory);
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Creates a user the device handler does not know from the notification, or switches a
        /// known one between user and agent.
        /// </summary>
        private void PerformDirectoryAgent(ASyncCallStateManagement stateInfo, DateTime eventTime, long transactionValue)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    var userNotification = CurrentDeviceHandler.GetUserObject(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName);
                    if (userNotification == null)
                    {
                        object message = null;
                        // The message kind and the initial agent state follow the notification's
                        // IsAgent flag: agents start as LOGGING_OUT, everyone else as NOT_AGENT.
                        // The user name is passed for both name arguments.
                        if (stateInfo.Members.IsAgent)
                        {
                            message = CurrentDataPump.Encoder.GenerateAddAgentMessage(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, stateInfo.Members.UserName, stateInfo.Members.UserExtension, false, "", eventTime);
                        }
                        else
                        {
                            message = CurrentDataPump.Encoder.GenerateAddUserMessage(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName, stateInfo.Members.UserName, stateInfo.Members.UserExtension, false, "", eventTime);
                        }
                        if (stateInfo.Members.IsAgent)
                        {
                            CurrentDeviceHandler.AddUser(stateInfo.Members.UserSwitchIdentifier, eventTime, stateInfo.Members.UserName, stateInfo.Members.UserExtension, UserAgentState.LOGGING_OUT, message, false);
                            // Hunt groups are repopulated and the initial state is sent only once
                            // the new agent can be looked up, so the repopulated hunt groups can
                            // include it.
                            var uo = CurrentDeviceHandler.GetUserObject(stateInfo.Members.UserSwitchIdentifier, stateInfo.Members.UserName);
                            if (uo != null)
                            {
                                HuntGroupView.PopulateHuntGroups(CurrentSwitch, eventTime, (uint)transactionValue, CurrentDeviceHandler, true);
                                CurrentDeviceHandler.SendInitialState(uo.SwitchIdentifier, uo.GetAgentIdentifier(), uo.Name, eventTime, transactionValue);
                            }
                        }
                        else
                        {
                            CurrentDeviceHandler.AddUser(stateInfo.Members.UserSwitchIdentifier, eventTime, stateInfo.Members.UserName, stateInfo.Members.UserExtension, UserAgentState.NOT_AGENT, message, false);
                        }
                    }
                    else
                    {
                        // For a known user, the direction of change is chosen by notification type
                        // alone. USER_UPDATED turns a non-agent into an agent, and USER_ADDED
                        // turns an agent into a user; every other combination leaves the user as
                        // it is.
                        if (stateInfo.Members.Type == MembershipNotificationType.USER_UPDATED)
                        {
                            if (!userNotification.IsAgent)
                            {
                                TransitionFromUserToAgent(ref userNotification, eventTime, transactionValue);
                            }
                        }
                        else if (stateInfo.Members.Type == MembershipNotificationType.USER_ADDED)
                        {
                            if (userNotification.IsAgent)
                            {
                                TransitionFromAgentToUser(ref userNotification, eventTime, transactionValue);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Removes a known hunt group after HUNTGROUP_REMOVED, always with the Removed type; an
        /// unknown name is ignored.
        /// </summary>
        private void PerformDirectoryDeleteHuntgroup(ASyncCallStateManagement stateInfo)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    var found = false;
                    var id = -1;
                    if (CurrentDeviceHandler.GetHuntGroupId(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, true, out id))
                    {
                        found = true;
                    }
                    if (found)
                    {
                        TraceLogger.DataConnectorTrace($"PerformDirectoryEvent Delete Hunt Group - {stateInfo.Members.HuntgroupName}");
                        CurrentDeviceHandler.RemoveHuntGroup(stateInfo.Members.HuntGroupSwitchIdentifier, id, stateInfo.Members.HuntgroupName, RemoveHuntGroupType.Removed, RemoveHuntGroupContext.Directory);
                     }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Keeps an existing hunt group's agent status in line with the notification's kind; new
        /// hunt groups are left to the add step. AGENT_HUNT_GROUP and DIRECT_CALL_AGENT both call
        /// for an agent hunt group, and every other kind for a plain one. A transition runs only
        /// when the current status differs.
        /// </summary>
        private void PerformDirectoryHuntGroupTransitionCheck(ASyncCallStateManagement stateInfo, DateTime eventTime, long transactionValue)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    var huntgroup = CurrentDeviceHandler.GetHuntGroupObject(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName);
                    if (huntgroup != null)
                    {
                        if (stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_ADDED || stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_UPDATED) //huntgroup already exists
                        {
                            if (stateInfo.AgentHuntGroup == AgentHuntGroupState.AGENT_HUNT_GROUP ||
                                stateInfo.AgentHuntGroup == AgentHuntGroupState.DIRECT_CALL_AGENT)
                            {
                                if (!huntgroup.IsAgentHuntGroup)
                                {
                                    TransitionFromNonHuntGroupToAgentHuntGroup(ref huntgroup, eventTime, transactionValue);
                                }
                            }
                            else
                            {
                                if (huntgroup.IsAgentHuntGroup)
                                {
                                    TransitionFromAgentHuntGroupToNonHuntGroup(ref huntgroup, eventTime, transactionValue);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Adds a hunt group first seen in a HUNTGROUP_ADDED notification, or refreshes the service
        /// state of a known one.
        /// </summary>
        private void PerformDirectoryHuntGroup(ASyncCallStateManagement stateInfo, DateTime eventTime, long transactionValue)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    // An added hunt group that is not yet known is added here; one that already
                    // exists, and an updated one, take the branch below.
                    if (stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_ADDED &&
                        CurrentDeviceHandler.GetHuntGroupObject(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName) == null)
                    {
                        var message = CurrentDataPump.Encoder.GenerateAddHuntGroupMessage(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, stateInfo.Members.HuntgroupExtension, stateInfo.AgentHuntGroup, eventTime);
                        CurrentDeviceHandler.AddHuntGroup(stateInfo.Members.HuntGroupSwitchIdentifier, eventTime, stateInfo.Members.HuntgroupName, stateInfo.Members.HuntgroupExtension, stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_UPDATED, stateInfo.AgentHuntGroup, message, false);

                        // The service state is set only when the notification carries member data
                        // and the new hunt group's id can be resolved. The hunt group is then
                        // looked up by the string form of that id.
                        if (stateInfo.Members.MemberData != null)
                        {
                            //check to see if hunt group has a servicemode setting associated to it and update the hunt group state accordingly
                            int huntgroupIdentifier = -1;
                            if (CurrentDeviceHandler.GetHuntGroupId(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName, true, out huntgroupIdentifier))
                            {
                                var huntgroup = CurrentDeviceHandler.GetHuntgroupObjectByIdentifier(huntgroupIdentifier.ToString());
                                UpdateHuntgroupServiceState(stateInfo, eventTime, huntgroup);
                            }
                        }
                    }
                    else if (stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_ADDED ||
                        stateInfo.Members.Type == MembershipNotificationType.HUNTGROUP_UPDATED)
                    {
                        //check to see if changed hunt group has a servicemode setting associated to it and update the hunt group state accordingly
                        var hg = CurrentDeviceHandler.GetHuntGroupObject(stateInfo.Members.HuntGroupSwitchIdentifier, stateInfo.Members.HuntgroupName);
                        // hg may be null here, in which case UpdateHuntgroupServiceState does
                        // nothing.
                        UpdateHuntgroupServiceState(stateInfo, eventTime, hg);
                    }   

                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Records a hunt group's service mode from the notification's DirectoryEntry. Nothing is
        /// stored when the hunt group is null, the member data is not a DirectoryEntry, the mode
        /// value is outside 1 to 3, or the hunt group is not an agent hunt group, because only an
        /// agent hunt group gets a message built.
        /// </summary>
        private void UpdateHuntgroupServiceState(ASyncCallStateManagement stateInfo, DateTime eventTime, IHuntgroupNotification anotificationItem)
        {
            if (anotificationItem != null)
            {
                var availability = anotificationItem.GetAgentAvailability();
                var de = stateInfo.Members.MemberData as DirectoryEntry;

                if (de != null)
                {
                    Object message = null;
                    // A missing service mode, or one that fails to read, counts as value 2, which
                    // is in service.
                    var value = 2;
                    var state = HuntgroupServiceMode.INVALID;
                    try
                    {
                        if (de.getServiceMode() != null)
                            value = ((SSIEnum)de.getServiceMode()).getValue().getIntValue();
                    }
                    catch(Exception ex)
                    {
                        TraceLogger.LogException(ex);
                        value = 2;
                        state = HuntgroupServiceMode.IN_SERVICE;
                    }
                    // Values map as follows: 2 to IN_SERVICE with the current agent availability,
                    // 3 to NIGHT_SERVICE, and 1 to OUT_OF_SERVICE. Worked: mode 3 on an agent hunt
                    // group builds a night-service message and stores NIGHT_SERVICE, while the
                    // same mode on a plain hunt group stores nothing.
                    switch (value)
                    {
                        case 2:
                            if (anotificationItem.IsAgentHuntGroup)
                            {
                                message = CurrentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupInServiceMessage(anotificationItem.GetAgentIdentifier(), availability, eventTime);
                            }
                            state = HuntgroupServiceMode.IN_SERVICE;
                            break; 
                        case 3:
                            if (anotificationItem.IsAgentHuntGroup)
                            {
                                message = CurrentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupNightServiceMessage(anotificationItem.GetAgentIdentifier(), eventTime);
                            }
                            state = HuntgroupServiceMode.NIGHT_SERVICE;
                            break;

                        case 1:
                            if (anotificationItem.IsAgentHuntGroup)
                            {
                                message = CurrentDeviceHandler.DataPump.Encoder.GenerateAddHuntGroupOutOfServiceMessage(anotificationItem.GetAgentIdentifier(), eventTime);
                            }
                            state = HuntgroupServiceMode.OUT_OF_SERVICE;
                            break;
                    }
                    if (message != null)
                    {
                        CurrentDeviceHandler.AddHuntGroupState(stateInfo.Members.HuntGroupSwitchIdentifier, eventTime, stateInfo.Members.HuntgroupName, state, message, false);
                    }
                }
            }
        }

        /// <summary>
        /// Runs a full directory discovery for this switch. It clears the discovered-this-time
        /// sets, populates hunt groups and then extensions from the switch directory, updates the
        /// database, and then runs post-initialisation.
        /// </summary>
        private void PerformDirectoryDirectory(DateTime eventTime, long transactionValue)
        {
            if (CurrentDataPump != null)
            {
                var startedDiscovering = false;
                try
                {
                    // Only the call that sets Discovering clears it again, so a run that starts
                    // while discovery is already flagged leaves the flag alone.
                    if (!CurrentDeviceHandler.Discovering)
                    {
                        CurrentDeviceHandler.Discovering = true;
                        startedDiscovering = true;
                    }
                    
                    // The discovered sets are emptied before populating, so this pass records only
                    // what the directory holds now. With no current switch, only the clearing
                    // happens.
                    CurrentDeviceHandler.ClearHuntGroupsDiscoveredThisTime(SwitchIdentifier);
                    CurrentDeviceHandler.ClearUsersDiscoveredThisTime(SwitchIdentifier);
                    if (CurrentSwitch != null)
                    {
                        var directory = CurrentSwitch.getDirectory();
                        // Hunt groups are populated before extensions, from the same directory
                        // object.
                        HuntGroupView.PopulateDirectory(CurrentSwitch, eventTime, transactionValue, CurrentDeviceHandler, directory, false, true);
                        ExtensionView.PopulateDirectory(CurrentSwitch, eventTime, transactionValue, CurrentDeviceHandler, directory, false, true);

                        if (CurrentSession.UpdateDatabaseKnowledgebase(SwitchIdentifier, true, false, false))
                        {
                            //only allow the removal for stale users and hunt groups when we have updated the database correctly
                            CurrentDeviceHandler.AllowClearHuntGroupsDiscovered = true;
                            CurrentDeviceHandler.AllowClearUsersDiscovered = true;
                        }
                        // Post-initialisation runs whether or not the database update succeeded.
                        CurrentSession.PopulatePostInitialisation();
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
                finally
                {
                    // Discovering is cleared even when discovery throws.
                    if(startedDiscovering)
                    {
                        CurrentDeviceHandler.Discovering = false;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes hunt-group membership from the notification's member data. A
        /// DirectoryEntryInfo is used as it is, a DirectoryEntry is used through its parent, and
        /// any other data type is ignored.
        /// </summary>
        private void PerformDirectoryHuntgroupMembership(ASyncCallStateManagement stateInfo, DateTime eventTime, long transactionValue)
        {
            if (CurrentDataPump != null)
            {
                try
                {
                    if (stateInfo.Members.MemberData is DirectoryEntryInfo)
                    {
                        HuntGroupView.PopulateDirectoryEntryInfo(CurrentSwitch, eventTime, transactionValue, CurrentDeviceHandler, (DirectoryEntryInfo)stateInfo.Members.MemberData, stateInfo.Members.Deleting, stateInfo.Members.ExplicitlyDeleting, true);
                    }
                    else if (stateInfo.Members.MemberData is DirectoryEntry)
                    {
                        var dt = (DirectoryEntry)stateInfo.Members.MemberData;
                        // The parent is cast to DirectoryEntryInfo; a parent of another type
                        // throws, and the exception is caught and logged below.
                        HuntGroupView.PopulateDirectoryEntryInfo(CurrentSwitch, eventTime, transactionValue, CurrentDeviceHandler, (DirectoryEntryInfo)dt.getParent(), stateInfo.Members.Deleting, stateInfo.Members.ExplicitlyDeleting, true);
                    }
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Queue callback for a licence event. When a session and its connection manager are
        /// present, it releases all supervisor licences. Any exception is swallowed, then the item
        /// is completed and its callback and user references are dropped.
        /// </summary>
        private void PerformLicenceEvent(object state)
        {
            var asyncCallStateManagement = (ASyncCallStateManagement) state;
            try
            {
                if (asyncCallStateManagement != null)
                {
                    var switchIdentifier = asyncCallStateManagement.SwitchIdentifier;
                    if (CurrentSession != null)
                    {
                        if (CurrentSession.CurrentConnectionManager != null)
                        {
                            var deviceIpAddress = CurrentDataPump.RetrieveSwitchIPAddress(switchIdentifier);
                            CurrentSession.CurrentConnectionManager.LicenceHandler.ReleaseAllSupervisorLicences();
                        }
                    }
                }
            }
            catch
            {
            }
            if (asyncCallStateManagement != null)
            {
                asyncCallStateManagement.Complete();
                asyncCallStateManagement.CallBack = null;
                asyncCallStateManagement.UserObject = null;
            }
            asyncCallStateManagement = null;
        }

        /// <summary>
        /// Completion callback for an asynchronous WaitCallback invocation. It recovers the
        /// delegate from the AsyncResult and calls EndInvoke, which ends the call and rethrows any
        /// exception the callback raised. It works only with results from WaitCallback.BeginInvoke;
        /// any other delegate type fails the cast.
        /// </summary>
        public void PerformExtensionEventComplete(IAsyncResult result)
        {
            WaitCallback waitCallback = (WaitCallback)((AsyncResult)result).AsyncDelegate;
            waitCallback.EndInvoke(result);
        }

        #endregion
    }
}
