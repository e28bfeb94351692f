/*
 * Gives the web client typed access to per-user session values, each read and written through
 * SessionStateManager under a string key. Single-value properties each own one fixed key. Many
 * getters for value types write a default back when nothing is stored, so the first read both
 * answers and seeds the session. Indexed values build their key at call time from a prefix plus a
 * viewer index, a StatGroup, or alarm and target ids, so one prefix holds a separate value per
 * combination. A paired Get and Set must build identical key strings for a value to round-trip.
 */
using System.Web;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using System.Security;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class SessionState
    {
        /// <summary>
        /// Sentinel that UserId returns, and also stores, when the session holds no user id.
        /// </summary>
        public const int InvalidUserId = 0;
        /// <summary>
        /// Default returned by GetSortedValueTarget, GetSelectedQueueId and GetRealtimeParentId
        /// when nothing is stored under the key they build.
        /// </summary>
        public const int InvalidTargetId = -2;
        /// <summary>
        /// Same value, 0, that StatisticConfiguationErrorId returns and seeds when no error id is
        /// stored.
        /// </summary>
        public const int InvalidErrorId = 0;

        /// <summary>
        /// Session key strings. Only the string values reach SessionStateManager, so a constant's
        /// name can change freely, but changing a value leaves anything stored under the old string
        /// unread. Several values differ from their constant's name, for example
        /// realtimeViewerSidebarVisibleKey stores under "MenuVisible"; the value is what counts.
        /// </summary>
        const string realtimeGraphValuesKey = "RealtimeGraphValues";
        const string passwordHashKey = "PasswordHash";
        const string temporaryPasswordHashKey = "TemporaryPasswordHash";
        const string deniedRoleKey = "DeniedRole";
        const string deniedRoleLicensesKey = "DeniedRoleLicenses";
        const string realtimeViewerSidebarVisibleKey = "MenuVisible";
        const string userIdKey = "UserId";
		const string temporaryUsernameKey = "TemporaryUsername";        
        const string agentSupervisorKey = "AgentSupervisor";
        const string selectSupervisorKey = "ForceSupervisorSelect";
        const string forcePasswordChangeKey = "ForcePasswordChange";
        const string selectRoleKey = "ForceRoleSelect";
        const string sortedValueTargetKey = "SortedValueTarget";
        const string alarmsTickerIndexKey = "AlarmsTickerIndex";
        const string selectedRoleKey = "SelectedRoleKey";
        const string statisticConfiguationErrorMessageKey = "StatisticConfiguationErrorMessage";
        const string statisticConfiguationErrorIdKey = "StatisticConfiguationErrorId";
        const string alarmCancelledKey = "AlarmCancelled";
        const string historicalReportListKey = "HistoricalReportList";
        const string historicalReportsSidebarIndexKey = "historicalReportsSidebarIndex";
        const string sortedValueTargetUpdatedKey = "SortedValueTargetUpdated";
        const string alarmCancelledUpdatedKey = "AlarmCancelledUpdated";
        const string statisticsValidKey = "StatisticsValid";
        const string statisticsUpdateCountKey = "StatisticsUpdateCountKey";
        const string browserCheckPerformedKey = "BrowserCheckPerformed";
        const string wallboardModeEnabledKey = "WallboardModeEnabled";
        const string managementServiceAgentKey = "ManagementServiceAgent";
        const string historicalServiceAgentKey = "HistoricalServiceAgent";
        const string criticalAlarmPresentKey = "CriticalAlarmPresent";
        const string alarmCancelledStatusKey = "AlarmCancelledStatus";
        const string selectedQueueKey = "SelectedQueue";
        /// <summary>
        /// Both this and the next constant are used as prefixes with a StatGroup appended, giving
        /// one entry per group.
        /// </summary>
        const string realtimeTargetsKey = "RealtimeTargetsKey";
        const string realtimeParentIdKey = "RealtimeTargetIdKey";
        const string permitSessionRecoveryKey = "PermitSessionRecovery";
        const string targetListIsSupervisorsKey = "TargetListIsSupervisors";
        const string mobileFullSiteKey = "MobileFullSite";
        const string mobileBrowserTypeKey = "MobileBrowserType";
        
        /// <summary>
        /// Separator placed between the numeric parts of composite keys. Without it, alarm ids (1,
        /// 23, 4) and (12, 3, 4) would both end in "1234" and share one entry. Keys with a single
        /// appended part are built without it.
        /// </summary>
        private const char m_delimiter = '_';

        #region Session State Functions

        /// <summary>
        /// Forwards to SessionStateManager with no extra logic, as do the other members in this
        /// region.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                return SessionStateManager.IsAvailable;
            }
        }

        public static string SessionId
        {
            get
            {
                return SessionStateManager.SessionId;
            }
        }

        public static int TimeoutMins
        {
            get
            {
                return SessionStateManager.TimeoutMins;
            }

            set
            {
                SessionStateManager.TimeoutMins = value;
            }
        }

        public static System.Collections.Generic.ICollection<string> SessionContents
        {
            get
            {
                return SessionStateManager.SessionContents;
            }
        }

        public static void EndSession()
        {
            SessionStateManager.EndSession();
        }

        /// <summary>
        /// Treats the session as expired when nothing is stored under the UserId key. Reading
        /// UserId on an empty session stores InvalidUserId there, so after such a read this returns
        /// false even though no real id was ever set; check IsExpired before touching UserId.
        /// </summary>
        public static bool IsExpired
        {
            get
            {
                return (null == SessionStateManager.Get(userIdKey));
            }
        }
        #endregion Session State Functions

        #region Session State Properties

        #region Static session state properties

        /// <summary>
        /// Returns InvalidUserId, and persists it, when no id is stored; otherwise it unboxes the
        /// stored object as int, so a value of any other type under this key throws
        /// InvalidCastException.
        /// </summary>
        public static int UserId
        {
            get
            {
                object value = SessionStateManager.Get(userIdKey);

                if (null == value)
                {
                    SessionStateManager.Set(userIdKey, InvalidUserId);
                    return InvalidUserId;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                SessionStateManager.Set(userIdKey, value);
            }
        }

        /// <summary>
        /// Read with an as cast, so both a missing entry and a value of another type come back as
        /// null.
        /// </summary>
        public static System.Security.SecureString PasswordHash
        {
            get
            {
                return SessionStateManager.Get(passwordHashKey) as System.Security.SecureString;
            }

            set
            {
                SessionStateManager.Set(passwordHashKey, value);
            }
        }

        /// <summary>
        /// Kept under its own key, apart from PasswordHash, so setting one leaves the other
        /// untouched.
        /// </summary>
        public static System.Security.SecureString TemporaryPasswordHash
        {
            get
            {
                return SessionStateManager.Get(temporaryPasswordHashKey) as System.Security.SecureString;
            }

            set
            {
                SessionStateManager.Set(temporaryPasswordHashKey, value);
            }
        }

        /// <summary>
        /// Unlike SelectedRole, this getter supplies no default; it casts whatever object is stored
        /// directly to UserRole.
        /// </summary>
        public static UserRole DeniedRole
        {
            get
            {

                 return (UserRole) SessionStateManager.Get(deniedRoleKey);
            }

            set
            {
                SessionStateManager.Set(deniedRoleKey, value);
            }
        }

        /// <summary>
        /// Direct cast to string, so a missing entry reads back as null; nothing is seeded.
        /// </summary>
        public static string DeniedRoleLicenses
        {
            get
            {

                return (string)SessionStateManager.Get(deniedRoleLicensesKey);
            }

            set
            {
                SessionStateManager.Set(deniedRoleLicensesKey, value);
            }
        }

        /// <summary>
        /// Defaults to true, unlike the other boolean flags here, and writes that default back on
        /// first read.
        /// </summary>
        public static bool RealtimeViewerSidebarVisible
        {
            get
            {
                object value = SessionStateManager.Get(realtimeViewerSidebarVisibleKey);

                if (null == value)
                {
                    SessionStateManager.Set(realtimeViewerSidebarVisibleKey, true);
                    return true;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(realtimeViewerSidebarVisibleKey, value);
            }
        }

        /// <summary>
        /// Defaults to 0 and writes it back on first read.
        /// </summary>
        public static int HistoricalReportsSidebarIndex
        {
            get
            {
                object value = SessionStateManager.Get(historicalReportsSidebarIndexKey);

                if (null == value)
                {
                    SessionStateManager.Set(historicalReportsSidebarIndexKey, 0);
                    return 0;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                SessionStateManager.Set(historicalReportsSidebarIndexKey, value);
            }
        }

        /// <summary>
        /// A missing entry yields null rather than an empty list, and nothing is seeded, so a
        /// caller that wants to append must create a list and Set it first.
        /// </summary>
        public static List<float> RealtimeGraphValues
        {
            get
            {
                return SessionStateManager.Get(realtimeGraphValuesKey) as List<float>;
            }

            set
            {
                SessionStateManager.Set(realtimeGraphValuesKey, value);
            }
        }

		/// <summary>
		/// Returns null when absent, with no default seeded.
		/// </summary>
		public static string TemporaryUsername
        {
            get
            {
				return SessionStateManager.Get(temporaryUsernameKey) as string;
            }

            set
            {
				SessionStateManager.Set(temporaryUsernameKey, value);
            }
        }

        /// <summary>
        /// The boolean flags from here through MobileFullSite share one pattern: false when unset,
        /// with false written back so later reads find a stored value.
        /// </summary>
        public static bool ForcePasswordChange
        {
            get
            {
                object value = SessionStateManager.Get(forcePasswordChangeKey);

                if (null == value)
                {
                    SessionStateManager.Set(forcePasswordChangeKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(forcePasswordChangeKey, value);
            }
        }

        public static bool NeedsToSelectSupervisor
        {
            get
            {
                object value = SessionStateManager.Get(selectSupervisorKey);

                if (null == value)
                {
                    SessionStateManager.Set(selectSupervisorKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(selectSupervisorKey, value);
            }
        }

        /// <summary>
        /// Defaults to 0, not InvalidTargetId, when no supervisor is stored, and seeds that 0.
        /// </summary>
        public static int AgentSupervisorId
        {
            get
            {
                object value = SessionStateManager.Get(agentSupervisorKey);

                if (null == value)
                {
                    SessionStateManager.Set(agentSupervisorKey, 0);
                    return 0;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                SessionStateManager.Set(agentSupervisorKey, value);
            }
        }

        public static bool NeedsToSelectRole
        {
            get
            {
                object value = SessionStateManager.Get(selectRoleKey);

                if (null == value)
                {
                    SessionStateManager.Set(selectRoleKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(selectRoleKey, value);
            }
        }
        
        public static UserRole SelectedRole
        {
            get
            {
                object value = SessionStateManager.Get(selectedRoleKey);

                if (null == value)
                {
                    // With nothing stored, the selected role defaults to SuperAdmin, and that
                    // default is persisted on first read.
                    SessionStateManager.Set(selectedRoleKey, UserRole.SuperAdmin);
                    return UserRole.SuperAdmin;
                }
                else
                {
                    return (UserRole)value;
                }
            }

            set
            {
                SessionStateManager.Set(selectedRoleKey, value);
            }
        }
        
        /// <summary>
        /// The message and the id below live under independent keys; setting one does not change or
        /// clear the other.
        /// </summary>
        public static string StatisticConfiguationErrorMessage
        {
            get
            {
                return SessionStateManager.Get(statisticConfiguationErrorMessageKey) as string;
            }

            set
            {
                SessionStateManager.Set(statisticConfiguationErrorMessageKey, value);
            }
        }

        /// <summary>
        /// Defaults to 0 and writes it back on first read.
        /// </summary>
        public static int StatisticConfiguationErrorId
        {
            get
            {
                object value = SessionStateManager.Get(statisticConfiguationErrorIdKey);

                if (null == value)
                {
                    SessionStateManager.Set(statisticConfiguationErrorIdKey, 0);
                    return 0;
                }
                else
                {
                    return (int)value;
                }
            }

            set
            {
                SessionStateManager.Set(statisticConfiguationErrorIdKey, value);
            }
        }

        /// <summary>
        /// Null when no report list is stored; nothing is seeded.
        /// </summary>
        public static ReportList HistoricalReportList
        {
            get
            {
                return SessionStateManager.Get(historicalReportListKey) as ReportList;
            }

            set
            {
                SessionStateManager.Set(historicalReportListKey, value);
            }
        }

        public static bool BrowserCheckPerformed
        {
            get
            {
                object value = SessionStateManager.Get(browserCheckPerformedKey);

                if (null == value)
                {
                    SessionStateManager.Set(browserCheckPerformedKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(browserCheckPerformedKey, value);
            }
        }

        public static bool WallboardModeEnabled
        {
            get
            {
                object value = SessionStateManager.Get(wallboardModeEnabledKey);

                if (null == value)
                {
                    SessionStateManager.Set(wallboardModeEnabledKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(wallboardModeEnabledKey, value);
            }
        }
        
        /// <summary>
        /// Service agent objects are kept in the session under their own keys; the as cast returns
        /// null until one has been set.
        /// </summary>
        public static IManagementServiceAgent ManagementServiceAgent
        {
            get
            {
                return SessionStateManager.Get(managementServiceAgentKey) as IManagementServiceAgent;
            }

            set
            {
                SessionStateManager.Set(managementServiceAgentKey, value);
            }
        }

        public static IHistoricalReportingAgent HistoricalServiceAgent
        {
            get
            {
                return SessionStateManager.Get(historicalServiceAgentKey) as IHistoricalReportingAgent;
            }

            set
            {
                SessionStateManager.Set(historicalServiceAgentKey, value);
            }
        }

        public static bool PermitSessionRecovery
        {
            get
            {
                object value = SessionStateManager.Get(permitSessionRecoveryKey);

                if (null == value)
                {
                    SessionStateManager.Set(permitSessionRecoveryKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(permitSessionRecoveryKey, value);
            }
        }

        public static bool TargetListIsSupervisors
        {
            get
            {
                object value = SessionStateManager.Get(targetListIsSupervisorsKey);

                if (null == value)
                {
                    SessionStateManager.Set(targetListIsSupervisorsKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(targetListIsSupervisorsKey, value);
            }
        }

        
        public static bool MobileFullSite
        {
            get
            {
                object value = SessionStateManager.Get(mobileFullSiteKey);

                if (null == value)
                {
                    SessionStateManager.Set(mobileFullSiteKey, false);
                    return false;
                }
                else
                {
                    return (bool)value;
                }
            }

            set
            {
                SessionStateManager.Set(mobileFullSiteKey, value);
            }
        }

        /// <summary>
        /// Stored as the enum's int value rather than the enum itself and converted back on read.
        /// The setter and the default path both store an int, so the getter's unbox to int matches
        /// what is written. The default is NoSupport, e.g. a fresh session stores 0-based NoSupport
        /// as its int and returns NoSupport.
        /// </summary>
        public static BrowserSupportChecker.MobileType MobileBrowserType
        {
            get
            {
                object value = SessionStateManager.Get(mobileBrowserTypeKey);

                if (null == value)
                {
                    SessionStateManager.Set(mobileBrowserTypeKey, (int) BrowserSupportChecker.MobileType.NoSupport);
                    return BrowserSupportChecker.MobileType.NoSupport;
                }
                else
                {
                    return (BrowserSupportChecker.MobileType)((int)value);
                }
            }

            set
            {
                SessionStateManager.Set(mobileBrowserTypeKey, (int) value);
            }
        }
                
        #endregion

        #region Indexed session state properties
        /// <summary>
        /// Builds the key from prefix, index, '_' and the string form of target, e.g. index 2 gives
        /// "SortedValueTarget2_" followed by target. Returns InvalidTargetId when that key holds
        /// nothing, and seeds nothing.
        /// </summary>
        public static int GetSortedValueTarget(int index, StatGroup target)
        {
            int huntGroupAgentId = InvalidTargetId;
            object value = SessionStateManager.Get(sortedValueTargetKey + index + m_delimiter + target );

            if (null != value)
            {
                huntGroupAgentId = (int)value;
            }

            return huntGroupAgentId;
        }

        /// <summary>
        /// Must build the same key string as GetSortedValueTarget, or a stored value will never be
        /// found.
        /// </summary>
        public static void SetSortedValueTarget(int index, StatGroup target, int huntGroupAgentId)
        {
            SessionStateManager.Set(sortedValueTargetKey + index + m_delimiter + target, huntGroupAgentId);
        }

        /// <summary>
        /// Key is the prefix with target appended and no delimiter; false when unset, without
        /// writing anything back.
        /// </summary>
        public static bool GetSortedValueTargetUpdated(StatGroup target)
        {
            bool updated = false;
            object value = SessionStateManager.Get(sortedValueTargetUpdatedKey + target);

            if (null != value)
            {
                updated = (bool)value;
            }

            return updated;
        }

        public static void SetSortedValueTargetUpdated(StatGroup target, bool updated)
        {
            SessionStateManager.Set(sortedValueTargetUpdatedKey + target, updated);
        }

        /// <summary>
        /// Same layout as GetSortedValueTargetUpdated under its own prefix; false when unset.
        /// </summary>
        public static bool GetAlarmCancelledUpdated(StatGroup target)
        {
            bool updated = false;
            object value = SessionStateManager.Get(alarmCancelledUpdatedKey + target);

            if (null != value)
            {
                updated = (bool)value;
            }

            return updated;
        }

        public static void SetAlarmCancelledUpdated(StatGroup target, bool updated)
        {
            SessionStateManager.Set(alarmCancelledUpdatedKey + target, updated);
        }

        /// <summary>
        /// Joins the three ids with '_', e.g. alarm 5, target 12, parent 7 give
        /// "AlarmCancelled5_12_7". Since the first id starts with a digit or minus sign, these keys
        /// cannot match those built from the longer AlarmCancelledStatus or AlarmCancelledUpdated
        /// prefixes. False when unset.
        /// </summary>
        public static bool GetAlarmCancelled(int alarmId, int huntGroupAgentId, int parentHuntGroupId)
        {
            bool cancelled = false;
            object value = SessionStateManager.Get(alarmCancelledKey + alarmId + m_delimiter + huntGroupAgentId + m_delimiter + parentHuntGroupId);

            if (null != value)
            {
                cancelled = (bool)value;
            }

            return cancelled;
        }

        /// <summary>
        /// Must use the same id order as GetAlarmCancelled; swapping two ids writes to a different
        /// entry.
        /// </summary>
        public static void SetAlarmCancelled(int alarmId, int huntGroupAgentId, int parentHuntGroupId, bool cancelled)
        {
            SessionStateManager.Set(alarmCancelledKey + alarmId + m_delimiter + huntGroupAgentId + m_delimiter + parentHuntGroupId, cancelled);
        }

        /// <summary>
        /// Same three-id layout under its own prefix, so the cancelled flag and the status of one
        /// alarm are separate entries. Returns AlarmStatus.None when unset, and unboxes straight to
        /// AlarmStatus, which matches the setter storing the enum itself.
        /// </summary>
        public static AlarmStatus GetAlarmCancelledStatus(int alarmId, int huntGroupAgentId, int parentHuntGroupId)
        {
            AlarmStatus alarmStatus = AlarmStatus.None;
            object value = SessionStateManager.Get(alarmCancelledStatusKey + alarmId + m_delimiter + huntGroupAgentId + m_delimiter + parentHuntGroupId);

            if (null != value)
            {
                alarmStatus = (AlarmStatus)value;
            }

            return alarmStatus;
        }

        public static void SetAlarmCancelledStatus(int alarmId, int huntGroupAgentId, int parentHuntGroupId, AlarmStatus alarmStatus)
        {
            SessionStateManager.Set(alarmCancelledStatusKey + alarmId + m_delimiter + huntGroupAgentId + m_delimiter + parentHuntGroupId, alarmStatus);
        }

        /// <summary>
        /// False when nothing is stored for that group.
        /// </summary>
        public static bool GetStatisticsValid(StatGroup target)
        {
            bool valid = false;
            object value = SessionStateManager.Get(statisticsValidKey + target);

            if (null != value)
            {
                valid = (bool)value;
            }

            return valid;
        }

        public static void SetStatisticsValid(StatGroup target, bool valid)
        {
            SessionStateManager.Set(statisticsValidKey + target, valid);
        }

        /// <summary>
        /// 0 when unset; the stored object is unboxed as long, which the setter's long parameter
        /// ensures.
        /// </summary>
        public static long GetStatisticsUpdateCount(StatGroup target)
        {
            long updateCount = 0;
            object value = SessionStateManager.Get(statisticsUpdateCountKey + target);

            if (null != value)
            {
                updateCount = (long)value;
            }

            return updateCount;
        }

        /// <summary>
        /// Wraps the count to 0 when it would be stored as long.MaxValue, so a caller that stores
        /// the read count plus one never reaches the value whose next increment would overflow. For
        /// example, passing MaxValue stores 0 and the next read returns 0.
        /// </summary>
        public static void SetStatisticsUpdateCount(StatGroup target, long updateCount)
        {
            if (long.MaxValue == updateCount)
            {
                updateCount = 0;
            }
            SessionStateManager.Set(statisticsUpdateCountKey + target, updateCount);
        }

        /// <summary>
        /// Key is the prefix plus viewerIndex, so each viewer keeps its own position; 0 when unset.
        /// </summary>
        public static int GetAlarmsTickerIndex(int viewerIndex)
        {
            int tickerIndex = 0;
            object value = SessionStateManager.Get(alarmsTickerIndexKey + viewerIndex);

            if (null != value)
            {
                tickerIndex = (int)value;
            }

            return tickerIndex;
        }

        /// <summary>
        /// Same wrap as the update count, at int.MaxValue, so the index restarts at 0 instead of
        /// overflowing on the next increment.
        /// </summary>
        public static void SetAlarmsTickerIndex(int viewerIndex, int tickerIndex)
        {
            if (int.MaxValue == tickerIndex)
            {
                tickerIndex = 0;
            }

            SessionStateManager.Set(alarmsTickerIndexKey + viewerIndex, tickerIndex);
        }

        /// <summary>
        /// Per-viewer flag keyed like the ticker index; false when unset.
        /// </summary>
        public static bool GetCriticalAlarmPresent(int viewerIndex)
        {
            bool present = false;
            object value = SessionStateManager.Get(criticalAlarmPresentKey + viewerIndex);

            if (null != value)
            {
                present = (bool)value;
            }

            return present;
        }

        public static void SetCriticalAlarmPresent(int viewerIndex, bool present)
        {
            SessionStateManager.Set(criticalAlarmPresentKey + viewerIndex, present);
        }

        /// <summary>
        /// Returns InvalidTargetId when no queue is stored for that viewer; the key is the prefix
        /// plus the viewer index with no delimiter.
        /// </summary>
        public static int GetSelectedQueueId(int viewerIndex)
        {
            int selectedQueueId = InvalidTargetId;
            object value = SessionStateManager.Get(selectedQueueKey + viewerIndex);

            if (null != value)
            {
                selectedQueueId = (int)value;
            }

            return selectedQueueId;
        }

        public static void SetSelectedQueueId(int viewerIndex, int selectedQueueId)
        {
            SessionStateManager.Set(selectedQueueKey + viewerIndex, selectedQueueId);
        }

        /// <summary>
        /// Returns the stored object as is, with no type check or default; the caller decides what
        /// type the targets are.
        /// </summary>
        public static object GetRealtimeTargets(StatGroup target)
        {
            return (object) SessionStateManager.Get(realtimeTargetsKey + target);
        }

        public static void SetRealtimeTargets(StatGroup target, object targets)
        {
            SessionStateManager.Set(realtimeTargetsKey + target, targets);
        }

        /// <summary>
        /// Removes the group's entry through SessionStateManager.Clear instead of storing null over
        /// it.
        /// </summary>
        public static void ClearRealtimeTargets(StatGroup target)
        {
            SessionStateManager.Clear(realtimeTargetsKey + target);
        }

        /// <summary>
        /// InvalidTargetId when unset. The key string here is "RealtimeTargetIdKey", distinct from
        /// the "RealtimeTargetsKey" prefix used by the targets methods, so the two values never
        /// share an entry.
        /// </summary>
        public static int GetRealtimeParentId(StatGroup target)
        {
            int parentId = InvalidTargetId;
            object value = SessionStateManager.Get(realtimeParentIdKey + target);

            if (null != value)
            {
                parentId = (int)value;
            }

            return parentId;
        }

        public static void SetRealtimeParentId(StatGroup target, int id)
        {
            SessionStateManager.Set(realtimeParentIdKey + target, id);
        }
        #endregion
        #endregion
    }
}
