namespace Galdevia.Sbcc.Encoders {
    #region using

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;

    using Galdevia.Sbcc.Calls;
    using Galdevia.Sbcc.Calls.CallInformation;
    using Galdevia.Sbcc.Database;
    using Galdevia.Sbcc.Devices;
    using Galdevia.Sbcc.EventLogging;
    using Galdevia.Sbcc.Notification;
    using Galdevia.Sbcc.Rtce.Objects;
    using Galdevia.Sbcc.State;
    using Galdevia.Sbcc.Support;
    #endregion

    /// <summary>
    /// This class is responsible for encoding real time database versions of the
    /// monitor objects.
    /// </summary>
    public partial class SbccRtceEncoder : BaseEncoder, ICallEncoder, IStaticEncoder {
        #region private methods

        /*
         * This method is used for all types of activity except login and logout. 
         * Currently, available and not-available are not included in this either.
         */

        /// <summary>
        /// Encode the Agent Activity
        /// </summary>
        /// <param name="ag">information on agent activity</param>
        /// <param name="transactionValue">transaction number for producing ordering insert</param>
        /// <param name="force">should a record be generated for not available</param>
        private void UpdateAgentActivity(AgentActivity ag, long transactionValue, bool force) {
            if (ag != null) {
                if (ag.AgentID != -1) {
                    short previousActivity = -1;
                    DateTime previousStartDate = DateTime.MinValue;
                    if (this.activityIdList.ContainsKey(ag.AgentID)) {
                        previousValues previousValues = (previousValues)this.activityIdList[ag.AgentID];

                        try {
                            previousStartDate = previousValues.Time;
                            previousActivity = previousValues.Activity;

                            // These remaps replace the cached activity with the one this event
                            // closes. A hunt group leave (14) closes a login (13), a join (13)
                            // closes a logout (14), a log on (8) closes the logged-off period (7),
                            // and a log off (7) closes the logged-on period (8). The compensation
                            // switch below then only has to look at the remapped value.
                            if (ag.ActivityID == 14) {
                                // Leaving a hunt group ends the hunt group login
                                previousActivity = 13;
                            }
                            if (ag.ActivityID == 13) {
                                // Joining a hunt group ends the hunt group logout
                                previousActivity = 14;
                            }
                            if (ag.ActivityID == 8) {
                                // Logging on ends the logged off period
                                previousActivity = 7;
                            }
                            if (ag.ActivityID == 7) {
                                // Before a log off, an open activity 4 record is closed first at
                                // the log off time. This has to happen before previousActivity is
                                // overwritten with 8 below, or the open record would be lost.
                                if (previousActivity == 4) {
                                    // Close the open activity record before the log off
                                    ((previousValues)this.activityIdList[ag.AgentID]).Clear();
                                    AgentActivity active = new AgentActivity();
                                    active.ActivityID = previousActivity;
                                    active.AgentID = ag.AgentID;
                                    active.StartDate = previousStartDate;
                                    active.EndDate = ag.StartDate;

                                    #region DEBUG
                                    TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                        "{0} -  End Agent Activity {1} -> {2} {3} {4} : {5}",
                                        CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                        (UserState)previousActivity,
                                        (UserState)ag.ActivityID,
                                        TimeHelper.EncodeTime(previousStartDate),
                                        TimeHelper.EncodeTime(ag.StartDate),
                                        EncodeGuid(ag.CallListUID)));
                                    #endregion
                                    this.CurrentDataPump.EndAgentActivity(active, transactionValue);
                                }

                                // Logging off ends the logged on period
                                previousActivity = 8;
                            }
                        } catch (Exception exception) {
                            TraceLogger.LogException(exception);
                        }

                        // previousActivity is still -1 when there is no cache entry for the agent.
                        // In that case no end record can be built and only the start path below
                        // runs.
                        if (previousActivity != -1) {
                            #region Compensation for LoggedOn and LoggedOff

                            // There are some categories that have not sufficient messages
                            // to generate the correct start/end records, so generate the record
                            switch (previousActivity) {
                                case 7:
                                case 8: {
                                        bool generated = false;
                                        short activity = 0;
                                        DateTime logontime = DateTime.MinValue;
                                        // Log on and log off events are only partly announced by
                                        // the phone system, so the missing end record is built
                                        // here from the times held in the cache. The stored
                                        // LoggedOnTime or LoggedOffTime becomes the start, and
                                        // this event's StartDate becomes the end.
                                        if (previousActivity == 8) {
                                            if (previousValues.LoggedOnTime != DateTime.MinValue) {
                                                generated = true;
                                                activity = 8;
                                                logontime = previousValues.LoggedOnTime;
                                            }
                                        } else {
                                            if (previousValues.LoggedOffTime != DateTime.MinValue) {
                                                generated = true;
                                                activity = 7;
                                                logontime = previousValues.LoggedOffTime;
                                                // The pending log off time is reset once it has been
                                                // used, so the same logged-off period is not written
                                                // again by a later log on.
                                                previousValues.LoggedOffTime = DateTime.MinValue;
                                            } else {
                                                // This is a log on with no pending log off time. The
                                                // method returns early, so the log on is neither
                                                // written to the data pump nor stored in the cache.
                                                if (ag.ActivityID == 8 && previousValues.LoggedOffTime == DateTime.MinValue) {
                                                    // A log on without a pending log off time is ignored
                                                    return;
                                                }
                                            }
                                        }

                                        if (generated) {
                                            AgentActivity ag2 = new AgentActivity();
                                            ag2.ActivityID = activity;
                                            ag2.AgentID = ag.AgentID;
                                            ag2.HGID = ag.HGID;
                                            ag2.OriginalHGID = ag.OriginalHGID;
                                            ag2.StartDate = logontime;
                                            ag2.EndDate = ag.StartDate;

                                            this.CurrentDataPump.EndAgentActivity(ag2, transactionValue);
                                        }
                                        break;
                                    }

                                case 13:
                                case 14: {
                                        // A hunt group login or logout record is only generated
                                        // when the cached membership for this HGID points the same
                                        // way as the remapped activity. For example, a join
                                        // arriving while the membership is still marked Active
                                        // ends the previous login. A hunt group the agent has
                                        // never been seen in (null membership) generates nothing.
                                        PreviousMembership membership = previousValues.GetHuntGroupMembership(ag.HGID);
                                        if (membership != null) {
                                            bool generated = false;
                                            short activity = 0;
                                            if (membership.Active) {
                                                if (previousActivity == 13) {
                                                    generated = true;
                                                    activity = 13;
                                                }
                                            } else {
                                                if (previousActivity == 14) {
                                                    generated = true;
                                                    activity = 14;
                                                }
                                            }
                                            if (generated) {
                                                AgentActivity ag2 = new AgentActivity();
                                                ag2.ActivityID = activity;
                                                ag2.AgentID = ag.AgentID;
                                                ag2.HGID = ag.HGID;
                                                ag2.OriginalHGID = ag.OriginalHGID;
                                                // The membership EventTime is the start of the
                                                // period being closed, and this event's StartDate is
                                                // its end.
                                                ag2.StartDate = membership.EventTime;
                                                ag2.EndDate = ag.StartDate;

                                                this.CurrentDataPump.EndAgentActivity(ag2, transactionValue);
                                            }
                                        }
                                        break;
                                    }
                                default: {
                                        // There is no compensation required
                                        bool start = true;

                                        // A repeat of the same activity only ends the record when forced
                                        if (previousActivity == ag.ActivityID) {
                                            if (!force) {
                                                #region DEBUG
                                                TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                    "{0} - End Agent Activity (Suppressed) : {1} {2} -> {3} {4} {5}",
                                                    transactionValue.ToString(),
                                                    CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                    (UserState)previousActivity,
                                                    (UserState)ag.ActivityID,
                                                    TimeHelper.EncodeTime(ag.StartDate),
                                                    TimeHelper.EncodeTime(ag.EndDate)));
                                                #endregion
                                                start = false;
                                            }
                                        }

                                        if (previousActivity == 4) {
                                            if (ag.ActivityID == 6) {
                                                // If the dates are equal then we have definitely already seen one of these records
                                                // and we are just creating an overlap so the record can be removed
                                                if (previousStartDate == ag.StartDate) {
                                                    #region DEBUG
                                                    TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                        "{0} - End Agent Activity (Suppressed) : {1} {2} -> {3} {4} {5}",
                                                        transactionValue.ToString(),
                                                        CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                        (UserState)previousActivity,
                                                        (UserState)ag.ActivityID,
                                                        TimeHelper.EncodeTime(ag.StartDate),
                                                        TimeHelper.EncodeTime(ag.EndDate)));
                                                    #endregion
                                                    start = false;
                                                }
                                            }
                                        }

                                        if (start) {
                                            ((previousValues)this.activityIdList[ag.AgentID]).Clear();
                                            AgentActivity previousActivityData = new AgentActivity();
                                            previousActivityData.ActivityID = previousActivity;
                                            previousActivityData.AgentID = ag.AgentID;
                                            previousActivityData.StartDate = previousStartDate;
                                            previousActivityData.EndDate = ag.StartDate;

                                            // An end earlier than the start is only traced
                                            // differently. The record is still passed to
                                            // EndAgentActivity either way.
                                            if (previousActivityData.EndDate.CompareTo(previousActivityData.StartDate) < 0) {
                                                #region DEBUG
                                                TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                    "{0} -  End Agent Activity(error) {1} -> {2} {3} {4} : {5}",
                                                    CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                    (UserState)previousActivity,
                                                    (UserState)ag.ActivityID,
                                                    TimeHelper.EncodeTime(previousStartDate),
                                                    TimeHelper.EncodeTime(ag.StartDate),
                                                    EncodeGuid(ag.CallListUID)));
                                                #endregion
                                            } else {
                                                #region DEBUG
                                                TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                    "{0} -  End Agent Activity {1} -> {2} {3} {4} : {5}",
                                                    CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                    (UserState)previousActivity,
                                                    (UserState)ag.ActivityID,
                                                    TimeHelper.EncodeTime(previousStartDate),
                                                    TimeHelper.EncodeTime(ag.StartDate),
                                                    EncodeGuid(ag.CallListUID)));

                                                #endregion
                                            }
                                            this.CurrentDataPump.EndAgentActivity(previousActivityData, transactionValue);
                                        }
                                        break;
                                    }
                            }
                            #endregion
                        }
                    }

                    // suppressInsert carries across to the cache update switch below. When it is
                    // true, the cached previous activity and its start time are kept, so a
                    // suppressed repeat does not reset the time the activity began.
                    bool suppressInsert = false;
                    switch (ag.ActivityID) {
                        case 7:
                        case 8: {
                                this.CurrentDataPump.UpdateAgentActivity(ag, transactionValue);
                                break;
                            }

                        case 4: {
                                // suppressInsert for activity 4 only controls whether the cached
                                // state for the agent is overwritten further down. The database
                                // write is decided separately by the reason check that follows.
                                if (previousActivity == ag.ActivityID) {
                                    suppressInsert = true;
                                } else {
                                    suppressInsert = false;
                                }
                                // The condition reads "previousActivity != 4 or the reason is not
                                // Unavailable". Only the empty branch skips the write. The
                                // comparison is case-sensitive, and a null description counts as
                                // not Unavailable.
                                if (!(previousActivity != ag.ActivityID || !string.Equals(ag.ReasonDescription, "Unavailable"))) {
                                    // Have to handle out of service not-available correctly or we get a record
                                    // each time. We do not generate any records for not-available itself
                                } else {
                                    this.CurrentDataPump.UpdateAgentActivity(ag, transactionValue);
                                }
                                break;
                            }

                        case 5:
                        case 6:
                        default: {
                                bool start = true;

                                // This mirrors the suppression in the end-record path. A repeat
                                // without force writes neither an end record nor a start record,
                                // and it does not touch the cache.
                                if (previousActivity == ag.ActivityID) {
                                    if (!force) {
                                        #region DEBUG
                                        TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                            "{0} - Update Agent Activity (Suppressed) : {1} {2} {3} {4} : {5}",
                                            transactionValue.ToString(),
                                            CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                            (UserState)ag.ActivityID,
                                            TimeHelper.EncodeTime(ag.StartDate),
                                            TimeHelper.EncodeTime(ag.EndDate),
                                            EncodeGuid(ag.CallListUID)));
                                        #endregion
                                        suppressInsert = true;
                                        start = false;
                                    }
                                }


                                if (previousActivity == 4) {
                                    if (ag.ActivityID == 6) {
                                        // If the dates are equal then we have definitely already seen one of these records
                                        // and we are just creating an overlap so the record can be removed
                                        if (previousStartDate == ag.StartDate) {
                                            #region DEBUG
                                            TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                "{0} - Update Agent Activity (Suppressed) : {1} {2} {3} {4} : {5}",
                                                transactionValue.ToString(),
                                                CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                (UserState)ag.ActivityID,
                                                TimeHelper.EncodeTime(ag.StartDate),
                                                TimeHelper.EncodeTime(ag.EndDate),
                                                EncodeGuid(ag.CallListUID)));
                                            #endregion
                                            start = false;
                                            suppressInsert = true;
                                        }
                                    }
                                }

                                if (start) {
                                    // When a start record is written, the cache must be refreshed
                                    // too, so suppressInsert is cleared.
                                    suppressInsert = false;
                                    this.CurrentDataPump.UpdateAgentActivity(ag, transactionValue);
                                }
                                break;
                            }
                    }

                    // The cache is updated only after the records are written, because the
                    // end-record logic above reads the previous values.
                    switch (ag.ActivityID) {
                        case 8: {
                                // activityListLock guards reads and writes of entries.
                                // activityresize additionally guards the Add that grows the
                                // dictionary.
                                lock (activityListLock) {
                                    if (this.activityIdList.ContainsKey(ag.AgentID)) {
                                        ((previousValues)this.activityIdList[ag.AgentID]).SetLoggedOnTime(ag.StartDate);
                                    } else {
                                        // For a new agent, -1 marks that there is no current
                                        // activity. The log on time is recorded so the next log
                                        // off can build the logged-on record.
                                        previousValues store = new previousValues(-1, ag.StartDate, ag.StartDate, DateTime.MinValue, ag.CallListUID);
                                        lock (activityresize) {
                                            // Unlikely to occur, but just as a precaution we have lockng
                                            this.activityIdList.Add(ag.AgentID, store);
                                        }
                                    }
                                }
                                break;
                            }
                        case 7: {
                                lock (activityListLock) {
                                    if (this.activityIdList.ContainsKey(ag.AgentID)) {
                                        ((previousValues)this.activityIdList[ag.AgentID]).SetLoggedOffTime(ag.StartDate);
                                    } else {
                                        // A first-seen log off also sets LoggedOn and the logged
                                        // off time, so that a following log on (8) finds a pending
                                        // log off and produces the logged-off record.
                                        previousValues store = new previousValues(-1, ag.StartDate, DateTime.MinValue, ag.StartDate, ag.CallListUID);
                                        store.LoggedOn = true;
                                        store.SetLoggedOffTime(ag.StartDate);
                                        lock (activityresize) {
                                            // Unlikely to occur, but just as a precaution we have lockng
                                            this.activityIdList.Add(ag.AgentID, store);
                                        }
                                    }
                                }
                                break;
                            }
                        case 13:
                        case 14: {
                                lock (activityListLock) {
                                    if (this.activityIdList.ContainsKey(ag.AgentID)) {
                                        ((previousValues)this.activityIdList[ag.AgentID]).SetHuntGroupMembership(ag.HGID, ag.ActivityID == 13, ag.StartDate);
                                    } else {
                                        previousValues store = new previousValues(-1, ag.StartDate, DateTime.MinValue, ag.StartDate, ag.CallListUID);
                                        store.SetHuntGroupMembership(ag.HGID, ag.ActivityID == 13, ag.StartDate);
                                        lock (activityresize) {
                                            // Unlikely to occur, but just as a precaution we have lockng
                                            store.LoggedOn = true;
                                            this.activityIdList.Add(ag.AgentID, store);
                                        }
                                    }
                                }
                                break;
                            }
                        default: {
                                lock (activityListLock) {
                                    if (this.activityIdList.ContainsKey(ag.AgentID)) {
                                        // A suppressed repeat keeps the original start time in the
                                        // cache. The trace below therefore shows the cached time,
                                        // not this event's time.
                                        if (!suppressInsert) {
                                            ((previousValues)this.activityIdList[ag.AgentID]).SetValues(ag.ActivityID, ag.StartDate, ag.CallListUID);

                                            #region DEBUG
                                            TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                "{0} not suppressed {1} {2} : {3}",
                                                CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                (UserState)ag.ActivityID,
                                                TimeHelper.EncodeTime(ag.StartDate),
                                                EncodeGuid(ag.CallListUID)));
                                            #endregion
                                        } else {
                                            #region DEBUG
                                            TraceLogger.RTCEVerboseAgentTrace(String.Format(
                                                "{0} suppressed {1} {2} : {3}",
                                                CurrentDataPump.AgentNameOrNumber(ag.AgentID),
                                                (UserState)ag.ActivityID,
                                                TimeHelper.EncodeTime(((previousValues)this.activityIdList[ag.AgentID]).Time),
                                                EncodeGuid(ag.CallListUID)));
                                            #endregion
                                        }
                                    } else {
                                        // A suppressed event for an agent with no cache entry
                                        // creates no entry.
                                        if (!suppressInsert) {
                                            previousValues store = new previousValues(ag.ActivityID, ag.StartDate, ag.CallListUID);
                                            lock (activityresize) {
                                                // Unlikely to occur, but just as a precaution we have lockng
                                                this.activityIdList.Add(ag.AgentID, store);
                                            }
                                        }
                                    }
                                }
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Create the agent activity from the data from the message queue
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="agentId">identifier for the agent</param>
        /// <param name="state">activity to store</param>
        /// <param name="huntgroupId">xref to hunt group</param>
        /// <param name="originalHuntgroupId">xref to originating hunt group</param>
        /// <param name="callId">unique identifier for the call</param>
        /// <param name="callInformation">additional information about the call</param>
        /// <param name="numberDialled">number of entity being dialled</param>
        /// <param name="messageTime">time set from agent</param>
        /// <param name="force">should a record be generated for not available</param>
        /// <returns>an agent activity record for output</returns>
        private AgentActivity CreateActivity(int switchId, int agentId, UserState state, int huntgroupId, int originalHuntgroupId, Guid callId, 
            ICallInformation callInformation, string numberDialled, ref DateTime messageTime, bool force) {
            // Populate
            AgentActivity ag = new AgentActivity();

            #region agent
            // Different states 
            ag.AgentID = agentId;
            SetActivityId(state, ag);

            // Start date and UID for call association
            ag.StartDate = messageTime;
            // An empty call Guid means there is no call. In that case CallListID is -1 and the
            // direction and transfer fields are left at their defaults.
            if (callId.Equals(Guid.Empty)) {
                // No call association
                ag.CallListUID = Guid.Empty;
                ag.CallListID = -1;
                ag.TransferredCallGuid = Guid.Empty;
            } else {
                ag.CallListUID = callId;
                ag.CallCategoryId = (short)callInformation.Direction;
                ag.TransferredCallGuid = callInformation.TransferredCallGuid;
                ag.IsTransferSetupCall = callInformation.IsTransferSetup;
                // The trunk seizure time is only copied for incoming calls. Every other direction
                // stores DateTime.MinValue.
                if (callInformation.Direction == CallDirection.Incoming) {
                    // Trunk Siezure time only used for incoming calls
                    ag.TrunkSiezureTime = callInformation.TrunkSiezedTime;
                } else {
                    ag.TrunkSiezureTime = DateTime.MinValue;
                }
            }

            // Set the call information from the call and map
            ag.CallTargetIndex = callInformation.CallTargetIndex;
            ag.CallInformationAction = (short)callInformation.Action;

            // Hunt group associations
            ag.HGID = huntgroupId;
            ag.OriginalHGID = originalHuntgroupId;

            // Number dialled (destination number) - to be used for screening
            ag.NumberDialled = numberDialled;

            // A null return means the membership calculation found nothing to report, and the
            // caller should produce no record.
            if (CalculateLoggedOnMembership(switchId, agentId, state, huntgroupId, callId, ag, force)) {
                return ag;
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Retrieves the agent identifier from the database or 
        /// creates a new identifier
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="userName">The name of the user</param>
        /// <param name="userExtension">The users extension</param>
        /// <param name="agent">The type of agent as a state</param>
        /// <param name="messageTime">The time the message was received</param>
        /// <param name="agentActivity">The agent activity to store the information</param>
        private void RetrieveAgentId(int switchId, string userName, string userExtension,
            UserAgentState agent, DateTime messageTime, AgentActivity agentActivity) {
            // -1 from the data pump means the agent is not known yet. The new identifier then
            // comes from the string AddUser returns.
            agentActivity.AgentID = this.CurrentDataPump.RetrieveAgentIdentifier(switchId, userName);

            if (agentActivity.AgentID == -1) {
                // Creates new identifier
                Agent ag = new Agent();
                ag.CreateDate = messageTime;
                ag.FullName = userName;
                ag.ShortName = userName;
                ag.Extension = userExtension;
                ag.SwitchID = switchId;
                string value = string.Empty;
                value = this.CurrentDeviceHandler.AddUser(switchId, messageTime, userName, userExtension, agent, ag, false);
                // int.Parse throws if AddUser returns an empty or non-numeric value. The hunt
                // group overload uses TryParse instead.
                agentActivity.AgentID = int.Parse(value);
            } else {
                // Determine whether the agent is joining or leaving the group
                //  Need to handle the multiple login situation
                IUserNotification user = this.CurrentDeviceHandler.GetUserObject(switchId, userName);

                if (user != null) {
                    // For a known agent, the device handler's user object is moved between user
                    // and agent whenever the incoming state disagrees with IsAgent. The
                    // transitions pass the message time and 0.
                    if (UserAgentStates.IsUserAgentState(agent)) {
                        if (!user.IsAgent) {
                            // The extension was a user but is now an agent
                            user.SetAgentState(agent);
                            this.CurrentDeviceHandler.TransitionFromUserToAgent(ref user, messageTime, 0);
                        }
                    } else {
                        if (user.IsAgent) {
                            // The extension was an agent but is now a user
                            user.SetAgentState(agent);
                            this.CurrentDeviceHandler.TransitionFromAgentToUser(ref user, messageTime, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the agent identifier from the database or 
        /// creates a new identifier
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="userName">The name of the user</param>
        /// <param name="userExtension">The users extension</param>
        /// <param name="agent">The type of agent as a state</param>
        /// <param name="messageTime">The time the message was received</param>
        /// <param name="agentHuntGroup">The agent hunt group to store the information</param>
        private void RetrieveAgentId(int switchId, string userName, string userExtension,
            UserAgentState agent, DateTime messageTime, AgentHG agentHuntGroup) {
            agentHuntGroup.AgentID = this.CurrentDataPump.RetrieveAgentIdentifier(switchId, userName);
            if (agentHuntGroup.AgentID == -1) {
                // Creates new identifier
                Agent ag = new Agent();
                ag.CreateDate = messageTime;
                ag.FullName = userName;
                ag.ShortName = userName;
                ag.Extension = userExtension;
                ag.SwitchID = switchId;
                string value = string.Empty;
                value = this.CurrentDeviceHandler.AddUser(switchId, messageTime, userName, userExtension, agent, ag, false);
                // An empty result keeps AgentID at -1, and an assertion fires only when assertions
                // are enabled in tracing.
                if (string.IsNullOrEmpty(value)) {
                    if (TraceLogger.tsAssertionEnabled) {
                        Debug.Assert(false);
                    }
                } else {
                    int i = 0;
                    // A non-numeric result also leaves AgentID at -1.
                    if (int.TryParse(value, out i)) {
                        agentHuntGroup.AgentID = i;
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the hunt group identifier from the database or
        /// creates a new identifier
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="huntgroupName">The name of the hunt group</param>
        /// <param name="messageTime">The time the message was received</param>
        /// <param name="ag">The agent activity to store the information</param>
        private void RetrieveHuntgroupId(int switchId, string huntgroupName, DateTime messageTime, AgentActivity ag) {
            ag.HGID = this.CurrentDataPump.RetrieveHuntGroupIdentifier(switchId, huntgroupName);
        }

        /// <summary>
        /// Retrieves the hunt group identifier from the database or
        /// creates a new identifier
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="huntgroupName">The name of the hunt group</param>
        /// <param name="huntgroupExtension">The extension of the hunt group</param>
        /// <param name="isagentHuntGroup">The type of hunt group</param>
        /// <param name="messageTime">The time the message was received</param>
        /// <param name="agentHuntGroup">The agent hunt group to store the information</param>
        private void RetrieveHuntgroupId(int switchId, string huntgroupName, string huntgroupExtension,
            AgentHuntGroupState isagentHuntGroup, DateTime messageTime, AgentHG agentHuntGroup) {
            agentHuntGroup.HGID = this.CurrentDataPump.RetrieveHuntGroupIdentifier(switchId, huntgroupName);
            if (agentHuntGroup.HGID == -1) {
                // Creates new identifier
                HG hg = new HG();
                hg.CreateDate = messageTime;
                hg.Name = huntgroupName;
                hg.Extension = huntgroupExtension;
                hg.SwitchID = switchId;
                hg.AgentHuntGroup = AgentHuntGroupStates.IsAgentHuntGroup(isagentHuntGroup);

                string value = string.Empty;
                value = this.CurrentDeviceHandler.AddHuntGroup(switchId, messageTime, huntgroupName, huntgroupExtension, false, isagentHuntGroup, hg, false);

                int i = -1;
                // The parsed value is stored on the local HG object and on agentHuntGroup.
                if (int.TryParse(value, out i)) {
                    hg.HGID = i;
                    agentHuntGroup.HGID = i;
                }
            }
        }

        /// <summary>
        /// Create the agent activity from the data from the message queue
        /// </summary>
        /// <param name="switchId">The identifer of the switch</param>
        /// <param name="agentId">identifier for the agent</param>
        /// <param name="state">activity to store</param>
        /// <param name="reasonCode">important if reason is not ready</param>
        /// <param name="reasonDescription">important if reason is not ready</param>
        /// <param name="messageTime">time from message</param>
        /// <param name="force">should a record be generated for not available</param>
        /// <returns>an agent activity record for output</returns>
        private AgentActivity CreateActivity(int switchId, int agentId, UserState state, string reasonCode,
            string reasonDescription, ref DateTime messageTime, bool force) {
            // Populate
            AgentActivity ag = new AgentActivity();

            #region agent
            // Different states 
            ag.AgentID = agentId;
            SetActivityId(state, ag);

            // Start date and UID for call association
            ag.StartDate = messageTime;

            // States are given reason codes when they complete
            ag.ReasonCode = reasonCode;
            ag.ReasonDescription = reasonDescription;

            // No call association
            ag.CallListID = -1;
            ag.CallListUID = Guid.Empty;

            // Activities without a call are passed hunt group 0 and an empty call Guid. For the
            // logged-in states, only a hunt group with id 0 could then be matched from the
            // membership.
            if (this.CalculateLoggedOnMembership(switchId, ag.AgentID, state, 0, Guid.Empty, ag, force)) {
                return ag;
            }
            #endregion
            return null;
        }

        /// <summary>
        /// Configure the activity id
        /// </summary>
        /// <param name="state">the entity state</param>
        /// <param name="ag">the agent activity</param>
        private static void SetActivityId(UserState state, AgentActivity ag) {
            switch (state) {
                case UserState.LoggedOut:
                // NotReadyNotAvailable is stored with the same database value as LoggedOut. The
                // two cannot be told apart in the activity records.
                case UserState.NotReadyNotAvailable: {
                        // Both states are stored as logged out
                        ag.ActivityID = (short)UserStates.StateToDatabaseValue(UserState.LoggedOut);
                        break;
                    }
                default: {
                        ag.ActivityID = (short)UserStates.StateToDatabaseValue(state);
                        break;
                    }
            }
        }

        #region  CalculateLoggedOnMembership

        /// <summary>
        /// Calculates the included, available (HG/User), logged on happy list, meaning that
        /// any hunt group members that are ACD are not included in the list.
        /// </summary>
        /// <param name="switchId">this provides the ability to specify agent and hunt group due to different switches</param>
        /// <param name="agentId">the name of a user agent</param>
        /// <param name="state">the state of the agent</param>
        /// <param name="huntGroupId">the hunt group of the message</param>
        /// <param name="callId">unique identifier for the call</param>
        /// <param name="ag">the new agent hunt group</param>
        /// <param name="force">should a record be generated for not available</param> 
        /// <returns>Whether there was a difference</returns>
        /// <remarks>Returns whether a change occured, so not-available users only get records
        /// when they become available</remarks>
        private bool CalculateLoggedOnMembership(int switchId, int agentId, UserState state, int huntGroupId, Guid callId, AgentActivity ag, bool force) {
            // The hunt group list of the agent is used to determine whether the agent
            // is either logged-into the hunt group or not
            switch (state) {
                // The logged-out states always return true, so a record is always produced. When a
                // cached membership exists, every hunt group is listed as a member, with Active
                // taken from its cached availability.
                case UserState.LoggedOut:
                case UserState.NotReadyNotAvailable:
                    #region members with no availability
                    // This is a special case, because a list needs to be generated to determine whether
                    // the agent has logged in other hunt groups

                    // Cached membership of the agent
                    Collection<MembershipData> membership = this.CurrentDeviceHandler.GetAgentHuntGroupList(switchId, agentId);

                    if (membership != null) {
                        if (membership.Count > 0) {

                            // EmptyHuntGroupList is called for its side effect on ag. A new list
                            // is only allocated when it reports false.
                            if (!EmptyHuntGroupList(ag)) {
                                ag.TargetHuntGroups = new List<HuntGroupAssistance>();
                            }
                            foreach (MembershipData data in membership) {
                                HuntGroupAssistance assistance = new HuntGroupAssistance();
                                assistance.Active = data.Available == Availability.Available;
                                assistance.HGID = data.HuntGroupId;
                                assistance.Member = true; // still a valid hunt group membership
                                assistance.IsLoggedOnSystem = true; // log out event for user agent
                                ag.TargetHuntGroups.Add(assistance);
                            }

                            // If the reference is in the dictionary, then we will
                            // still need to make a LoggedOut record
                            if (this.previousMembership.ContainsKey(agentId)) {
                                #region DEBUG
                                List<HuntGroupAssistance> list;
                                list = ((List<HuntGroupAssistance>)this.previousMembership[agentId]);
                                if (list != null) {
                                    this.GenerateLocalList(agentId, membership);
                                    return true;
                                }
                                this.GenerateLocalList(agentId, membership);
                                return true;
                                #endregion
                            } else {
                                // First occurance of the record
                                this.GenerateLocalList(agentId, membership);
                                return true;
                            }
                        }
                    }

                    // This is an agent that logged out from (any) hunt groups

                    // if the agent is just unavailable (ie unavailable while logged in)
                    // then the agent hunt group data will not provide any records because
                    // none were just logged out from...
                    // So Unavailable is overridden for UserState.LoggedOut cases.
                    EmptyHuntGroupList(ag);

                    return true;
                #endregion
                case UserState.ReadyLoggedIn:
                case UserState.NotReadyLoggedIn:
                #region members with availability
                // In an ACD module, this defines whether the agent is logged onto hunt groups or not
                membership = this.CurrentDeviceHandler.GetAgentHuntGroupList(switchId, agentId);

                // IsLoggedOnSystem comes from the device handler's logged-on flag and not from the
                // message state. This lets a hunt group be marked unavailable while the agent is
                // still logged on.
                bool isLoggedOn = this.CurrentDeviceHandler.GetAgentLoggedOn(switchId, agentId);

                // Whether the agent is available for the hunt group of the message
                bool available = state == UserState.ReadyLoggedIn;

                if (membership != null) {
                    if (membership.Count > 0) {

                        if (!EmptyHuntGroupList(ag)) {
                            ag.TargetHuntGroups = new List<HuntGroupAssistance>();
                        }

                        // Create a list of all hunt groups for generation
                        foreach (MembershipData data in membership) {
                            // Only the hunt group of the message is added
                            if (data.HuntGroupId == huntGroupId) {
                                #region availability list for current message
                                HuntGroupAssistance assistance = new HuntGroupAssistance();
                                assistance.Active = available;
                                assistance.HGID = data.HuntGroupId;
                                assistance.Member = true;
                                assistance.IsLoggedOnSystem = isLoggedOn;
                                ag.TargetHuntGroups.Add(assistance);
                                #endregion
                            }
                        }

                        bool modified = false;

                        #region previous availability
                        // previousAvailability holds the last known Active flag per hunt group for
                        // each agent. A record is produced only when this message changes that
                        // flag or adds a new hunt group, or when force is set. For example, two
                        // ReadyLoggedIn messages in a row for hunt group 12 produce one record.
                        if (this.previousAvailability.ContainsKey(ag.AgentID)) {
                            List<HuntGroupAssistance> list = null;
                            list = ((List<HuntGroupAssistance>)this.previousAvailability[ag.AgentID]);
                            if (list != null) {
                                bool found = false;

                                // Set changes to thelist
                                foreach (HuntGroupAssistance assistance in list) {
                                    if (assistance.HGID == huntGroupId) {
                                        found = true;
                                        if (assistance.Active != available) {
                                            modified = true;
                                            assistance.Active = available;
                                        }
                                    }
                                    // The logged-on flag is refreshed on every cached hunt group,
                                    // not only the one in the message.
                                    assistance.IsLoggedOnSystem = isLoggedOn;
                                }
                                if (!found) {
                                    // The hunt group was not yet in the stored list
                                    HuntGroupAssistance assistance = new HuntGroupAssistance();
                                    assistance.Active = available;
                                    assistance.HGID = huntGroupId;
                                    assistance.Member = true;
                                    assistance.IsLoggedOnSystem = isLoggedOn;
                                    list.Add(assistance);
                                    modified = true;
                                }
                            }
                        } else {
                            // First occurance of the record
                            List<HuntGroupAssistance> list = new List<HuntGroupAssistance>();
                            HuntGroupAssistance assistance = new HuntGroupAssistance();
                            assistance.Active = available;
                            assistance.HGID = huntGroupId;
                            assistance.Member = true;
                            assistance.IsLoggedOnSystem = isLoggedOn;
                            list.Add(assistance);
                            previousAvailability.Add(ag.AgentID, list);
                            modified = true;
                        }
                        #endregion
                        // If the agent has no cached membership, or the message's group makes no
                        // difference, the method falls through and returns false, so no record is
                        // created.
                        if (modified || force) {
                            return true;
                        }
                    }
                }
                break;
                #endregion
                default:
                    #region handling
                    // For these logged-out states, the stored previous membership list is cleared
                    // in place. The dictionary entry itself is kept.
                    if (state == UserState.UserLoggedOut ||
                        state == UserState.NotLoggedOut ||
                        state == UserState.NotLoggedIn) {
                        // This is an agent that logged out from one or more hunt groups

                        // if the agent is just unavailable (ie unavailable while logged in)
                        // then the agent hunt group data will not provide any records because
                        // none were just logged out from...
                        // So Unavailable is overridden for UserState.UserLoggedOut cases.

                        if (this.previousMembership.ContainsKey(agentId)) {
                            List<HuntGroupAssistance> list;
                            list = ((List<HuntGroupAssistance>)this.previousMembership[agentId]);
                            if (list != null) {
                                list.Clear();
                            }
                        }
                    }
                    // Every other state clears the target hunt groups and always produces a
                    // record.
                    EmptyHuntGroupList(ag);

                    return true;
                #endregion
            }
            return false;
        }
        #endregion
        #endregion
    }
}
