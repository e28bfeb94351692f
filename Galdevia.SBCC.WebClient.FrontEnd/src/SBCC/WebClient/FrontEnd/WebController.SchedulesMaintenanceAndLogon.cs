/*
 * Static controller methods that forward page requests to the historical reporting, custom
 * reporting and management service managers, log each outcome, and turn a ServiceException into
 * either a forced logoff or an error report. Callers get a default value on failure (null, -1, 0
 * or an empty list), so they must check the result rather than expect an exception. Maintenance
 * tasks are cached in GlobalCache.MaintenanceTasks: GetMaintenanceTasks fills the cache, and the
 * set and delete methods edit it under m_syncCacheHistoric after each successful service write.
 * Logon stores the password hash in SessionState, which later calls read back, and ChangePassword
 * checks the old password by running Logon first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;


using HttpContext = System.Web.HttpContext;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal static partial class WebController
    {

        #region Historical Reporting Web Methods

/// <summary>
/// Returns the service's list, or null when the service returns null or throws a ServiceException;
/// the count is logged only for a non-null list.
/// </summary>
public static List<LastRunReport> GetAllLastRunTasks()
{
    // Stays null when the service call throws, so callers must handle a null result.
    List<LastRunReport> lastReport = null;


    try
    {
        lastReport = HistoricalReportManager.GetAllLastRunTasks();
        if (null != lastReport)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetAllLastRunTasks successful", "Count", lastReport.Count);
        }
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            // NotAvailable and NotAuthorized are handled alike: an Information entry is written,
            // then the session is logged off with the same localized message. Global.Logoff takes
            // the current HTTP request and response, so this path depends on HttpContext.Current.
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetAllLastRunTasks failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                // Every other exception type is logged at Error level with its full text and
                // passed to ReportError, and the method returns null.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }
    return lastReport;
}


/// <summary>
/// Gets the report connection active size.
/// </summary>
/// <returns></returns>
public static int GetReportConnectionActiveSize()
{

    // -1 remains the result when the service throws, which sets a failure apart from a reported
    // size of 0.
    int retVal = -1;




    try
    {
        retVal = HistoricalReportManager.GetReportConnectionActiveSize();
        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetReportConnectionActiveSize successful", "Size", retVal);

    }
    catch (ServiceException exc)
    {
        // The switch has only a default branch, so every ServiceException type, NotAuthorized
        // included, is logged and reported here instead of logging the user off.
        switch (exc.Type)
        {
            default:
                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return retVal;
}


/// <summary>
/// Gets the report connection queue size.
/// </summary>
/// <returns></returns>
public static int GetReportConnectionQueueSize()
{

    // As in the active-size method, -1 is returned when the service call throws.
    int retVal = -1;




    try
    {
        retVal = HistoricalReportManager.GetReportConnectionQueueSize();
        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetReportConnectionQueueSize successful", "Size", retVal);

    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            default:
                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return retVal;
}


/// <summary>
/// Fetches the schedule for one report id and returns null when the service returns nothing or
/// throws.
/// </summary>
public static ScheduledReport GetScheduleProperties(int reportId)
{

    ScheduledReport scheduleReport = null;

    try
    {
        scheduleReport = HistoricalReportManager.GetScheduleProperties(reportId);
        if (null != scheduleReport)
        {
            // The Verbose entry records both the requested id and the parameter id read from the
            // returned object.
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetScheduleProperties successful", "ReportId", reportId, "ReportParameterId", scheduleReport.ReportParamaterID);
        }
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetScheduleProperties failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return scheduleReport;

}


/// <summary>
/// Success and failure both return normally; a failure shows only through the logoff or through
/// ReportError.
/// </summary>
public static void UpdateScheduleProperties(ScheduledReport reportSchedule)
{
    try
    {
        HistoricalReportManager.UpdateScheduleProperties(reportSchedule);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateScheduleProperties successful", "ScheduledReportId", reportSchedule.ScheduledReportID);
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateScheduleProperties failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }
}


/// <summary>
/// Cache-first lookup: the service is called only when GlobalCache.MaintenanceTasks is null.
/// </summary>
public static MaintenanceTasksCollection GetMaintenanceTasks()
{
    MaintenanceTasksCollection maintenaceTasks = null;

    try
    {        
        // A cached collection is returned as the same instance every caller shares. Edits made
        // later by SetMaintenanceProperties and DeleteMaintenance therefore show up in collections
        // already handed out.
        if ( null != GlobalCache.MaintenanceTasks )
        {
            maintenaceTasks = GlobalCache.MaintenanceTasks;
        }
        else
        {

            // On a miss, the service result is wrapped in a new collection and published under
            // m_syncCacheHistoric. The write methods take that same lock when they edit the cache.
            maintenaceTasks = new MaintenanceTasksCollection(HistoricalReportManager.GetMaintenanceTasks());
            lock (m_syncCacheHistoric)
            {
                GlobalCache.MaintenanceTasks = maintenaceTasks;
            }

            // Logged only on the miss path; a cache hit writes no entry.
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetMaintenanceTasks successful", "Count", maintenaceTasks.Count);
        }

    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            // Any failure is logged and reported. The cache stays null and the method returns
            // null, so the next call asks the service again.
            default:
                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }
    return maintenaceTasks;
}

/// <summary>
/// Looks the task up by id in the cache and loads the cache first when it is empty.
/// </summary>
public static MaintenanceTask GetMaintenanceProperties(int taskId)
{
    MaintenanceTask maintenceProps = null;



    try
    {                
        if ( null != GlobalCache.MaintenanceTasks )
        {
            maintenceProps = GlobalCache.MaintenanceTasks.Find(taskId);
        }
        else
        {
            // The return value is ignored because the call is made to fill
            // GlobalCache.MaintenanceTasks. If loading failed, the cache is still null, the
            // recheck is skipped and the result stays null.
            GetMaintenanceTasks();
            if (null != GlobalCache.MaintenanceTasks)
            {
                maintenceProps = GlobalCache.MaintenanceTasks.Find(taskId);
            }
        }

        // The result is null both when the id is not cached and when loading failed; neither case
        // is logged.
        if (null != maintenceProps)
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetMaintenanceProperties successful", "TaskId", taskId);
        }
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetMaintenanceProperties failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return maintenceProps;
}


/// <summary>
/// Saves the task through the service and returns the id the service assigns, or 0 when the call
/// throws.
/// </summary>
public static int SetMaintenanceProperties(MaintenanceTask maintenanceTask, bool defaultTasks)
{

    int taskId = 0;    

    try
    {

        // With defaultTasks true, the overload is called with the current user's name and the hash
        // that Logon stored in SessionState; with false, only the task is passed.
        if (defaultTasks)
        {
            taskId = HistoricalReportManager.SetMaintenanceProperties(HttpContext.Current.User.Identity.Name, SessionState.PasswordHash, maintenanceTask);
        }
        else
        {
            taskId = HistoricalReportManager.SetMaintenanceProperties(maintenanceTask);
        }

        // The returned id is written into the caller's object before caching, so the cache entry
        // and the caller hold the same object. For example, a new task with TaskID 0 that the
        // service saves as 17 gets TaskID 17; FindIndex(17) then finds nothing and the task is
        // appended.
        maintenanceTask.TaskID = taskId;

        lock (m_syncCacheHistoric)
        {
            // When the cache has not been loaded yet, nothing is added; the next
            // GetMaintenanceTasks call builds the cache from the service.
            if (null != GlobalCache.MaintenanceTasks)
            {
                // The cache is matched on the id the service returned, which is now held by the
                // passed object. An existing entry is replaced, and otherwise the task is
                // appended.
                int index = GlobalCache.MaintenanceTasks.FindIndex(maintenanceTask.TaskID);
                if (-1 != index)
                {
                    GlobalCache.MaintenanceTasks[index] = maintenanceTask;
                }
                else
                {
                    GlobalCache.MaintenanceTasks.Add(maintenanceTask);
                }
            }
        }

        LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetMaintenanceProperties successful", "TaskID", maintenanceTask.TaskID);
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "SetMaintenanceProperties failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }
    // Returns 0 when the service call threw, because the assignment to taskId never ran.
    return taskId;
}


/// <summary>
/// The service delete runs first, and the cached entry is removed only after that call returns.
/// When the delete throws, the cache is left unchanged.
/// </summary>
public static void DeleteMaintenance(int taskId)
{
    try
    {
        HistoricalReportManager.DeleteMaintenance(taskId);
        // Also update the cached data
        lock (m_syncCacheHistoric)
        {
            if (null != GlobalCache.MaintenanceTasks)
            {
                // FindIndex returns -1 when the id is not cached, and then the removal is skipped.
                int index = GlobalCache.MaintenanceTasks.FindIndex(taskId);
                if (-1 != index)
                {
                    GlobalCache.MaintenanceTasks.RemoveAt(index);
                }
            }
        }

        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteMaintenance successful", "TaskID", taskId);
        
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry( TraceEventType.Information, "DeleteMaintenance failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry( TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

}

/// <summary>
/// Same as the overload above, except that the caller supplies the credentials passed to the
/// service; the cache update is identical.
/// </summary>
public static void DeleteMaintenance(string username, SecureString hashedPassword, int taskId)
{
    try
    {
        HistoricalReportManager.DeleteMaintenance(username, hashedPassword, taskId);
        // Also update the cached data
        lock (m_syncCacheHistoric)
        {
            if (null != GlobalCache.MaintenanceTasks)
            {
                int index = GlobalCache.MaintenanceTasks.FindIndex(taskId);
                if (-1 != index)
                {
                    GlobalCache.MaintenanceTasks.RemoveAt(index);
                }
            }
        }

        LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteMaintenance successful", "TaskID", taskId);

    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "DeleteMaintenance failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

}

public static List<CLI> GetCLIs(string username, SecureString hashedPassword, CLIParameters reportParameters)
{
    // Starts as an empty list, so a failed call gives the caller an empty list instead of null.
    List<CLI> retVal = new List<CLI>();
    try
    {
        retVal = HistoricalReportManager.GetCLIs(username, hashedPassword, reportParameters);
        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCLIs successful", "Count", retVal.Count);
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            case ServiceException.ServiceExceptionType.NotAvailable:
            case ServiceException.ServiceExceptionType.NotAuthorized:

                LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetCLIs failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                break;
            default:

                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return retVal;
}




        #endregion





        #region Custom Reporting Web Methods

        // Decided that the IE 8 don't support PDF in iframe case
    #region Report rendering

public static string RegisterReportForRendering(string reportPath, StandardParameters parameters, StatisticGroups groups, string exportPath, int supervisorID, string reportTitle, string baseReportTitle, bool inlineRendering)
{
    // HTML rendering is chosen for Internet Explorer 8 or 9, or whenever inlineRendering is set.
    // For example, Chrome with inlineRendering false yields false, while Internet Explorer 8 with
    // false yields true.
    bool isHtmlReport = false;
    BrowserSupportChecker.BrowserType browserType = BrowserSupportChecker.GetBrowserType(HttpContext.Current.Request.Browser);

    if (BrowserSupportChecker.BrowserType.InternetExplorer9 == browserType || BrowserSupportChecker.BrowserType.InternetExplorer8 == browserType || inlineRendering)
    {
        isHtmlReport = true;
    }

    // Unlike the reporting methods above, this method and the pass-throughs below have no
    // try/catch, so any exception from CustomReportingServiceManager reaches the caller.
    return CustomReportingServiceManager.RegisterReportForRendering(reportPath, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, isHtmlReport);
}

public static void InitializeCustomReporting()
{
    CustomReportingServiceManager.Initialize();
}


// Methods for the single iframe case
/// <summary>
/// Get the Url that can be used to render a custom report.
/// </summary>
/// <returns></returns>
public static string GetCustomReportingRenderURL()
{
    return (CustomReportingServiceManager.GetCustomReportingRenderURL());
}


/// <summary>
/// Cancels the report rendering associated with the registration key.
/// </summary>
/// <param name="registrationKey"></param>
public static void CancelReportRendering(string registrationKey)
{
    CustomReportingServiceManager.CancelReportRendering(registrationKey);
}
    #endregion Report rendering    

        #endregion

        #region ManagementService Web Methods

        // WebController BEGIN - REGION1 - Login/logoff methods
/// <summary>
/// Logon to the max service
/// </summary>
/// <param name="username"></param>        
/// <param name="securePasswordHash"></param>
/// <param name="failureCounter"></param>
/// <param name="failureText"></param>
/// <returns></returns>
public static UserBase Logon(string username, SecureString securePasswordHash, LoginFailureCounter failureCounter, out string failureText)
{

    // Roles are fetched first, and only when that succeeds is the hash stored and the historical
    // manager updated. A failed logon leaves SessionState.PasswordHash unchanged.
    UserBase user = null;
    failureText = string.Empty;

    try
    {

        user = ManagementServiceManager.GetLoginRoles(username, securePasswordHash);
        // This stored hash is what SetMaintenanceProperties later reads when defaultTasks is true.
        SessionState.PasswordHash = securePasswordHash;
        HistoricalReportManager.ChangePassword(username, SessionState.PasswordHash);
        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetLoginRoles successful", "Username", username);
    }
    catch (ServiceException exc)
    {
        switch (exc.Type)
        {
            // Indicates the supplied credentials were invalid.
            case ServiceException.ServiceExceptionType.NotAuthorized:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_4");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_4"));
                // A null counter is accepted. ChangePassword passes null, so a failed old-password
                // check there is not counted; only NotAuthorized increments the counter.
                if (null != failureCounter)
                {
                    failureCounter.Increase();
                }
                break;

            // Indicates password was disabled administratively. 
            case ServiceException.ServiceExceptionType.NotAvailable:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_9");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_9"));
                break;

            // Indicates the serverr did not recognize the supplied login.
            case ServiceException.ServiceExceptionType.SessionExpired:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                break;
            // For unrecognized types failureText stays empty, so the caller gets a null user with
            // no failure message.
            default:

                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    // Null on any failure; failureText is set only for NotAuthorized, NotAvailable and
    // SessionExpired.
    return user;
}

/// <summary>
/// Recover a user's session data
/// </summary>
/// <param name="existingSessionId"></param>        
/// <param name="failureText"></param>
/// <returns></returns>
public static UserBase Logon(string existingSessionId, out string failureText)
{

    UserBase user = null;
    failureText = string.Empty;
    // Empty until a recovered user is known, so log entries for failures thrown by RecoverSession
    // carry an empty username.
    string username = string.Empty;

    try
    {
        user = ManagementServiceManager.RecoverSession(existingSessionId);

        if (null != user)
        {
            username = user.Username;
            // The hash is rebuilt as a SecureString from the Password of the recovered user and
            // then passed to the historical manager, as in the credential logon.
            SessionState.PasswordHash = SecurityCommon.CreateSecureString(user.Password);
            HistoricalReportManager.ChangePassword(username, SessionState.PasswordHash);
            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetLoginRoles successful", "Username", username);
        }
        else
        {
            // A null result without an exception is treated as a failed recovery and gets its own
            // warning text.
            failureText = LocalizationHelper.GetStringResource("WARNING_MESSAGE_16");
        }

    }
    catch (ServiceException exc)
    {
        // Uses the same failure texts as the credential logon, but no failure counter is involved.
        switch (exc.Type)
        {
            // Indicates the supplied credentials were invalid.
            case ServiceException.ServiceExceptionType.NotAuthorized:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_4");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_4"));
                break;

            // Indicates password was disabled administratively. 
            case ServiceException.ServiceExceptionType.NotAvailable:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_9");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_9"));
                break;

            // Indicates the serverr did not recognize the supplied login.
            case ServiceException.ServiceExceptionType.SessionExpired:
                failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2");
                LoggingManager.Instance.AddEntry( TraceEventType.Information, "GetLoginRoles failed", "Username", username, "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                break;
            default:

                LoggingManager.Instance.AddEntry(TraceEventType.Error, exc.ToString());
                ReportError(exc);
                break;
        }
    }

    return user;
}


// WebController END - REGION1 - Login/logoff methods


/// <summary>
/// Change the current uses password
/// </summary>
/// <param name="newHashedPassword"></param>
/// <param name="existingPassword"></param>
/// <param name="failureText"></param>
/// <returns></returns>
public static bool ChangePassword(SecureString newHashedPassword, SecureString existingPassword, out string failureText)
{
    // Checks the existing password by running a full Logon for the current identity name with a
    // null counter. A successful check also stores existingPassword in SessionState.PasswordHash
    // as a side effect.
    UserBase user = Logon(HttpContext.Current.User.Identity.Name, existingPassword, null, out failureText);

    if (null != user)
    {
        // Calls the two-parameter ChangePassword overload; its result and failureText replace
        // those from the logon check.
        return ChangePassword(newHashedPassword, out failureText);
    }

    // False when the check fails; failureText then holds whatever Logon set, which is empty for
    // unrecognized exception types.
    return false;
}
        #endregion

    }




}
