using System;
using System.Collections.Generic;
using System.Linq;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Diagnostics;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.RealTimeManagement.DataContract;
using Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache;
using Galdevia.Sbcc.Statistics;
using Galdevia.Sbcc.Statistics.Interfaces;
using CallSourceEnum = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallSourceEnum;

namespace Galdevia.Sbcc.RealTimeStatsEngine
{
    /// <summary>
    /// Call End Processing Class Based on StateID Processes incoming calls and based
    /// on the state triggers a process to update the statistics for  hunt groups, agents.
    /// </summary>
    public class CallEndProcessing : IDisposable
    {
        #region Public Methods

        /// <summary>
        /// Evaluates the Call End Event for Hunt Group Calls and for Agents
        /// </summary>
        /// <param name="callEnd">the Call End being processesed</param>
        /// <param name="statCache">the current statistics Cache</param>
        /// <param name="asaEngine">the current Statistics Engine</param>
        public void EvaluateCallEndEvent(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            try
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 20000, string.Format("Processing CallEnd Id : {0}", callEnd.CallEndUID));
                try
                {
                    // Hunt group processing runs only for received hunt group calls, and always
                    // before agent processing for the same record. ProcessHuntGroupCallEndData
                    // logs its own failures and returns, so the agent step still runs when the
                    // hunt group step fails.
                    if (!callEnd.IEndFlag && callEnd.IsHGCall)
                    {
                           ProcessHuntGroupCallEndData(callEnd, statCache, asaEngine);
                    }
                }
                catch (Exception hge)
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Critical, 20101, hge.Message);
                    throw hge;
                }

                try
                {
                    // IEndFlag splits agent-received records from agent-initiated ones. Exactly
                    // one of the two agent paths runs for each record.
                    if (!callEnd.IEndFlag)
                    {

                        ProcessAgentCallEndData(callEnd, statCache, asaEngine);
                    }
                    else
                    {
                        ProcessAgentInitiatedCallEndData(callEnd, statCache, asaEngine);
                    }
                }
                catch (Exception ae)
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Critical, 20201, ae.Message);
                    throw ae;
                }
            }
            catch ( Exception exp)
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Critical, 20261, exp.Message);
                throw exp;
            }
        }

        #endregion

        #region Private Data Processing Methods

        /// <summary>
        /// Process HG Call End Data
        /// </summary>
        /// <param name="callEnd"></param>
        private void ProcessHuntGroupCallEndData(CallEnd callEnd, StatisticsCache statCache,
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            try
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 20100, string.Format("ProcessHuntGroupCallEndData : {0}", callEnd.CallEndUID));


                switch (callEnd.StateID)
                {
                    case (int)Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Connected:
                        // A Connected record with no park slot is only processed when it is not
                        // trunk to trunk. Trunk-to-trunk calls never reach the hunt group answer
                        // statistics.
                        if (callEnd.ParkSlot == null)
                        {
                            if (callEnd.IsTrunkToTrunk == false)
                                OnHuntGroupConnected(callEnd, statCache, asaEngine);
                        }
                        else
                        {
                            if (callEnd.IsHGCall == true && callEnd.IsTrunkToTrunk == false)
                            {
                                OnHuntGroupConnected(callEnd, statCache, asaEngine);
                            }
                        }
                        break;
                    case (int)Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Hold:
                         OnHuntGroupHold(callEnd, statCache, asaEngine);
                        break;
                    case (int)CallStateEnum.Queuing:
                        OnHuntGroupQueuing(callEnd, statCache, asaEngine);
                        break;
                    case (int)CallStateEnum.Clearing:
		                OnHuntGroupClearing(callEnd, statCache, asaEngine);
                        break;

                        
                }

            }
            catch (Exception exp)
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Error, 20100, exp.Message);
                return;

            }

        }

        /// <summary>
        /// Used to Process Agent Initiated and Return To Hold Call End Processing
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void ProcessAgentInitiatedCallEndData(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            try
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 20327, string.Format("ProcessAgentInitiatedCallEndData : {0}", callEnd.CallEndUID));


                // The per call-list and agent flag is set right after the increment. Later records
                // for the same outgoing call therefore do not count it as initiated a second time.
                if ( (callEnd.FirstOutgoingCallIndication) && (callEnd.AgentID > 0) 
                    && ( !statCache.GetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID)  ) )
                {
                    statCache.IncrementAgentInitiatedCalls(callEnd.AgentID, CallSourceEnum.Outbound);

                    statCache.SetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID);

                }

                switch (callEnd.StateID)
                {
                    case (int) Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Connected:
                        OnInitiatedConnected(callEnd, statCache, asaEngine);


                        break;
                    case (int)Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Established:

                        if (callEnd.AgentID > 0)
                        {
                            // On Established for an initiated call, the agent marker is reset so
                            // the next state can rebuild it.
                            statCache.ClearAgentMarker(callEnd.AgentID);
                        }
                        break;
                    case (int) Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.TrunkSeized:

                        OnInitiatedTrunkSeized(callEnd, statCache, asaEngine);

                        break;


                    case (int)Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Clearing:

                        OnClearing(callEnd, statCache, asaEngine);
                        break;
                                                
                }

            }
            catch (Exception exp)
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Error, 20328, exp.ToString());
            }


        }

        /// <summary>
        /// User to Process Agent related Data for Call End Processing
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void ProcessAgentCallEndData(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            try
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 20200, string.Format("ProcessAgentCallEndData : {0}", callEnd.CallEndUID));
                switch (callEnd.StateID)
                {
                    case (int) Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Connected:
                        OnConnected(callEnd, statCache, asaEngine);

                        // Once an agent has connected, the call's overflow status is cleared, so a
                        // later requeue starts a fresh overflow sequence.
                        statCache.ClearCallOverflowedStatus(callEnd.CallListUID, callEnd.StateCreateDate);
                        // An auto-transferred recall answered by an agent still has an entry in
                        // the original group's queue. It is removed here using the call's
                        // direction.
                        if ( (callEnd.IsAutoTransfer) && (callEnd.TransferFromHuntGroupId > 0))
                        {
                            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
                            statCache.RemoveHuntGroupLongestTimeInCurrentQueueOnRecallCleanup(callEnd.OriginalHGID, callEnd.CallID, callDirection);
                        }

                        break;
                    case (int) Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Hold:

                        OnHold(callEnd, statCache);
                        break;
                    case (int) Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Alertng:

                        OnAlerting(callEnd, statCache);
                        break;

                    case (int)Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.CallStateEnum.Established:
                        OnTrunkSeized(callEnd, statCache, asaEngine);
                        break;

                    case (int)CallStateEnum.Queuing:
                        OnQueuing(callEnd, statCache, asaEngine);

                        // A refusal is counted only on the record that ends the queuing state,
                        // which is the one with DestroyDate set.
                        if ((!callEnd.IEndFlag) && (callEnd.DestroyDate != DateTime.MinValue) && (callEnd.IsRefused))
                        {
                            OnRefused(callEnd, statCache, asaEngine);
                        }

                        break;


                    case (int)CallStateEnum.Clearing:
                        OnClearing(callEnd, statCache, asaEngine);
                        break;
                    default:
                        break;
                }

                // Lost calls, and missed calls not routed to voicemail, are counted only when the
                // record is destroyed. A live record may still be answered.
                if ( (callEnd.IsLost) || ((callEnd.IsMissed) && (!callEnd.IsRoutingToVoicemail)) )
                {
                    if ((!callEnd.IEndFlag) && (callEnd.DestroyDate != DateTime.MinValue))
                    {
                        OnLost(callEnd, statCache, asaEngine);

                    }

                }

                // When a recall has been answered, record this call as transfer in call within the new call setup hunt group as the original call has been lost
                // a new transfer to  in call is created for the new hunt group. A transfer from in call should be set for the original transfer in hg
                if ( (callEnd.IsTransferSetupLost) && (!callEnd.IEndFlag) && (callEnd.DestroyDate != DateTime.MinValue)  )
                {
                    OnTransferSetupLost(callEnd, statCache, asaEngine);

                }

            }
            catch (Exception exp)
            {
                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Error, 20220, exp.Message);
            }
        }

        /// <summary>
        /// Process Hunt Group Call Lost Data
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupLost(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)

        {



            RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
             "OnHuntGroupLost: " + callEnd.AgentID + " HGId: " + callEnd.HGID
             + " Call Direction = " + callEnd.CategoryID
                + " CallUID:" + callEnd.CallListUID
                + " EventTime: " + callEnd.StateCreateDate.ToLongTimeString()
                + " Is Overflowed: " + callEnd.IsOverflowed );


            // CategoryID is cast straight to CallSourceEnum. Any value outside the enum flows
            // through as an unnamed direction and is then treated as internal by the External
            // checks below.
            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

            // The overflow parent is read before any longest-time entries are removed. A value of
            // 0 means the call was never overflowed, and every attribution below uses it to choose
            // between the parent and the current group.
            int overflowSource = 0;
            if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
            {
                overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
            }


            // The call leaves the current group's longest-wait queue before its state is set to
            // Lost.
            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);
            statCache.UpdateQueueCallStatus(callEnd.CallID, CurrentCallState.Lost);
            
            CallEvent callEvt = new CallEvent();
            TimeSpan hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);

            callEvt.CallId = callEnd.CallID;
            callEvt.CallRefGuid = callEnd.CallListUID;
            callEvt.CallEndRefGuid = callEnd.CallEndUID;
            callEvt.TargetId = callEnd.AgentID;
            callEvt.CallStatus = Statistics.Interfaces.CallStatusEnum.CallLostToHG;
            callEvt.SwitchEventTime = callEnd.StateCreateDate;
            // Math.Round without a mode rounds a midpoint to even. A queue time of 12.5 s becomes
            // 12 and 13.5 s becomes 14.
            callEvt.CallPresentedTimeSeconds = (int)Math.Round(hGQueueTime.TotalSeconds);


            if (callDirection == CallSourceEnum.External)
                callEvt.ExternalCall = true;
            else
                callEvt.InternalCall = true;
			
            // When overflowed, the lost call is charged to the parent as a lost call origin. Wait
            // details go to the parent's overflow figures when the call was lost in a daughter
            // group, or to the group itself when lost in the parent. A non-overflowed call is
            // counted lost against its own group.
            if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
            {
                if (overflowSource > 0)
                {
                    statCache.RemoveHuntGroupLongestTimeInCurrentQueue(overflowSource, callEnd.CallID, callDirection);

                    statCache.IncrementHuntGroupLostCallOrigin(overflowSource, callDirection); 

                    callEvt.ViaSource = overflowSource;
                    callEvt.OverflowedSource = callEnd.HGID;

                    // Membership is checked against the overflow parent. The engine can then tell
                    // whether the agent involved belongs to the group the call originally queued
                    // for.
                    if (callEnd.AgentID > 0)
                        callEvt.AnsweredByMember = statCache.IsAgentMemberOfHuntGroup(callEnd.AgentID, overflowSource);

                    if (overflowSource != callEnd.HGID)
                    {
                        statCache.IncrementOverflowHuntGroupWaitDetails(overflowSource, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));

                        // For an overflowed call lost in a daughter group, the presented time is
                        // recomputed from the call list's own time span rather than the queue time
                        // in the current group. The figure sent to the engine therefore covers the
                        // call's wait across the groups it passed through. The daughter-only queue
                        // time has already gone into the parent's overflow wait details above.
                        hGQueueTime = statCache.GetCallListTimeSpanFromCreateTime(callEnd.CallListUID, callEnd.StateCreateDate);

                        callEvt.CallPresentedTimeSeconds = (int)Math.Round(hGQueueTime.TotalSeconds);

                    }
                    else
                    {
                        statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds) );

                    }
                }
               

            }
            else
            {
    
                statCache.IncrementHuntGroupLostCall(callEnd, callDirection, overflowSource);
                callEvt.ViaSource = callEnd.HGID;

                // This cast truncates instead of rounding. A 12.9 s queue time is recorded as 12
                // here, while the presented time on the event above records 13.
                statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)hGQueueTime.TotalSeconds);

            }

            asaEngine.AddCallEvent(callEvt);

	        // create a completed event, stats-vABR-  asa code accounted for a complete calls during the abandoned calls in the service level calcuation.
	        // stats-vABR code istracks calls by complete events, and abandoned events only calcalater abandoned calls
	        CallEvent callEventComplete = callEvt.Clone();
	        // Two events are sent for each lost call. The first carries ViaSource set to the hunt
	        // group or overflow parent, for per-group service level. The clone has ViaSource 0 and
	        // feeds the overall complete-call figures. It is cloned after every field is set, so
	        // both events carry the same times and flags.
	        callEventComplete.ViaSource = 0;
	        asaEngine.AddCallEvent(callEventComplete);


        }



        /// <summary>
        /// Process Call Transfer Setup Lost
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupTransferSetupLost(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            // This mirrors OnHuntGroupLost, but no lost count is taken against the group or the
            // parent. Only queue cleanup, wait details and service level events are produced.
            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

            int overflowSource = 0;
            if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
            {
                overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
            }

            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);

            CallEvent callEvt = new CallEvent();
            TimeSpan hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);

            callEvt.CallId = callEnd.CallID;
            callEvt.CallRefGuid = callEnd.CallListUID;
            callEvt.CallEndRefGuid = callEnd.CallEndUID;
            callEvt.TargetId = callEnd.AgentID;
            callEvt.CallStatus = Statistics.Interfaces.CallStatusEnum.CallLostToHG;
            callEvt.SwitchEventTime = callEnd.StateCreateDate;
            callEvt.CallPresentedTimeSeconds = (int)Math.Round(hGQueueTime.TotalSeconds);

            if (callDirection == CallSourceEnum.External)
                callEvt.ExternalCall = true;
            else
                callEvt.InternalCall = true;
			
            if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
            {
                if (overflowSource > 0)
                {
                    statCache.RemoveHuntGroupLongestTimeInCurrentQueue(overflowSource, callEnd.CallID, callDirection);

                    callEvt.ViaSource = overflowSource;
                    // Here both via and overflowed source are the parent, unlike OnHuntGroupLost,
                    // which puts the current group in OverflowedSource.
                    callEvt.OverflowedSource = overflowSource;

                 
                    if (overflowSource != callEnd.HGID )
                    {
                        statCache.IncrementOverflowHuntGroupWaitDetails(overflowSource, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                    }
                    else
                    {
                        statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                    }
                }
               

            }
            else
            {
                
                callEvt.ViaSource = callEnd.HGID;
                statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
            }

            asaEngine.AddCallEvent(callEvt);

	        // create a completed event, stats-vABR-  asa code accounted for a complete calls during the abandoned calls in the service level 
	        // calcuation. stats-vABR code is tracks calls by complete events, and abandoned events only calcalater abandoned calls
	        CallEvent callEventComplete = callEvt.Clone();
	        // This is the overall copy of the event with ViaSource 0, as in OnHuntGroupLost.
	        callEventComplete.ViaSource = 0;
	        asaEngine.AddCallEvent(callEventComplete);


        }
        
        /// <summary>
        /// Process Hunt Group Refused Call End Event
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupRefused(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)

        {

 
		    // A refusal is charged to the hunt group only when the call was not overflowed, or
		    // when this group is the overflow parent itself. Refusals raised while the call sits
		    // in a daughter group leave the hunt group refused count unchanged.
		    int overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);

            if ( overflowSource  > 0)
            {
                if (overflowSource == callEnd.HGID)
                {
                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
                    statCache.IncrementHuntGroupRefusedCall(callEnd.HGID, callDirection);
                }
            }
            else
            {
                CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
                statCache.IncrementHuntGroupRefusedCall(callEnd.HGID, callDirection);
            }

          
        }


        /// <summary>
        /// Used to Process Hunt Group Connected State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupConnected(CallEnd callEnd, StatisticsCache statCache,
        Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
                "OnHuntGroupConnected: " + callEnd.AgentID + " HGId: " + callEnd.HGID
                + " Call Direction = " + callEnd.CategoryID
                + " CallUID:" + callEnd.CallListUID
                + " EventTime: " + callEnd.StateCreateDate.ToLongTimeString()
                + " Is Overflowed: " + callEnd.IsOverflowed );

            // Waiting counts are decremented before the call is marked Active. Otherwise a
            // connected call would still show as waiting in its hunt group.
            ClearQueueingNotification(callEnd, statCache);

            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

            statCache.UpdateQueueCallStatus(callEnd.CallID, CurrentCallState.Active);

            // Recalled calls carry an entry in the return group's queue. It has to go on every
            // connect, whether or not this record is the first answer.
            RemoveTransferReturnHuntGroupLongestTimeInCurrentQueue(statCache, callEnd, callDirection);

            // IsAnswered together with FirstAnswered and an unset DestroyDate acts as an edge
            // trigger. Only the first answering record of a live call updates the answer
            // statistics, so later Connected records for the same call do not count again.
            if ((callEnd.IsAnswered) && (callEnd.FirstAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                if (callEnd.FirstTransfer)
                {
                    // -1 means no overflow host was resolved. If there is no transfer origin
                    // group, the transfer-from count falls through to TransferFromHuntGroupId
                    // itself, whatever its value.
                    int overflowSource = -1;
                    if (callEnd.TransferFromHuntGroupId > 0)
                    {
                        overflowSource = statCache.GetOverflowedHost(callEnd.CallListUID, callEnd.TransferFromHuntGroupId);
                    }

                    if (overflowSource != -1)
                    {
                        statCache.IncrementHuntGroupTransferFromCallOrigin(overflowSource, callDirection);
                    }
                    else
                    {
                        statCache.IncrementHuntGroupTransferFromCallOrigin(callEnd.TransferFromHuntGroupId, callDirection);
                    }

                    // With an origin group, the agent transfer is counted twice: once against that
                    // group and once against 0, which these counters use as the all-groups total.
                    // Without an origin group it is counted once, with the final flag set to true.
                    if (callEnd.TransferFromHuntGroupId > 0)
                    {

                        statCache.IncrementAgentTransferCallFromOrigin(callEnd, callEnd.TransferFromHuntGroupId, callDirection, false);
                        statCache.IncrementAgentTransferCallFromOrigin(callEnd, 0, callDirection, false);
					
					}
					else
					{
						statCache.IncrementAgentTransferCallFromOrigin(callEnd, callEnd.TransferFromHuntGroupId, callDirection, true);
					}

					
					// Only a plain answer is counted as answered here. Overflowed, answered-other
					// and voicemail answers are counted in the service level block below instead.
					if ((callEnd.IsOverflowed == false) && (callEnd.IsAnsweredOther == false) && (callEnd.IsVoicemail == false))
					{
                        statCache.IncrementHuntGroupAnswered(callEnd, callDirection, 0);
				    }


                }
     

                if (callEnd.HGID > 0)
                {
                    // Hunt Group Service Level Statistics

                    int overflowSource = 0;
                    if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
                    {
                        overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
                        // The parent's entry is removed for overflowed calls and the group's own
                        // entry otherwise. Voicemail and daughter answers remove further entries
                        // below.
                        statCache.RemoveHuntGroupLongestTimeInCurrentQueue(overflowSource, callEnd.CallID,callDirection);

                    }
                    else
                    {
                        statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);

                    }


                    // The queue time source is chosen as follows. Transferred calls use the time
                    // since the transfer was recorded on Hold. Parked calls use zero. All other
                    // calls use the time since first hunt group queuing.
                    if (callEnd.IsVoicemail)
                    {
                        statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);

                        TimeSpan hGQueueTime;
                        if ((callEnd.IsManualTransfer == true) || (callEnd.IsAutoTransfer == true))
                        {
                            hGQueueTime = statCache.GetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }
                        else if (callEnd.ParkSlot != null)
                        {
                            hGQueueTime = new TimeSpan(0);
                        }
                        else
                        {
                            hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }

                        // increment the Hunt Group Service parent or the daughter Hunt Groups on the overflow list
                        if (overflowSource > 0)
                        {
                            statCache.IncrementHuntGroupAnsweredVoiceMail(overflowSource, callDirection); 
                        }
                        else
                        {
                            statCache.IncrementHuntGroupAnsweredVoiceMail(callEnd.HGID, callDirection); 
                        }


                        // Voicemail wait is always recorded against the answering group, even when
                        // the answer count went to the parent.
                        statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds)); 


                    }
                    else
                    {
                        TimeSpan hGQueueTime;
                        if ((callEnd.IsManualTransfer == true) || (callEnd.IsAutoTransfer == true))
                        {
                            hGQueueTime = statCache.GetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }
                        else if (callEnd.ParkSlot != null)
                        {
                            hGQueueTime = new TimeSpan(0);
                        }
                        else
                        {
                            hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }



                        // increment the Hunt Group Service parent or the daughter Hunt Groups on the overflow list
                        if (overflowSource > 0)
                        {
                            if (callEnd.IsAnsweredOther)
                            {
                                // This has occoured because the call has been overflowed and answered by a hunt group where the agent is not a 
                                // member of that hunt group
                                statCache.IncrementHuntGroupAnsweredOther(overflowSource, callDirection);

                            }


                            // When the answer happened in a daughter group, the wait goes to the
                            // parent's overflow wait details. The daughter's longest-time entry is
                            // also removed, so no stale entry stays in its queue.
                            if (overflowSource != callEnd.HGID)
                            {
                                statCache.IncrementOverflowHuntGroupWaitDetails(overflowSource, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                                    
                                // Cleanup
                                statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);
                            }
                            else
                            {
                                statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                            }

                            // The parent is credited with the answered origin and the answering
                            // group with an overflow-in answer. Both counts are taken for every
                            // overflowed answer, whether the answering group is the parent or a
                            // daughter.
                            statCache.IncrementHuntGroupAnsweredCallOrigin(overflowSource, callDirection);
                            statCache.IncrementHuntGroupOverflowInAnswered(callEnd.HGID, callDirection);
                        }
                        else
                        {
                            // Used to catch inbound answers where the hunt group might have been answered before the HG ASA Engine Statistics have been collected
                            if (!statCache.IsAgentMemberOfHuntGroup(callEnd.AgentID, callEnd.HGID))
                            {
                                // The Call has been answered by an agent that is not a member of the
                                // Hunt Group where the call enters SBC - when a call has been overflowed
                                // to a new hunt group and there is no agent in the hunt group to answer the call
                                // and then the call reaches voicemail.
                                if ((callEnd.IsAnsweredOther) && (callEnd.IsOverflowed))
                                {
                                    if (!statCache.IsAgentMemberOfHuntGroup(callEnd.AgentID, callEnd.OverflowedFromHGID))
                                    {
                                        // Both branches yield OriginalHGID. When
                                        // OverflowedFromHGID differs from OriginalHGID the
                                        // original is picked, and when they match the two are the
                                        // same value. For example, original 5 and overflowed-from
                                        // 7 gives 5, and original 5 with overflowed-from 5 also
                                        // gives 5. The answered-other count therefore always lands
                                        // on the hunt group the call first entered.
                                        int hG2Use = (callEnd.OverflowedFromHGID != callEnd.OriginalHGID) ? callEnd.OriginalHGID : callEnd.OverflowedFromHGID;
                                        statCache.IncrementHuntGroupAnsweredOther(hG2Use, callDirection);
                                    }
                                    else
                                    {
                                        statCache.IncrementHuntGroupAnswered(callEnd, callDirection, overflowSource);
                                    }
                                }
                                else
                                {

                                    statCache.IncrementHuntGroupAnsweredOther(callEnd.HGID, callDirection);
                                }
                            }
                            else if (callEnd.ParkSlot == null)
                            {
                                // FirstTransfer answers have already been counted at the transfer
                                // step above. Skipping them here keeps one answer from being
                                // counted twice.
                                if (!callEnd.FirstTransfer)
                                {
                                    statCache.IncrementHuntGroupAnswered(callEnd, callDirection, overflowSource);
                                }
                            }

							// Non-overflowed answers always record wait details against the group,
							// whatever branch counted the answer.
							statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                        }
                    }
                }

            }
            


            // xfer hg
            if ((callEnd.IsTransferSetupAnswered) && (callEnd.FirstTransferSetupAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                if (callEnd.HGID > 0)
                {

                    int overflowSource = 0;

                    if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
                    {
                        overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
                    }

                    if (callEnd.IsVoicemail)
                    {
                        // clean up the HG queue.
                        statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);


                        TimeSpan hGQueueTime;
                        if ((callEnd.IsManualTransfer == true) || (callEnd.IsAutoTransfer == true))
                        {
                            hGQueueTime = statCache.GetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }
                        else if (callEnd.ParkSlot != null)
                        {
                            hGQueueTime = new TimeSpan(0);
                        }
                        else
                        {
                            hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }

                        statCache.IncrementHuntGroupWaitDetails(callEnd.HGID, callDirection, (int)Math.Round(hGQueueTime.TotalSeconds));
                    }
                    else
                    {

                        TimeSpan hGQueueTime;
                        if ((callEnd.IsManualTransfer == true) || (callEnd.IsAutoTransfer == true))
                        {
                            hGQueueTime = statCache.GetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }
                        else
                        {
                            hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
                        }



                        // An overflowed call has an entry in the parent's queue, and possibly one
                        // in the daughter where it now sits. Both are removed here so neither
                        // longest-wait figure keeps the answered call.
                        if (overflowSource > 0)
                        {
                            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(overflowSource, callEnd.CallID, callDirection);

                            if (overflowSource != callEnd.HGID)
                            {
                                // Cleanup
                                statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);
                            }
                        }
                        else
                        {
                            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);
                        }
                    }
                }
            }

            
        }

        /// <summary>
        /// Remove Transfer Return Hunt Group Longest Time In Current Queue
        /// </summary>
        /// <param name="statCache"></param>
        /// <param name="callEnd"></param>
        /// <param name="callDirection"></param>
        private static void RemoveTransferReturnHuntGroupLongestTimeInCurrentQueue(StatisticsCache statCache, CallEnd callEnd, CallSourceEnum callDirection)
        {
            // This runs when either TransferReturn is set or a return group id is present. With
            // the flag set but no id, the removal is made against TransferReturnHGID as it stands.
            if ((callEnd.TransferReturn == true) || (callEnd.TransferReturnHGID > 0))
            {
                // When a return to agent on recall has been answered - this recall needs to be correctly removed from the correct Longest - since a new recall transfer in time
                // is generated for the basae hunt group to inform the agent of the time which in which the caller has been recalled since the last time on the hold queue with the agent
                statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.TransferReturnHGID, callEnd.CallID, callDirection);
            }
        }

        /// <summary>
        /// Process Hunt Group Hold State, records the transfer time of the call
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupHold(CallEnd callEnd, StatisticsCache statCache, 
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            // The transfer time stamp recorded on Hold is what later answer and wait times use for
            // manually and automatically transferred calls.
            statCache.SetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);


        }


        /// <summary>
        /// Process Hold State, records the transfer time of the call
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        private void OnHold(CallEnd callEnd, StatisticsCache statCache)
        {
            // This is the agent-path twin of the hunt group Hold handler, and it records the same
            // transfer time stamp.
            statCache.SetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);


        }

        /// <summary>
        /// Used to Process Hunt Group Queuing CallEnd State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupQueuing(CallEnd callEnd, StatisticsCache statCache,
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
               CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
               RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
                   "OnHuntGroupQueuing: " + callEnd.AgentID + " HGId: " + callEnd.HGID
                   + " Call Direction = " + callEnd.CategoryID
                   + " CallUID:" + callEnd.CallListUID
                   + " EventTime: " + callEnd.StateCreateDate.ToLongTimeString()
                   + " Is Overflowed: " + callEnd.IsOverflowed
                   + " CallQueue Duration: " + statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate).TotalSeconds
                   + " FirstQueued = " + callEnd.FirstQueued.ToString());

               // Clear the previous Overflow Queue Info, this could be a new hunt group destination, fromt he
               // original parking hunt group and the destination for the call request


               ClearQueueingNotification(callEnd, statCache);


                // This Statisic covers both Inbound External, Retrials, and Manual Transfers to and From hunt groups.

               bool hasQueueingCallsBeenIncremented = false;


               // Queue accounting only happens for a new, unanswered, live record. Records that
               // repeat the Queuing state after an answer or on destruction leave all counters
               // alone.
               if ((callEnd.IsNew) && (!callEnd.IsAnswered) 
                    && (!callEnd.FirstAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
                {
                    if (callEnd.IsVMTransfer)
                    {
                        // A voicemail transfer restarts the hunt group queuing time at this state.
                        // Later answer and lost times are then measured from here.
                        statCache.SetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);

                    }
                    // Start Increment  - Calls Waiting Statistic
                    //
                    // For Overflow Calls, the  number of calls waiting in the queue must be incremented
                    // to the parent hunt group. This is to indicate that a call is waiting to be answered in 
                    // the parent or one of the daughter queues.
                    if ((callEnd.IsOverflowed) && (!callEnd.IsAnswered) && (!callEnd.FirstAnswered) 
                        && (callEnd.DestroyDate == DateTime.MinValue) && (callEnd.FirstOverflowed))
                    {

                        // If no overflow status exists yet, this is the call's first overflow. The
                        // parent gains an overflowed-waiting call, the daughter gains a
                        // calls-waiting entry, and the overflow status and load-balance queue
                        // entry are created for the call list.
                        if (statCache.HasCallOverflowed(callEnd.CallListUID) == false)
                        {

                            // As at the other overflow sites, this resolves to OriginalHGID in
                            // both cases. The parent's overflowed-calls-waiting count therefore
                            // always goes to the group the call first entered, not to an
                            // intermediate daughter.
                            int hG2Update = ( callEnd.OverflowedFromHGID == callEnd.OriginalHGID ) ? callEnd.OverflowedFromHGID : callEnd.OriginalHGID;
                            statCache.IncrementHuntGroupOverflowedCallsWaiting(hG2Update, callDirection);
                            hasQueueingCallsBeenIncremented = true;



                            // Create the Current Load Balance Queue for the Call List Uid that has been overflowed this ensures the call is loadbalanced between Agents
                            // in the parent and the daughter hunt groups.
                            statCache.IncrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
                            // Start Increment - Managing Current Load Balance Queue for the Call List Uid            
                            statCache.SetCallOverflowedStatus(callEnd.CallListUID, callEnd.OverflowedFromHGID, callEnd.HGID, callEnd.StateCreateDate);
                            statCache.AddOverflowHuntGroupLongestTimeInCurrentQueue(callEnd.OverflowedFromHGID, callEnd.HGID, callEnd.CallID, callDirection);
                            // End Increment - Managing Current Load Balance Queue for the Call List Uid     
                        }
                        else
                        {
                            int overflowHost = statCache.GetCallOverflowParent(callEnd.CallListUID);

                            // The call has come back to its overflow host. Only the load-balance
                            // queue entry is moved back; no waiting counts are added for the host
                            // here.
                            if (overflowHost == callEnd.HGID)
                            {
                                        
                                        statCache.OverflowBackToHuntGroupLongestTimeInCurrentQueue(callEnd.OverflowedFromHGID, callEnd.HGID, callEnd.CallID, callDirection);
                            }
                            else
                            {
                                // The call is moving on to a group that is not its recorded
                                // overflow host. It is counted as waiting against the original
                                // group again, mirroring the decrement that
                                // ClearQueueingNotification made when the call left its previous
                                // queue.
                                int hG2Update = (callEnd.OverflowedFromHGID == callEnd.OriginalHGID) ? callEnd.OverflowedFromHGID : callEnd.OriginalHGID;
                                statCache.IncrementHuntGroupOverflowedCallsWaiting(hG2Update, callDirection);

                                // Create the Current Load Balance Queue for the Call List Uid that has been overflowed this ensures the call is loadbalanced between Agents
                                // in the parent and the daughter hunt groups.
                                statCache.AddOverflowHuntGroupLongestTimeInCurrentQueue(callEnd.OverflowedFromHGID, callEnd.HGID, callEnd.CallID, callDirection);
                                // Delete the Current Load Balance Queue for the Call List Uid that has been Overflowed
                                if ((overflowHost != callEnd.OverflowedFromHGID) && ((overflowHost != callEnd.HGID)))
                                {
                                    statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.OverflowedFromHGID, callEnd.CallID, callDirection);
                                }

                            }

                            hasQueueingCallsBeenIncremented = true;
                            statCache.IncrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);


                            // Start Increment - Managing Current Load Balance Queue for the Call List Uid                     
                            statCache.SetCallOverflowedStatus(callEnd.CallListUID, callEnd.OverflowedFromHGID, callEnd.HGID, callEnd.StateCreateDate);

                        }


                    }
                    // End Increment - Managing Current Load Balance Queue for the Call List Uid   
			    	    if ( (callEnd.FirstQueued) && (callEnd.IsTransferSetup) && (callEnd.HGID > 0))
					    {
						    if (!hasQueueingCallsBeenIncremented)
						    {
							    statCache.IncrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
							    hasQueueingCallsBeenIncremented = true;
							    statCache.AddHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callEnd.StateCreateDate, callDirection); 
						    }
					    }
					    else
					    {

						    if ((callEnd.FirstQueued) && (callEnd.HGID > 0))
						    {

                                // This test admits AgentID 0, so first-queue service level
                                // processing also runs for records that carry no agent.
                                if (callEnd.AgentID >= 0)
                                {
                                    if (!callEnd.IsOverflowed)
                                    {
                                        // This  reflets the probably the call enters the new hunt group Trunk Seized and this is the first point
                                        // that the queue takes place where the call is signalled to the SBC PBX
                                        // EventTime Queued will reflects when this call has entered somewhere within the hunt_group queues for
                                        // all calls
                                        statCache.SetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);

									    statCache.OnHuntGroupCallFirstQueue(callEnd, asaEngine);


									    TimeSpan hGQueueTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
									    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
											"OnHuntGroupQueuing: First Queued - QueueTime Set AgentId:" + callEnd.AgentID
											+ " HGId: " + callEnd.HGID
											+ " Call Direction = " + callEnd.CategoryID
											+ " CallUID:" + callEnd.CallListUID
											+ " EventTime: " + callEnd.StateCreateDate.ToLongTimeString()
											+ " Is Overflowed: " + callEnd.IsOverflowed
											+ " DestroyDate:" + callEnd.DestroyDate.ToLongTimeString()
											+ " CallId:" + callEnd.CallEndID.ToString());

									    CallEvent callEvt = new CallEvent();
									    // A positive overflow host sends the Active event to that
									    // host, so service level for an overflowed call stays with
									    // the parent group.
									    int overflowHost = statCache.GetCallOverflowParent(callEnd.CallListUID);

									    callEvt.CallId = callEnd.CallID;
									    callEvt.CallRefGuid = callEnd.CallListUID;
									    callEvt.CallEndRefGuid = callEnd.CallEndUID;

                                        statCache.AddHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEvt.CallId, callEnd.StateCreateDate, callDirection);

									    if (overflowHost > 0)
									    {
										    callEvt.ViaSource = overflowHost;
										    callEvt.OverflowedSource = overflowHost;
									    }
									    else
									    {
										    callEvt.ViaSource = callEnd.HGID;

										    // If a Recall Transfer In Call is recalled - and this qualifies as the first queued event
										    // within the Base Hunt group - the Serivce Level Statistics will cover the HG Calls Waiting Stat.
										    if ((!hasQueueingCallsBeenIncremented) && (callEnd.TransferIndex == 0) && (callEnd.TransferToNumber == null))
										    {
											    statCache.IncrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
											    hasQueueingCallsBeenIncremented = true;
										    }
									    }

									    callEvt.TargetId = callEnd.AgentID;
									    callEvt.CallStatus = Statistics.Interfaces.CallStatusEnum.CallPresentedToHG;
									    callEvt.CallPresentedTimeSeconds = (int)Math.Round(hGQueueTime.TotalSeconds);
									    callEvt.SwitchEventTime = callEnd.StateCreateDate;


									    if (callDirection == CallSourceEnum.External)
										    callEvt.ExternalCall = true;
									    else
										    callEvt.InternalCall = true;

									    // As with the lost events, one Active event goes per group
									    // and a clone with ViaSource 0 goes to the overall totals.
									    asaEngine.AddCallEvent(callEvt);

									    CallEvent callEventComplete = callEvt.Clone();
									    callEventComplete.ViaSource = 0;
									    asaEngine.AddCallEvent(callEventComplete);
                                    }

								    }
							    }


					    }


                }


        }


        /// <summary>
        /// Internal method used to clear queueing notifications
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <returns></returns>
        private static bool ClearQueueingNotification(CallEnd callEnd, StatisticsCache statCache)
        {
            // CategoryID is cast the same way as elsewhere, so decrements use the direction the
            // increments used.
            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
            // QueueCleared decides whether the waiting counters are decremented at all. Every
            // branch below undoes the matching increment made in OnHuntGroupQueuing: the
            // overflowed-waiting count against the parent, and the calls-waiting count against the
            // current group.
            if ( callEnd.QueueCleared )
            {
                // This is required to determine whether a call queue was notified - this to prevents double decrements of the calls waiting 
                // nofification, as the call may return to hold state before being queued etc, whilst being routed between various
                // hunt groups

                if ((callEnd.IsOverflowed))
                {
                    // The call is overflowed and now sits in a daughter group. The parent's
                    // overflowed-waiting count is decremented as well as the daughter's
                    // calls-waiting count. If the current group is still the original one, only
                    // calls-waiting is decremented.
                    if (callEnd.OriginalHGID != callEnd.HGID)
                    {
                        if (callEnd.OverflowedFromHGID != callEnd.OriginalHGID)
                        {
                            statCache.DecrementHuntGroupOverflowedCallsWaiting(callEnd.OriginalHGID, callDirection);
                        }
                        else
                        {
                            statCache.DecrementHuntGroupOverflowedCallsWaiting(callEnd.OverflowedFromHGID, callDirection);
                        }

                        // The waiting count is decremented against the current group together with
                        // the call id, so the entry for this call is the one removed.
                        statCache.DecrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
                    }
                    else
                    {
                        statCache.DecrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
                    }

                }
                else
                {
                    statCache.DecrementHuntGroupCallsWaiting(callEnd.HGID, callDirection, callEnd.CallID);
                }

                // The return value reports whether a decrement happened.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Intrenal Method used to process Hunt Group ClearingState
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnHuntGroupClearing(CallEnd callEnd, StatisticsCache statCache, 
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
		    // Clearing a hunt group call only undoes its waiting counts. Lost and answered figures
		    // come from the agent path.
		    ClearQueueingNotification(callEnd, statCache);

        }
        #endregion

        #region Private Agent Call End Processing Methods
 

        /// <summary>
        /// Used to Proecess Alert State for an Agent
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        private void OnAlerting(CallEnd callEnd, StatisticsCache statCache)
        {

            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

            CallTypeEnum callType = CallTypeEnum.Incoming;
            // Only Internal becomes Outgoing. On this agent-received path IEndFlag is always
            // false, so an internal call is recorded with source External.
            if (callDirection != CallSourceEnum.Internal)
            {
                callType = CallTypeEnum.Incoming;
            }
            else
            {
                callType = CallTypeEnum.Outgoing;
            }


            if (callType == CallTypeEnum.Outgoing)
            {

                if (callEnd.IEndFlag)
                {
                    callDirection = CallSourceEnum.Outbound;
                }
                else
                {
                    callDirection = CallSourceEnum.External;
                }
            }

            // set the call marker CLID information so it can be retreived for stats processing
            statCache.SetCallType(callEnd.CallListUID, callType);
            // The alerting marker carries the caller's CLI, read from the cache, so the agent
            // display and later stats have the calling number.
            statCache.SetAgentMarkerBaseInfo(callEnd.AgentID, callEnd.CallListUID, callEnd.ActiveEnd, statCache.GetCLI(callEnd.CallListUID), callType, callDirection , callEnd.SwitchID);

        }


     

        /// <summary>
        /// Used to Process Agent Related Connected State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnConnected(CallEnd callEnd, StatisticsCache statCache,
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

            // The destroy date is traced, so edge-trigger failures on connected records can be
            // seen in the log.
            RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
                "OnConnected: " + callEnd.AgentID + " HGId: " + callEnd.HGID
                + " Call Direction = " + callEnd.CategoryID
                + " CallUID:" + callEnd.CallListUID
                + " EventTime: " + callEnd.StateCreateDate.ToLongTimeString()
                + " Is Overflowed: " + callEnd.IsOverflowed 
                + " CallEndDD: " + callEnd.DestroyDate.ToLongTimeString() );



            RemoveTransferReturnHuntGroupLongestTimeInCurrentQueue(statCache, callEnd, callDirection);

            TimeSpan agentQueueHoldTime;

            // State Connected
            if ((callEnd.IsAnswered) && (callEnd.FirstAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                if (callEnd.FirstTransfer)
                {
                    // Transfer counts for hunt group calls are taken in OnHuntGroupConnected. Only
                    // non-hunt-group calls are counted here, which keeps any transfer from being
                    // counted on both paths.
                    if (callEnd.IsHGCall == false) // HG Calls Managed By HGCall End - Process Fn
                    {
                        int transferSource = -1;
                        if (callEnd.TransferFromHuntGroupId > 0)
                        {
                            transferSource = statCache.GetOverflowedHost(callEnd.CallListUID, callEnd.TransferFromHuntGroupId);
                        }

                        if (transferSource != -1)
                        {
							statCache.IncrementHuntGroupTransferFromCallOrigin(transferSource, callDirection);
                        }
                        else
                        {
                            statCache.IncrementHuntGroupTransferFromCallOrigin(callEnd.TransferFromHuntGroupId, callDirection);
                        }

                        if (callEnd.TransferFromHuntGroupId > 0)
                        {

                            statCache.IncrementAgentTransferCallFromOrigin(callEnd, callEnd.TransferFromHuntGroupId, callDirection, false);
                            statCache.IncrementAgentTransferCallFromOrigin(callEnd, 0, callDirection, false);

                        }
                        else
                        {
                            statCache.IncrementAgentTransferCallFromOrigin(callEnd, callEnd.TransferFromHuntGroupId, callDirection, true);
                        }
                    }

                }

                int overflowSource = 0;
                CallEvent callEvt = new CallEvent();
                CallTypeEnum callType;


                // Any direction other than Internal is flagged as an external call, including
                // Outbound.
                if (callDirection != CallSourceEnum.Internal)
                {
                    callEvt.ExternalCall = true;
                    callType = CallTypeEnum.Incoming;
                }
                else
                {
                    callEvt.InternalCall = true;
                    callType = CallTypeEnum.Outgoing;
                }


                CallSourceEnum callSource = callDirection;
                if (callType == CallTypeEnum.Outgoing)
                {
                    if (callEnd.IEndFlag)
                    {
                        callSource = CallSourceEnum.Outbound;
                    }
                    else
                    {
                        callSource = CallSourceEnum.External;
                    }
                }


                // set the call marker CLID information so it can be retreived for stats processing
                statCache.SetCallType(callEnd.CallListUID, callType);
                statCache.SetCallSource(callEnd.CallListUID, callSource);
		

                // Transferred calls measure answer time from when the transfer was recorded on
                // Hold. All other calls measure it from first hunt group queuing.
                if ((callEnd.IsManualTransfer == true) || (callEnd.IsAutoTransfer == true))
                {
                    agentQueueHoldTime = statCache.GetCallTransferTime(callEnd.CallListUID, callEnd.StateCreateDate);
                }
                else
                {
                    agentQueueHoldTime = statCache.GetCallHuntGroupQueuingTime(callEnd.CallListUID, callEnd.StateCreateDate);
                }



                statCache.SetAgentMarkerBaseInfo(callEnd.AgentID, callEnd.CallListUID, callEnd.ActiveEnd, statCache.GetCLI(callEnd.CallListUID), callType, callSource, callEnd.SwitchID);

                // When the a Newly Queued and Transferred call is answered at either base - overflow hunt group where it has become ... a transfer by return to hg, this 
                // needs to be marked with a new markerid into the markers cache for the Agent ID that is now involved in the answered call of type  callType, and callSource
                // This cover the case whe none of the agents maintain availability
				if ((callEnd.IsAnswered) && (callEnd.FirstAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
				{
					if (callEnd.FirstTransfer)
					{
						// On the first transfer answer, the transferring agent is found from the
						// switch and the caller's name. A second marker is then set for that agent
						// with the transfer number and source Outbound.
						statCache.SetAgentMarkerBaseInfo(statCache.GetAgentId(callEnd.SwitchID, callEnd.CallersName), callEnd.CallListUID, callEnd.ActiveEnd, callEnd.TransferToNumber, callType, CallSourceEnum.Outbound    , callEnd.SwitchID);
					}
				}

                RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9401,
                    "OnConnected: Edge Triggered Answer Condition Met Ref:AgentId:  " + callEnd.AgentID + " HGId: " + 
                    callEnd.HGID + " Call Direction = " + callEnd.CategoryID + " CallUID:" + 
                    callEnd.CallListUID + " No Answer Secs = " + agentQueueHoldTime.TotalSeconds.ToString() + " CallId:" + callEnd.CallEndID.ToString());

                if (callEnd.HGID > 0)
                {
                    if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
                    {
                        overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
						// The answered overflow origin is credited only when the call was answered
						// in a daughter group, not in the parent itself.
						if ((overflowSource > 0) && (overflowSource != callEnd.HGID))
						{
							statCache.IncrementAnsweredOverflowedOrigin(callEnd, overflowSource, callDirection);
						}
                    }

                    callEvt.CallId = callEnd.CallID;
                    callEvt.CallRefGuid = callEnd.CallListUID;
                    callEvt.CallEndRefGuid = callEnd.CallEndUID;

                    if (overflowSource > 0)
                    {
                        callEvt.ViaSource = overflowSource;
                        callEvt.OverflowedSource = callEnd.HGID;
                        callEvt.AnsweredByMember = statCache.IsAgentMemberOfHuntGroup(callEnd.AgentID, overflowSource);
                    }
                    else
                    {
                        callEvt.ViaSource = callEnd.HGID;
                    }


                    callEvt.TargetId = callEnd.AgentID;
                    callEvt.CallStatus = Statistics.Interfaces.CallStatusEnum.CallAnswered;

                    callEvt.SwitchEventTime = callEnd.StateCreateDate;
                    // AwayFromZero rounds midpoints up for positive spans. An answer after 12.5 s
                    // is recorded as 13, where the default rounding used elsewhere in this class
                    // would give 12.
                    callEvt.AnswerTimeSeconds = (int)Math.Round(agentQueueHoldTime.TotalSeconds, MidpointRounding.AwayFromZero);

                    int alertSeconds = statCache.GetCallAgentAlertingSeconds(callEnd.CallListUID, callEnd.AgentID, callEnd.CallEndUID, callEnd.StateCreateDate, callEnd.CallID);
                    // For transfers, the agent's time to answer equals the whole answer time.
                    // Otherwise it is the alerting time recorded in OnQueuing.
                    if ((callEnd.IsManualTransfer) || (callEnd.IsAutoTransfer))
                    {
                        callEvt.AgentTimeToAnswer = callEvt.AnswerTimeSeconds;
                    }
                    else
                    {
                        callEvt.AgentTimeToAnswer = alertSeconds;
                    }

                    asaEngine.AddCallEvent(callEvt);

                    
                    // A call can only be presented to hunt group once, but can go through several queuing loops,
                    // given the number of agents in a BHG and the amount of times it is answered, this  will
                    // increment served talks by each answered event. However -HG AVAILSTATSFLAGREPORTED will not be
                    // calculated in detail.

                    // Create a Complete Event
                    CallEvent callEvtComplete = callEvt.Clone();
                    callEvtComplete.ViaSource = 0;
                    asaEngine.AddCallEvent(callEvtComplete);

                    // A voicemail answer on a non-hunt-group call is credited to the voicemail
                    // agent, and only when that agent's id is positive.
                    if ((callEnd.IsVoicemail) && (callEnd.IsHGCall == false))
                    {
                        if (callEnd.VoicemailAgentID > 0)
                        {
                            statCache.IncrementAgentAnsweredVoiceMail(callEnd.VoicemailAgentID, callEnd.HGID, callDirection, callEnd.IsOverflowed);

                        }
                    }
                    else
                    {
                        statCache.IncrementAgentAnswered(callEnd, callEnd.HGID, callDirection, callEnd.IsTransferSetup);
                    }
                }
                else
                {
                    // Calls with no hunt group are counted directly. An answered-other call adds
                    // to both the answering agent and this agent's answered count; parked calls
                    // are excluded from that branch.
                    if ((callEnd.IsAnsweredOther) && (callEnd.ParkSlot == null))
                    {
                        statCache.IncrementAgentAnsweredOther(callEnd.AnsweredOtherAgentId, callEnd.HGID, callDirection, callEnd.IsOverflowed, callEnd.IsTransferSetup );
                        statCache.IncrementAgentAnswered(callEnd, callEnd.HGID, callDirection, callEnd.IsOverflowed);
                    }
                    else
                    {
                        if (callEnd.IsVoicemail)
                        {
                            statCache.IncrementAgentAnsweredVoiceMail(callEnd.VoicemailAgentID, callEnd.HGID, callDirection, callEnd.IsOverflowed);
                        }
                        else
                        {
                            statCache.IncrementAgentAnswered(callEnd, callEnd.HGID, callDirection, callEnd.IsOverflowed);

                        }
                    }
                }
            }
            else
            {

                // For calls that are not a first answer, only the agent marker is refreshed. No
                // counters change.
                CallSourceEnum initiatedDirection = (CallSourceEnum)callEnd.CategoryID;
                CallTypeEnum callType2 = CallTypeEnum.Incoming;
                if (initiatedDirection != CallSourceEnum.Internal)
                {
                    callType2 = CallTypeEnum.Incoming;
                }
                else
                {
                    callType2 = CallTypeEnum.Outgoing;
                }


                CallSourceEnum callSource2 = initiatedDirection;
                if (callType2 == CallTypeEnum.Outgoing)
                {
                    if (callEnd.IEndFlag)
                    {
                        callSource2 = CallSourceEnum.Outbound;
                    }
                    else
                    {
                        callSource2 = CallSourceEnum.External;
                    }
                }


                statCache.SetAgentMarkerBaseInfo(callEnd.AgentID, callEnd.CallListUID, callEnd.ActiveEnd, statCache.GetCLI(callEnd.CallListUID), callType2, callSource2, callEnd.SwitchID);


            }


        }


        #endregion

        #region Private Methods

        /// <summary>
        /// Used to Process SBC - Initiated Calls -> Trunk Seized
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnInitiatedTrunkSeized(CallEnd callEnd, StatisticsCache statCache, 
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            // Trunk seizure is only tracked for live calls with an agent. The marker carries the
            // dialled number instead of the CLI, because the agent placed the call.
            if ((callEnd.AgentID > 0) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

                CallTypeEnum callType = CallTypeEnum.Incoming;
                if (callDirection != CallSourceEnum.Internal)
                {
                    callType = CallTypeEnum.Incoming;
                }
                else
                {
                    callType = CallTypeEnum.Outgoing;
                }


                if (callType == CallTypeEnum.Outgoing)
                {
                    if (callEnd.IEndFlag)
                    {
                        callDirection = CallSourceEnum.Outbound;
                    }
                    else
                    {
                        callDirection = CallSourceEnum.External;
                    }
                }

                // set the call marker CLID information so it can be retreived for stats processing
                statCache.SetCallType(callEnd.CallListUID, callType);
                statCache.SetCallSource(callEnd.CallListUID, callDirection);


                statCache.SetAgentMarkerBaseInfo(callEnd.AgentID, callEnd.CallListUID, callEnd.ActiveEnd, statCache.GetNumberDialled(callEnd.CallListUID), callType, callDirection, callEnd.SwitchID);
            }

        }

        /// <summary>
        /// Process Trunk Seized State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnTrunkSeized(CallEnd callEnd, StatisticsCache statCache,
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {
            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;


            // Internal calls never count as agent-initiated. The per-call flag limits the count to
            // one per call list and agent.
            if ((callEnd.IsNew) && (callEnd.DestroyDate == DateTime.MinValue) && (callDirection != CallSourceEnum.Internal))
            {
                if (callEnd.AgentID > 0)
                {
			        if (!statCache.GetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID))
			        {
                            statCache.IncrementAgentInitiatedCalls(callEnd.AgentID, callDirection);
				            statCache.SetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID );
			        }

                }
            }


        }

        /// <summary>
        /// Process Clearing State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnClearing(CallEnd callEnd, StatisticsCache statCache,
        Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
            // Outbound clearing always drops the call list entry, whether or not the call was
            // answered.
            if (callDirection == CallSourceEnum.Outbound)
            {
                // The call list entry is removed before the failure check, so it is removed even
                // for calls already counted.
                statCache.RemoveCallListId(callEnd.CallListUID, callEnd.AgentID);
            }

            // A failed unanswered outbound call is still counted as initiated, once, through the
            // same per-call flag.
            if ((callEnd.DestroyDate != DateTime.MinValue) && (!callEnd.IsAnswered) && (callEnd.IsOutgoingFailed))
            {
                if (callDirection == CallSourceEnum.Outbound)
                {
                    if (!statCache.GetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID))
                    {
                        statCache.IncrementAgentInitiatedCalls(callEnd.AgentID, callDirection);
                        statCache.SetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID);

                        // This removal only runs on the branch that counts the failed call.
                        statCache.RemoveCallListId(callEnd.CallListUID, callEnd.AgentID);

                    }
                }
            }
            else
            {
                // The agent marker is reset on the final clearing record, unless a transfer setup
                // was answered and the agent is still on that call.
                if ((callEnd.DestroyDate != DateTime.MinValue) && (!callEnd.IsTransferSetupAnswered))
                {
                    statCache.ClearAgentMarkerCLI(callEnd.AgentID);
                    statCache.ClearAgentMarker(callEnd.AgentID);
                }

            }

        }
        #endregion

        #region Private Outbound Processing Methods

        /// <summary>
        /// On Queuing
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnQueuing(CallEnd callEnd, StatisticsCache statCache,
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            // Queuing to an agent records when alerting began. At Connected,
            // GetCallAgentAlertingSeconds reads this time back to give the agent's time to
            // answer.
            if ((callEnd.AgentID > 0) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                


                CallEvent callEvt = new CallEvent();
                CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

                CallTypeEnum callType = CallTypeEnum.Incoming;
                if (callDirection != CallSourceEnum.Internal)
                {
                    // As in OnConnected, only Internal is treated as an internal, outgoing call.
                    callEvt.ExternalCall = true;
                    callType = CallTypeEnum.Incoming;
                }
                else
                {
                    callEvt.InternalCall = true;
                    callType = CallTypeEnum.Outgoing;
                }


                CallSourceEnum callSource = callDirection;
                if (callType == CallTypeEnum.Outgoing)
                {
                    if (callEnd.IEndFlag)
                    {
                        callSource = CallSourceEnum.Outbound;
                    }
                    else
                    {
                        callSource = CallSourceEnum.External;
                    }
                }


                // set the call marker CLID information so it can be retreived for stats processing
                statCache.SetCallType(callEnd.CallListUID, callType);
                statCache.SetCallSource(callEnd.CallListUID, callSource);


                RealtimeUtilities.AgentASATraceSource.TraceEvent(TraceEventType.Verbose, 80108,
                    "OnQueuing  SetCallAgentAltertingStatusGuid CallID = " + callEnd.CallID.ToString() +
                    " QueueTime Created = " + callEnd.CreateDate.ToLongTimeString() + " StateEventTime = " +
                    callEnd.StateCreateDate.ToLongTimeString() + " WaterMark = " +
                    callEnd.NewCallEndsWaterMark + " First Queued = " + callEnd.FirstQueued);


                // Capture the state creation date from the callend, as the call queue time would be set by this the state 
                // creation since the call setup to determine how much time the call has left the state on the soure
                // taht is, did not answer within a time
                statCache.SetCallAgentAlertingStatusGuid(callEnd.CallListUID, callEnd.AgentID, callEnd.CallEndUID, callEnd.StateCreateDate, callEnd.CallID);
                // The marker is refreshed with the CLI while the call alerts, so the agent's
                // current call shows the caller.
                statCache.SetAgentMarkerBaseInfo(callEnd.AgentID, callEnd.CallListUID, callEnd.ActiveEnd, statCache.GetCLI(callEnd.CallListUID), callType, callSource, callEnd.SwitchID);




            }
        }

        #endregion

        #region Private Methods 

        /// <summary>
        /// used to process connected or lost  state for agent initiated calls
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnInitiatedConnected(CallEnd callEnd, StatisticsCache statCache, 
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9400,
           "OnInitiatedConnected: " + callEnd.AgentID + " HGId: " + callEnd.HGID
           + " Call Direction = " + callEnd.CategoryID
           + " CallUID:" + callEnd.CallListUID
       );

            // Agent Has Answered his call that was initiated by the agent himself        
            if ((callEnd.IEndFlag) && (callEnd.IsAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
            {
                CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

                // The outbound connected count runs on every answered live record, not only on the
                // first answer.
                if (CallSourceEnum.Outbound == callDirection)
                {
                    statCache.IncrementAgentCallInitiatedOutboundConnected(callEnd.AgentID, callEnd.CallListUID, callDirection);
                }

            }

            // FirstAnswered limits these counts to one per answered call.
            if ((callEnd.IEndFlag) && (callEnd.IsAnswered) && (callEnd.FirstAnswered) && (callEnd.DestroyDate == DateTime.MinValue))
            {

                // Ends flag indicated that the agent answered the call
                // is not a HG CallEnd ignore this to prevent double counting - congestion involves INTERNAL and DIRECT_AGENT_TRANSFER
                if ((callEnd.HGID == 0) && (callEnd.CategoryID == (int)CallSourceEnum.Internal))
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9401,
              "OnInitiatedConnected: Edge Triggered Answer Condition Met Ref:AgentId:  " + callEnd.AgentID + " HGId: " +
              callEnd.HGID + " Call Direction = " + callEnd.CategoryID + " CallUID:" +
              callEnd.CallListUID);

                    CallSourceEnum callDirection = CallSourceEnum.Internal;
                    // The call list id is passed as the activity id, which correlates the trace
                    // with other events for this call.
                    RealtimeUtilities.CallEndsTraceSource.TraceTransfer(9401, "OnInitiatedConnected - Ans", callEnd.CallListUID);

                    statCache.IncrementAgentCallInitiatedConnected(callEnd.AgentID, callDirection);
                }
                else if ((callEnd.HGID == 0) && (callEnd.CategoryID == (int)CallSourceEnum.Outbound))
                {
                    // the application needs to manage the decrements into these stats cache for signed on data and not keeping a calls track of skill levels
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 9401,
              "OnInitiatedConnected: Edge Triggered Answer Condition Met Ref:AgentId:  " + callEnd.AgentID + " HGId: " +
              callEnd.HGID + " Call Direction = " + callEnd.CategoryID + " CallUID:" +
              callEnd.CallListUID);

                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
                    RealtimeUtilities.CallEndsTraceSource.TraceTransfer(9401, "OnInitiatedConnected - Connected - Outbound Call", callEnd.CallListUID);
                    // This flag is the same per call-list and agent flag that
                    // ProcessAgentInitiatedCallEndData sets when it counts an initiated outbound
                    // call. The connected count here is only taken when that flag has not already
                    // been set for this call and agent.
                    if (!statCache.GetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID))
                    {
                        statCache.IncrementAgentCallInitiatedConnected(callEnd.AgentID, callDirection);
                        statCache.SetCallAgentInitiatedCalls(callEnd.CallListUID, callEnd.AgentID);
                    }
                }
            }

        }

        /// <summary>
        /// Processes Agent related Lost Call States
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnLost(CallEnd callEnd, StatisticsCache statCache, 
            Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {

            if (callEnd.IsLost)
            {

                // The lost marker holds the first CallEndUID that reported the call as lost. Any
                // later lost record for the same call list is only traced.
                if (statCache.GetCallLostStatusGuid(callEnd.CallListUID) == Guid.Empty)
                {
                    // Record that the call has been with a lost state evnet, that it does not get
                    // counted twice. There are circumstances when the call can be routed between many destinations
                    // and this is where the refused state is managed, where the call reenters a queue state. Stat Identified
                    // as DOUBLE_COUNTING_LOST_AND_REFUSED_CALL
                    statCache.SetCallLostStatusGuid(callEnd.CallListUID, callEnd.CallEndUID);

                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;


                    // Agent lost counts are taken against the group and against 0, the all-groups
                    // total, only when HGID is non-zero. A lost call with no group is not counted
                    // against the agent here.
                    if (callEnd.HGID != 0)
                    {
                        statCache.IncrementAgentLostCall(callEnd, callEnd.AgentID, callEnd.HGID, callDirection, callEnd.IsOverflowed, false);
                        statCache.IncrementAgentLostCall(callEnd, callEnd.AgentID, 0, callDirection, callEnd.IsOverflowed, false);
                    }


                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 4506,
                   "Agent-OnLost: CallId:" + callEnd.CallID + " Agent:" + callEnd.AgentID
                   + " HGId:" + callEnd.HGID + " CallListId:" + callEnd.CallListUID + " CallEndUid:" + callEnd.CallEndUID);

                    // The lost record's id is the activity transferred to, for trace correlation.
                    RealtimeUtilities.CallEndsTraceSource.TraceTransfer(4506, "Call Lost", callEnd.CallEndUID);

                    // Process Call Source Statistics
                    if (callEnd.HGID > 0)
                    {
                        if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
                        {
                            int overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
                            if (overflowSource > 0)
                            {
                                statCache.IncrementAgentLostCallOrigin(callEnd.AgentID, overflowSource, callDirection);
                            }
                        }


                        OnHuntGroupLost(callEnd, statCache, asaEngine);
                    }

                }
                else
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 4512,
                    "Duplicate Lost Message, Call has already been marked as having received a Lost -OnLost: CallId:" + callEnd.CallID + " Agent:" + callEnd.AgentID
                    + " HGId:" + callEnd.HGID + " CallListId:" + callEnd.CallListUID + " CallEndUid:" + callEnd.CallEndUID);
                }


            }
            
            // To determine when a call has been missed, that is not a lost as Voicemail has answered for the call, and a missed call notification has been
            // given to the agent.
            else if (callEnd.IsMissed)
            {
                // A missed call is counted only when no lost has been recorded for the call. It
                // does not set the marker itself, so a later lost record can still be counted.
                if (statCache.GetCallLostStatusGuid(callEnd.CallListUID) == Guid.Empty)
                {
                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;
                    statCache.IncrementAgentLostCall(callEnd, callEnd.AgentID, callEnd.HGID, callDirection, callEnd.IsOverflowed, true);
                }
            }

        }

        /// <summary>
        /// Used to Process Transfer Setup Lost
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnTransferSetupLost(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {


            if (callEnd.IsTransferSetupLost)
            {

                // This uses the same lost marker as OnLost, so a call list is counted as lost at
                // most once across both paths.
                if (statCache.GetCallLostStatusGuid(callEnd.CallListUID) == Guid.Empty)
                {
                    // Record that the call has been with a lost state evnet, that it does not get
                    // counted twice. There are circumstances when the call can be routed between many destinations
                    // and this is where the refused state is managed, where the call reenters a queue state. Stat Identified
                    // as DOUBLE_COUNTING_LOST_AND_REFUSED_CALL
                    statCache.SetCallLostStatusGuid(callEnd.CallListUID, callEnd.CallEndUID);

                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 4506,
                   "Agent-OnTransferSetupLost: CallId:" + callEnd.CallID + " Agent:" + callEnd.AgentID
                   + " HGId:" + callEnd.HGID + " CallListId:" + callEnd.CallListUID + " CallEndUid:" + callEnd.CallEndUID);

                    RealtimeUtilities.CallEndsTraceSource.TraceTransfer(4506, "Call Transfer Setup Lost", callEnd.CallEndUID);
                    // Process Call Source Statistics
                    if (callEnd.HGID > 0)
                    {

                        int overflowSource = 0;
                        if (statCache.HasCallOverflowed(callEnd.CallListUID) == true)
                        {
                            overflowSource = statCache.GetCallOverflowParent(callEnd.CallListUID);
                            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(overflowSource, callEnd.CallID, callDirection);

                        }
                        else
                        {

                            statCache.RemoveHuntGroupLongestTimeInCurrentQueue(callEnd.HGID, callEnd.CallID, callDirection);
                                    
                        }

                        // The hunt group lost figures are only taken while the queue has not been
                        // cleared. A cleared queue has already had its waiting counts decremented.
                        if (callEnd.QueueCleared == false)
                        {
                            OnHuntGroupTransferSetupLost(callEnd, statCache, asaEngine);
                        }
                    }
                }
                else
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 4512,
                    "Duplicate Lost Transfer Setup Message, Call has already been marked as having received a Lost -OnLost: CallId:" + 
                    callEnd.CallID + " Agent:" + callEnd.AgentID
                    + " HGId:" + callEnd.HGID + " CallListId:" + callEnd.CallListUID + " CallEndUid:" + callEnd.CallEndUID);
                }


            }

        }

        /// <summary>
        /// Used to Process Refused State
        /// </summary>
        /// <param name="callEnd"></param>
        /// <param name="statCache"></param>
        /// <param name="asaEngine"></param>
        private void OnRefused(CallEnd callEnd, StatisticsCache statCache, Galdevia.Sbcc.Statistics.StatisticsEngine asaEngine)
        {


            if (callEnd.IsRefused)
            {
                // Record When a Refused State has been encoutered.
                if ((statCache.GetCallRefusedStatusGuid(callEnd.CallListUID) == Guid.Empty) ||
                    (statCache.GetCallRefusedStatusGuid(callEnd.CallListUID) != callEnd.CallEndUID))
                {
                    RealtimeUtilities.CallEndsTraceSource.TraceEvent(TraceEventType.Verbose, 4513,
                    "Agent-OnRefused: CallId:" + callEnd.CallID + " Agent:" + callEnd.AgentID
                    + " HGId:" + callEnd.HGID + " CallListId:" + callEnd.CallListUID + " CallEndUid:" + callEnd.CallEndUID + " EventTime: " +
                    callEnd.StateCreateDate.ToShortTimeString()
                    + " IsOverlfowed = " + callEnd.IsOverflowed.ToString());

                    // The refused record's id is the activity transferred to, and the marker is
                    // set before counting so the record is only counted once.
                    RealtimeUtilities.CallEndsTraceSource.TraceTransfer(4513, "Refused", callEnd.CallEndUID);
                    statCache.SetCallRefusedStatusGuid(callEnd.CallListUID, callEnd.CallEndUID);
                    CallSourceEnum callDirection = (CallSourceEnum)callEnd.CategoryID;

                    // Agent refusals are counted against the group and against 0, the all-groups
                    // total. An HGID of 0 therefore adds to the total twice.
                    statCache.IncrementAgentRefusedCall(callEnd.AgentID, callEnd.HGID, callDirection);
                    statCache.IncrementAgentRefusedCall(callEnd.AgentID, 0, callDirection);

                    // Process Call Source Statistics
                    if (callEnd.HGID > 0)
                    {
                        OnHuntGroupRefused(callEnd, statCache, asaEngine);
                    }

                }


            }

        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Disposal of CallEndProcessing Class Instance
        /// </summary>
        public void Dispose()
        {
        }
        #endregion
    }
}
