/*
 * Holds the shared constants and process-wide static state for the partial CustomReportingService
 * class. The static constructor sets built-in defaults, then overrides the cache lifetime, the
 * report data connection limit and the hide-non-queue-agent flag with any matching appSettings
 * values. It builds the connection-limiting semaphore last, so the semaphore gets the final
 * connection count.
 */
using System;
using System.Linq;
using System.Web;
using Galdevia.CCR.CustomReporting.DataAccess;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Data.SqlClient;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Runtime.Caching;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Reporting.WebForms;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace CCRCustomReportingService
{
    internal static partial class CustomReportingService
    {
        #region constants
        public const int SUPERVISOR_ID_ALL = -1;
        public const string NON_AGENT_NAME = "Non Agent";
        public const string NON_QUEUE_NAME = "Non Hunt Group";

        private const int INVALID_PRIMARY_ID = 0;
        private const float PERCENTAGE = 100f;
        private const float NO_CALLS = 0f;
        private const int DECIMAL_PLACES = 1;

        private const int CALL_CATEGORY_INTERNAL = 3;
        private const int CALL_CATEGORY_OUTGOING = 1;

        private const int CALL_STATUS_NONE = 0;
        private const int CALL_STATUS_ANSWERED = 1;
        private const int CALL_STATUS_HOLDING = 3;
        private const int CALL_STATUS_TRANSFERED = 5;
        private const int CALL_STATUS_VOICEMAIL = 6;
        private const int CALL_STATUS_ENQUIRY_ANSWERED = 9;
        private const int CALL_STATUS_NEW_CALL = 10;

        private const int CALL_SUB_STATUS_OVERFLOWING = 1;
        private const int CALL_SUB_STATUS_TRANSFERED = 2;

        private const int CALL_STATE_ANSWERED = 2;
        private const int CALL_STATE_HELD = 3;
        private const int CALL_STATE_CLEARING = 19;

        private const int CALL_ORDERING_NO_STATUS = 0;
        private const int CALL_ORDERING_NEW_CALL_STATES = 1;
        private const int CALL_ORDERING_OTHER_STATES = 2;
        private const int CALL_ORDERING_VOICEMAIL_STATES = 3;

        private const int INVALID_SUB_STATUS = -1;

        private const int AGENT_ACTIVITY_OUTGOING = 10;
        private const int AGENT_ACTIVITY_INTERNAL_MADE = 11;

        private const int VOICEMAIL_CALL_NOT_LOST = 0;

        private const int DEFAULT_MAX_DATASET_SIZE = 10000;

        private const string LOOKUP_CACHE_AGENTS = "Agents";
        private const string LOOKUP_CACHE_QUEUES = "Queues";
        private const string LOOKUP_CACHE_AGENT_NAME = "AgentName_";
        private const string LOOKUP_CACHE_QUEUE_NAME = "QueueName_";
        private const string LOOKUP_CACHE_AGENT_MEMBERS = "AgentMembers_";
        private const string LOOKUP_CACHE_QUEUE_MEMBERS = "QueueMembers_";

        private const int CACHE_TIME_TO_LIVE_MINS_DEFAULT = 60;
        private const int MAXIMUM_CONNECTIONS_DEFAULT = 1;
        private const bool HIDE_NON_QUEUE_AGENT_DEFAULT = true;

        private const char PRIVACY_NUMBER_REPLACE = 'X';
        private const string PRIVACY_OUTGOING_DDI = "-";
        private const string WILDCARD_TARGET_NAME = "*";

        private const int REPORT_PRIORITY_NORMAL = 1;
        #endregion

        #region fields
        private static readonly TraceSource m_trace;
        /// <summary>
        /// One cache instance is shared by every caller in the process. A null configuration gives
        /// MemoryCache its default memory and polling settings.
        /// </summary>
        private static readonly MemoryCache m_lookupCache = new MemoryCache("LookupCache", null);
        /// <summary>
        /// These readonly fields start with the defaults from their initializers. The static
        /// constructor may still reassign them, but only when the matching appSettings key is
        /// present.
        /// </summary>
        private static readonly int m_cacheTimeToLiveMins = CACHE_TIME_TO_LIVE_MINS_DEFAULT;
        private static readonly int m_maximumConnections = MAXIMUM_CONNECTIONS_DEFAULT;
        private static readonly bool m_hideNonQueueAgent = HIDE_NON_QUEUE_AGENT_DEFAULT;
        /// <summary>
        /// Sized from m_maximumConnections at the end of the static constructor. With no
        /// MaxReportDataConnections setting the size is 1; a setting of "4" gives 4.
        /// </summary>
        private static readonly FairSemaphore m_reportConnectionLimit;
        /// <summary>
        /// 1753 is the earliest year a SQL Server datetime accepts, and this day in it falls on a
        /// Sunday.
        /// </summary>
        private static readonly DateTime m_dateFirstSunday = new DateTime(1753, 1, 7);
        #endregion

        #region construction
        /// <summary>
        /// Runs once, before the class is first used. A malformed setting, including an empty
        /// string, makes int.Parse or bool.Parse throw. Inside a static constructor that surfaces
        /// as a TypeInitializationException, and the class then stays unusable for the life of the
        /// process.
        /// </summary>
        static CustomReportingService()
        {
            m_trace = new TraceSource("CustomReportingService", SourceLevels.All);
            // The auto-property has no initializer and a private setter, so it is given its
            // default here.
            MaxDatasetSize = DEFAULT_MAX_DATASET_SIZE;

            // AppSettings returns null for a missing key, so an absent key leaves the default in
            // place.
            if (ConfigurationManager.AppSettings["StatisticsCacheTimeToLiveMinutes"] != null)
            {
                m_cacheTimeToLiveMins = int.Parse(ConfigurationManager.AppSettings["StatisticsCacheTimeToLiveMinutes"]);
            }

            if (ConfigurationManager.AppSettings["MaxReportDataConnections"] != null)
            {
                m_maximumConnections = int.Parse(ConfigurationManager.AppSettings["MaxReportDataConnections"]);
            }

            if (ConfigurationManager.AppSettings["HideNonQueueAgent"] != null)
            {
                m_hideNonQueueAgent = bool.Parse(ConfigurationManager.AppSettings["HideNonQueueAgent"]);
            }

            // This must follow the MaxReportDataConnections read above. If it ran earlier, the
            // semaphore would always be sized with the default of 1.
            m_reportConnectionLimit = new FairSemaphore(m_maximumConnections);
        }
        #endregion

        #region properties
        /// <summary>
        /// In this code it is assigned only in the static constructor, where it is set to
        /// DEFAULT_MAX_DATASET_SIZE (10000).
        /// </summary>
        internal static int MaxDatasetSize
        {
            get;
            private set;
        }
        #endregion
    }
}
