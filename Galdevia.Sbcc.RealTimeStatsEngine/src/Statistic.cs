/*
 * Holds the in-memory records for real-time statistics. A Statistic carries a current value and a
 * previous value, identifiers, hash strings, an expiry time, and lists of alarms, attachments and
 * markers. Each StatisticAlarm wraps an AlarmStatusResult, and reading that status copies the
 * alarm's RefTag into it. PerformanceStats turns two call counters into a percentage. The classes
 * share no state beyond the object references that callers assign.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    /// <summary>
    /// Callers set both counters directly; nothing in this class increments or resets them.
    /// </summary>
    public class PerformanceStats
    {
        private int _totalCallsMeetingSLA;
        private int _totalCallsAnswered;

        public int TotalCallsMeetingSLA
        {
            get
            {
                return _totalCallsMeetingSLA;
            }
            set
            {
                _totalCallsMeetingSLA = value;
            }
        }

        public int TotalCallsAnswered
        {
            get
            {
                return _totalCallsAnswered;
            }
            set
            {
                _totalCallsAnswered = value;
            }
        }

        /// <summary>
        /// Returns TotalCallsMeetingSLA as a percentage of TotalCallsAnswered. For example, 45
        /// meeting SLA out of 60 answered gives 45/60*100 = 75. The float casts keep 45/60 from
        /// truncating to 0 in integer division.
        /// </summary>
        public float GetAPF()
        {
            if (_totalCallsAnswered != 0)
            {
                return ((float)_totalCallsMeetingSLA / (float)_totalCallsAnswered) * 100;
            }

            // With no calls answered, the result is 100 rather than a division by zero.
            return 100;
        }
    }

    public class StatisticAlarm
    {
        /// <summary>
        /// Starts with a fresh status object, so AlarmStatus is non-null until a caller assigns
        /// null. Both ids start at zero and there is no reason description.
        /// </summary>
        public StatisticAlarm()
        {
            alarmStatus = new AlarmStatusResult();
            alarmInstanceId = 0;
            alarmDetailId = 0;
            _reasonDescription = null;
        }

        private int alarmDetailId;
        private int alarmInstanceId;
        private AlarmStatusResult alarmStatus;
        private AlarmBehaviour _alarmBehaviour;
        private int _statRef;
        private object _refTag;
        private string _reasonDescription;
        private int _tiedViewId;

        public string ReasonDescription
        {
            get { return _reasonDescription; }
            set { _reasonDescription = value; }
        }

        public int TiedViewId
        {
            get { return _tiedViewId; }
            set { _tiedViewId = value; }
        }

        public object RefTag
        {
            get { return _refTag; }
            set { _refTag = value; }
        }

        public int StatRef
        {
            get { return _statRef; }
            set { _statRef = value; }
        }

        public AlarmBehaviour AlarmBehaviour
        {
            get { return _alarmBehaviour; }
            set { _alarmBehaviour = value; }
        }

        public AlarmStatusResult AlarmStatus
        {
            get
            {
                // The setter accepts null, so the getter checks for it before copying RefTag.
                if (alarmStatus != null)
                {
                    // The tag is copied on every read, so the returned status always carries the
                    // current RefTag, even if RefTag changed after the status was assigned.
                    alarmStatus.refTag = RefTag;
                }

                return alarmStatus;
            }

            set { alarmStatus = value; }
        }

        public int AlarmInstanceId
        {
            get { return alarmInstanceId; }
            set { alarmInstanceId = value; }
        }

        public int AlarmDetailId
        {
            get { return alarmDetailId; }
            set { alarmDetailId = value; }
        }
    }

    public class Statistic
    {
        public AgentState AgentState;
        /// <summary>
        /// A dictionary, so each MarkerInfoType holds at most one MarkerInfo.
        /// </summary>
        public Dictionary<MarkerInfoType, MarkerInfo> MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
        /// <summary>
        /// Not initialised, so AlarmList is null until it is assigned, unlike MarkerInfo and
        /// Attachments, which start empty.
        /// </summary>
        private List<StatisticAlarm> alarmList;
        public List<Attachment> Attachments = new List<Attachment>();
        public CallStatType CallType;
        public HuntGroupState HuntGroupState;
        private int parentId;
        public StatGroup StatGroupId;
        private short statId;
        private string _statHashValue;
        private string _statViewHashValue;
        private string statName;
        private float statValue;
        /// <summary>
        /// Setting StatValue does not update this field. Callers must copy the old value here
        /// themselves if they need it.
        /// </summary>
        private float previousStatValue;
        private Boolean justAdded;
        private int targetId;
        /// <summary>
        /// Defaults to DateTime.MinValue until it is set.
        /// </summary>
        private DateTime timeToLive;
        private int viewId;

        public string StatHashValue
        {
            get
            {
                return _statHashValue;
            }
            set
            {
                _statHashValue = value;
            }
        }

        public string StatViewHashValue
        {
            get
            {
                return _statViewHashValue;
            }
            set
            {
                _statViewHashValue = value;
            }
        }

        public bool JustAdded
        {
            get
            {
                return justAdded;
            }
            set { justAdded = value; }
        }

        public float PreviousStatValue
        {
            get { return previousStatValue; }
            set { previousStatValue = value; }
        }

        public short StatId
        {
            get { return statId; }
            set { statId = value; }
        }


        public float StatValue
        {
            get { return statValue; }
            set { statValue = value; }
        }

        public string StatName
        {
            get { return statName; }
            set { statName = value; }
        }

        public List<StatisticAlarm> AlarmList
        {
            get { return alarmList; }
            set { alarmList = value; }
        }

        public int TargetId
        {
            get { return targetId; }
            set { targetId = value; }
        }

        public int ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }

        public DateTime TimeToLive
        {
            get { return timeToLive; }
            set { timeToLive = value; }
        }

        public int ViewId
        {
            get { return viewId; }
            set { viewId = value; }
        }
    }
}
