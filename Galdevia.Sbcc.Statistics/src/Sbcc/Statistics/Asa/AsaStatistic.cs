using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using Galdevia.Sbcc.Statistics.Entities;
using Galdevia.Sbcc.Statistics.Interfaces;

namespace Galdevia.Sbcc.Statistics.Asa
{
    /// <summary>
    /// The AsAStatistic class handles the state and accumuation of data for all the view and item for a specific aggregation entity
    /// as well as some calculation and support methods.
    /// </summary>
    public class AsaStatistic : IAsAStatisticInterface
    {
        /// <summary>
        /// Multiplier for turning a ratio into a percentage: dividing by 0.01 multiplies by 100, so
        /// 45 of 50 calls gives 0.9 / 0.01 = 90.
        /// </summary>
        private const float _percentConst = 0.01f;       
        /// <summary>
        /// Counters are floats so the percentage and average calculations need no casts; each call
        /// adds 1.0f, and child totals are added in by the consolidation methods.
        /// </summary>
        private float _totalCallsAnswered;
        private float _totalCallsAnsweredMeetingASA;
        private float _totalCallsPresentedToHuntGroup;
        private float _totalCallsPresentedToHuntGroupMeetingNotLost;
        private float _totalCallsLost;
        private float _totalTimeInSecondsToAnswer;
        private float _totalAgentTimeToAnswer;
        private float _totalAgentCallsAnsweredMeetingASA;
        private int _subjectID = 0;
        private int _viewID = 0;
        private CallSourceEnum _callSource;
        private bool _isParent = false;
        
        private ViewThreshold _viewContraints;
        /// <summary>
        /// Call id of the last event OverflowConsolidateStat accepted, used to drop an immediate
        /// repeat of the same call. It starts at 0.
        /// </summary>
        private int _lastCallID;
        /// <summary>
        /// The AsaStatistic Class Callsource member property sets wether this istance is sourcing calls from
        /// Internal, External or both Call Direction type sources.
        /// </summary>
        internal CallSourceEnum CallSource
        {
            get { return _callSource; }
            set { _callSource = value; }
        }



        /// <summary>
        /// This statistic instance member property sets and gets the ViewID, which specifies the specific
        /// view whose thresholds govern the statistcs calcualtions of adding calls ans and lost.
        /// </summary>
        public int ViewID
        {
            get { return _viewID; }
            set { _viewID = value; }
        }

        /// <summary>
        /// Asa Statistic Instance Member Property sets and gets the view contraints object,
        /// a simple class that holds the threshold information for the view to which this instance is assigned.
        /// </summary>
        public ViewThreshold ViewContraints
        {
            get { return _viewContraints; }
            set { _viewContraints = value; }
        }
        /// <summary>
        /// Default constructor, must be instantiated by method to set values and constr.
        /// </summary>
        public AsaStatistic()
        {
            // Zero ids stand for an unbound statistic; ConsolidateStat and
            // EvaluateCallNotification match on these ids, so an instance left at zero only reacts
            // to events carrying id 0.
            _subjectID = 0; //default null value
            _viewID = 0; //default null value
            _isParent = false;
            ClearAllValues();
            InitTraceSupport();
        }

       

        /// <summary>
        /// Specific constructor to initalize the AsaStatistic Class based on the incoming values of view id, entity id, the isparent flag and callsource type enum.
        /// </summary>
        /// <param name="viewId">The ViewID of the statistic subscriber</param>
        /// <param name="entityId">The ID of the entity the subscribers is bound to</param>
        /// <param name="isParent">A boolean flag as to whether the subscriber is a parent statistic received from a lower level consolidation</param>
        /// <param name="callSource">The CallSource enum type , which evaluates whether the subscriber will accept internal or external or both call source events</param>
        public AsaStatistic(int viewId, int entityId, bool isParent, CallSourceEnum  callSource)
        {
            _subjectID = entityId;
            _viewID = viewId;          
            _isParent = isParent;
            _callSource = callSource;
            ClearAllValues();
            InitTraceSupport();
        }

        /// <summary>
        /// An AsaStatistic Class Instance constructor which is intended to initialize the statistic
        /// by setting it's _viewThreshold member class.
        /// </summary>
        /// <param name="viewThreshold">The ViewThreshold object which stores both the boundaary condtions and constraints for the view</param>
        public AsaStatistic(ViewThreshold viewThreshold)
        {
            // viewThreshold is dereferenced straight away, so it must not be null.
            _viewID = viewThreshold.ViewID;
            _viewContraints = viewThreshold;
            ClearAllValues();
            InitTraceSupport();
        }


        /// <summary>
        /// This is the full instance AsaStatistic constructor which allows the client of the class to
        /// predefine most of the core attributes of the statistic and theiri behavior
        /// </summary>
        /// <param name="viewThreshold">The View Threshold Object containing the AnswerThresholdTime and the LostCallThresholdTime for the specififed view</param>
        /// <param name="entityId">The ID of the CSSQueue, VDN or Skill Entity to which the subscriber is registered to respond to</param>
        /// <param name="isParent">Boolean value whether or not the statistic is a parent subscriber of statistics emitted by either a skill or CSSQueue (Vectoring Queue)</param>
        public AsaStatistic(ViewThreshold viewThreshold, int entityId, bool isParent)
        {
            // With no call source given, the statistic accepts internal and external calls alike.
            _viewID = viewThreshold.ViewID;
            _viewContraints = viewThreshold;
            _subjectID = entityId;
            _isParent = isParent;
            _callSource = CallSourceEnum.Both;
        }

        /// <summary>
        /// This is the full instance AsaStatistic constructor which allows the client of the class to
        /// predefine most of the core attributes of the statistic and theiri behavior
        /// </summary>
        /// <param name="viewThreshold">The View Threshold Object containing the AnswerThresholdTime and the LostCallThresholdTime for the specififed view</param>
        /// <param name="entityId">The ID of the CSSQueue, VDN or Skill Entity to which the subscriber is registered to respond to</param>
        /// <param name="isParent">Boolean value whether or not the statistic is a parent subscriber of statistics emitted by either a skill or CSSQueue (Vectoring Queue)</param>
        /// <param name="callSource">The call source, CallSourceEnum type, defines whether this instance is only going to respond (increment stats) based on internal, external or both call direction / call source specific events</param>
        public AsaStatistic(ViewThreshold viewThreshold, int entityId, bool isParent, CallSourceEnum callSource)
        {
            _viewID = viewThreshold.ViewID;
            _viewContraints = viewThreshold;
            _subjectID = entityId;
            _isParent = isParent;
            _callSource = callSource;
        }

        /// <summary>
        /// Clear Statistic instance of data values
        /// </summary>
        public void ClearAllValues()
        {
            _totalCallsAnswered = 0.0f;
            _totalCallsAnsweredMeetingASA = 0.0f;
            _totalCallsPresentedToHuntGroup = 0.0f;
            _totalCallsPresentedToHuntGroupMeetingNotLost = 0.0f;
            _totalTimeInSecondsToAnswer = 0.0f;
            _totalCallsLost = 0.0f;
            _totalAgentTimeToAnswer = 0.0f;
            _totalAgentCallsAnsweredMeetingASA = 0.0f;
        }

        /// <summary>
        /// The DynamicStatisticsEngine component event subscriber or consolidator will call this method during initialization of the statistic
        /// as part of the +stat:seed parameter framework to ensure that we have seeded (initialized) the value of the statistics to allow the
        /// statistics values, in particular Service Level and Gos to be appropriately calculated in their initial state.
        /// </summary>
        /// <param name="answeredCalls">The initial seeding value for calls answered to to handle the view boundary decision constraint</param>
        /// <param name="lostCalls">The initial seeding value for calls lost to handle the view boundary decision constraint</param>
        public  void DynamicSeeding(int answeredCalls, int lostCalls)
        {
            // Seeding happens only while the answered and lost totals are both zero, so a later
            // call cannot overwrite counts that live events have already built up.
            if (_totalCallsAnswered == 0.0f && _totalCallsLost == 0.0f)
            {
                // Every seeded answered call also counts as meeting ASA. Seeding 10 answered and 2
                // lost gives a GOS of 10 / 12 = 83.3 before any live event arrives.
                _totalCallsAnsweredMeetingASA = answeredCalls;
                _totalCallsAnswered = _totalCallsAnsweredMeetingASA;
                _totalCallsLost = lostCalls;
            }
        }

        /// <summary>
        /// Init Trace Support
        /// </summary>
        private void InitTraceSupport()
        {
        }

        /// <summary>
        /// The SnapShotData method state of a statistics data values and return the class state as an AsaData object.
        /// </summary>
        /// <returns>An statistics data object of type AsaData containing a current state snapshot of the statistics objects values</returns>
        public AsaData SnapShotData()
        {

            AsaData myData = new AsaData();

            myData.TotalCallsAnswered = _totalCallsAnswered;
            myData.TotalCallsAnsweredMeetingASA = _totalCallsAnsweredMeetingASA;
            myData.TotalCallsPresentedToHuntGroup = _totalCallsPresentedToHuntGroup;
            myData.TotalCallsPresentedToHuntGroupMeetingNotLost = _totalCallsPresentedToHuntGroupMeetingNotLost;
            myData.TotalTimeInSecondsToAnswer = _totalTimeInSecondsToAnswer;
            myData.TotalCallsLost = _totalCallsLost;
            // All eight mask bits set, so AccumulateData adds every field of the snapshot rather
            // than only the changed ones.
            myData.statMask = AsaStatElementsConst.AllElements; //ALL
            myData.EntityID = _subjectID;
            myData.ViewID = _viewID;
            myData.TotalAgentTimeToAnswer = _totalAgentTimeToAnswer;
            myData.TotalAgentCallsAnsweredMeetingASA = _totalAgentCallsAnsweredMeetingASA;

            if (_isParent)
            {
                // A parent snapshot names itself as the via source, which is the field
                // ConsolidateStat on a parent compares against its own id.
                myData.ViaSource = _subjectID;
            }

            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2409,
                "ASAS SnapShotData creating snapshot for: "  + myData.ToString());
            return myData;
        }

        /// <summary>
        /// The EvaluateCallNotification method evaluates the incoming call event from CSSQueue or Skill and modifys the statistic instance appropriately.
        /// </summary> 
        /// <param name="callEvent">The call notification object, which wraps the call event</param>
        public void EvaluateCallNotification(CallEvent callEvent)
        {
            StatEngineTrace._asaStatTrace.TraceInformation
                ("------ ASA ASAStatistic - EvaluateCallNotification PRE +++++++++++++");
            
            AsaData data = new AsaData();
            // Parents use the via source to pick up this event, so it is copied whatever the
            // outcome below.
            data.ViaSource = callEvent.ViaSource; //set who this stat is being posted for
            data.CallEvent = callEvent.CallStatus;
            data.CallSource = _callSource;
            data.ViewID = ViewID;

            // An event counts for this instance when it is the call's target or the entity the
            // call came through. Otherwise the mask stays unset and no notification is fired.
            if (callEvent.TargetId == _subjectID || callEvent.ViaSource == _subjectID)
            {
                //explict calls source validation in case if call as set internal or outside with call
                //center, but this statistic is only interested in one type of call
                switch (_callSource)
                {
                    // Incoming instances accept only external calls, Internal instances only
                    // internal calls, and Both instances any call flagged as either. A rejected
                    // call returns at once, so it fires no event and skips the trace flush at the
                    // end.
                    case CallSourceEnum.Incoming:  if (!callEvent.ExternalCall)
                    {
                        return;
                    }
                    break;
                    case CallSourceEnum.Internal:  if (!callEvent.InternalCall)
                    {
                        return;
                    }                        
                    break;
                    case CallSourceEnum.Both:  if (!callEvent.InternalCall && !callEvent.ExternalCall)
                    {
                        return;
                    } 
                    break;
                    default:break;
                }

                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3001,
                    "ASA {0} is a target for call event - CallRef {1} CallEndUid {2} CallId = {3} stat instance matches call direction: {4}",
                    _subjectID, callEvent.CallRefGuid, callEvent.CallEndRefGuid, callEvent.CallId, _callSource);

                // A parent records hunt-group presentations and losses. Answers are counted only
                // in the child role below and reach the parent through consolidation.
                if (_isParent)
                {
                    StatEngineTrace._asaStatTrace.TraceInformation("***** ASA ASAStatistic Parent Item Role START ++++++++++++++");
                    //stats gathered for HuntGroup Presentations
                    if (callEvent.CallStatus == CallStatusEnum.CallPresentedToHG)
                    {                      
                            _totalCallsPresentedToHuntGroup += 1.0f;
                            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3001, "ASA Incrementing Totals calls presented to HGid:" + _subjectID.ToString() + " New Value = " + _totalCallsPresentedToHuntGroup.ToString() + " CallId = " + callEvent.CallId.ToString());
                            // Mask bits: 1 answered, 2 answered meeting ASA, 4 answer time, 8
                            // presented not lost, 16 presented, 32 lost, 64 agent answer time, 128
                            // agent answered meeting ASA. A subscriber adds only the fields whose
                            // bit is set.
                            data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsPresentedToHG;  //set update mask for Hunt Group Presented stat change notification
                            data.TotalCallsPresentedToHuntGroup += 1.0f;

                            if (callEvent.CallLost)
                            {
                                // A lost call enters the presented-not-lost count only when it was
                                // presented for longer than the view's lost threshold. A call
                                // abandoned sooner is left out of that count, so short abandons do
                                // not lower the predictive GOS.
                                if ((float)callEvent.CallPresentedTimeSeconds > _viewContraints.LostCallThresholdSeconds)
                                {
                                    _totalCallsPresentedToHuntGroupMeetingNotLost += 1.0f;
                                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3001, 
                                        "ASA Incrementing Totals calls presented meeting not lost threshold to HGid:" + _subjectID.ToString() + " New Value = " + _totalCallsPresentedToHuntGroupMeetingNotLost.ToString() + " CallId = " + callEvent.CallId.ToString());
                                    data.TotalCallsPresentedToHuntGroupMeetingNotLost += 1.0f;                                
                                    // 24 sets bit 8 (presented not lost) and bit 16 (presented)
                                    // together.
                                    data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsNotLostHG | AsaStatElementsConst.TOTALCallsPresentedToHG;  
                                }
                                else
                                {
                                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3001, "ASA Call did not meet HGPresented not lost threshold to HGid:" + _subjectID.ToString() + " CallId = " + callEvent.CallId.ToString());
                                }
                            }
                                else
                                {
                                    // Every presented call that is not lost counts, with no
                                    // threshold test.
                                    _totalCallsPresentedToHuntGroupMeetingNotLost += 1.0f;
                                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3001, "ASA Incrementing Totals calls presented meeting not lost threshold to HGid:" + _subjectID.ToString() + " New Value = " + _totalCallsPresentedToHuntGroupMeetingNotLost.ToString() + " CallId = " + callEvent.CallId.ToString());
                                    data.TotalCallsPresentedToHuntGroupMeetingNotLost += 1.0f;                                
                                    data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsNotLostHG | AsaStatElementsConst.TOTALCallsPresentedToHG;  //set update mask for Hunt Group Presented not lost stat change notification
                                }
                    }
                    
                     //If a call is not answered in time then for lostest
                    else if (callEvent.CallStatus == CallStatusEnum.CallLostToHG 
                        && callEvent.TargetId == 0
                        && (float)callEvent.CallPresentedTimeSeconds > _viewContraints.LostCallThresholdSeconds)
                    {

                        _totalCallsLost += 1.0f;                        
                        data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsLost;  //set update mask for Call Lost 
                        data.TotalCallsLost += 1.0f;
                    }
                    StatEngineTrace._asaStatTrace.TraceInformation("********************* ASA ASAStatistic Parent Item Role END ++++++++++++++");
                }
                else //ChildItem Role
                {
                    //stats gathered for Agent Answered e、g。CSR AGENT Role - process answer
                    if (callEvent.CallStatus == CallStatusEnum.CallAnswered)
                    {
                        StatEngineTrace._asaStatTrace.TraceInformation("ASA ------- CSR - Call Answered START **********************************");
                        _totalCallsAnswered += 1.0f;
                        data.TotalCallsAnswered += 1.0f;
                        data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsAns;  //set update mask for CallAnswered
                        _totalTimeInSecondsToAnswer += callEvent.AnswerTimeSeconds;
                        // The field keeps the running total, but the event carries only this
                        // call's answer time. Subscribers add it to their own totals, so the event
                        // must carry the change and not the total.
                        data.TotalTimeInSecondsToAnswer = callEvent.AnswerTimeSeconds;
                        data.statMask = data.statMask | AsaStatElementsConst.TOTALSecondsToAnswer;  //set update mask for answer time
                        
                        //////// OVER FLOW TRACE
                        if (callEvent.AnsweredByMember)
                        {
                            data.AnsweredByOverflowAgent = false;
                            data.OverflowCallAnsEval = false;
                            // Only calls answered by a member agent add agent answer time. An
                            // overflow answer sets no bit 64.
                            _totalAgentTimeToAnswer += callEvent.AgentTimeToAnswer;
                            data.statMask = data.statMask | AsaStatElementsConst.TOTALAgentAnsTime;  //set update mask for agent answer time
                            data.TotalAgentTimeToAnswer = callEvent.AgentTimeToAnswer;
                        }
                        else //OVER FLOW AGENT 
                        {
                            // An overflow answer is flagged for the parent to judge against its
                            // own answer threshold. ConsolidateStat then skips the bit-2 count for
                            // it and decides from OverflowedAnsSecs.
                            data.AnsweredByOverflowAgent = true;
                            data.OverflowedAnsSecs = callEvent.AnswerTimeSeconds;                          
                            data.OverflowCallAnsEval = true;
                        }
                       
                       // The overflowed-from source is copied for member and overflow answers
                       // alike.
                       data.OverflowedParent = callEvent.OverflowedSource; //this always has to occur regardless.

                        //////////////// OVER FLOW TRACE
                        if ((float)callEvent.AnswerTimeSeconds < _viewContraints.AnswerThresholdSeconds)
                        {
                            _totalCallsAnsweredMeetingASA += 1.0f;
                            data.TotalCallsAnsweredMeetingASA += 1.0f;
                            data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsASA;  //set update mask for CallAnswered meeting ASA
                            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 30055, "ASA Incrementing Totals calls meeting ASA threshold to HGid:" + _subjectID.ToString() + " New Value = " + _totalCallsAnsweredMeetingASA.ToString() + " CallId = " + callEvent.CallId.ToString());
                        }
                        else
                        {                           
                            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 30055, "ASA Call does not meet ASA threshold to HGid:" + _subjectID.ToString() + " Current Value = " + _totalCallsAnsweredMeetingASA.ToString() + " CallId = " + callEvent.CallId.ToString());
                        }
                        // This runs for member and overflow answers alike, using the agent time to
                        // answer against the same view answer threshold.
                        if ((float)callEvent.AgentTimeToAnswer < _viewContraints.AnswerThresholdSeconds)
                        {
                            _totalAgentCallsAnsweredMeetingASA += 1.0f;
                            data.TotalAgentCallsAnsweredMeetingASA += 1.0f;
                            data.statMask = data.statMask | AsaStatElementsConst.TOTALAgentCallsASA;  //set update mask for agent CallAnswered meeting ASA
                        }
                    }
                    //Lost calls sets stat mask for Lost to HG 
                    if (callEvent.CallStatus == CallStatusEnum.CallLostToHG)
                    {
                        StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3044,
                            "ASA CSR - Call Lost **********************************");
                        StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 30044, 
                        "ASA Presented Time = " + callEvent.CallPresentedTimeSeconds + " vs Threshold = "
                            + _viewContraints.LostCallThresholdSeconds 
                             + " for HGId = " + _subjectID.ToString() + " CallId = " + callEvent.CallId.ToString());

                        ////////OVER FLOW TRACE
                        if (callEvent.AnsweredByMember)
                        {
                            data.AnsweredByOverflowAgent = false;
                            data.OverflowCallLostEval = false;
                        }
                        else //OVER FLOW AGENT 
                        {
                            // An overflow loss is flagged so the parent judges it with its own
                            // lost threshold, using the presented time stored here, and not the
                            // child's bit-32 count.
                            data.AnsweredByOverflowAgent = true;
                            data.OverflowCallLostEval = true;
                            data.OveflowedLostSecs = callEvent.CallPresentedTimeSeconds;
                        }
                        ////////OVER FLOW TRACE


                        if ((float)callEvent.CallPresentedTimeSeconds > _viewContraints.LostCallThresholdSeconds)
                        {
                            _totalCallsLost += 1.0f;                           
                            data.statMask = data.statMask | AsaStatElementsConst.TOTALCallsLost;  //set update mask for Call Lost
                            data.TotalCallsLost += 1.0f;
                        }
                        StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3044,
                           "ASA CSR - Call Lost END **********************************");
                    }//end child item call lost
                } //end child item
            }//end if matching call target id


            //if there is any data change the notify the stat change, other wise just exit
            if (data.statMask != 0)
            {
                data.EntityID = _subjectID;
                data.ViewID = _viewID;
                data.CallId = callEvent.CallId;

                // These ids are set on both the data and the event args so that subscribers can
                // filter on either.
                AsaStatChangedEventArgs eventArgs = new AsaStatChangedEventArgs(data,callEvent.CallEndRefGuid, callEvent.CallEndRefGuid);
                eventArgs.ViewID = _viewID;
                eventArgs.EntityID = _subjectID;
                eventArgs.CallId = callEvent.CallId;

                // The two branches differ only in trace text. Both go on to fire the same event.
                if (!_isParent)
                {
                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3045,
                    "ASA ChildItem CSR Post Evaluation (AsaStatistic Instance) ContainerType = {0} - Subject {1} ViewID = {2} ASAValue = {3}  CallRef {4} CallEndUid {5} CallId = {6} StatUpDateMask Evented = {7}   ",
                    _callSource,_subjectID,_viewID,GetASAT(),callEvent.CallRefGuid,callEvent.CallEndRefGuid,callEvent.CallId, data.statMask);
                    StatEngineTrace._asaStatTrace.TraceInformation("--------------- CSR END  **********************************");
                }
                else
                {  //parent
                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3045,
                        "ASA **Parent** Post Evaluation (AsaStatistic Instance) ContainerType = {0} - Subject {1} ViewID = {2} ASAValue = {3}  CallRef {4} CallEndUid {5} CallId = {6} StatUpDateMask Evented = {7}   ",
                        _callSource,_subjectID,_viewID,GetASAT(),callEvent.CallRefGuid,callEvent.CallEndRefGuid,callEvent.CallId,data.statMask);
                }

                StatEngineTrace._asaStatTrace.TraceTransfer(3002, "Stat Change Event for call", callEvent.CallRefGuid);

                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3002,
                    "ASA Subject {0} is firing stat event changed notifiction for - CallRef {1} CallEndUid {2} CallId = {3} stat instance matches call direction" ,
                    _subjectID, callEvent.CallRefGuid, callEvent.CallEndRefGuid, callEvent.CallId);

                FireStatUpdateEvent(eventArgs); //something has changed what are our subscribing stat listener interested in to know about the event
            }
            else
            {
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 3044,
                  "ASA Stats MASK is 0 - Subject {0} CallRef {1} CallEndUid {2} CallId = {3}", 
                  _subjectID, callEvent.CallRefGuid, callEvent.CallEndRefGuid, callEvent.CallId);
            }
            StatEngineTrace._asaStatTrace.TraceInformation
                ("************** ASA ASAStatistic - EvaluateCallNotification END ++++++++++++++++++++++++++++++++++++");
            StatEngineTrace._asaStatTrace.Flush();
        }   

        /// <summary>
        /// The AccumulateData method takes the statistics data from a standard ASA data object (asa specific statistics data to operator on)
        /// and sinks the stat event based on the bitmask. The is the driving method for stat object consolidation all the way up the hierachy.
        /// </summary>
        /// <param name="childData">The child data Statistic object which is an object of type AsaData</param>
        public void AccumulateData(AsaData childData )
        {
            // Unlike ConsolidateStat, this adds every flagged field with no id, view, call-source
            // or overflow checks. The caller must make sure the data belongs to this instance.
            int msk = childData.statMask;

            StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2409,
                    "ASAS AccumulateData - supplied MASK = " + msk + " " + childData.ToString());

            // Each bit guards one counter, so data with mask 0 changes nothing.
            if ((msk & AsaStatElementsConst.TOTALCallsASA) == AsaStatElementsConst.TOTALCallsASA)
            {
                _totalCallsAnsweredMeetingASA += childData.TotalCallsAnsweredMeetingASA;
            }
            if ((msk & AsaStatElementsConst.TOTALAgentCallsASA) == AsaStatElementsConst.TOTALAgentCallsASA)
            {
                _totalAgentCallsAnsweredMeetingASA += childData.TotalAgentCallsAnsweredMeetingASA;
            }
            if ((msk & AsaStatElementsConst.TOTALCallsAns) == AsaStatElementsConst.TOTALCallsAns)
            {
                _totalCallsAnswered += childData.TotalCallsAnswered;
            }
            if ((msk & AsaStatElementsConst.TOTALSecondsToAnswer) == AsaStatElementsConst.TOTALSecondsToAnswer)
            {
                _totalTimeInSecondsToAnswer += childData.TotalTimeInSecondsToAnswer;
            }
            if ((msk & AsaStatElementsConst.TOTALCallsNotLostHG) == AsaStatElementsConst.TOTALCallsNotLostHG)
            {
                _totalCallsPresentedToHuntGroupMeetingNotLost += childData.TotalCallsPresentedToHuntGroupMeetingNotLost;
            }
            if ((msk & AsaStatElementsConst.TOTALCallsPresentedToHG) == AsaStatElementsConst.TOTALCallsPresentedToHG)
            {
                _totalCallsPresentedToHuntGroup += childData.TotalCallsPresentedToHuntGroup;
            }
            if ((msk & AsaStatElementsConst.TOTALCallsLost) == AsaStatElementsConst.TOTALCallsLost)
            {
                _totalCallsLost += childData.TotalCallsLost;
            }
            if ((msk & AsaStatElementsConst.TOTALAgentAnsTime) == AsaStatElementsConst.TOTALAgentAnsTime)
            {
                _totalAgentTimeToAnswer += childData.TotalAgentTimeToAnswer;
            }
            StatEngineTrace._asaStatTrace.Flush();
        }

        /// <summary>
        /// The ConsolidateStat method is only fired by a stat as part of handling the stat changed event. It takes the incoming
        /// event data and depending the stat mask consolidates the data with this stats instances data.
        /// </summary>
        /// <param name="childData">The new ASA stat data that has changed.</param>
        public void ConsolidateStat(AsaData childData )
        {
            int msk = childData.statMask;

            // A parent accepts a child event only when it arrives via this parent, with the same
            // call source and the same view. Anything else is ignored and fires nothing.
            if (_isParent && childData.ViaSource == _subjectID && _callSource == childData.CallSource && _viewID == childData.ViewID)
            {
                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                    "ASAConsolidate Parent Consolidate: Receiving Child Stat Notification**My ID = "
                    + _subjectID + " SourceType = " + _callSource);

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Start, 3004, 
                    "Consolidate Stat Start --->>> Event Data = " + childData.ToString());

                // GOS is read here and after each update only for tracing. It does not affect the
                // totals.
                float asaPriorToChange = GetGOS();

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,               
                 "ASAConsolidate Pre Consolidate Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Current GOS = {6}",
                 _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                                    "ASAConsolidate Subject Instance {0} Sinking Stat Changed Event from Entity Id {1} CallId {2} CallSource {3} ForViewID {4}",
                                    _subjectID, childData.EntityID, childData.CallId, childData.CallSource, childData.ViewID);
 
             

                // Overflow answers skip the child's meeting-ASA count because the child judged
                // them against its own threshold. They are re-judged below against this parent's
                // threshold.
                if ((msk & AsaStatElementsConst.TOTALCallsASA) == AsaStatElementsConst.TOTALCallsASA && childData.OverflowCallAnsEval != true)
                {
                        _totalCallsAnsweredMeetingASA += childData.TotalCallsAnsweredMeetingASA;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALCallsASA) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalCallsAnsweredMeetingASA = " + _totalCallsAnsweredMeetingASA.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALAgentCallsASA) == AsaStatElementsConst.TOTALAgentCallsASA)
                {
                        _totalAgentCallsAnsweredMeetingASA += childData.TotalAgentCallsAnsweredMeetingASA;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                           "ASAConsolidate (TOTALAgentCallsASA) Entity:" + _subjectID.ToString()
                           + " Is Parent:" + _isParent.ToString() + " _totalAgentCallsAnsweredMeetingASA = " + _totalAgentCallsAnsweredMeetingASA.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsAns) == AsaStatElementsConst.TOTALCallsAns)
                {
                        _totalCallsAnswered += childData.TotalCallsAnswered;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALCallsAns) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalCallsAnswered = " + _totalCallsAnswered.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALSecondsToAnswer) == AsaStatElementsConst.TOTALSecondsToAnswer)
                {
                        _totalTimeInSecondsToAnswer += childData.TotalTimeInSecondsToAnswer;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALSecondsToAnswer ) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalTimeInSecondsToAnswer = " + _totalTimeInSecondsToAnswer.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsNotLostHG) == AsaStatElementsConst.TOTALCallsNotLostHG)
                {
                        _totalCallsPresentedToHuntGroupMeetingNotLost += childData.TotalCallsPresentedToHuntGroupMeetingNotLost;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALCallsNotLostHG) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalCallsPresentedToHuntGroupMeetingNotLost = " + _totalCallsPresentedToHuntGroupMeetingNotLost.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsPresentedToHG) == AsaStatElementsConst.TOTALCallsPresentedToHG)
                {
                        _totalCallsPresentedToHuntGroup += childData.TotalCallsPresentedToHuntGroup;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALCallsPresentedToHG) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalCallsPresentedToHuntGroup = " + _totalCallsPresentedToHuntGroup.ToString());
                }
                // Overflow losses are likewise excluded here and re-judged below against this
                // parent's lost threshold.
                if ((msk & AsaStatElementsConst.TOTALCallsLost) == AsaStatElementsConst.TOTALCallsLost && childData.OverflowCallLostEval != true)
                {                
                        _totalCallsLost += childData.TotalCallsLost;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALCallsLost) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalCallsLost = " + _totalCallsLost.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALAgentAnsTime) == AsaStatElementsConst.TOTALAgentAnsTime)
                {
                        _totalAgentTimeToAnswer += childData.TotalAgentTimeToAnswer;
                        StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                            "ASAConsolidate (TOTALAgentAnsTime) Entity:" + _subjectID.ToString()
                            + " Is Parent:" + _isParent.ToString() + " _totalAgentTimeToAnswer = " + _totalAgentTimeToAnswer.ToString());
                }

                asaPriorToChange = (int)GetGOS();
                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                "ASAConsolidate Post Consolidate Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                    _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);

                // This counts one overflow answer against the parent's threshold. With a child
                // threshold of 20 s, a parent threshold of 30 s and an answer at 25 s, the child
                // did not count it, but the parent adds 1 here.
                if (childData.OverflowCallAnsEval == true && childData.OverflowedAnsSecs < _viewContraints.AnswerThresholdSeconds)
                {                 
                    _totalCallsAnsweredMeetingASA += 1f;
                    asaPriorToChange = (int)GetGOS();
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                    "ASAConsolidate Post Consolidate (Overflow Data Present ANS) Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                        _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);
                }

                // One overflow loss counts only if its presented time is longer than this parent's
                // lost threshold.
                if (childData.OverflowCallLostEval == true && childData.OveflowedLostSecs > _viewContraints.LostCallThresholdSeconds)
                {
                    _totalCallsLost += 1f;
                    asaPriorToChange = (int)GetGOS();
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                       "ASAConsolidate Post Consolidate (Overflow Data Present LOST) Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                        _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);
                }

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Stop, 3004,
                        "ASAConsolidate Consolidate Stat End <<<<--------------");


                // The child's delta is re-emitted unchanged, so a parent further up adds the same
                // increments. The data keeps the child's entity id, while the args carry this
                // parent's id.
                if (childData.statMask != 0 )
                {
                    AsaData data = new AsaData();
                    data.statMask = childData.statMask;
                    data.AddValues(childData);
                    data.EntityID = childData.EntityID;
                    data.ViewID = childData.ViewID;
                    data.ViaSource = childData.ViaSource;
                    data.CallEvent = childData.CallEvent;
                    data.CallSource = childData.CallSource;
                    data.CallId = childData.CallId;

                    // A fresh AsaData is built so that later changes by listeners further up do
                    // not reach the child's object.
                    AsaStatChangedEventArgs eventArgs = new AsaStatChangedEventArgs(data);
                    eventArgs.ViewID = _viewID;
                    eventArgs.EntityID = _subjectID;
                    eventArgs.CallId = childData.CallId;

                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Start, 4000,
                    "ASAConsolidate Calling Fire Stat Update, from level one parent");
                    FireStatUpdateEvent(eventArgs);
                }
            }
            //else not my parent nothing to do.
            StatEngineTrace._asaStatTrace.Flush();
        }

        /// <summary>
        /// The Overflow Consolidate Stat method is a new method for 6.0 GA which specificially handles overflowing of calls in both the 
        /// ans and lost context, based on the ovelapping central difficulty to resolve reent overflow and feedback path.  
        /// </summary>
        /// <param name="childData">The incoming stat event data object ot be sinked by the stat instance, AsaData type instance</param>
        public  void OverflowConsolidateStat(AsaData childData)
        {
            int msk = childData.statMask;

            // Same filter as ConsolidateStat, plus a guard against a repeat of the last accepted
            // call id. Only one id is remembered, so a repeat that arrives after another call is
            // accepted again. While _lastCallID is still 0, an event with CallId 0 is dropped.
            if (_isParent && childData.ViaSource == _subjectID && _callSource == childData.CallSource && _viewID == childData.ViewID && _lastCallID != childData.CallId)
            {
                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                    "ASAConsolidateOverflow Parent Consolidate: Receiving Child Stat Notification**My ID = "
                    + _subjectID + " SourceType = " + _callSource);

                // The id is recorded before any totals change, so the same call cannot be
                // re-entered through an event fired further down.
                _lastCallID = childData.CallId;

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Start, 3004,
                    "Consolidate Stat Start --->>> Event Data = " + childData.ToString()); 

                float asaPriorToChange = GetGOS();

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                 "ASAConsolidateOverflow  Pre Consolidate Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Current GOS = {6}",
                 _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);


                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                                        "ASAConsolidateOverflow Subject Instance {0} Sinking Stat Changed Event from Entity Id {1} CallId {2} CallSource {3} ForViewID {4}",
                                        _subjectID, childData.EntityID, childData.CallId, childData.CallSource, childData.ViewID);

                // The totals logic matches ConsolidateStat. Overflow answers and losses are held
                // back here and re-judged after the plain totals.
                if ((msk & AsaStatElementsConst.TOTALCallsASA) == AsaStatElementsConst.TOTALCallsASA && childData.OverflowCallAnsEval != true)
                {
                    _totalCallsAnsweredMeetingASA += childData.TotalCallsAnsweredMeetingASA;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALCallsASA) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalCallsAnsweredMeetingASA = " + _totalCallsAnsweredMeetingASA.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALAgentCallsASA) == AsaStatElementsConst.TOTALAgentCallsASA)
                {
                    _totalAgentCallsAnsweredMeetingASA += childData.TotalAgentCallsAnsweredMeetingASA;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                       "ASAConsolidateOverflow (TOTALAgentCallsASA) Entity:" + _subjectID.ToString()
                       + " Is Parent:" + _isParent.ToString() + " _totalAgentCallsAnsweredMeetingASA = " + _totalAgentCallsAnsweredMeetingASA.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsAns) == AsaStatElementsConst.TOTALCallsAns)
                {
                    _totalCallsAnswered += childData.TotalCallsAnswered;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALCallsAns) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalCallsAnswered = " + _totalCallsAnswered.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALSecondsToAnswer) == AsaStatElementsConst.TOTALSecondsToAnswer)
                {
                    _totalTimeInSecondsToAnswer += childData.TotalTimeInSecondsToAnswer;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALSecondsToAnswer ) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalTimeInSecondsToAnswer = " + _totalTimeInSecondsToAnswer.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsNotLostHG) == AsaStatElementsConst.TOTALCallsNotLostHG)
                {
                    _totalCallsPresentedToHuntGroupMeetingNotLost += childData.TotalCallsPresentedToHuntGroupMeetingNotLost;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALCallsNotLostHG) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalCallsPresentedToHuntGroupMeetingNotLost = " + _totalCallsPresentedToHuntGroupMeetingNotLost.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsPresentedToHG) == AsaStatElementsConst.TOTALCallsPresentedToHG)
                {
                    _totalCallsPresentedToHuntGroup += childData.TotalCallsPresentedToHuntGroup;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALCallsPresentedToHG) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalCallsPresentedToHuntGroup = " + _totalCallsPresentedToHuntGroup.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALCallsLost) == AsaStatElementsConst.TOTALCallsLost && childData.OverflowCallLostEval != true)
                {
                    _totalCallsLost += childData.TotalCallsLost;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALCallsLost) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalCallsLost = " + _totalCallsLost.ToString());
                }
                if ((msk & AsaStatElementsConst.TOTALAgentAnsTime) == AsaStatElementsConst.TOTALAgentAnsTime)
                {
                    _totalAgentTimeToAnswer += childData.TotalAgentTimeToAnswer;
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                        "ASAConsolidateOverflow (TOTALAgentAnsTime) Entity:" + _subjectID.ToString()
                        + " Is Parent:" + _isParent.ToString() + " _totalAgentTimeToAnswer = " + _totalAgentTimeToAnswer.ToString());
                }

                asaPriorToChange = (int)GetGOS();
                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                "ASAConsolidateOverflow Post Consolidate Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                    _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);

                // Overflow answers faster than this parent's answer threshold add one call meeting
                // ASA.
                if (childData.OverflowCallAnsEval == true && childData.OverflowedAnsSecs < _viewContraints.AnswerThresholdSeconds)
                {
                    _totalCallsAnsweredMeetingASA += 1f;
                    asaPriorToChange = (int)GetGOS();
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                    "ASAConsolidateOverflow Post Consolidate (Overflow Data Present ANS) Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                        _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);
                }

                // Overflow losses presented longer than this parent's lost threshold add one lost
                // call.
                if (childData.OverflowCallLostEval == true && childData.OveflowedLostSecs > _viewContraints.LostCallThresholdSeconds)
                {
                    _totalCallsLost += 1f;
                    asaPriorToChange = (int)GetGOS();
                    StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Verbose, 3004,
                       "ASAConsolidateOverflow Post Consolidate (Overflow Data Present LOST) Values for Subject Instance {0} TotalMeetingASA {1} TotalCalls Answered {2} HGP Not Lost {3} Total HGP {4} TotalCallsLost {5} Post GOS = {6}",
                        _subjectID, _totalCallsAnsweredMeetingASA, _totalCallsAnswered, _totalCallsPresentedToHuntGroupMeetingNotLost, _totalCallsPresentedToHuntGroup, _totalCallsLost, asaPriorToChange);
                }

                StatEngineTrace._asaOverFlowConsolidateTrace.TraceEvent(TraceEventType.Stop, 3004,
                        "ASAConsolidateOverflow Consolidate Stat End <<<<--------------");

                // The delta is forwarded to this parent's own subscribers, as in ConsolidateStat.
                if (childData.statMask != 0)
                {
                    AsaData data = new AsaData();
                    data.statMask = childData.statMask;
                    data.AddValues(childData);
                    data.EntityID = childData.EntityID;
                    data.ViewID = childData.ViewID;
                    data.ViaSource = childData.ViaSource;
                    data.CallEvent = childData.CallEvent;
                    data.CallSource = childData.CallSource;                   
                    data.CallId = childData.CallId;                      
                  
                    AsaStatChangedEventArgs eventArgs = new AsaStatChangedEventArgs(data);
                    eventArgs.ViewID = _viewID;
                    eventArgs.EntityID = _subjectID;
                    eventArgs.CallId = childData.CallId;   

                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Start, 4000,
                    "ASAConsolidateOverflow Calling Fire Stat Update, from level one parent");
                    FireStatUpdateEvent(eventArgs);
                }
            }
            //else not my parent nothing to do.
            StatEngineTrace._asaStatTrace.Flush();
        }
        /// <summary>
        /// The Overflow Consolidate Stat method is a new method for 6.0 GA which specificially handles overflowing of calls in the metric of talk time overflow only
        /// this is for overflow ans only, based on the ovelapping central difficulty to resolve reent overflow and feedback path.  
        /// </summary>
        /// <param name="childData">The incoming stat event data object ot be sinked by the stat instance, AsaData type instance</param>
        public void OverflowedConsolidateStat(AsaData childData)
        {
            // This repeats the parent, via, source and view match before handing off.
            // OverflowConsolidateStat then applies the same match plus the duplicate call id
            // guard.
            if (_isParent && childData.ViaSource == _subjectID && _callSource == childData.CallSource && _viewID == childData.ViewID)
            {
                StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5500,
                    "ASAOverflow OverflowedConsolidateStat -----******START MatchOn Parent, Via subject, CallSource Container and ViewId - CallIng Consolidate");
                OverflowConsolidateStat(childData);
                StatEngineTrace._asaOverFlowAnsTrace.TraceEvent(TraceEventType.Verbose, 5500,
                   "ASAOverflow OverflowedConsolidateStat ----- MatchOn Parent +++++++++++++ END");
            }
            StatEngineTrace._asaStatTrace.Flush();
        }
        #region SUPPORT AND CALCULATION METHODS
        /// <summary>
        /// The GetAgentASTA method returns the calcualted Agent ASTA (Average Speed To Answer or Queue Time) for this instance,
        /// by asking for the Agent ASTA for the instance and dividing it by the total calls answered.
        /// </summary>
        /// <returns>The calculated Agent ASTA Value</returns>
        public  float GetAgentASTA()
        {
            float ret = 0f;
            // With no answer time or no answered calls this returns 0 rather than dividing by
            // zero.
            if (_totalAgentTimeToAnswer > 0.0f && _totalCallsAnswered > 0.0f)
            {
                 // Average agent answer time per answered call: 300 s over 20 calls gives 15 s.
                 ret = _totalAgentTimeToAnswer / _totalCallsAnswered;
                 StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2412,
                 "ASAS AsaStatistic GetAgentASTA My Instance Members ViewId = " + _viewID
                 + " Subject = " + _subjectID + " AgentASATime = " + ret + " TotalAgentSecs = "
                 + _totalAgentTimeToAnswer + " TotalCalls = " + _totalCallsAnswered);
            }           
            return ret;
        }


        /// <summary>
        /// The GetASAT method returns the calcualted ASAT (Average Speed To Answer or Queue Time) for this instance,
        /// by asking for the ASAT for the instance and dividing it by the total calls answered.
        /// </summary>
        /// <returns>The calculated ASAT Value</returns>
        public float GetASAT()
        {
            float ret = 0f;
            // With no answer time or no answered calls this returns 0, not NaN.
            if (_totalTimeInSecondsToAnswer > 0.0f  && _totalCallsAnswered > 0.0f)
            {
                // Total answer time over answered calls: 450 s over 30 calls gives 15 s.
                ret = _totalTimeInSecondsToAnswer / _totalCallsAnswered;
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 2412,
               "ASAS AsaStatistic GetASAT My Instance Members ViewId = " + _viewID
               + " Subject = " + _subjectID + " ASATime = " + ret + " TotalSecs = "
               + _totalTimeInSecondsToAnswer + " TotalCalls = " + _totalCallsAnswered);
            }
            return ret;
        }


        /// <summary>
        /// The GetASAPercentage method returns the calcualted ASA Percentage for this instance,
        /// by asking for the ASA for the instance and dividing it by the total calls answered.
        /// </summary>
        /// <returns>The calculated ASA Percentage Value which predicts service level</returns>
        public  float GetASAPercentage()
        {
            // With no answered calls, the service level is reported as 100. With calls answered
            // but none meeting ASA, it is reported as 0.
            if (_totalCallsAnsweredMeetingASA <= 0.0f || _totalCallsAnswered <= 0.0f)
            {  
                if (_totalCallsAnsweredMeetingASA <= 0.0f && _totalCallsAnswered > 0.0f)
                {
                    return 0.0f;
                }
                return 100f; 
            }
            // 27 meeting ASA out of 30 answered gives 0.9 / 0.01 = 90.
            return _totalCallsAnsweredMeetingASA / _totalCallsAnswered / _percentConst;
        }

        /// <summary>
        /// The GetAgentASAPercentage method returns the calcualted agent ASA Percentage for this instance,
        /// by asking for the Agent ASA for the instance and dividing it by the total calls answered.
        /// </summary>
        /// <returns>The calculated Agent ASA Percentage Value, which predicts agent service level</returns>
        public float GetAgentASAPercentage()
        {
            // The edge cases are the same as in GetASAPercentage, but they test the agent
            // meeting-ASA count.
            if (_totalAgentCallsAnsweredMeetingASA <= 0.0f || _totalCallsAnswered <= 0.0f)
            {
                if (_totalAgentCallsAnsweredMeetingASA <= 0.0f && _totalCallsAnswered > 0.0f)
                {
                    return 0.0f;
                }
                return 100f;
            }
            // 18 agent-meeting calls out of 20 answered gives 90.
            return _totalAgentCallsAnsweredMeetingASA / _totalCallsAnswered / _percentConst;
        }

        /// <summary>
        /// The GetPredictiveGOS method looks at the calls that were answered / presented to a hunt group plus calls lost meeting the ASA threshold and returns the
        /// predictive goS value,
        /// this is calculated first determining if we have a call to calculate with.
        /// (we are not doing check every collection point (currently (1 sec)), but
        /// this is a safty net and can lower the collection frequency as it will execute
        /// very quickly.
        /// 
        /// </summary>
        /// <returns>The calculated value of the predictive gos percentage value </returns>
        public  float GetPredictiveGOS()
        {
             // With nothing answered or lost the result is 100, so an idle view reads as fully in
             // service.
             if (_totalCallsAnsweredMeetingASA <= 0.0f && ((_totalCallsAnswered+_totalCallsLost) <= 0.0f))
             {
                 if (_totalCallsLost > 0.0f)
                 {
                     return 0.0f;
                 }
                 return 100f;     
             }

            // Calls handled but none inside the answer threshold gives 0.
            if (_totalCallsAnsweredMeetingASA <= 0.0f && (_totalCallsAnswered + _totalCallsLost) > 0.0f)
            {
                return 0.0f;
            }
           
            // With no presented-not-lost count the GOS over answered plus lost is returned.
            if (_totalCallsPresentedToHuntGroupMeetingNotLost <= 0.0f)
            {
                return GetGOS();
            }

            // The denominator is the presented-not-lost count, not answered plus lost. 30 meeting
            // ASA over 40 presented-not-lost gives 75.
            return _totalCallsAnsweredMeetingASA / _totalCallsPresentedToHuntGroupMeetingNotLost / _percentConst;
        }

        /// <summary>
        /// The GetASACalculationAnsweredMeeting method returns the state of the answered calls meeting the ASA threshold value
        /// at calculation time.
        /// </summary>
        /// <returns>The total calls answered meeting ASA Threshold at calculation time</returns>
        public float GetASACalculationAnsweredMeeting()
        {
            return (_totalCallsAnsweredMeetingASA);
        }
        /// <summary>
        /// The GetASACalculationTotalAnswered call returns the total number of calls that were 
        /// answered at calculation time.
        /// </summary>
        /// <returns>The total calls answered as of calculation time</returns>
        public float GetASACalculationTotalAnswered()
        {
            return (_totalCallsAnswered);
        }
        /// <summary>
        /// The GetASACalculationTimeInSeconds is an access method which return the number of seconds it took for a call
        /// that was answered or lost during its time in queue ringing at all agents or CSRs.
        /// </summary>
        /// <returns>The total seconds a call was in queue or being rung by Agents in an aggregation of agents in a skill</returns>
        public float GetASACalculationTimeInSeconds()
        {
           return (_totalTimeInSecondsToAnswer);
        }

        /// <summary>
        /// The GetASACalculationTotalCallsLost method returns the total calls lost meeting ASA as of calculation time.
        /// </summary>
        /// <returns>The total calls lost meeting ASA thresholds as of calculation time</returns>
        public float GetASACalculationTotalCallsLost()
        {
            return (_totalCallsLost);
        }

        /// <summary>
        /// The GetASAPreSRT returns the total number of calls that were answered plus calls that were lost to the hg.
        /// </summary>
        /// <returns>The returned value of the calculation</returns>
        public float GetASAPresented()
        {
            // Presented here means answered plus lost. The hunt-group presented counter is not
            // used.
            return (_totalCallsAnswered + _totalCallsLost);
        }

        /// <summary>
        /// The GetGOS method returns a goS calculated from the the answered callss and lost calls.
        /// </summary>
        /// <returns>The calculated value from the answered and lost calls</returns>
        public float GetGOS()
        {
            // With no answered or lost calls, GOS reads 100.
            if (_totalCallsAnsweredMeetingASA <= 0.0f && ((_totalCallsAnswered+ _totalCallsLost) <= 0.0f))
            {
                if (_totalCallsLost > 0.0f)
                {
                    return 0.0f;
                }
                return 100f;
            }

            // Calls answered or lost but none meeting ASA gives 0.
            if (_totalCallsAnsweredMeetingASA <= 0.0f && (_totalCallsAnswered + _totalCallsLost) > 0.0f)
            {
                return 0.0f;
            }
            // 40 meeting ASA, 45 answered and 5 lost gives 40 / 50 / 0.01 = 80.
            return _totalCallsAnsweredMeetingASA / (_totalCallsAnswered + _totalCallsLost) / _percentConst;
        }

        /// <summary>
        /// The GetStatID method returns the statistics viewId instead of the individual stat instance ID.
        /// this method is used when firing the statchanged event in which a calculated stat rquires the view
        /// specific ID.
        /// </summary>
        /// <returns>The viewId of the current statistics</returns>
        public  int GetStatID()
        {
            // This returns the view id, not the entity id, because stat change events are keyed by
            // view.
            return _viewID;
        }
        #endregion

        #region Serialization Support - Future / start stop designs

        /// <summary>
        /// Subscribing to the stat value changed event
        /// </summary>
        public event EventHandler<AsaStatChangedEventArgs> StatValueUpdatedEvent;

        /// <summary>
        /// Fire the stat update event to any subscribers of the event.
        /// </summary>
        /// <param name="statisticsEventArgs">The easg which are to be fired in the event</param>
        internal void FireStatUpdateEvent( AsaStatChangedEventArgs statisticsEventArgs)
        {
            // Ensure the event has at least one subscriber
            if (StatValueUpdatedEvent == null)
                return;
            
            //Get a copy of the underlying delegate
            Delegate[] delegateList = null;
            try
            {
                // The invocation list is a snapshot, so subscribers added or removed while events
                // fire do not change this pass.
                delegateList = StatValueUpdatedEvent.GetInvocationList();
            }
            catch (MemberAccessException ex)
            {               
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Error, 4100, ex.Message);
            }
            catch (NullReferenceException ex)
            {
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Error, 4100, ex.Message);
            }

            try
            {
                if (delegateList != null)
                {
                    // The try wraps the whole loop. If one subscriber throws, the exception is
                    // logged, and subscribers after it in the list are not called for this event.
                    foreach (Delegate del in delegateList)
                    {
                        object[] parameters = new object[2];
                        parameters[0] = this;
                        parameters[1] = statisticsEventArgs;
                        // Each handler receives this instance as sender and the event args.
                        // Exceptions thrown inside a handler arrive wrapped in
                        // TargetInvocationException.
                        del.DynamicInvoke(parameters);
                    }
                }
                else
                {
                    StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Verbose, 4101, "There are no event subscribers for this ASA Stat:" +  _subjectID.ToString());
                }
            }
            catch (MemberAccessException ex)
            {
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Error, 4100, ex.Message);
            }
            catch (System.Reflection.TargetException ex)
            {
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Error, 4100, ex.Message);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                StatEngineTrace._asaStatTrace.TraceEvent(TraceEventType.Error, 4100, ex.Message);
            }
        }
        #endregion

        #region IStatistic Members Interface

        /// <summary>
        /// The ClearStat method clears the ASA stats data values.
        /// </summary>
        public void ClearStat()
        {
            // Only the counters are cleared. Ids, view, thresholds, call source, parent flag and
            // subscribers stay as they are.
            ClearAllValues();
        }
        #endregion

        /// <summary>
        /// The ToString method provides the string representation of the AsaStatistic instance
        /// </summary>
        /// <returns>The string that makes up the String representation of the object</returns>
        public  override  string ToString()
        {
             StringBuilder sb = new StringBuilder(100);
             sb.AppendLine("class AsaStatistic");
             sb.Append(" ID = ");
             sb.Append(_subjectID);
             sb.Append(" IsParent = ");
             sb.Append(_isParent);
             sb.Append(" ViewId = ");
             sb.Append(_viewID);
             sb.Append(" TotalCallsAnswered = ");
             sb.Append(_totalCallsAnswered);
             sb.Append(" TotalCallsAnsweredASA = ");
             sb.Append(_totalCallsAnsweredMeetingASA);
             sb.Append(" TotalCallsAnsweredASA = ");
             sb.Append(_totalCallsAnsweredMeetingASA);
             sb.Append(" TotalCallsPresentedToHG = ");
             sb.Append(_totalCallsPresentedToHuntGroup);
             sb.Append(" TotalCallsPresentedToHGNotLost = ");
             sb.Append(_totalCallsPresentedToHuntGroupMeetingNotLost);
             sb.Append(" TotalCallsLost = ");
             sb.Append(_totalCallsLost);
             sb.Append(" TotalCallAnswerTime = ");
             sb.Append(_totalTimeInSecondsToAnswer);
             sb.Append(" TotalAgentRingAnswerTime = ");
             sb.Append(_totalAgentTimeToAnswer);
             return sb.ToString();
        }
    }
}
