/*
 * Carries one statistic reading to Alarm.ValidateCondition: the stat reference ID, the current
 * value and the target alarm instance. For time-in-state statistics it also carries a TimeInState
 * payload, whose agent, hunt group, state and description the alarm compares or copies.
 */
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;


namespace Galdevia.Sbcc.Rtce.AlarmsManager
{
    public class RealTimeStatNotification
    {
        private long _statReferenceID;
        private string _statType;
        private int _viewId;
        private float _previousValue;
        private int _alarmInstanceId;
        private TimeInStateAlarm _timeInState;
        private float _currentValue;

        public int ViewId
        {
            get { return _viewId; }
            set { _viewId = value; }
        }
        public TimeInStateAlarm TimeInState
        {
            get { return _timeInState; }
            set { _timeInState = value; }
        }
        public int AlarmInstanceId
        {
            get { return _alarmInstanceId; }
            set { _alarmInstanceId = value; }
        }
        public float PreviousStatValue
        {
            get { return _previousValue; }
        }

        public long StatReferenceID
        {
            get { return _statReferenceID; }
            set { _statReferenceID = value; }
        }

        public float CurrentStatValue
        {
            get { return _currentValue; }
            set { _currentValue = value; }
        }

        public string StatType
        {
            get { return _statType; }
            set { _statType = value; }
        }

        /// <summary>
        /// ViewId starts at -1 here and in the next constructor. AlarmInstanceId stays 0 unless
        /// assigned later, so an Alarm accepts this notification only if its own ID is 0.
        /// </summary>
        public RealTimeStatNotification(long statReference, float currentValue)
        {
            _statReferenceID = statReference;
            _currentValue = currentValue;
            _viewId = -1;
        }
        public RealTimeStatNotification(long statReference, int alarmInstanceId, float currentValue)
        {
            _statReferenceID = statReference;
            _currentValue = currentValue;
            _alarmInstanceId = alarmInstanceId;
            _viewId = -1;
        }
        /// <summary>
        /// The only way to set PreviousStatValue. This constructor leaves ViewId and
        /// AlarmInstanceId at 0, unlike the other two, which set ViewId to -1.
        /// </summary>
        public RealTimeStatNotification(long statReference, float currentValue, float previousValue)
        {
            _statReferenceID = statReference;
            _currentValue = currentValue;
            _previousValue = previousValue;
        }

    }
}
