/*
 * Evaluates one configured threshold alarm against incoming real-time statistic notifications and
 * tells subscribers when its status changes. A caller passes a RealTimeStatNotification to
 * ValidateCondition. ValidateCondition ignores it unless its AlarmInstanceId equals this alarm's
 * ID, and otherwise hands it to one evaluator chosen by the alarm behaviour. Each evaluator first
 * calls SaveStatTrackingVariables, which shifts the current status into the previous status and
 * stores the new value. The evaluator then computes a new status from the thresholds. Only when
 * the new status differs from the previous one does it stamp LastUpdateDateTime and raise
 * AlarmConditionChangedEvent through FireConditionEvent.
 */
using System;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Rtce.Interfaces;
using Galdevia.Sbcc.RTHelpers.Utilities;
using static Galdevia.Sbcc.Rtce.AlarmsManager.AlarmsManager;

namespace Galdevia.Sbcc.Rtce.AlarmsManager.Alarms
{
    public class Alarm : IAlarmCondition
    {
        #region Vars

        private int _alarmID;

        private string _alarmName;

        private string _alarmType;

        private long _statTypeRef;

        private int _callID;

        private int _stateId;
           
        private string _description;

        private object _objTag;

        /// <summary>
        /// The caution and critical thresholds mean different things per behaviour. The generic and
        /// time-in-state evaluators use both, the capacity evaluators use only the critical value,
        /// and the signal evaluator uses neither.
        /// </summary>
        private float _cautionValue;

        private float _criticalValue;

        private float _previousValue;

        private float _currentValue;

        private AlarmBehaviour _alarmBehaviour;

        /// <summary>
        /// Status from the latest evaluation. It is also writable through CurrentAlarmStatus, and
        /// whatever it holds when the next notification arrives becomes the previous status that
        /// decides whether an event fires.
        /// </summary>
        private AlarmStatus _currentStatus;

        /// <summary>
        /// Status before the latest evaluation. Only the constructors and SaveStatTrackingVariables
        /// set it, and the evaluators compare it with _currentStatus to detect a change.
        /// </summary>
        private AlarmStatus _previousStatus;

        private DateTime _lastUpdateDateTime;

        private int _huntGroupId;

        private int _agentId;

        private int _viewId;

        private int _tiedViewId;

        private object _refTag;

        /// <summary>
        /// Agent state that counts for time-in-state alarms; a notification reporting any other
        /// agent state is evaluated as zero. The value OneXOnCall also makes the notification's
        /// description reach subscribers.
        /// </summary>
        private AgentStateDatabaseEnum _agentStateTrigger;

        private HGStateDatabaseEnum _huntGroupStateTrigger;

        #endregion

        #region Properties

        public int CallID
        {
            get
            {
                return _callID;
            }
            set
            {
                _callID = value;
            }
        }
        public int StateId
        {
            get
            {
                return _stateId;
            }
            set
            {
                _stateId = value;
            }
        }
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }
        public object ObjTag
        {
            get
            {
                return _objTag;
            }
            set
            {
                _objTag = value;
            }
        }
        /// <summary>
        /// Raw value from the last evaluated notification. In the time-in-state evaluator this
        /// stays the notification value even when the compared value was forced to zero because the
        /// state did not match.
        /// </summary>
        public float CurrentValue
        {
            get
            {
                return this._currentValue;
            }
        }
        public int TiedViewId
        {
            get
            {
                return _tiedViewId;
            }
            set
            {
                _tiedViewId = value;
            }
        }
        public object RefTag
        {
            get
            {
                return _refTag;
            }
            set
            {
                _refTag = value;
            }
        }
        public AgentStateDatabaseEnum AgentStateTrigger
        {
            get
            {
                return _agentStateTrigger;
            }
            set
            {
                _agentStateTrigger = value;
                // Each assignment writes a verbose trace with the alarm ID, stat reference and new
                // trigger.
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 55107,
                                                               "Alarm AgentStateTrigger Set alarmId = " + _alarmID + " State Type = " + _statTypeRef + " StateFilter = " + _agentStateTrigger);

            }
        }
        public HGStateDatabaseEnum HuntGroupStateTrigger
        {
            get
            {
                return _huntGroupStateTrigger;
            }
            set
            {
                _huntGroupStateTrigger = value;
            }
        }
        
        public event EventHandler<AlarmRaisedEventArgs> AlarmConditionChangedEvent;

        public AlarmStatus CurrentAlarmStatus
        {
            get
            {
                return this._currentStatus;
            }
            set 
            {
                // Overwriting this status changes the baseline for the next evaluation: if it is
                // set to the status the next notification produces, no event fires for that
                // notification.
                _currentStatus = value;
            }
        }

        /// <summary>
        /// Local time of the last status change, or of construction if none has happened yet;
        /// evaluations that leave the status unchanged do not update it.
        /// </summary>
        public DateTime LastUpdateDateTime
        {
            get 
            { 
                return this._lastUpdateDateTime; 
            }

        }

        public int AlarmID
        {
            get { return _alarmID; }
        }

        public int ViewId
        {
            get { return _viewId; }
            set { _viewId = value; }
        }

        public int AgentId
        {
            get { return _agentId; }
            set { _agentId = value; }
        }

        public int HuntGroupId
        {
            get { return _huntGroupId; }
            set { _huntGroupId = value; }
        }

        public long StatTypeRef
        {
            get { return _statTypeRef; }
            set { _statTypeRef = value; }
        }

        public float CautionValue
        {
            get { return _cautionValue; }
            set { _cautionValue = value; }
        }

        public float CriticalValue
        {
            get { return _criticalValue; }
            set { _criticalValue = value; }
        }

        public AlarmBehaviour AlarmBehaviour
        {
            get { return _alarmBehaviour; }
        }
        #endregion

        #region Constructors

        public Alarm(int alarmID, long statRefType, string alarmName, string alarmType, AlarmBehaviour alarmBehaviour)
        {
            this._alarmID = alarmID;
            this._statTypeRef = statRefType;
            this._alarmName = alarmName;
            this._alarmType = alarmType;
            this._alarmBehaviour = alarmBehaviour;
            // Both constructors start current and previous status at AlarmStatusCondUnknown, so
            // the first evaluation that yields any other status counts as a change and fires an
            // event.
            this._currentStatus = AlarmStatus.AlarmStatusCondUnknown;
            this._previousStatus = AlarmStatus.AlarmStatusCondUnknown;
            this._lastUpdateDateTime = DateTime.Now;
            _description = "";
            RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 55100, "Alarm CTOR alarmId = " + alarmID + " State Type = " + statRefType);
        }

        /// <summary>
        /// Builds an alarm from an ID alone: stat reference 0, empty name and type, and the default
        /// value of AlarmBehaviour. AlarmBehaviour has no setter, so that default alone decides
        /// which evaluator ValidateCondition runs.
        /// </summary>
        public Alarm(int alarmID)
        {
            this._alarmID = alarmID;
            this._statTypeRef = 0;
            this._alarmName = "";
            this._alarmType = "";
            this._alarmBehaviour = new AlarmBehaviour();
            this._currentStatus = AlarmStatus.AlarmStatusCondUnknown;
            this._previousStatus = AlarmStatus.AlarmStatusCondUnknown;
            this._lastUpdateDateTime = DateTime.Now;
            _description = "";
        }

        #endregion

        // Caller Events.
        internal void FireConditionEvent(AlarmStatus conditionState)
        {
            // Invokes the requested method on all the assigned delegates
            Delegate[] invkList = null;
            // With no subscribers the event field is null and GetInvocationList throws
            // NullReferenceException. The catch logs it and invkList stays null, so nothing is
            // invoked.
            try
            {
                invkList = this.AlarmConditionChangedEvent.GetInvocationList();
            }
            catch (System.MemberAccessException ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55302, "Alarm MemberAccessException = " + ex.Message);
            }
            catch (NullReferenceException ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55302, "Alarm NullReferenceException = " + ex.Message);
            }

            try
            {
                if (invkList != null)
                {
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 55101, "Alarm FireConditionEvent alarmId = " + _alarmID + " Value = " + _currentValue.ToString() + " Condition State = " + conditionState.ToString() +
                        " AgentId = " + _agentId + " AgentFilter = " + _agentStateTrigger + " HGFilter = " + _huntGroupStateTrigger);
                    
                   // working on multicast firings....
                    // invoking callee methods....
                    foreach (Delegate item in invkList)
                    {
                        // A fresh args object is built for each handler, so changes one handler
                        // makes to its args do not reach the next handler.
                        AlarmRaisedEventArgs e = new AlarmRaisedEventArgs(this._alarmID, conditionState);
                        // The description is attached only for agent time-in-state alarms
                        // triggered on OneXOnCall. That is the same case in which the
                        // time-in-state evaluator copies the notification description into
                        // Description.
                        if(_alarmBehaviour == AlarmBehaviour.GenericAgentStateTimeInState && AgentStateTrigger == AgentStateDatabaseEnum.OneXOnCall)
                        {
                            e.Description = this.Description;
                        }
                        
                        // DynamicInvoke wraps any exception a handler throws in
                        // TargetInvocationException. The catches sit outside the loop, so such an
                        // exception ends the loop and later handlers are not called for this
                        // change.
                        item.DynamicInvoke(new object[] { this, e });
                    }
                }
            }
            catch (System.MemberAccessException ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55301, "Alarm MemberAccessException = " + ex.Message);
            }
            catch (System.Reflection.TargetException ex)
            {
                RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55301, "Alarm TargetException = " + ex.Message);
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Logs the handler's own exception when there is one, because the wrapper's
                // message alone does not identify it.
                if (ex.InnerException != null)
                {
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55301, "Alarm TargetInvocationException = " + ex.InnerException.ToString());
                }
                else
                {
                    RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Error, 55301, "Alarm TargetInvocationException = " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Sends AlarmStatusCondUnknown to every subscriber without evaluating anything and without
        /// touching the stored statuses or timestamp.
        /// </summary>
        public void ValidateCondition()
        {
             FireConditionEvent(AlarmStatus.AlarmStatusCondUnknown);
        }

        public void ValidateCondition(RealTimeStatNotification stat)
        {
            // Notifications addressed to another alarm instance are dropped. A notification whose
            // AlarmInstanceId was never assigned carries 0 and only reaches an alarm whose ID is
            // 0.
            if(_alarmID == stat.AlarmInstanceId)
            {
                switch(_alarmBehaviour)
                {
                    case AlarmBehaviour.GenericAboveValue:
                        EvaluateAboveValueBasedAlarm(stat);
                        break;
                    case AlarmBehaviour.GenericBelowValue:
                        EvaluateBelowValueBasedAlarm(stat);
                        break;
                    case AlarmBehaviour.AboveCapacity:
                        EvaluateAboveCapacityBasedAlarm(stat);
                        break;
                    case AlarmBehaviour.BelowCapacity:
                        EvaluateBelowCapacityBasedAlarm(stat);
                        break;
                    case AlarmBehaviour.SignalBased:
                        EvaluateSignalBasedAlarm(stat);
                        break;
                    case AlarmBehaviour.GenericAgentStateTimeInState:
                        EvaluateAboveValueAgentTimeInStateAlarm(stat);
                        break;
                    // Hunt group time-in-state alarms share the agent evaluator, which picks its
                    // agent or hunt group branch from the stat reference ID rather than from the
                    // behaviour.
                    case AlarmBehaviour.GenericHuntGroupStateTimeinstate:
                        EvaluateAboveValueAgentTimeInStateAlarm(stat);
                        break;
                    // Behaviours without a case leave the alarm untouched, including its saved
                    // value and status.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Picks a branch by StatReferenceID: 5 or 6 for the agent branch, 11 or 12 for the hunt
        /// group branch. Any other reference ID, a null TimeInState or a mismatched ID returns
        /// before saving, so value and statuses stay as they were.
        /// </summary>
        private void EvaluateAboveValueAgentTimeInStateAlarm(RealTimeStatNotification stat)
        {
            RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 8765, "Alarm TimeInStateAlarm - Eval Stat Alarm InstanceId" + stat.AlarmInstanceId + " StatRef Id = " + stat.StatReferenceID);
            if (stat.StatReferenceID == 5L || stat.StatReferenceID == 6L)
            {
                if (stat.TimeInState != null)
                {
                    // The agent branch requires agent, hunt group and alarm instance all to match.
                    if (stat.TimeInState.agentID == this.AgentId && stat.TimeInState.huntGroupID == this.HuntGroupId && stat.AlarmInstanceId == this.AlarmID)
                    {
                        float value = stat.CurrentStatValue;
                        // Forcing the value to zero when the agent is in another state drops the
                        // alarm back to Ok whenever caution is above zero. For example, with
                        // caution 30, critical 60 and a reported value of 90 in a different state,
                        // the check is 0 < 30 and the result is Ok.
                        if (stat.TimeInState.agentState != this.AgentStateTrigger)
                        {
                            value = 0;
                        }

                        if (this.AgentStateTrigger == AgentStateDatabaseEnum.OneXOnCall && stat.TimeInState != null)
                        {
                            Description = stat.TimeInState.description;
                        }
                           
                        // Saving here, before the status is recomputed, is what leaves
                        // _previousStatus holding the status from before this notification.
                        SaveStatTrackingVariables(stat);
                        
                        // With caution 30 and critical 60, a value of 20 gives Ok, 45 gives
                        // Caution, and 60 or more gives Critical. If the value is NaN no branch
                        // matches, so _currentStatus keeps the just-saved previous status and no
                        // event fires.
                        if (value < this._cautionValue)
                        {
                            _currentStatus = AlarmStatus.AlarmStatusOk;
                        }
                        else if (value >= this._cautionValue && value < this._criticalValue)
                        {
                            _currentStatus = AlarmStatus.AlarmStatusCaution;
                        }
                        else if (value >= this._criticalValue)
                        {
                            _currentStatus = AlarmStatus.AlarmStatusCritical;
                        }

                        // Events fire only on transitions, so repeated notifications that land in
                        // the same band raise nothing.
                        if (this._previousStatus != this._currentStatus)
                        {
                            _lastUpdateDateTime = DateTime.Now;
                            RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 8765, "Alarm TimeInStateAlarm - Eval Condition Met and Stat Change Detected - Fire Event Notification Stat Alarm InstanceId" + stat.AlarmInstanceId + " StatRef Id = " + stat.StatReferenceID);
                            this.FireConditionEvent(this._currentStatus);
                        }
                    }
                }
            }
           else if (stat.StatReferenceID == 11L || stat.StatReferenceID == 12L)
           {
               if (stat.TimeInState != null)
               {
                   // The hunt group branch matches only hunt group and alarm instance; the
                   // notification's agent ID is not checked.
                   if (stat.TimeInState.huntGroupID == this.HuntGroupId && stat.AlarmInstanceId == this.AlarmID)
                   {
                       float value = stat.CurrentStatValue;
                       // Same zeroing rule as the agent branch, keyed on the hunt group state
                       // trigger instead of the agent state.
                       if (stat.TimeInState.huntGroupState != this.HuntGroupStateTrigger)
                       {
                           value = 0;
                       }

                       SaveStatTrackingVariables(stat);

                       if (value < this._cautionValue)
                       {
                           _currentStatus = AlarmStatus.AlarmStatusOk;
                       }
                       else if (value >= this._cautionValue && value < this._criticalValue)
                       {
                           _currentStatus = AlarmStatus.AlarmStatusCaution;
                       }
                       else if (value >= this._criticalValue)
                       {
                           _currentStatus = AlarmStatus.AlarmStatusCritical;
                       }

                       if (this._previousStatus != this._currentStatus)
                       {
                           _lastUpdateDateTime = DateTime.Now;
                           RealtimeUtilities.AlarmsTraceSource.TraceEvent(System.Diagnostics.TraceEventType.Verbose, 8765, "Alarm TimeInStateAlarm - Eval Condition Met and Stat Change Detected - Fire Event Notification Stat Alarm InstanceId" + stat.AlarmInstanceId + " StatRef Id = " + stat.StatReferenceID);
                           this.FireConditionEvent(this._currentStatus);
                       }
                   }
               }

           }
                
        }
        // 1 GenericAboveValue AboveValueBehaviour
        protected void EvaluateAboveValueBasedAlarm(RealTimeStatNotification stat)
        {
            SaveStatTrackingVariables(stat);

            // Below caution is Ok, from caution up to but excluding critical is Caution, and at or
            // above critical is Critical. If caution exceeds critical the middle band is empty:
            // with caution 60 and critical 30, a value of 45 gives Ok and 70 gives Critical.
            if (stat.CurrentStatValue < this._cautionValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusOk;
            }
            else if (stat.CurrentStatValue >= this._cautionValue && stat.CurrentStatValue < this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusCaution;
            }
            else if (stat.CurrentStatValue >= this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusCritical;
            }

            if (this._previousStatus != this._currentStatus)
            {
                _lastUpdateDateTime = DateTime.Now;
                this.FireConditionEvent(this._currentStatus);
            }
            
        }
        // 2 GenericBelowValue BelowValueBehaviour
        protected void EvaluateBelowValueBasedAlarm(RealTimeStatNotification stat)
        {
            SaveStatTrackingVariables(stat);

            // Mirror of the above-value bands for falling values. With caution 20 and critical 5,
            // a value of 25 gives Ok, 10 gives Caution, and 5 or less gives Critical.
            if (stat.CurrentStatValue > this._cautionValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusOk;
            }
            else if (stat.CurrentStatValue <= this._cautionValue && 
                     stat.CurrentStatValue > this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusCaution;
            }
            else if (stat.CurrentStatValue <= this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusCritical;
            }
            if (this._previousStatus != this._currentStatus)
            {
                _lastUpdateDateTime = DateTime.Now;
                this.FireConditionEvent(this._currentStatus);
            }
        }
        // 3 AboveCapacity AboveCapacityBehaviour
        private void EvaluateAboveCapacityBasedAlarm(RealTimeStatNotification stat)
        {
            SaveStatTrackingVariables(stat);

            // Compares _currentValue, which SaveStatTrackingVariables has just set from the
            // notification, so the save must stay first. The caution value plays no part: with
            // critical 10, a value of 10 gives AlarmStatusMaximum and 9 gives Ok.
            if (this._currentValue >= this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusMaximum;
            }
            else
            {
                _currentStatus = AlarmStatus.AlarmStatusOk;
            }

            if (this._currentStatus != this._previousStatus)
            {
                _lastUpdateDateTime = DateTime.Now;
                this.FireConditionEvent(this._currentStatus);
            }
           
        }
        // 4 BelowCapacity BelowCapacityBehaviour
        private void EvaluateBelowCapacityBasedAlarm(RealTimeStatNotification stat)
        {
            SaveStatTrackingVariables(stat);

            // Same check as the above-capacity one with the direction reversed: a value at or
            // below critical, such as 3 against critical 3, gives AlarmStatusMaximum.
            if (this._currentValue <= this._criticalValue)
            {
                _currentStatus = AlarmStatus.AlarmStatusMaximum;
            }
            else
            {
                _currentStatus = AlarmStatus.AlarmStatusOk;
            }

            if (this._currentStatus != this._previousStatus)
            {
                _lastUpdateDateTime = DateTime.Now;
                this.FireConditionEvent(this._currentStatus);
            }

        }

        // 5 SignalBased SignalBasedBehaviour
        private void EvaluateSignalBasedAlarm(RealTimeStatNotification stat)
        {
            SaveStatTrackingVariables(stat);

            // Any positive value enables the signal; zero, negative values and NaN all give
            // Disabled.
            if (this._currentValue > 0)
            {
                _currentStatus = AlarmStatus.AlarmStatusEnabled;
            }
            else
            {
                _currentStatus = AlarmStatus.AlarmStatusDisabled;
            }
            if (this._currentStatus != this._previousStatus)
            {
                _lastUpdateDateTime = DateTime.Now;
                this.FireConditionEvent(this._currentStatus);
            }
        }

        /// <summary>
        /// Shifts value and status into their previous slots and stores the new value. It leaves
        /// _currentStatus as it is, so until an evaluator overwrites it, current and previous
        /// status are equal and no event fires.
        /// </summary>
        private void SaveStatTrackingVariables(RealTimeStatNotification stat)
        {
            _previousValue = this._currentValue;
            _previousStatus = _currentStatus;
            _currentValue = stat.CurrentStatValue;
        }

    }
}
