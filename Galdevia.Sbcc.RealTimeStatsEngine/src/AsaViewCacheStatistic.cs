using System;
using System.Collections.Generic;

namespace Galdevia.Sbcc.RealTimeStatsEngine.CacheObjects
{
    /// <summary>
    /// Class AsaViewCacheStatistic is used to store ASA stats per view in cache
    /// </summary>
    public sealed class AsaViewCacheStatistic
    {
        /// <summary>
        /// View ID
        /// </summary>
        public int viewId;

        /// <summary>
        /// Time when asa was last updated
        /// </summary>
        public DateTime lastUpdated;

        /// <summary>
        /// AnsweredTimeThresold for all the call of the viewhuntgroups 
        /// with the service length lesser than asaIntervalCall 
        /// </summary>
        public int answerTimeThreshold;

        /// <summary>
        /// HuntGroupPresentedtimeThreshold for all the call of the viewhuntgroups 
        /// with the service length lesser than asaIntervalCall 
        /// </summary>
        public int huntGroupPresentedTimeThreshold;

        /// <summary>
        /// Hunt-group IDs belonging to this view. Nothing here stops the same ID from being added
        /// twice.
        /// </summary>
        public List<int> viewHGCollection;

        /// <summary>
        /// MinTalkTime for all the queued calls of the huntgroups.
        /// </summary>
        public int MinTalkTime;

        /// <summary>
        /// MaxTalkTime for all the queued calls of the huntgroups
        /// </summary>
        public int MaxTalkTime;

        /// <summary>
        /// Wrapper class for ASA value, percentage and GOS value.
        /// </summary>
        public class ASAStatValue
        {
            /// <summary>
            /// Each set holds one ASA value, one percentage and one GOS value, all starting at
            /// zero.
            /// </summary>
            private float asaValue;
            private float asaPercentage;
            private float asaGOS;
            /// <summary>
            /// Value for ASA
            /// </summary>
            public float AsaValue { get { return asaValue; } set { asaValue = value; } }

            /// <summary>
            /// Value for Percentage
            /// </summary>
            public float AsaPercentage { get { return asaPercentage; } set { asaPercentage = value; } }

            /// <summary>
            /// Value for GOS
            /// </summary>
            public float AsaGOS { get { return asaGOS; } set { asaGOS = value; } }

            /// <summary>
            /// Constructor initializes the object.
            /// </summary>
            public ASAStatValue()
            {
                asaValue = 0.0F;
                asaPercentage = 0.0f;
                asaGOS = 0.0f;
            }
        }

        /// <summary>
        /// A Collection of ASAStatValue objects, grouped by the type of data sets.
        /// </summary>
        public Dictionary<int, ASAStatValue> asaStatValueCollection;

        /// <summary>
        /// Constructor to create the cache object for Asa
        /// </summary>
        public AsaViewCacheStatistic()
        {
            viewId = 0;
            // DateTime.MinValue marks a view whose ASA has never been computed.
            lastUpdated = DateTime.MinValue;
            answerTimeThreshold = 0;
            huntGroupPresentedTimeThreshold = 0;
            MinTalkTime = 0;
            MaxTalkTime = 0;
            // The list starts empty and is never null, so callers can add hunt-group IDs without
            // creating it first.
            viewHGCollection = new List<int>();
            // Keys 0, 1 and 2 are created here, so callers can index any of the three sets
            // directly without a missing-key check. Calling Add again for one of these keys
            // throws, so existing entries have to be updated in place.
            asaStatValueCollection = new Dictionary<int, ASAStatValue>(3);
            asaStatValueCollection.Add(0, new ASAStatValue());
            asaStatValueCollection.Add(1, new ASAStatValue());
            asaStatValueCollection.Add(2, new ASAStatValue());
        }
    }
}
