using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Sends new caution and critical trigger levels for a set of alarms from one requestor.
    /// </summary>
    [DataContract]
    public class RefreshAlarmTriggerLevel
    {

        #region Public Properties

        /// <summary>
        /// Gets or sets the requestor ID of the alarm request.
        /// </summary>
        /// <value>The requestor ID.</value>
        public int RequestorID
        {
            get
            {
                return _requestorId;
            }
            set
            {
                _requestorId = value;
            }
        }

        [DataMember]
        private int _requestorId;


        /// <summary>
        /// Only one list needed as there is only one alarm definition per request. 
        /// </summary>
        public List<AlarmTriggerLevel> AlarmsRefreshList
        {
            get
            {
                // Created lazily because deserialization skips the constructor and can leave the
                // field null.
                if (null != _alarmsRefreshList)
                {
                    return _alarmsRefreshList;
                }
                else
                {
                    _alarmsRefreshList = new List<AlarmTriggerLevel>();
                    return _alarmsRefreshList;
                }
            }
            set
            {
                _alarmsRefreshList = value;
            }
        }
        [DataMember]
        private List<AlarmTriggerLevel> _alarmsRefreshList;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Adds Alarms Trigger Request.
        /// </summary>
        /// <param name="alarmId">The alarm id</param>
        /// <param name="cautionLevel">The Caution Level</param>
        /// <param name="criticalLevel">The Critical Level</param>
        public void AddAlarmTrigerLevelRequest(int alarmId, float cautionLevel, float criticalLevel)
        {
            // RefreshComponents is not set here, so it stays at zero, which is
            // CautionAndCriticalLevel, and both levels get refreshed.
            AlarmsRefreshList.Add(new AlarmTriggerLevel(alarmId, cautionLevel, criticalLevel));
        }

        #endregion Public Methods
    }

    /// <summary>
    /// New trigger levels for one alarm; RefreshComponents decides which of the two levels are
    /// applied.
    /// </summary>
    [DataContract]
    public class AlarmTriggerLevel
    {
        #region Public Properties
        /// <summary>
        /// AlarmID
        /// </summary>
        public int AlarmID
        {
            get { return _alarmId; }
            set { _alarmId = value; }
        }
        [DataMember]
        private int _alarmId;

        /// <summary>
        /// Caution Level
        /// </summary>
        public float CautionLevel
        {
            get { return _cautionLevel; }
            set { _cautionLevel = value; }
        }
        [DataMember]
        private float _cautionLevel;

        /// <summary>
        /// Critical Level
        /// </summary>
        public float CriticalLevel
        {
            get { return _criticalLevel; }
            set { _criticalLevel = value; }
        }

        [DataMember]
        private float _criticalLevel;

        /// <summary>
        /// Refreshes the Caution/Critical or both levels.
        /// </summary>
        public AlarmRefreshLevelEnum RefreshComponents
        {
            get { return _refreshLevel; }
            set { _refreshLevel = value; }
        }

        /// <summary>
        /// When this value is absent it defaults to zero, CautionAndCriticalLevel.
        /// </summary>
        [DataMember]
        private AlarmRefreshLevelEnum _refreshLevel;

        #endregion Public Properties

        #region Ctor

        public AlarmTriggerLevel(int alarmId, float cautionLevel, float criticalLevel)
        {
            AlarmID = alarmId;
            _cautionLevel = cautionLevel;
            _criticalLevel = criticalLevel;
        }

        /// <summary>
        /// A -1 id marks an entry with no alarm set.
        /// </summary>
        public AlarmTriggerLevel()
        {
            AlarmID = -1;
            _cautionLevel = 0.0F;
            _criticalLevel = 0.0F;
        }
        #endregion Ctor
    }
}
