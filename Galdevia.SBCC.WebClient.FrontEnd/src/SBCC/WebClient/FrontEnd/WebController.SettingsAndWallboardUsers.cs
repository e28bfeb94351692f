/*
 * Front-end controller methods that read and change management-service data for the settings and
 * wallboard-user pages, keeping lookup lists and system settings in the shared GlobalCache.
 * Statistic lookups, the alarm subset of statistics and agent activities are fetched from
 * ManagementServiceManager once, stored in the cache under the m_syncCacheManagement lock, and
 * served from memory after that. When display is true, callers get a deep clone whose names are
 * swapped for localized text, so the cached copy keeps its resource keys. System settings load
 * lazily on first read and are patched in place on write. Deleting a wallboard user drops the
 * cached wallboards. Service failures are caught as ServiceException: in most methods
 * authentication errors log the user off the current HTTP request, other errors are logged and
 * passed to ReportError, and the method returns its default value.
 */
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Web;
    using Galdevia.SBCC.Diagnostics;
    using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.ServiceAgents;
    using Galdevia.SBCC.WebClient.ServiceAgents.managementService; 
    using WallboardDefinitionManager = Galdevia.SBCC.Wallboard.BusinessLogic.WallboardDefinitionManager;

    internal static partial class WebController
    {
        /// <summary>
        /// Returns the statistics that belong to the hunt group, CSR and System groups at once and
        /// also have alarms. The filtered list is built from the full statistic lookup and cached
        /// in GlobalCache.HuntGroupAgentSystemAlarmStatistics, so the filter runs only while that
        /// cache entry is null.
        /// </summary>
        public static StatisticsCollection ListAllHuntGroupAgentSystemAlarmStatistics(Boolean display)
        {
            // Stays as an empty collection when the service call throws, so callers get an empty
            // list rather than null.
            StatisticsCollection collection = new StatisticsCollection();

            try
            {
                // A cached subset is returned as is, even an empty one, because an empty
                // collection is still non-null.
                if (GlobalCache.HuntGroupAgentSystemAlarmStatistics != null)
                {
                    collection = GlobalCache.HuntGroupAgentSystemAlarmStatistics;
                }
                else
                {
                    // The full statistic lookup is shared with ListAllStatistics. It is fetched
                    // here only when neither method has filled it yet, so both methods reuse a
                    // single service call.
                    if (GlobalCache.Statistics == null)
                    {
                        collection = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                        lock (m_syncCacheManagement)
                        {
                            GlobalCache.Statistics = collection;
                        }

                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllHuntGroupAgentSystemStatistics successful", "Count", collection.Count);
                    }
                    // The filter runs under the same lock that guards cache writes, so the subset
                    // is built from, and published into, the cache while no other writer holds the
                    // lock.
                    lock (m_syncCacheManagement)
                    {
                        StatisticsCollection hgAgentSysAlarmStats = new StatisticsCollection();

                        foreach (StatLookup stat in GlobalCache.Statistics)
                        {
                            // A statistic passes only if all three flags are set in its StatGroup
                            // and HasAlarms is true. For example, a stat tagged HuntGroup and CSR
                            // but not System fails the third test and is left out.
                            if ((StatGroup.HuntGroup == (stat.StatGroup & StatGroup.HuntGroup))
                                && (StatGroup.CSR == (stat.StatGroup & StatGroup.CSR))
                                && (StatGroup.System == (stat.StatGroup & StatGroup.System))
                                && stat.HasAlarms == true)
                            {
                                hgAgentSysAlarmStats.Add(stat);
                            }
                        }

                        // Caching the subset lets later calls skip both the fetch and the loop.
                        GlobalCache.HuntGroupAgentSystemAlarmStatistics = hgAgentSysAlarmStats;
                        collection = hgAgentSysAlarmStats;
                    }
                }

                if (display)
                {
                    // Localization overwrites StatName on each item, so it must run on a clone.
                    // When display is false, the caller receives the cached instance itself and
                    // must not modify it.
                    collection = collection.DeepClone(); // Get a deep copy of the collection so that we don't tamper the original
                    foreach (StatLookup item in collection)
                    {
                        // StatName holds a resource key, which is replaced here by its localized
                        // text.
                        item.StatName = LocalizationHelper.GetStringResource(item.StatName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                // Authentication problems end the session. Every other service error is logged and
                // reported, and the user stays logged in.
                switch (ex.Type)
                {
                    // Expired and failed authentication share the CONTROLLER_ERROR_1 message for
                    // both the log entry and the logoff reason.
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupAgentSystemStatistics failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;  
                    // A missing authentication uses the CONTROLLER_ERROR_2 message instead.
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllHuntGroupAgentSystemStatistics failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // For other service errors the log entry holds the full exception text, and
                    // ReportError receives the exception.
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }

            // Returns the cached, cloned or empty collection, depending on which path ran.
            return collection;
        }

        /// <summary>
        /// Returns the full statistic lookup, fetching and caching it on first use.
        /// displayStatisticId limits localization: 0 localizes every item, and any other value
        /// localizes only the item with that StatId.
        /// </summary>
        public static StatisticsCollection ListAllStatistics(Boolean display, int displayStatisticId = 0)
        {
            StatisticsCollection collection = new StatisticsCollection();

            try
            {
                // On a cache hit no service call is made and no log entry is written.
                if (GlobalCache.Statistics != null)
                {
                    collection = GlobalCache.Statistics;
                }
                else
                {
                    // The fetched list is published to GlobalCache.Statistics, which
                    // ListAllHuntGroupAgentSystemAlarmStatistics also reads.
                    collection = new StatisticsCollection(ManagementServiceManager.GetStatLookup());

                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.Statistics = collection;
                    }

                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllStatistics successful", "Count", collection.Count);
                }

                if (display)
                {
                    // Even with a nonzero displayStatisticId the whole collection is cloned and
                    // returned, not just the one matching item.
                    collection = collection.DeepClone(); // Get a deep copy of the collection so that we don't tamper the original
                    foreach (StatLookup item in collection)
                    {
                        // Example: with displayStatisticId 5, only the item whose StatId is 5 gets
                        // localized text. Every other clone keeps its raw resource key as
                        // StatName.
                        if (displayStatisticId == 0 || item.StatId == displayStatisticId)
                            item.StatName = LocalizationHelper.GetStringResource(item.StatName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllStatistics failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllStatistics failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }

            return collection;
        }

        /// <summary>
        /// Returns the agent activity list, fetched once and then served from
        /// GlobalCache.AgentActivities. With display set, it returns a deep clone whose activity
        /// names are localized.
        /// </summary>
        public static ActivityCollection ListAllCSRActivities(Boolean display)
        {
            ActivityCollection collection = new ActivityCollection();

            try
            {
                if (GlobalCache.AgentActivities != null)
                {
                    collection = GlobalCache.AgentActivities;
                }
                else
                {
                    // The collection is built from the service result and cached outside any
                    // filtering, so every later call sees the same full list.
                    collection = new ActivityCollection(ManagementServiceManager.ListAllCSRActivities());

                    lock (m_syncCacheManagement)
                    {
                        GlobalCache.AgentActivities = collection;
                    }

                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllCSRActivities successful", "Count", collection.Count);
                }

                if (display)
                {
                    collection = collection.DeepClone(); // Get a deep copy of the collection so that we don't tamper the original
                    // The collection is read through Values, so each activity value is localized,
                    // whatever key it is stored under.
                    foreach (Activity item in collection.Values)
                    {
                        item.ActivityName = LocalizationHelper.GetStringResource(item.ActivityName);
                    }
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllCSRActivities failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllCSRActivities failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }

            return collection;
        }

        /// <summary>
        /// Fetches the monitoring alarms from the service on every call. Unlike the lookups above,
        /// nothing is cached.
        /// </summary>
        public static List<MonitorAlarm> ListAllMonitoringAlarms()
        {
            // This empty list is returned when the service throws.
            List<MonitorAlarm> collection = new List<MonitorAlarm>();

            try
            {
                collection = ManagementServiceManager.GetMonitoringAlarms();

                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetMonitoringAlarms successful", "Count", collection.Count);
            }
            catch (ServiceException ex)
            {
                ServiceException.ServiceExceptionType type = ex.Type;
                // Every service error type, including authentication ones, is logged and reported
                // here without logging the user off.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                ReportError(ex);
            }

            return collection;
        }

        /// <summary>
        /// Reads the database version straight from the service on each call. Returns null when the
        /// service throws, so callers must handle null.
        /// </summary>
        public static String GetDatabaseVersion()
        {
            String dbVersion = null;

            try
            {
                dbVersion = ManagementServiceManager.GetDatabaseVersion();
                // The version string itself is written to the verbose log.
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetDatabaseVersion successful", "Version", dbVersion);
            }
            catch (ServiceException ex)
            {
                ServiceException.ServiceExceptionType type = ex.Type;
                LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                ReportError(ex);
            }

            return dbVersion;
        }

        /// <summary>
        /// Same pattern as GetDatabaseVersion, but for the schema version: no caching, and null on
        /// any service error.
        /// </summary>
        public static String GetSchemaVersion()
        {
            String schemaVersion = null;

            try
            {
                schemaVersion = ManagementServiceManager.GetSchemaVersion();
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetSchemaVersion successful", "Version", schemaVersion);
            }
            catch (ServiceException ex)
            {
                ServiceException.ServiceExceptionType type = ex.Type;
                LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                ReportError(ex);
            }

            return schemaVersion;
        }

        /// <summary>
        /// Looks up one system setting by name. Returns null both when the name is missing and when
        /// loading fails, so null does not tell the two cases apart.
        /// </summary>
        public static String GetSystemSettingRaw(String name)
        {
            String settingValue = null;

            try
            {
                // All settings are loaded in one service call on first use and kept in
                // GlobalCache.SystemSettings. Later reads and writes work against that collection.
                if (GlobalCache.SystemSettings == null)
                {
                    GlobalCache.SystemSettings = new SystemSettingsCollection(ManagementServiceManager.GetSystemSettings());
                }

                // Find returns null for an unknown name, which leads to the Information log entry
                // below rather than an error.
                SystemSetting setting = GlobalCache.SystemSettings.Find(name);
                if (setting != null)
                {
                    settingValue = setting.SettingValue;
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetSystemSetting successful", "Name", name, "Value", settingValue);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetSystemSetting failed", "Name", name);
                }
            }
            catch (ServiceException ex)
            {
                // Errors in loading the settings are reported without logoff, and settingValue
                // stays null.
                ServiceException.ServiceExceptionType type = ex.Type;
                LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                ReportError(ex);
            }

            return settingValue;
        }

        /// <summary>
        /// Wraps GetSystemSettingRaw for callers that want a string they never need to null-check.
        /// </summary>
        public static String GetSystemSetting(String name)
        {
            // A missing setting and one stored as an empty string both come back as String.Empty.
            // Use GetSystemSettingRaw when the difference matters.
            String settingValue = WebController.GetSystemSettingRaw(name);
            if (settingValue == null)
            {
                // if the system setting does not exist, return an empty string...
                settingValue = String.Empty;
            }

            return settingValue;
        }

        /// <summary>
        /// Writes a setting through the service, then mirrors the change into the cached settings.
        /// </summary>
        public static void SetSystemSetting(String name, String value)
        {
            try
            {
                // The service is called first. If it throws, the cache update below is skipped, so
                // the cache never holds a value the service rejected.
                ManagementServiceManager.SetSystemSetting(name, value);

                // If the settings were never loaded, there is nothing to patch. The next
                // GetSystemSettingRaw call loads the new value from the service.
                if (GlobalCache.SystemSettings != null)
                {
                    GlobalCache.SystemSettings.Set(name, value);
                }
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetSystemSetting successful", "Name", name, "Value", value);
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetSystemSetting failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetSystemSetting failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }
        }


        /// <summary>
        /// Creates a wallboard user and then, in order, a supervisor view and a default wallboard
        /// definition for that user. Returns true only when all three steps succeed. On known
        /// failures, failureText carries a localized message for the UI.
        /// </summary>
        public static Boolean CreateWallboardUser(WallboardUser wallboardUser, out String failureText)
        {
            Boolean resultCode = false;
            // failureText stays empty for authentication errors and for unhandled error types, so
            // an empty text with a false result means no user-facing reason was set.
            failureText = String.Empty;

            //Get the default wallboard definition from BL with no users info
            string definition = WallboardDefinitionManager.CreateDefaultDefinition();

            // The default definition is built before this try, so a failure there is not handled
            // by the ServiceException catch. The same definition text is reused in the recovery
            // branch below.
            try
            {
                // The response supplies the new user's id, which the view and the definition both
                // need, so this call must come first.
                WallboardUserResponse response = ManagementServiceManager.CreateWallboardUser(wallboardUser);

                // The view takes the username as its name and the new user id as its SupervisorId.
                var supervisorView = new SupervisorView();
                supervisorView.Name = wallboardUser.Username;
                supervisorView.SupervisorId = response.WallboardUserId;
                // The view response supplies the ViewId that links the definition to this view.
                var viewResponse = ManagementServiceManager.CreateSupervisorView(supervisorView);
                
                //Create a default wallboard definition 
                CreateWallboardDefinition(new WallboardDefinition()
                { WallboardName = wallboardUser.Username, UserId = response.WallboardUserId, ViewId = viewResponse.ViewId, Definition = definition });

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser successful", "Id", response.WallboardUserId);
                // Set only after the user, view and definition were all created without a
                // ServiceException.
                resultCode = true;
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // Account limit reached: only a message is produced, and nothing else is
                    // created.
                    case ServiceException.ServiceExceptionType.UserMaxAccountsOverride:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    case ServiceException.ServiceExceptionType.InvalidPasswordLength:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_12");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_12"));
                        break;
                    // Both cases assume the user may already exist. Each sets its own message,
                    // then tries to create the view and definition for the existing user. The
                    // method still returns false.
                    case ServiceException.ServiceExceptionType.UserNameNonUnique:
                    case ServiceException.ServiceExceptionType.InstantiateSupervisorViewFailed:
                        if (ex.Type.Equals(ServiceException.ServiceExceptionType.UserNameNonUnique))
                        {
                            failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_7");
                        }
                        else
                        {
                            failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_11");
                        }
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason", failureText);

                        // The user is matched by exact, case-sensitive equality of Username.
                        // Exceptions thrown by these calls inside the catch block are not caught
                        // by it and propagate to the caller.
                        List<UserBase> listUsers = ManagementServiceManager.ListAllWallboardUsers();
                        UserBase user = listUsers.Find(u => u.Username == wallboardUser.Username);

                        // A found user supplies its own UserId in place of the id a successful
                        // create would have returned.
                        if (user != null)
                        {
                            //Create the default wallboard definition and supervisor view with the right wallboard user id 
                            var supervisorView = new SupervisorView();
                            supervisorView.Name = wallboardUser.Username;
                            supervisorView.SupervisorId = user.UserId;
                            var viewResponse = ManagementServiceManager.CreateSupervisorView(supervisorView);

                            //Create a default wallboard definition 
                            CreateWallboardDefinition(new WallboardDefinition()
                            { WallboardName = wallboardUser.Username, UserId = user.UserId, ViewId = viewResponse.ViewId, Definition = definition });
                        }
                        else
                        {
                            // No matching user means no view or definition is created. Only a
                            // warning is logged, on top of the failure message already set.
                            LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                "Wallboard user was not found in collection for view creation");
                        }
                        break;
                    // The real-time statistics block without an agent gets its own message,
                    // CONTROLLER_ERROR_13.
                    case ServiceException.ServiceExceptionType.RealTimeStatsBlockNoAgent:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_13");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardUser failed", "Reason",
                            LocalizationHelper.GetStringResource("CONTROLLER_ERROR_13"));
                        break;
                    // Unrecognized errors are reported, and failureText stays empty.
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }

            return resultCode;
        }

        /// <summary>
        /// Deletes a wallboard user by id and, on success, invalidates the cached wallboards.
        /// </summary>
        public static void DeleteWallboardUser(int userId)
        {
            try
            {
                // Only UserId is set on the request object, since the id alone identifies the user
                // to delete.
                ManagementServiceManager.DeleteWallboardUser(new WallboardUser { UserId = userId });

                lock (m_syncCacheManagement)
                {
                    // Nulling the cache forces the next reader to reload the wallboards, so the
                    // deleted user's wallboard no longer shows. The cache is cleared only after
                    // the service call succeeded.
                    GlobalCache.Wallboards = null;
                }
                    
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteWallboardUser successful", "UserId", userId);
            }
            catch (ServiceException ex)
            {
                // When the delete fails, GlobalCache.Wallboards is left as it was.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.AuthenticationExpired:
                    case ServiceException.ServiceExceptionType.AuthenticationFailed:
                        // Unlike the other log entries in this method, the expired and failed case
                        // also records the user id.
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteWallboardUser failed", "UserId", userId, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.AuthenticationRequired:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteWallboardUser failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        // invalid authentication cookie...proceed to logoff the current authenticated user...
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, Convert.ToString(ex));
                        ReportError(ex);
                        break;
                }
            }
        }
    }
}
