using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Each entry carries its own tolerance level, so the rules for matching a deletion can differ
    /// from entry to entry.
    /// </summary>
    [DataContract]
    public class RemoveAlarmRequestEx
    {
        // Extended version for tolerance enum
        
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

        /// <summary>
        /// The private field carries the DataMember, so the wire name is the field name and
        /// renaming it changes the contract.
        /// </summary>
        [DataMember]
        private int _requestorId;


        /// <summary>
        /// Only one list needed as there is only one alarm definition per request. 
        /// </summary>
        public List<AlarmDeletionEx> AlarmDeletionRequestList
        {
            get
            {
                // The data contract serializer does not run constructors, so after deserialization
                // the list can be null and gets created on first access.
                if (null != _alarmDeletionList)
                    {
                        return _alarmDeletionList;
                    }
                else
                {
                    _alarmDeletionList = new List<AlarmDeletionEx>();
                    return _alarmDeletionList;
                }
            }
            set
            {
                _alarmDeletionList = value;
            }
        }
        /// <summary>
        /// If a client sends no list, the property still hands back an empty list rather than null.
        /// </summary>
        [DataMember]
        private List<AlarmDeletionEx> _alarmDeletionList;

        #endregion Public Properties

        #region Public Methods


        /// <summary>
        /// Adds alarm deletion request.
        /// </summary>
        /// <param name="alarmId">The alarm id</param>
        /// <param name="statHash">The stat hash</param>
        public void AddAlarmDeletionRequest(int alarmId, String statHash)
        {
            // A deletion added here is always Strict; to loosen it, set ToleranceLevel on the
            // entry afterwards.
            AlarmDeletionRequestList.Add(new AlarmDeletionEx (alarmId, statHash));
        }

        #endregion Public Methods
    }

    /// <summary>
    /// Names one alarm to delete; the stat hash is used to check that it matches the stored stat.
    /// </summary>
    [DataContract]
    public class AlarmDeletionEx
    {
        #region Public Properties
        /// <summary>
        /// AlarmID
        /// </summary>
        public int AlarmID
        {
            get { return _AlarmId; }
            set { _AlarmId = value; }
        }

        /// <summary>
        /// Serialized by field name, so renaming this private field breaks compatibility with
        /// existing clients.
        /// </summary>
        [DataMember]
        private int _AlarmId;

        /// <summary>
        /// Is required for stat to be deleted
        /// </summary>
        public String StatHashRef
        {
            get { return _statHashRef; }
            set { _statHashRef = value; }
        }

        [DataMember]
        private String _statHashRef;

        /// <summary>
        /// Defines the tolarance level for the stat to get deleted
        /// </summary>
        public DeleteAlarmLevelEnum ToleranceLevel
        {
            get { return _toleranceLevel; }
            set { _toleranceLevel = value; }
        }
        [DataMember]
        private DeleteAlarmLevelEnum _toleranceLevel;

        #endregion Public Properties

        #region Ctor

        public AlarmDeletionEx(int alarmId, String statHash)
        {
            _AlarmId = alarmId;
            _statHashRef = statHash;

            // Strict is also the enum's zero value, so a deserialized entry that carries no level
            // ends up Strict as well.
            _toleranceLevel = DeleteAlarmLevelEnum.Strict;

        }

        /// <summary>
        /// A -1 id and an empty hash mark an entry that has not been filled in.
        /// </summary>
        public AlarmDeletionEx()
        {
            _AlarmId = -1;
            _statHashRef = string.Empty;
            _toleranceLevel = DeleteAlarmLevelEnum.Strict;
        }
        #endregion Ctor
    }
}
