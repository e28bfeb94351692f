/*
 * Serializable record of the most recent statistics reset: what kind it was, which user id made it
 * and when. A new instance starts with type Unkown, user id 0 and DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract()]
    public class LastStatsReset
    {
        private ResetStatsEnum _resetType = default(ResetStatsEnum);
        [DataMember()]
        public ResetStatsEnum ResetType
        {
            get
            {
                return _resetType;
            }
            set
            {
                _resetType = value;
            }
        }

        
        private int _userId = 0;
        [DataMember()]
        public int UserId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        /// <summary>
        /// Runs only for instances built in code. Data contract deserialization skips constructors
        /// and field initializers, so a message without ResetType yields 0, which names no
        /// ResetStatsEnum member.
        /// </summary>
        public LastStatsReset()
        {
            ResetType = ResetStatsEnum.Unkown;
        }



        private DateTime _resetDate = DateTime.MinValue;
        [DataMember()]
        public DateTime ResetDate
        {
            get
            {
                return _resetDate;
            }
            set
            {
                _resetDate = value;
            }
        }
    }
}
