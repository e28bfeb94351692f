/*
 * Keeps application-wide objects for the web client in one Enterprise Library cache manager,
 * behind typed static properties and get/set method pairs. Each accessor builds a string key from
 * a fixed prefix and, for per-user, per-view or per-report entries, the ids joined by an
 * underscore. It then goes through the private Get and Insert helpers. The static constructor
 * reads the time-to-live and web farm settings and obtains the cache manager once, before any
 * accessor can run. Insert sets each entry's absolute expiry from its externalChanges flag and the
 * web farm setting, and two debug members reach the manager's inner cache by reflection to list or
 * clear entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;
using System.Configuration;
using Galdevia.SBCC.Diagnostics;
using System.Reflection;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent;
using Galdevia.SBCC.WebClient.DashboardHelper;
namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// All members are static and share the single cache manager, so an entry set during one
    /// request is visible to every other request in the same application domain until it expires or
    /// is removed.
    /// </summary>
    public static class GlobalCache
    {
        // Item keys
        private const string superAdminKey = "SuperAdmin";
        /// <summary>
        /// Per-id accessors append the id text straight after a prefix, so these prefixes also keep
        /// keyed entries apart; for example supervisorKey with user 7 gives Supervisor7, which
        /// differs from SupervisorViews7 built from supervisorViewsKey.
        /// </summary>
        private const string supervisorsKey = "Supervisors";
        private const string switchesKey = "Switches";
        private const string huntGroupsKey = "HuntGroups";
        private const string trunkGroupsKey = "TrunkGroups";
        private const string statisticsKey = "Statistics";
        private const string huntGroupStatisticsKey = "HuntGroupStatistics";
        private const string agentStatisticsKey = "AgentStatistics";
        private const string huntGroupAgentStatisticsKey = "HuntGroupAgentStatistics";
        private const string huntGroupAgentSystemStatisticsKey = "HuntGroupAgentSystemStatistics";
        private const string huntGroupAgentSystemAlarmsStatisticsKey = "HuntGroupAgentSystemAlarmsStatistics";
        private const string agentActivitiesKey = "AgentActivities";
        private const string supervisorViewsKey = "SupervisorViews";
        private const string supervisorKey = "Supervisor";
        private const string agentKey = "Agent";
        private const string huntGroupAgentsKey = "HuntGroupAgents";
        private const string supervisorViewSettingsKey = "SupervisorViewSettings";
        private const string statisticParametersKey = "StatisticParameters";
        private const string huntGroupsViewSettingsKey = "HuntGroupsView";
        private const string statisticsViewSettingsKey = "StatisticsView";
        private const string agentsKey = "Agents";
        private const string printerNamesKey = "PrinterNames";
        private const string standardReportParametersKey = "StandardReportParameters";
        private const string reportTargetValuesKey = "ReportTargetValues";
        private const string alarmDefinitionsKey = "Alarms";
        private const string stateAlarmDefinitionsKey = "StateAlarms";
        private const string huntGroupsSupervisorSettingsKey = "HuntGroupsSupervisor";
        private const string huntGroupsAgentSettingsKey = "HuntGroupsAgent";
        private const string trunkGroupsSupervisorSettingsKey = "TrunkGroupsSupervisor";
        private const string huntGroupStatesKey = "HuntGroupStates";
        private const string reportTargetFiltersKey = "ReportTargetFilters";
        private const string systemSettingsKey = "SystemSettings";
        private const string maintenanceTasksKey = "MaintenanceTasks";
        private const string wallboardsKey = "Wallboards";
        private const string dashboardPanesKey = "DashboardPanes";
        private const string dashboardGoalKey = "DashboardGoal";
        private const string reportListKey = "ReportList";
        private const string databaseMonitorAlarmsKey = "DatabaseMonitorAlarms";
        private const string wizardFieldTooltipsKey = "wizardFieldTooltips";
        private const string wizardRawFieldTooltipsKey = "wizardRawFieldTooltips";
        private const string wizardFilterTooltipsKey = "wizardFilterTooltips";
        
        // Delimiter
        private const string delimiter = "_";

		// cache manager
		private static readonly ICacheManager m_cacheManager;
   		/// <summary>
   		/// Used when GlobalCacheTTLMins is absent; with this default a timed entry inserted at
   		/// 10:00 expires at 10:05.
   		/// </summary>
   		private const int m_defaultTimeoutMins = 5;
        /// <summary>
        /// Minutes added to the insert time for entries that get a timed expiry; it is fixed once
        /// by the static constructor and shared by all keys.
        /// </summary>
        private static readonly int m_timeoutMins;

   		/// <summary>
   		/// Default for GlobalCacheWebFarmEnabled when the setting is absent, so by default only
   		/// entries inserted with externalChanges set to true expire on a timer.
   		/// </summary>
   		private const bool m_defaultWebFarmModeEnabled = false;
        /// <summary>
        /// When true, Insert gives every entry a timed expiry, whatever the externalChanges flag
        /// passed by the accessor.
        /// </summary>
        private static readonly bool m_webFarmModeEnabled;

        /// <summary>
        /// Runs once, before the first use of the class. The defaults are assigned first so that a
        /// missing setting keeps them, and readonly static fields can only be assigned here.
        /// </summary>
        static GlobalCache()
        {
            m_timeoutMins = m_defaultTimeoutMins;
            m_webFarmModeEnabled = m_defaultWebFarmModeEnabled;

        	// A TTL that is not an integer, or a web farm flag that is not a parsable boolean,
        	// makes Parse throw; the error is logged and rethrown. Because this is a static
        	// constructor, the runtime wraps it in a TypeInitializationException and every later
        	// use of the class fails the same way.
        	try
           	{
           	    if (ConfigurationManager.AppSettings["GlobalCacheTTLMins"] != null)
    			{
    				// The parsed number is used as is; with 0, a timed entry's expiry equals its
    				// own insert time.
    				m_timeoutMins = Int32.Parse(ConfigurationManager.AppSettings["GlobalCacheTTLMins"]);
    			}
                if (ConfigurationManager.AppSettings["GlobalCacheWebFarmEnabled"] != null)
                {
                    m_webFarmModeEnabled = Boolean.Parse(ConfigurationManager.AppSettings["GlobalCacheWebFarmEnabled"]);
                }
                // Takes the default cache manager named in the application's Enterprise Library
                // caching configuration; a failure here is logged and rethrown just like a bad
                // setting.
                m_cacheManager = CacheFactory.GetCacheManager();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

		/// <summary>
		/// Debug only property to view the contents of the underlying cache object
		/// </summary>
		/// <remarks>
		/// Hashtable will be empty when the cache is empty
		/// Further details of individual key's value will be present until the cache expires (USE TO DEBUG VALIDITY OF CACHE FOR TESTING!)
		/// After expiration the actual object will be absent (null)   
		/// </remarks>
		public static Hashtable DebugCacheContents
		{
			get
			{
				try
				{
					// Looks up the private instance field realCache on the manager's runtime type;
					// if that type has no such field, GetField returns null and the else branch
					// raises the error instead.
					FieldInfo fieldInfo = m_cacheManager.GetType().GetField("realCache", BindingFlags.NonPublic | BindingFlags.Instance);

					if (null != fieldInfo)
					{
						// The cast expects the field to hold the library's Cache type; anything
						// else throws InvalidCastException, which the catch below logs and
						// rethrows.
						Cache cache = (Cache)fieldInfo.GetValue(m_cacheManager);			
					
						// The table's keys are the same strings the accessors build, such as
						// Supervisor7 or StatisticsView3_2.
						return cache.CurrentCacheState;
					}
					else
					{
						throw new ApplicationException("Attempt to access underlying cache from cache manager failed");
					}
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
					throw;
				}
			}
		}

		/// <summary>
		/// Debug only: Removes all entries from the cache
		/// </summary>
		public static void DebugClear()
		{
			try
			{
				// Goes through the reflection-based property, so it fails under the same
				// conditions; the error is then logged twice, once there and once here.
				Hashtable h = DebugCacheContents;
			
				foreach (string s in h.Keys)
				{
					// Each key goes through Remove, which only removes keys for which Get still
					// returns a value.
					Remove(s);
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				throw;
			}
		}

        // public properties and methods
        public static SuperAdmin SuperAdmin
        {
            // The singleton properties read by casting the result of Get and write through Insert.
            // The third argument chooses whether the entry expires on its own. SuperAdmin passes
            // false, so outside web farm mode it stays until it is replaced, removed or scavenged.
            get { return (SuperAdmin)Get(superAdminKey); }
            set { Insert(superAdminKey, value, false); }
        }

        public static SupervisorCollection Supervisors
        {
            get { return (SupervisorCollection)Get(supervisorsKey); }
            set { Insert(supervisorsKey, value, false); }
        }

        public static SwitchCollection Switches
        {
            get { return (SwitchCollection)Get(switchesKey); }
            // Switches pass true, so they always get the timed expiry, and a read after the TTL
            // has passed returns null.
            set { Insert(switchesKey, value, true); }
        }
        public static TrunkGroupCollection TrunkGroups
        {
            get { return (TrunkGroupCollection)Get(trunkGroupsKey); }
            set { Insert(trunkGroupsKey, value, true); }
        }
         
        public static HuntGroupCollection HuntGroups
        {
            get { return (HuntGroupCollection)Get(huntGroupsKey); }
            set { Insert(huntGroupsKey, value, true); }
        }
        public static HuntGroupStateCollection HuntGroupStates
        {
            get { return (HuntGroupStateCollection)Get(huntGroupStatesKey); }
            set { Insert(huntGroupStatesKey, value, false); }
        }
        public static StatisticsCollection Statistics
        {
            get { return (StatisticsCollection)Get(statisticsKey); }
            set { Insert(statisticsKey, value, false); }
        }
        /// <summary>
        /// Statistics, hunt group, agent and the hunt group agent variants each hold a separate
        /// StatisticsCollection under their own key, so setting one leaves the others unchanged.
        /// </summary>
        public static StatisticsCollection HuntGroupStatistics
        {
            get { return (StatisticsCollection)Get(huntGroupStatisticsKey); }
            set { Insert(huntGroupStatisticsKey, value, false); }
        }
        public static StatisticsCollection AgentStatistics
        {
            get { return (StatisticsCollection)Get(agentStatisticsKey); }
            set { Insert(agentStatisticsKey, value, false); }
        }
        public static StatisticsCollection HuntGroupAgentStatistics
        {
            get { return (StatisticsCollection)Get(huntGroupAgentStatisticsKey); }
            set { Insert(huntGroupAgentStatisticsKey, value, false); }
        }
        public static StatisticsCollection HuntGroupAgentSystemStatistics
        {
            get { return (StatisticsCollection)Get(huntGroupAgentSystemStatisticsKey); }
            set { Insert(huntGroupAgentSystemStatisticsKey, value, false); }
        }
        public static StatisticsCollection HuntGroupAgentSystemAlarmStatistics
        {
            get { return (StatisticsCollection)Get(huntGroupAgentSystemAlarmsStatisticsKey); }
            set { Insert(huntGroupAgentSystemAlarmsStatisticsKey, value, false); }
        }
        public static ActivityCollection AgentActivities
        {
            get { return (ActivityCollection)Get(agentActivitiesKey); }
            set { Insert(agentActivitiesKey, value, false); }
        }
        /// <summary>
        /// Uses as rather than a direct cast, so a stored object of another type reads as null
        /// here, while the casting properties throw InvalidCastException. The key Agents cannot
        /// match a per-user key such as Agent7, because the text of a long never starts with s.
        /// </summary>
        public static AgentCollection CSRs
        {
            get { return Get(agentsKey) as AgentCollection; }
            set { Insert(agentsKey, value, true); }
        }

        public static List<string> PrinterNames
        {
            get { return Get(printerNamesKey) as List<string>; }
            set { Insert(printerNamesKey, value, true); }
        }
        public static AlarmDefinitionCollection AlarmDefinitions
        {
            get { return Get(alarmDefinitionsKey) as AlarmDefinitionCollection; }
            set { Insert(alarmDefinitionsKey, value, false); }
        }
        public static StateAlarmDefinitionCollection StateAlarmDefinitions
        {
            get { return Get(stateAlarmDefinitionsKey) as StateAlarmDefinitionCollection; }
            set { Insert(stateAlarmDefinitionsKey, value, false); }
        }
        public static ReportTargetFilterCollection ReportTargetFilters
        {
            get { return Get(reportTargetFiltersKey) as ReportTargetFilterCollection; }
            set { Insert(reportTargetFiltersKey, value, false); }
        }
        public static SystemSettingsCollection SystemSettings
        {
            get { return Get(systemSettingsKey) as SystemSettingsCollection; }
            set { Insert(systemSettingsKey, value, false); }
        }
        public static MaintenanceTasksCollection MaintenanceTasks
        {
            get { return (MaintenanceTasksCollection)Get(maintenanceTasksKey); }
            set { Insert(maintenanceTasksKey, value, false); }
        }
        public static WallboardDefinitionCollection Wallboards
        {
            get { return Get(wallboardsKey) as WallboardDefinitionCollection; }
            set { Insert(wallboardsKey, value, false); }
        }
        public static ReportList ReportList
        {
            get { return Get(reportListKey) as ReportList; }
            set { Insert(reportListKey, value, false); }
        }
        public static List<MonitorAlarm> DatabaseMonitorAlarms
        {
            get { return Get(databaseMonitorAlarmsKey) as List<MonitorAlarm>; }
            set { Insert(databaseMonitorAlarmsKey, value, true); }
        }

        /// <summary>
        /// Each wizard tooltip table is a nested dictionary read with as, so a missing entry and an
        /// entry of another shape both yield null.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> WizardFieldTooltips
        {
            get { return Get(wizardFieldTooltipsKey) as Dictionary<string, Dictionary<string, string>>; }
            set { Insert(wizardFieldTooltipsKey, value, false); }
        }
        public static Dictionary<string, Dictionary<string, string>> WizardRawFieldTooltips
        {
            get { return Get(wizardRawFieldTooltipsKey) as Dictionary<string, Dictionary<string, string>>; }
            set { Insert(wizardRawFieldTooltipsKey, value, false); }
        }
        public static Dictionary<string, Dictionary<string, string>> WizardFilterTooltips
        {
            get { return Get(wizardFilterTooltipsKey) as Dictionary<string, Dictionary<string, string>>; }
            set { Insert(wizardFilterTooltipsKey, value, false); }
        }

        /// <summary>
        /// Per-user entries append the id's text to the prefix, so user 42 maps to
        /// SupervisorViews42. Each user therefore has an independent entry with its own expiry.
        /// </summary>
        public static SupervisorViewsCollection GetSupervisorViews(long userId)
        {
            return (SupervisorViewsCollection)Get(supervisorViewsKey + userId.ToString());
        }
        public static void SetSupervisorViews(
            long userId, SupervisorViewsCollection views)
        {
            Insert(supervisorViewsKey + userId.ToString(), views, false);
        }
        public static Supervisor GetSupervisor(long userId)
        {
            return (Supervisor)Get(supervisorKey + userId.ToString());
        }
        public static void SetSupervisor(long userId, Supervisor user)
        {
            Insert(supervisorKey + userId.ToString(), user, false);
        }
        /// <summary>
        /// SetCSR passes true, whereas SetSupervisor passes false, so single agent records expire
        /// after the TTL and supervisor records do so only in web farm mode.
        /// </summary>
        public static CSR GetCSR(long userId)
        {
            return (CSR)Get(agentKey + userId.ToString());
        }
        public static void SetCSR(long userId, CSR user)
        {
            Insert(agentKey + userId.ToString(), user, true);
        }
        /// <summary>
        /// Keyed by hunt group id, so each group's agent list is stored and expires separately from
        /// the full CSRs collection.
        /// </summary>
        public static AgentCollection GetHuntGroupCSRs(long huntGroupId)
        {
            return (AgentCollection)
                Get(huntGroupAgentsKey + huntGroupId.ToString());
        }
        public static void SetHuntGroupCSRs(
            long huntGroupId, AgentCollection agents)
        {
            Insert(huntGroupAgentsKey + huntGroupId.ToString(), agents, true);
        }
        public static TrunkGroupCollection GetTrunkGroupsSupervisor(long userId)
        {
            return (TrunkGroupCollection)
                Get(trunkGroupsSupervisorSettingsKey + userId.ToString());
        }
        public static void SetTrunkGroupsSupervisor(
            long userId, TrunkGroupCollection trunkGroups)
        {
            Insert(trunkGroupsSupervisorSettingsKey + userId.ToString(), trunkGroups, true);
        }
        public static HuntGroupCollection GetHuntGroupsSupervisor(long userId)
        {
            return (HuntGroupCollection)
                Get(huntGroupsSupervisorSettingsKey + userId.ToString());
        }
        public static void SetHuntGroupsSupervisor(
            long userId, HuntGroupCollection huntGroups)
        {
            Insert(huntGroupsSupervisorSettingsKey + userId.ToString(), huntGroups, true);
        }
        public static HuntGroupCollection GetHuntGroupsAgent(long userId)
        {
            return (HuntGroupCollection)
                Get(huntGroupsAgentSettingsKey + userId.ToString());
        }
        public static void SetHuntGroupsAgent(
            long userId, HuntGroupCollection huntGroups)
        {
            Insert(huntGroupsAgentSettingsKey + userId.ToString(), huntGroups, true);
        }
        /// <summary>
        /// Combined keys put the delimiter between the ids, so user 1 with agent 23 gives
        /// HuntGroupsSupervisor1_23 and user 12 with agent 3 gives HuntGroupsSupervisor12_3;
        /// without it both would read HuntGroupsSupervisor123. The same prefix with no second id
        /// serves GetHuntGroupsSupervisor.
        /// </summary>
        public static HuntGroupCollection GetHuntGroupsSupervisorAgent(
            long userId, long agentId)
        {
            return (HuntGroupCollection)
                Get(huntGroupsSupervisorSettingsKey +
                    userId.ToString() + delimiter + agentId.ToString());
        }
        public static void SetHuntGroupsSupervisorAgent(
            long userId, long agentId, HuntGroupCollection huntGroups)
        {
            Insert(huntGroupsSupervisorSettingsKey +
                   userId.ToString() + delimiter + agentId.ToString(), huntGroups, true);
        
        }
        /// <summary>
        /// Keyed by view id rather than user id, under its own prefix, so a view's hunt groups stay
        /// apart from any user's supervisor or agent lists.
        /// </summary>
        public static HuntGroupCollection GetHuntGroupsView(long viewId)
        {
            return (HuntGroupCollection)
                Get(huntGroupsViewSettingsKey + viewId.ToString());
        }
        public static void SetHuntGroupsView(
            long viewId, HuntGroupCollection huntGroups)
        {
            Insert(huntGroupsViewSettingsKey + viewId.ToString(),
                huntGroups, true);
        }
        /// <summary>
        /// The view id comes first and the user id second, so view 5 for user 9 reads
        /// HuntGroupsView5_9; swapped arguments address a different entry.
        /// </summary>
        public static HuntGroupCollection GetHuntGroupsViewAgent(
            long viewId, long userId)
        {
            return (HuntGroupCollection)
                Get(huntGroupsViewSettingsKey + viewId.ToString() +
                    delimiter + userId.ToString());
        }
        public static void SetHuntGroupsViewAgent(
            long viewId, long userId, HuntGroupCollection huntGroups)
        {
            Insert(huntGroupsViewSettingsKey + viewId.ToString() +
                    delimiter + userId.ToString(), huntGroups, true);
        }
        /// <summary>
        /// The view component is turned into its integer value, so view 3 with a component whose
        /// value is 2 reads StatisticsView3_2.
        /// </summary>
        public static StatisticsCollection GetStatisticsView(
            long viewId, ViewComponent viewComponent)
        {
            StatisticsCollection o = (StatisticsCollection)
                Get(statisticsViewSettingsKey + viewId.ToString() +
                delimiter + ((int)viewComponent).ToString());
            return o;
        }
        /// <summary>
        /// Passes false, unlike the hunt group view setters, so these statistics stay until
        /// replaced unless web farm mode is on.
        /// </summary>
        public static void SetStatisticsView(long viewId, ViewComponent viewComponent, StatisticsCollection statistics)
        {
            Insert(statisticsViewSettingsKey + viewId.ToString() +
                    delimiter + ((int)viewComponent).ToString(), statistics, false);
        }
        public static ViewSettings GetSupervisorViewSettings(long viewId)
        {
            return (ViewSettings)Get(supervisorViewSettingsKey + viewId.ToString());
        }
        public static void SetSupervisorViewSettings(
            long viewId, ViewSettings viewSettings)
        {
            Insert(supervisorViewSettingsKey + viewId.ToString(),
                viewSettings, false);
        }
        /// <summary>
        /// Three-part key of view, component value and statistic id: view 3, component value 2 and
        /// statistic 15 give StatisticParameters3_2_15.
        /// </summary>
        public static StatParameterCollection GetStatisticParameters(
            long viewId, ViewComponent viewComponent, long statId)
        {
            return Get(statisticParametersKey + viewId.ToString() + delimiter +
                ((int)viewComponent).ToString() + delimiter + statId.ToString()) as 
                StatParameterCollection;
        }
        public static void SetStatisticParameters(
            long viewId, ViewComponent viewComponent,
            long statId, StatParameterCollection statisticParameters)
        {
            Insert(statisticParametersKey + viewId.ToString() + delimiter +
                ((int)viewComponent).ToString() + delimiter + statId.ToString(),
                statisticParameters, false);
        }
        /// <summary>
        /// One entry per report id, with no timed expiry unless web farm mode is on.
        /// </summary>
        public static ReportParameters GetStandardReportParameters(long reportId)
        {
            return Get(standardReportParametersKey + 
                reportId.ToString()) as ReportParameters;
        }
        public static void SetStandardReportParameters(
            long reportId, ReportParameters reportParameters)
        {
            Insert(standardReportParametersKey + reportId.ToString(),
                reportParameters, false);
        }
        /// <summary>
        /// The key suffix is the text ReportTargets.ToString returns rather than a numeric id, so
        /// each target type whose text differs gets its own entry.
        /// </summary>
        public static TargetValuesCollection GetReportTargetValues(ReportTargets reportTargetType)
        {
            return Get(reportTargetValuesKey + reportTargetType.ToString()) as TargetValuesCollection;
        }
        public static void SetReportTargetValues(
            ReportTargets reportTargetType, TargetValuesCollection reportTargets)
        {
            Insert(reportTargetValuesKey + reportTargetType.ToString(),
                reportTargets, true);
        }
        /// <summary>
        /// Per-user dashboard layout, inserted with false, so it has no timed expiry outside web
        /// farm mode.
        /// </summary>
        public static DashboardPanesCollection GetDashboardPanes(long userId)
        {
            return (DashboardPanesCollection)
                Get(dashboardPanesKey + userId.ToString());
        }
        public static void SetDashboardPanes(
            long userId, DashboardPanesCollection dashboardPanes)
        {
            Insert(dashboardPanesKey + userId.ToString(),
                dashboardPanes, false);
        }
        /// <summary>
        /// Same per-user keying as the panes, under a separate prefix, so a user's goal and panes
        /// expire and are replaced independently.
        /// </summary>
        public static DashboardGoal GetDashboardGoal(long userId)
        {
            return (DashboardGoal)
                Get(dashboardGoalKey + userId.ToString());
        }
        public static void SetDashboardGoal(
            long userId, DashboardGoal dashboardGoal)
        {
            Insert(dashboardGoalKey + userId.ToString(),
                dashboardGoal, false);
        }

		/// <summary>
		/// Inserts an object into the cache
		/// </summary>
        /// <remarks>
		/// Cache item expiration (time-to-live) is based on two application settings.  They are:
		///		GlobalCacheTTLMins: Timeout TTL.  The item will invalidate at the specified value after its creation
        ///		GlobalCacheWebFarmEnabled: Flag to enable a webfarm scenario (see below for details)
        ///		
        ///		externalChanges: Uses a brute force type approach to reloading the cache in a web farm environment
        ///		If set to true, the expiration of the item depends only on the timeout value above (m_timeoutMins).
        ///		If neither the flag nor the web farm setting is set, the item never expires.
		/// </remarks>
		/// <param name="key">The key for the item</param>
		/// <param name="value">The object to store</param>
		/// <param name="externalChanges">Flag indicating that the cached item in a web farm scenario
		/// could be changed externally to the web server process</param>
        private static void Insert(string key, object value, bool externalChanges)
        {
			// Clearing first means a null value leaves no entry at all, so assigning null through
			// any property or Set method drops that single item from the cache.
			Remove(key);

            if (value != null)
            {
				DateTime expiry;

				// Items that may be changed externally, or all items in web farm mode, expire after the timeout;
				// all others get an absolute time that never expires.
				// This is basically the global cache's way of ensuring that it doesn't provide the end consumer 
				// with inconsistent data in a webfarm environment
				if (externalChanges || m_webFarmModeEnabled)
				{
					// DateTime.Now is local time; with a TTL of 5, an item inserted at 14:00 gets
					// 14:05 and reads as null after that.
					expiry = DateTime.Now.AddMinutes(m_timeoutMins);
				}
				else
				{
					// An absolute expiry of DateTime.MaxValue is never reached, so the entry
					// remains until it is replaced, removed or scavenged.
					expiry = DateTime.MaxValue;
				} 

                // Low priority makes the entry an early candidate when the cache manager scavenges
                // to stay within its configured size. A null refresh action means nothing is
                // called back when the entry leaves the cache.
                m_cacheManager.Add(key, value, CacheItemPriority.Low, null, new AbsoluteTime(expiry));
            }
        }

		/// <summary>
		/// Gets an object from the cache
		/// </summary>
		/// <param name="key">Key for the item</param>
		/// <returns>Object referenced by the key; returns null if the cahce currently holds no value with the specified key</returns>
		private static object Get(string key)
		{
			// Returns null for a key with no live value, so every typed accessor yields null on a
			// miss. Insert never stores null, so a null result always means a miss.
			return m_cacheManager.GetData(key);
		}

		/// <summary>
		/// Removes an item from the cache explicitly
		/// </summary>
		/// <param name="key">The key for the entry being removed</param>
		private static void Remove(string key)
		{
            // Removes the key only when Get finds a live value, so removing a key that is absent
            // or already expired does nothing.
            if (Get(key) != null)
            {
                m_cacheManager.Remove(key);
            }
		}
    }
}
