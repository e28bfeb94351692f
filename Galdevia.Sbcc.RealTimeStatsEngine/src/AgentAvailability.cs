/*
 * Keeps the live state of one agent within one hunt group for the real-time stats engine. The
 * state has two separate axes: a system logon state set by Logon and Logoff activity, and a
 * hunt-group-enabled flag set by SetHuntGroupLogonStatus. Around these sit an activity status, a
 * statistic state for back-office stats and a separate presentation state, and each of the two
 * states has its own entry timestamp. SetCurrentActivityStatus and
 * SetAgentNonHuntGroupAvailabilityStatus turn incoming events into state changes, and most of
 * their branches first check whether the hunt group is enabled. Disabling the hunt group saves the
 * current state into the persisted fields, and enabling it again restores from them and clears
 * them. GetTimeInCurrentState then reports the statistic state and the seconds since the last
 * statistic timestamp reset.
 */
using System;
using System.Diagnostics;
using System.Collections.ObjectModel;
using System.Linq;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// Each event handler below first decides whether the hunt group is enabled. While it is
    /// enabled, events change the statistic state and the activity status. While it is disabled,
    /// most call events change only the presentation state, and back-office events are also written
    /// into the persisted fields so that the next enable can restore them.
    /// </summary>
    public class AgentAvailability
    {
        //
        // AgentAvailability is a member of a HuntGroup Agent Collection
        // The limitation with this approach is that the agent can only belong to one hunt group, and to support in other epic configurations
        // 1 contact - n-hunt groups per agent will be required. This is not the immediate requirement and will not be supported in phase 1.
        //
        private AgentStateStatisticEnum _currentAgentStatisticState;
        /// <summary>
        /// Often set to mirror _currentAgentStatisticState. While the hunt group is disabled, call
        /// events update only this field, so the screen can show a call while the saved back-office
        /// state stays untouched. Its timer is _currentPresentationStateEnteredTime, which both
        /// reset methods move.
        /// </summary>
        private AgentStateStatisticEnum _presentationAgentStatisticState;
        /// <summary>
        /// Many handlers compare this value before writing it, so that ResetCurrentStateTime runs
        /// only on a real change. For example, a second EncroachCall event arriving while the
        /// status is already EncroachCall keeps the original start time of the call.
        /// </summary>
        private AgentHuntGroupActvityEnum _currentStatus;

        //
        // Persisted status this is needed to preserve the current state of the agent/hunt group combination. 
        // When the agent is in a logged on state and they login to a different hunt group the current status is then persisted. 
        // So if there was a call progress using the original hunt group our phone would continue to show the call in progress.
        //
        private AgentStateStatisticEnum _persistedAgentStatisticState;
        //
        // The Persisted activity will hold the value and we restore the phone back to that value when the agent logs back onto the original hunt group.
        // Likewise the current status can be overwritten by calls going into the agents other hunt groups so we just restore the persisted value and then
        // once the handler monitoring the realtime activity kicks in the current state can be overwritten again.
        //
        private AgentHuntGroupActvityEnum _persistedCurrentStatus;
        //
        // Persisted Call State
        //
        private AgentStateStatisticEnum _persistedCallState;
        //
        // The Just Logged Back Into hunt group allows us to deal with the condition where the agent disables the hunt group, logs off, logs back in then reenables the hunt group
        // The stats engine vectoring logic will change the agent collection to be present and we need to restore the agent back to the back office state we were in before 
        //
        private bool _justHGEnableBNATransitioned;
        //
        // The Mute of BO can become tricky here, because this flag is to avoid the condition where upon the agents backoffice reenablement the Connection Statistics will be in that call state condition that we need to
        // Preset to restore the agent back to the state that they were in before they logged off of the voice channel.
        private bool _justSetAgentCurrentStatus;

        //
        // Start - Hunt Group Properties
        //
        public Boolean IsHuntGroupEnabled
        {
            // Returns the same flag as Available. It becomes true only in SetHuntGroupLogonStatus
            // with LoggedOn. It becomes false on a LoggedOff request or on a Logoff activity.
            get
            {
                return _huntGroupLogon;
            }
        }

        //
        // End - Hunt Group Properties
        //

        //
        // Start - Agent Collection Properties
        //
        public String AgentName
        {
            get { return _agentName; }

            set
            {
                _agentName = value;
            }

        }

        public String HuntGroupName
        {
            get { return _huntGroupName; }

            set
            {
                _huntGroupName = value;
            }

        }
        //
        // End - Agent Collection Properties
        //

        public AgentAvailability()
        {
            // The persisted fields, _hgId and _huntGroupLogon are not assigned here, so they hold
            // the default value of their types (zero or false) until an event sets them.
            _systemLoggedOn = LogonState.LoggedOff;
            _currentStatus = AgentHuntGroupActvityEnum.Undefined;
            _presentStatus = false;
            _currentAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
            _presentationAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
            // Both timestamps come from one DateTime.Now reading, so the statistic clock and the
            // presentation clock start at the same instant.
            _currentStateEnteredTime = DateTime.Now;
            _currentPresentationStateEnteredTime = _currentStateEnteredTime;
            _justHGEnableBNATransitioned = false;
            _justSetAgentCurrentStatus = false;
        }

        /// <summary>
        /// Writing through this setter does not reset the state timestamp, so GetTimeInCurrentState
        /// keeps counting from the last ResetCurrentStateTime call, not from this assignment.
        /// </summary>
        public AgentStateStatisticEnum AgentStatisticState
        {
            get
            {
                return _currentAgentStatisticState;
            }
            set
            {
                _currentAgentStatisticState = value;
            }
        }

        /// <summary>
        /// Read-only. It changes only through the event methods, which decide on each path whether
        /// it should follow the statistic state.
        /// </summary>
        public AgentStateStatisticEnum AgentPresentationStatisticState
        {
            get
            {
                return _presentationAgentStatisticState;
            }
        }

        /// <summary>
        /// The id of the hunt group this agent belongs to. Every handler compares the hgId or
        /// hgIdOrigin argument with this value, so it must be set before events arrive. If it is
        /// left at 0, an origin of 0 matches the "same hunt group" branches, because those branches
        /// are tested first.
        /// </summary>
        public Int32 MemberOfHuntGroup
        {
            get { return _hgId; }

            set
            {
                _hgId = value;
            }
        }

        /// <summary>
        /// Returns the same value as IsHuntGroupEnabled. ToString prints this property rather than
        /// the raw field.
        /// </summary>
        public Boolean Available
        {
            get
            { return _huntGroupLogon; }
        }

        /// <summary>
        /// True only after a Logon activity has set _systemLoggedOn to LoggedOn. It falls back to
        /// false after Logoff, and also for any other LogonState value.
        /// </summary>
        public Boolean IsLoggedOn
        {
            get
            {
                Boolean status = false;

                if (_systemLoggedOn == LogonState.LoggedOn)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
                return status;
            }
        }

        /// <summary>
        /// Each read recomputes _presentStatus from the two logon axes and stores the result. That
        /// overwrites whatever the setter stored, and it also changes what ToString prints
        /// afterwards.
        /// </summary>
        public Boolean IsPresent
        {
            get
            {

                // Results: system LoggedOff gives false; LoggedOn with the hunt group disabled
                // gives true; LoggedOn with the hunt group enabled gives false. Any other logon
                // value also gives false.
                if (_systemLoggedOn == LogonState.LoggedOff)
                {
                    _presentStatus = false;
                }
                else if (_systemLoggedOn == LogonState.LoggedOn && _huntGroupLogon == false)
                {
                    _presentStatus = true;
                }
                else
                {
                    _presentStatus = false;
                }

                return _presentStatus;
            }

            // The stored flag is replaced at once, but the getter recomputes it on the next read.
            // Setting false changes only the flag. Setting true may also move the statistic state,
            // and no timestamp is reset either way.
            set
            {
                _presentStatus = value;

                //
                // True  - Logged On and viable in the present collection
                // False - Off Logged Off of the agent collection and RTS can now safely remove the agent collection
                //
                if (_presentStatus == true)
                {
                    // Both arms apply the same test, so the outcome does not depend on whether the
                    // hunt group is enabled. For example, InCall becomes InAfterCallWork, while
                    // InBreak or InNonHuntGroupHolding is left as it is.
                    if (_huntGroupLogon == false)
                    {
                        if (_currentAgentStatisticState != AgentStateStatisticEnum.InNonHuntGroupHolding &&
                            _currentAgentStatisticState != AgentStateStatisticEnum.InBreak)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                        }
                    }
                    else if (_currentAgentStatisticState != AgentStateStatisticEnum.InNonHuntGroupHolding &&
                             _currentAgentStatisticState != AgentStateStatisticEnum.InBreak)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                    }
                }
            }
        }

        /// <summary>
        /// With LoggedOn, the restore runs only when the hunt group is currently disabled. With
        /// LoggedOff, the hunt group is always disabled, but the current state is saved only when
        /// hgId equals _hgId. agentId is used only in the trace text.
        /// </summary>
        public void SetHuntGroupLogonStatus(Int32 hgId, Int32 agentId, LogonState logonState)
        {
            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, (int)GaldeviaDiagnostic.AgentHuntGroupAvailability, "AgentAvailability - SetHuntGroupLogonStatus - HgId = " + hgId.ToString() + " AgentId = " + agentId.ToString() + "LogonRequest = " + logonState);

            // The enable path works in three steps: pick the state to restore from the persisted
            // fields, clear those fields, then reset the state timer. A repeated enable request
            // falls through the guard below and changes nothing.
            if (logonState == LogonState.LoggedOn)
            {
                if (_huntGroupLogon == false)
                {
                    _huntGroupLogon = true;

                    //
                    // Start - Restore Agent Back to Previous State
                    //
                    if (_currentAgentStatisticState == AgentStateStatisticEnum.InAfterCallWork &&
                        _persistedCallState != AgentStateStatisticEnum.InCall &&
                        _persistedCallState != AgentStateStatisticEnum.InEncroachedCall)
                    {
                        // After-call work is kept as the pending call state unless a call state
                        // was saved when the hunt group was disabled. Only InCall and
                        // InEncroachedCall are brought back by the default branch below, so
                        // after-call work still ends up as InAvailable.
                        _persistedCallState = _currentAgentStatisticState;
                    }

                    // Restore priority is NonHuntGroupHolding first, then InBreak or
                    // LogonAfterCallWork, then InEncroachedCall, then AutoOriginateCall, and
                    // otherwise the default branch. The first two checks and the fourth match on
                    // either persisted field. For example, persisted state InBreak with persisted
                    // status NotSet restores InBreak and LogonAfterCallWork.
                    if ((_persistedAgentStatisticState == AgentStateStatisticEnum.InNonHuntGroupHolding) || (_persistedCurrentStatus == AgentHuntGroupActvityEnum.NonHuntGroupHolding))
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;
                        _currentStatus = AgentHuntGroupActvityEnum.NonHuntGroupHolding;
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 7001, "AgentAvailability - Logon Restore Previous State to BNA");

                        // Clearing both one-shot flags here happens before the clearing block
                        // further down, which can set _justHGEnableBNATransitioned back to true
                        // when a persisted status was recorded.
                        _justHGEnableBNATransitioned = false;
                        _justSetAgentCurrentStatus = false;
                    }
                    else if ((_persistedAgentStatisticState == AgentStateStatisticEnum.InBreak) || (_persistedCurrentStatus == AgentHuntGroupActvityEnum.LogonAfterCallWork))
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InBreak;
                        _currentStatus = AgentHuntGroupActvityEnum.LogonAfterCallWork;
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 7002, "AgentAvailability - Logon Restore Previous State to ACW");
                        _justHGEnableBNATransitioned = false;
                        _justSetAgentCurrentStatus = false;
                    }
                    else if (_persistedAgentStatisticState == AgentStateStatisticEnum.InEncroachedCall)
                    {
                        //
                        // Need to restore the restored status also because when agent has a busy call and after logged off and logg on
                        // previously InEncroachedCall state was there but not the restored status.
                        //
                        _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        // The activity status is restored along with the statistic state. Without
                        // it the agent would show InEncroachedCall with a stale status, and the
                        // next encroach event would not see EncroachCall as the current status.
                        _currentStatus = AgentHuntGroupActvityEnum.EncroachCall; 
                        
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilityRestorePreviousStateToBusy, "AgentAvailability - Logon Restore Previous State to Busy");
                        _justHGEnableBNATransitioned = false;
                        // This makes the next Available event, while the hunt group is enabled,
                        // keep EncroachCall as the status and only clear this flag. If
                        // _persistedCallState was saved as InEncroachedCall at disable time, that
                        // event also leaves the statistic state at InEncroachedCall.
                        _justSetAgentCurrentStatus = true;

                    }
                    else if ((_persistedAgentStatisticState == AgentStateStatisticEnum.AutoOriginateCall) || (_persistedCurrentStatus == AgentHuntGroupActvityEnum.AutoOriginateCall))
                    {
                        // Unlike the other restore branches, this one leaves
                        // _justSetAgentCurrentStatus at whatever value it already had.
                        _currentAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                        _currentStatus = AgentHuntGroupActvityEnum.AutoOriginateCall;

                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilityRestorePreviousStateToBusy, "AgentAvailability - Logon Restore Previous State to Busy");
                        // Leaving _justSetAgentCurrentStatus untouched here means a value left
                        // over from an earlier restore can still affect the next Available event.
                        _justHGEnableBNATransitioned = false;
                    }
                    else
                    {
                        // The presentation state follows only when a call state is brought back.
                        // Otherwise it keeps its previous value. For example, a saved InCall gives
                        // InCall for both states, while a saved InAfterCallWork call state gives
                        // InAvailable for the statistic state only.
                        _currentStatus = AgentHuntGroupActvityEnum.LogonAvailable;
                        if ((_persistedCallState == AgentStateStatisticEnum.InEncroachedCall) || (_persistedCallState == AgentStateStatisticEnum.InCall))
                        {
                            _currentAgentStatisticState = _persistedCallState;
                            _presentationAgentStatisticState = _currentAgentStatisticState;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InAvailable;
                        }

                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilityRestorePreviousState, "AgentAvailability - No Previous Restore State - Defaulting to Available");
                    }

                    // The clearing is keyed on _persistedCurrentStatus alone. The encroached-call
                    // save path stores NotSet there, so after that case is restored the persisted
                    // fields keep their values and _justHGEnableBNATransitioned stays false. In
                    // every other restored case the flag becomes true, and the first Available
                    // event after enabling is then absorbed.
                    if (_persistedCurrentStatus != AgentHuntGroupActvityEnum.NotSet)
                    {
                        _persistedAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NotSet;

                        _persistedCallState = AgentStateStatisticEnum.AgentStateNotSet;
                        _justHGEnableBNATransitioned = true;
                    }
                    //
                    // Needs to be invoked since the originator logic will be changing state on agent becoming preset
                    // on this condition where state change users need to line up the timers
                    //
                    ResetCurrentStateTime();
                    //
                    // End - Restore Agent Back To Previous State
                    //
                }
            }
            else if (logonState == LogonState.LoggedOff)
            {
                //
                // Irrespective of the hunt group mark the status as Disabled and prevent any additional calls from going to the agent from that hunt group
                //
                _huntGroupLogon = false;

                //
                // startOfCallAgentLogoff can send in a 0 hgid if the agent receiving the appearance is part of the same hunt group
                // else it is part of another hunt group hence the following
                //
                if (hgId == _hgId)
                {
                    // The call state is captured before the branches below overwrite the statistic
                    // state. The restore path can then bring back InCall or InEncroachedCall
                    // through its default branch.
                    if (_currentAgentStatisticState == AgentStateStatisticEnum.InEncroachedCall || _currentAgentStatisticState == AgentStateStatisticEnum.InCall)
                    {
                        _persistedCallState = _currentAgentStatisticState;
                    }

                    // Save priority mirrors the restore order: NonHuntGroupHolding, then InBreak
                    // or LogonAfterCallWork, then InEncroachedCall, then AutoOriginateCall, and
                    // otherwise no restore state. The first, second and fourth checks also match
                    // on the activity status.
                    if (_currentAgentStatisticState == AgentStateStatisticEnum.InNonHuntGroupHolding || _currentStatus == AgentHuntGroupActvityEnum.NonHuntGroupHolding)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;
                        _currentStatus = AgentHuntGroupActvityEnum.LogonNonHuntGroupHolding;
                        _persistedAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NonHuntGroupHolding;
                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose, 7004, "AgentAvailability - Saving Restore State - BNA");
                    }
                    else if (_currentAgentStatisticState == AgentStateStatisticEnum.InBreak || _currentStatus == AgentHuntGroupActvityEnum.LogonAfterCallWork)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InBreak;
                        // Every save branch sets the live status to LogonNonHuntGroupHolding while
                        // the hunt group is disabled. The kind of activity to restore is recorded
                        // only in _persistedCurrentStatus.
                        _currentStatus = AgentHuntGroupActvityEnum.LogonNonHuntGroupHolding;
                        _persistedAgentStatisticState = AgentStateStatisticEnum.InBreak;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.LogonAfterCallWork;
                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilitySaveRestoreStateACWorkACW,
                            "AgentAvailability - Saving Restore State - ACW");
                    }
                    else if (_currentAgentStatisticState == AgentStateStatisticEnum.InEncroachedCall)
                    {
                        // While disabled, an encroached call is shown as InCall. It is saved only
                        // in _persistedAgentStatisticState, with the status left at NotSet, so the
                        // restore matches it through the InEncroachedCall state check.
                        _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                        _currentStatus = AgentHuntGroupActvityEnum.LogonNonHuntGroupHolding;
                        _presentationAgentStatisticState = _currentAgentStatisticState;
                        _persistedAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NotSet;
                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilitySaveRestoreStateBusy,
                            "AgentAvailability - Saving Restore State - Busy");
                    }
                    else if (_currentAgentStatisticState == AgentStateStatisticEnum.AutoOriginateCall || _currentStatus == AgentHuntGroupActvityEnum.AutoOriginateCall)
                    {
                        // The auto-originate state is kept in place and recorded in both persisted
                        // fields, so the restore matches it through either one.
                        _currentAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                        _currentStatus = AgentHuntGroupActvityEnum.LogonNonHuntGroupHolding;
                        _persistedAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.AutoOriginateCall;
                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilitySaveRestoreStateBusy,
                            "AgentAvailability - Saving Restore State - Busy");
                    }
                    else
                    {
                        //
                        // No, prior state to restore - need to figure in the agent presence for ACW as a prior state.
                        //
                        if (_systemLoggedOn == LogonState.LoggedOn)
                        {
                            // Only an agent whose system logon is still active gets a fresh
                            // after-call-work timer. A logged-off agent moves to InLogoff and
                            // keeps its old timestamp.
                            _currentAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                            ResetCurrentStateTime();
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InLogoff;
                        }

                        _currentStatus = AgentHuntGroupActvityEnum.LogonNonHuntGroupHolding;
                        // The trace takes AgentId from the public field, not from the agentId
                        // argument of this method.
                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                            TraceEventType.Verbose,
                            (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilityNoRestoreStateRequiredACW,
                            "AgentAvailability - No Restore State Required LogOff System - AgentId = " + AgentId.ToString());

                        // Clearing the persisted fields sends the next enable to the default
                        // restore branch, which gives InAvailable unless a call state was saved
                        // above.
                        _persistedAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NotSet;
                        //
                        // Start - Decision to keep Present in the voice channel
                        //
                        if (IsPresent == true)
                        {
                            //
                            // Agent is still present just disabled for the voice channel
                            // So for RTS the stats engine will still treat the agent as present, but for RTD the realtimestatus prop will tell us that only the voice is disabled
                            //
                            _presentationAgentStatisticState = _currentAgentStatisticState;
                        }
                        //
                        // End - Decision to keep Present in the voice channel
                        //
                    }
                }
            }
        }

        /// <summary>
        /// Returns the raw activity status. After a hunt group disable this is
        /// LogonNonHuntGroupHolding, whatever activity was saved.
        /// </summary>
        public AgentHuntGroupActvityEnum GetCurrentActivityStatus()
        {
            return _currentStatus;
        }

        /// <summary>
        /// The same instant that GetTimeInCurrentState measures from. It moves only in
        /// ResetCurrentStateTime.
        /// </summary>
        public DateTime GetAgentStateTimeStamp()
        {
            return _currentStateEnteredTime;
        }

        /// <summary>
        /// Moved by ResetCurrentStateTime and by ResetCurrentPresentationStateTime, so it is never
        /// older than the statistic timestamp.
        /// </summary>
        public DateTime GetPresentationAgentStateTimeStamp()
        {
            return _currentPresentationStateEnteredTime;
        }

        /// <summary>
        /// Only InCall, NewCall and AutoOriginateCall are handled; any other status changes
        /// nothing. In each handled case the hgId comparison leads to the same assignment in both
        /// arms, so the result does not depend on hgId.
        /// </summary>
        public void SetAgentNonHuntGroupAvailabilityStatus(AgentStateStatisticEnum status, Int32 hgId)
        {
            if (_huntGroupLogon == true)
            {
                // With the hunt group enabled, InCall always resets the state timer, even when the
                // status is already EncroachCall. NewCall never resets it. AutoOriginateCall
                // resets it only when the status actually changes.
                if (status == AgentStateStatisticEnum.InCall)
                {
                    if (hgId == _hgId)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                    }
                    else
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                    }

                    if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                    {
                        _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                    }
                    ResetCurrentStateTime();
                }
                else if (status == AgentStateStatisticEnum.NewCall)
                {
                    if (hgId == _hgId)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.NewCall;
                    }
                    else
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.NewCall;
                    }

                    _currentStatus = AgentHuntGroupActvityEnum.NewCall;
                }
                else if (status == AgentStateStatisticEnum.AutoOriginateCall)
                {
                    _currentAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                    if (_currentStatus != AgentHuntGroupActvityEnum.AutoOriginateCall)
                    {
                        _currentStatus = AgentHuntGroupActvityEnum.AutoOriginateCall;
                        ResetCurrentStateTime();
                    }
                }
            }
            else
            {
                // With the hunt group disabled, only the presentation state moves, so the state
                // saved for the next enable is preserved. InCall and AutoOriginateCall restart the
                // presentation timer, while NewCall does not.
                if (status == AgentStateStatisticEnum.InCall)
                {
                    if (hgId == _hgId)
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                    }
                    else
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                    }

                    ResetCurrentPresentationStateTime();
                }
                else if (status == AgentStateStatisticEnum.NewCall)
                {
                    if (hgId == _hgId)
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                    }
                    else
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                    }
                }
                else if (status == AgentStateStatisticEnum.AutoOriginateCall)
                {
                    _presentationAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                    ResetCurrentPresentationStateTime();
                }
            }
        }

        /// <summary>
        /// Logon and Logoff are handled first, whatever the hunt group state is. After that, events
        /// are handled only while the system is logged on, with separate branches for an enabled
        /// and a disabled hunt group. A Logoff event skips the second stage because it has just
        /// cleared the logon. hgIdOrigin is compared with _hgId and with 0. callDirection is read
        /// only for AutoIn events.
        /// </summary>
        public void SetCurrentActivityStatus(AgentHuntGroupActvityEnum status, Int32 hgIdOrigin, Int16 callDirection)
        {
            //
            // Overwrite the available status 
            // The agent is logged on in a hunt group but the hunt group is in manual-in state, this must be evaluated before.
            //
            if (status == AgentHuntGroupActvityEnum.Logon)
            {
                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)GaldeviaDiagnostic.AgentInitHandlers, "AgentInit - AgentAvailability - SetCurrentStatus Logon Handler my AgentId = " + AgentId);

                // Logon does not touch _huntGroupLogon. It then falls through to the second stage:
                // with the hunt group enabled, the final else stores Logon as the status, and with
                // it disabled, no branch matches.
                _systemLoggedOn = LogonState.LoggedOn;
                _currentAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                _presentationAgentStatisticState = _currentAgentStatisticState;
                ResetCurrentStateTime();
                ResetCurrentPresentationStateTime();
            }

            //
            // Overwrite the available status 
            // The agent is logged off in a hunt group but the hunt group is in manual-in state, this must be evaluated before.
            //
            if (status == AgentHuntGroupActvityEnum.Logoff)
            {
                // Everything is reset except _persistedCallState, which keeps any call state
                // captured at an earlier disable.
                _systemLoggedOn = LogonState.LoggedOff;
                _huntGroupLogon = false;
                _currentStatus = AgentHuntGroupActvityEnum.Logoff;
                _presentStatus = false;
                _currentAgentStatisticState = AgentStateStatisticEnum.InLogoff;
                _presentationAgentStatisticState = _currentAgentStatisticState;
                //
                // Restoration not required, virtual absent backoffice state to restore back to.
                //
                _persistedAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
                _persistedCurrentStatus = AgentHuntGroupActvityEnum.NotSet;
                ResetCurrentStateTime();
                ResetCurrentPresentationStateTime();
            }

            // The second stage uses _systemLoggedOn as it stands after the Logon or Logoff
            // handling above.
            if (_systemLoggedOn == LogonState.LoggedOn)
            {
                if (_huntGroupLogon == true)
                {
                    if (status == AgentHuntGroupActvityEnum.NonHuntGroupHolding)
                    {
                        // The state timer is reset only on an actual change into
                        // NonHuntGroupHolding, so repeated events keep the original start time.
                        if (_currentStatus != status)
                        {
                            _currentStatus = status;
                            _currentAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;

                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.Available)
                    {
                        // Worked order: if a restore has just set _justHGEnableBNATransitioned,
                        // the first Available event only clears it. If instead
                        // _justSetAgentCurrentStatus is set, the status is kept and that flag is
                        // cleared. In both of those non-absorbed cases the timer resets.
                        if (!_justHGEnableBNATransitioned)
                        {
                            //
                            // The current collection is being MOD to restore the agent back to the previous state when the hunt group is manually enabled
                            //
                            if (!_justSetAgentCurrentStatus)
                            {
                                _currentStatus = status;
                            }
                            else
                            {
                                _justSetAgentCurrentStatus = false;
                            }

                            ResetCurrentStateTime();
                            //
                            // Restore them into InAvailable in the back office original state
                            //
                            if (_persistedCallState != AgentStateStatisticEnum.AgentStateNotSet)
                            {
                                _persistedCallState = AgentStateStatisticEnum.AgentStateNotSet;
                            }
                            else
                            {
                                _currentAgentStatisticState = AgentStateStatisticEnum.InAvailable;
                            }
                        }
                        else
                        {
                            _justHGEnableBNATransitioned = false;
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.InEncroachCall)
                    {
                        // The origin decides the state: own hunt group gives InEncroachedCall, 0
                        // gives InCall, and any other id gives InHuntGroupOnACall. The last two
                        // arms also store InEncroachCall as the status, which differs from
                        // EncroachCall, so for those origins the timer always resets.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        }
                        else if (hgIdOrigin == 0)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                            _currentStatus = status;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;
                            _currentStatus = status;
                        }

                        if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.EncroachInCall)
                    {
                        // Same origin mapping as InEncroachCall, but the status is not written
                        // first. The timer therefore resets only when the status was not already
                        // EncroachCall.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        }
                        else if (hgIdOrigin == 0)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;
                        }

                        if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.InIntrudedCall)
                    {
                        // Same mapping and timer rule as EncroachInCall.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        }
                        else if (hgIdOrigin == 0)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;
                        }

                        if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoInCall)
                    {
                        // The status always becomes EncroachCall and the timer always resets,
                        // whatever the previous status was. The final reset sets the timestamp
                        // that is kept.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                            ResetCurrentStateTime();
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;
                            ResetCurrentStateTime();
                        }
                        _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                        //
                        // Reset the start of state to ensure it aligns to the rt timestamp in the stats db
                        //
                        ResetCurrentStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoIn)
                    {
                        // Own hunt group gives InAutoInCall with status AutoIn. A positive id of
                        // another group gives InAutoInHuntGroupCall. Origin 0 gives NewCall with
                        // EncroachCall in every sub-case, whatever callDirection or the previous
                        // status is. A negative origin not equal to _hgId matches no arm and
                        // changes nothing.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InAutoInCall;
                            _currentStatus = status;
                            ResetCurrentStateTime();
                        }
                        else if (hgIdOrigin > 0)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InAutoInHuntGroupCall;
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                        else if (hgIdOrigin == 0)
                        {
                            if (_currentStatus != AgentHuntGroupActvityEnum.NonHuntGroupHolding)
                            {
                                if (callDirection == 3)
                                {
                                    _currentAgentStatisticState = AgentStateStatisticEnum.NewCall;
                                    _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                                }
                                else
                                {
                                    _currentAgentStatisticState = AgentStateStatisticEnum.NewCall;
                                    _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                                }

                                ResetCurrentStateTime();
                            }
                            else
                            {
                                _currentAgentStatisticState = AgentStateStatisticEnum.NewCall;
                                _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                                ResetCurrentStateTime();
                            }
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.LogonAfterCallWork)
                    {
                        // The statistic state is set each time, but the timer restarts only when
                        // the status actually changes to LogonAfterCallWork.
                        _currentAgentStatisticState = AgentStateStatisticEnum.InBreak;

                        if (_currentStatus != AgentHuntGroupActvityEnum.LogonAfterCallWork)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.LogonAfterCallWork;
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoOriginateCall)
                    {
                        // An origin matching this agent's hunt group gives AutoOriginateCall. Any
                        // other origin, including 0, is treated as a call from another hunt group.
                        // The timer resets only on a status change.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;

                            if (_currentStatus != AgentHuntGroupActvityEnum.AutoOriginateCall)
                            {
                                _currentStatus = AgentHuntGroupActvityEnum.AutoOriginateCall;
                                ResetCurrentStateTime();
                            }
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;

                            if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                            {
                                _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                                ResetCurrentStateTime();
                            }
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.EncroachCall)
                    {
                        // A non-matching origin, including 0, gives InHuntGroupOnACall. Here 0 is
                        // not treated separately, unlike in InEncroachCall.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InHuntGroupOnACall;
                        }

                        if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.InSilentCall)
                    {
                        // Here any non-matching origin gives InCall rather than
                        // InHuntGroupOnACall.
                        if (hgIdOrigin == _hgId)
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InEncroachedCall;
                        }
                        else
                        {
                            _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                        }

                        if (_currentStatus != AgentHuntGroupActvityEnum.EncroachCall)
                        {
                            _currentStatus = AgentHuntGroupActvityEnum.EncroachCall;
                            ResetCurrentStateTime();
                        }
                    }
                    else
                    {
                        // Any other status, including Logon, is stored as the status with no state
                        // change and no timer reset.
                        _currentStatus = status;
                    }
                }
                else
                {
                    // The hunt group is disabled here. Back-office events update the statistic
                    // state, the presentation state and the persisted fields together, so the next
                    // enable restores them. Call events mostly touch only the presentation state.
                    RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(
                        TraceEventType.Verbose, 
                        (int)GaldeviaDiagnostic.AgentHuntGroupAvailabilityNonActiveState, 
                        "AgentAvailability - Receiving Event, in non active state - Event = " + status.ToString()); 
                    
                    if(status == AgentHuntGroupActvityEnum.NonHuntGroupHolding)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        // Recording both persisted fields lets the next enable restore
                        // NonHuntGroupHolding through either of its two checks.
                        _persistedAgentStatisticState = AgentStateStatisticEnum.InNonHuntGroupHolding;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NonHuntGroupHolding;
                        ResetCurrentStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.LogonAfterCallWork)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InBreak;
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        _persistedAgentStatisticState = AgentStateStatisticEnum.InBreak;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.LogonAfterCallWork;
                        if (IsPresent == false)
                        {
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.Available)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                        _presentationAgentStatisticState = _currentAgentStatisticState;

                        // On the next enable, this pair of persisted values matches none of the
                        // specific restore checks, so the default branch runs. There the
                        // InAfterCallWork state is first copied into _persistedCallState, the
                        // agent becomes LogonAvailable and InAvailable, and the next Available
                        // event is absorbed.
                        _persistedAgentStatisticState = AgentStateStatisticEnum.InAfterCallWork;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.Available;
                        if (IsPresent == false)
                        {
                            ResetCurrentStateTime();
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.EncroachInCall)
                    {
                        // Only the presentation state shows the call, so the saved back-office
                        // state stays as it was for the restore.
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                        ResetCurrentPresentationStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.InEncroachCall)
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                        ResetCurrentPresentationStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoInCall)
                    {
                        // Unlike the other call events in this branch, AutoInCall changes the
                        // statistic state too and resets both timers.
                        _currentAgentStatisticState = AgentStateStatisticEnum.InCall;
                        _presentationAgentStatisticState = _currentAgentStatisticState;
                        ResetCurrentStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.InSilentCall)
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                        ResetCurrentPresentationStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoIn)
                    {
                        if (hgIdOrigin == _hgId)
                        {
                            // The else-if test below needs hgIdOrigin to be 0, and inside this arm
                            // hgIdOrigin equals _hgId, so it can be true only when _hgId is 0.
                            if (callDirection == 3)
                            {
                                _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                            }
                            else if (callDirection == 2 && hgIdOrigin == 0)
                            {
                                _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                            }
                            else
                            {
                                _presentationAgentStatisticState = AgentStateStatisticEnum.InAutoInCall;
                            }

                            ResetCurrentPresentationStateTime();
                        }
                        else if (hgIdOrigin > 0)
                        {
                            _presentationAgentStatisticState = AgentStateStatisticEnum.InAutoInHuntGroupCall;
                            ResetCurrentPresentationStateTime();
                        }
                        else if (hgIdOrigin == 0)
                        {
                            if (_currentStatus != AgentHuntGroupActvityEnum.NonHuntGroupHolding)
                            {
                                _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                                ResetCurrentPresentationStateTime();
                            }
                            else
                            {
                                _presentationAgentStatisticState = AgentStateStatisticEnum.NewCall;
                                ResetCurrentPresentationStateTime();
                            }
                        }
                    }
                    else if (status == AgentHuntGroupActvityEnum.InIntrudedCall)
                    {
                        _presentationAgentStatisticState = AgentStateStatisticEnum.InCall;
                        ResetCurrentPresentationStateTime();
                    }
                    else if (status == AgentHuntGroupActvityEnum.AutoOriginateCall)
                    {
                        // Not written to the persisted fields, so a later enable restores
                        // AutoOriginateCall only if a disable had already saved it.
                        _currentAgentStatisticState = AgentStateStatisticEnum.AutoOriginateCall;
                        _presentationAgentStatisticState = _currentAgentStatisticState;
                        ResetCurrentStateTime();
                    }

                    //
                    // This condition requires that the back office voice channel be disabled and the agent can still foreground login from the Voice App
                    // to make this a slam state. So will translate the Personal Call Activity as Available back office.
                    //
                    if (_systemLoggedOn != LogonState.LoggedOn)
                    {
                        _currentAgentStatisticState = AgentStateStatisticEnum.InLogoff;
                        _presentationAgentStatisticState = _currentAgentStatisticState;
                        _persistedAgentStatisticState = AgentStateStatisticEnum.AgentStateNotSet;
                        _persistedCurrentStatus = AgentHuntGroupActvityEnum.NotSet;
                        ResetCurrentPresentationStateTime();
                    }
                }
            }
        }

        /// <summary>
        /// Debug facilities of the AgentAvailability object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // _presentStatus is read directly, so this shows the value from the last IsPresent
            // read or write rather than recomputing it.
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            result.Append("AgentAvailability AgentId = ");
            result.Append(AgentId);
            result.Append(" HuntGroupId = ");
            result.Append(_hgId.ToString());

            result.Append(" Available = ");
            result.Append(Available);

            result.Append(" Logon State = ");
            result.Append((_systemLoggedOn).ToString());

            result.Append(" CurrentStatus = ");
            result.Append((_currentStatus).ToString());

            result.Append(" Present State = ");
            result.Append(_presentStatus.ToString());

            result.Append(" AgentStatistic = ");
            result.Append((_currentAgentStatisticState).ToString());

            return result.ToString();
        }

        /// <summary>
        /// True when the agent belongs to a different hunt group, is system logged on and has its
        /// own hunt group enabled. For example, with _hgId 5, logged on and enabled, a query for 7
        /// returns true and a query for 5 returns false.
        /// </summary>
        public bool IsPoolResource(Int32 hgId)
        {
            if (_hgId != hgId && _systemLoggedOn == LogonState.LoggedOn && _huntGroupLogon == true)
            {
                return true;
            }

            return false;

        }

        private Int32 _hgId;
        /// <summary>
        /// Used only in trace text and in ToString.
        /// </summary>
        public Int32 AgentId;
        /// <summary>
        /// Starts false, so a new agent is treated as hunt group disabled until
        /// SetHuntGroupLogonStatus enables it.
        /// </summary>
        private Boolean _huntGroupLogon;
        private Boolean _presentStatus;

        /// <summary>
        /// Local wall-clock time from DateTime.Now. Elapsed time is computed by subtracting this
        /// from a later reading.
        /// </summary>
        private DateTime _currentStateEnteredTime;
        private DateTime _currentPresentationStateEnteredTime;

        private LogonState _systemLoggedOn;

        private String _agentName;
        private String _huntGroupName;

        /// <summary>
        /// Both timestamps move together, so any statistic state change also restarts the
        /// presentation clock. The trace logs the statistic state as it is at the time of the call,
        /// so callers that set the state first get the new value in the log.
        /// </summary>
        private void ResetCurrentStateTime()
        {
            _currentStateEnteredTime = DateTime.Now;
            _currentPresentationStateEnteredTime = _currentStateEnteredTime;

            RealtimeUtilities.VerboseTimers.TraceEvent(
                TraceEventType.Verbose, 
                (int)GaldeviaDiagnostic.VerboseTimers, 
                "AgentResetCurrentStateTime agentId = " + AgentId + 
                " HuntGroupId = " + _hgId + 
                " TimeStamp = " + _currentStateEnteredTime.ToLongTimeString() +
                " CurrentState = " + _currentAgentStatisticState);
        }

        /// <summary>
        /// Moves only the presentation clock, leaving the statistic timestamp and
        /// GetTimeInCurrentState unchanged.
        /// </summary>
        private void ResetCurrentPresentationStateTime()
        {
            _currentPresentationStateEnteredTime = DateTime.Now;

            RealtimeUtilities.VerboseTimers.TraceEvent(
                TraceEventType.Verbose, 
                (int)GaldeviaDiagnostic.VerbosePresentationTimers, 
                "AgentResetCurrentPresentationStateTime agentId = " + AgentId + 
                " HuntGroupId = " + _hgId + 
                " TimeStamp = " + _currentPresentationStateEnteredTime.ToLongTimeString() +
                " CurrentPresState = " + _presentationAgentStatisticState);
        }

        /// <summary>
        /// <para>If the subject is an agent, the subject state is the current state of the agent.</para>
        /// <para>The numberOfSeconds that are returned to the stats engine is the total amount of time that the agent has been in its present state.</para>
        /// </summary>
        public Boolean GetTimeInCurrentState(ref TimeInState timeInStateRequest)
        {
            // Returns true only for an Agent subject with a non-null subjectState. In every other
            // case the request is left unchanged and false is returned.
            Boolean bStatus = false;

            if (timeInStateRequest.subjectType == StatGroup.Agent)
            {
                if (timeInStateRequest.subjectState != null)
                {
                    bStatus = true;
                    // The reported state is the statistic state, not the presentation state,
                    // converted by the stats cache mapping.
                    timeInStateRequest.subjectState.agentState = StatisticsCache.MapAgentStateToDatabaseEnum(_currentAgentStatisticState);

                    //
                    // Start - Compute Elapsed Time In Current State
                    //
                    DateTime currentTimeStamp = DateTime.Now;
                    if (_currentStateEnteredTime != DateTime.MinValue)
                    {
                        TimeSpan ts = currentTimeStamp.Subtract(_currentStateEnteredTime);
                        // The cast truncates toward zero, so 59.9 elapsed seconds are reported as
                        // 59. Time is measured from the statistic timestamp, not the presentation
                        // one.
                        timeInStateRequest.numberOfSeconds = (Int64)ts.TotalSeconds;
                    }
                    else
                    {
                        timeInStateRequest.numberOfSeconds = 0;
                    }
                    //
                    // End - Compute Elapsed Time In Current State
                    //
                }
            }

            return bStatus;
        }
    }
}
