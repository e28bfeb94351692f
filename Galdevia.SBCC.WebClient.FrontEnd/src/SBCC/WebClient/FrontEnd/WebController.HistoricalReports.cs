/*
 * Wraps the historical reporting operations of HistoricalReportManager for the web front end. Each
 * public method calls at most one manager operation, sometimes adding the user's id, name or
 * password hash from SessionState or the current HttpContext, and writes a LoggingManager entry. A
 * caught ServiceException becomes a default return value: in all methods but
 * CancelReportFileContent, Authentication and Authorization failures log the user off through
 * Global.Logoff, and other failures go to ReportError, or to ReportErrorChild for the two
 * report-fetching methods when childWindow is set. Target values, target filters and the report
 * list are kept in GlobalCache, and only the cache writes are locked on m_syncCacheHistoric. Only
 * target values are deep-cloned before they are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Security;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    #region WebController class

    /// <summary>
    /// WebController class
    /// </summary>
    internal static partial class WebController
    {
        #region GetAllSupervisors method

        /// <summary>
        /// Fetches the supervisor list for the session's UserId on every call, with no caching.
        /// When a ServiceException is caught it returns an empty collection, not null, so callers
        /// can bind the result without a null check.
        /// </summary>
        public static TargetValuesCollection GetAllSupervisors()
        {
            // The empty collection built here is the result whenever the service call throws a
            // ServiceException.
            TargetValuesCollection supervisorList = new TargetValuesCollection();
            try
            {
                // The manager's result is wrapped in a new TargetValuesCollection, and the log
                // entry records the user id and the number of entries that came back.
                supervisorList = new TargetValuesCollection(HistoricalReportManager.GetAllSupervisors(SessionState.UserId));
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Verbose,
                    "GetAllSupervisors successful",
                    "UserId", SessionState.UserId,
                    "Count", supervisorList.Count);
            }
            catch (ServiceException ex)
            {
                // Only ServiceException is caught, so any other exception type reaches the caller.
                // Authentication and Authorization share one branch, and every other service
                // failure type falls to default.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetAllSupervisors failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        // A failure other than authentication or authorization is logged at Error
                        // level with the full exception text before ReportError receives the
                        // exception.
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            // This is either the fetched list or the empty collection created at the start.
            return supervisorList;
        }

        #endregion

        #region GetTargetValues method

        /// <summary>
        /// Returns the report target values for one ReportTargets type, and calls the service only
        /// while GlobalCache has no entry for that type. Every path ends in DeepClone, so a caller
        /// can edit its copy without changing the cached collection.
        /// </summary>
        public static TargetValuesCollection GetTargetValues(ReportTargets reportTargetType)
        {
            // If a ServiceException is caught, this empty collection is cloned and returned, so
            // callers get an empty collection rather than null.
            TargetValuesCollection superCollection = new TargetValuesCollection();

            try
            {
                // Load report target values if they are not already in global cache
                if (GlobalCache.GetReportTargetValues(reportTargetType) == null)
                {
                    // On a cache miss the service is called with the session's UserId, but the
                    // result is stored under the target type alone, with no user key.
                    superCollection = new TargetValuesCollection(HistoricalReportManager.GetTargetValues(reportTargetType, SessionState.UserId));

                    // lock mutual exclusion object and write response to cache
                    lock (m_syncCacheHistoric)
                    {
                        // Only the cache write and its log entry run under the lock. The null
                        // check and the service call above run outside it, so two first requests
                        // for the same type can both call the service.
                        GlobalCache.SetReportTargetValues(reportTargetType, superCollection);
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Verbose,
                            "GetTargetValues successful",
                            "TargetType", reportTargetType,
                            "Count", superCollection.Count);
                    }
                }
                else
                {
                    // On a cache hit the cached collection is read here and then deep-cloned at
                    // the return.
                    superCollection = GlobalCache.GetReportTargetValues(reportTargetType);
                }
            }
            catch (ServiceException ex)
            {
                // The failure handling matches GetAllSupervisors: an authentication or
                // authorization failure logs the user off, and anything else is logged and passed
                // to ReportError.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetTargetValues failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            // return collection of values to caller - use deep clone to ensure caller's copy is not changed
            return superCollection.DeepClone();
        }

        #endregion

        #region GetTargetFilters method

        /// <summary>
        /// Returns the report target filters and loads them from the service only while
        /// GlobalCache.ReportTargetFilters is null. Unlike GetTargetValues, no DeepClone is taken,
        /// so the caller receives the same collection object that was read from the cache or just
        /// given to it.
        /// </summary>
        public static ReportTargetFilterCollection GetTargetFilters()
        {
            ReportTargetFilterCollection responseParameters = new ReportTargetFilterCollection();

            try
            {
                // Load report target filters if they are not already in global cache
                if (GlobalCache.ReportTargetFilters == null)
                {
                    // This service call takes no user id, and its result is cached without any
                    // user key.
                    responseParameters = new ReportTargetFilterCollection(HistoricalReportManager.GetTargetFilters());

                    // lock mutual exclusion object and write response to cache
                    lock (m_syncCacheHistoric)
                    {
                        // The null check above runs outside this lock, so concurrent first
                        // requests may each fetch the filters and store them.
                        GlobalCache.ReportTargetFilters = responseParameters;
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Verbose,
                            "GetTargetFilters successful",
                            "Count", responseParameters.Count
                            );
                    }
                }
                else
                {
                    responseParameters = GlobalCache.ReportTargetFilters;
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetTargetFilters failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            // If a ServiceException was caught, this is the empty collection created at the start.
            return responseParameters;
        }

        #endregion

        #region GetReportFileContent method

        /// <summary>
        /// Calls web method to retrieve report content file.
        /// </summary>
        /// <param name="childWindow">If childWindow is true, then error messages are routed to child modal with opener functionality, otherwise errorpage.aspx is used</param>
        /// <param name="failureText">Failure text</param>
        /// <param name="timeout">Timeout flag, true if timeout else false</param>
        public static byte[] GetReportFileContent(string username, SecureString passwordHash, ReportSavedParameters savedParameterObject,
                                        Guid connectionId, bool childWindow, out string failureText, out bool timeout, out bool cancelled)
        {
            // This stays null on every caught failure and is replaced only by what the service
            // returns.
            byte[] reportFileContent = null;
            // The out values are reset first, so a successful call reports empty text and no
            // timeout or cancel.
            failureText = String.Empty;
            timeout = false;
            cancelled = false;

            try
            {
                // The caller supplies the user name, password hash and connection id here, while
                // GetReport takes the name and hash from the current request and session. Delivery
                // is always requested as bytes.
                reportFileContent = HistoricalReportManager.GetReportFileContent(username, passwordHash, savedParameterObject,
                    connectionId, ReportDeliveryMethod.Byte);

                // A null result from the service is not treated as an error. It is returned as
                // null with no log entry, empty failureText and all flags false.
                if (reportFileContent != null)
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "GetReportFileContent successful",
                        "Bytes", reportFileContent.Length
                        );
                }
            }
            catch (ServiceException ex)
            {
                // The switch maps failure types to the out values. Cancelled sets cancelled and
                // Timeout sets timeout, both with the CONTROLLER_ERROR_10 text. ReportOutOfMemory
                // also sets timeout but uses CONTROLLER_ERROR_14, so only failureText tells it
                // apart from a timeout.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Cancelled:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReportFileContent failed",
                            "Reason", "User cancelled"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_10");
                        cancelled = true;
                        break;
                    case ServiceException.ServiceExceptionType.Timeout:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReportFileContent failed",
                            "Reason", "Timeout"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_10");
                        timeout = true;
                        break;
                    case ServiceException.ServiceExceptionType.ReportOutOfMemory:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReportFileContent failed",
                            "Reason", "Out of memory"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_14");
                        timeout = true;
                        break;
                    // For authentication or authorization failures, failureText stays empty and
                    // both flags stay false; the logoff is the only visible effect.
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReportFileContent failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        // Only the default branch uses childWindow. The cancel, timeout and
                        // out-of-memory cases set the out values and return null without calling
                        // either error reporter.
                        if (childWindow)
                        {
                            ReportErrorChild(ex);
                        }
                        else
                        {
                            ReportError(ex);
                        }
                        break;
                }
            }

            // A null return with both flags false means the service returned nothing, or an
            // authentication failure or another ServiceException was already handled above.
            return reportFileContent;
        }

        #endregion

        #region GetReport (used by reportviewer)

        /// <summary>
        /// Calls web method to retrieve report .
        /// </summary>
        /// <param name="childWindow">If childWindow is true, then error messages are routed to child modal with opener functionality, otherwise errorpage.aspx is used</param>
        /// <param name="failureText">Failure text</param>
        /// <param name="timeout">Timeout flag, true if timeout else false</param>
        public static byte[] GetReport(ReportSavedParameters savedParameterObject, Guid connectionId, bool childWindow, out string failureText, out bool timeout, out bool cancelled)
        {
            // The outcome rules and out values match GetReportFileContent; only the source of the
            // credentials and the manager method differ.
            byte[] reportFileContent = null;
            failureText = String.Empty;
            timeout = false;
            cancelled = false;

            try
            {
                // The user name comes from the authenticated HttpContext identity and the password
                // hash from SessionState, so this needs a current request with a logged-on user.
                // The manager's GetReport is called here, not GetReportFileContent.
                reportFileContent = HistoricalReportManager.GetReport(HttpContext.Current.User.Identity.Name, SessionState.PasswordHash, savedParameterObject,
                    connectionId, ReportDeliveryMethod.Byte);

                if (reportFileContent != null)
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "GetReport successful",
                        "Bytes", reportFileContent.Length
                        );
                }
            }
            catch (ServiceException ex)
            {
                // The mapping is the same as in GetReportFileContent, including the out-of-memory
                // case that sets timeout together with the CONTROLLER_ERROR_14 text.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Cancelled:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReport failed",
                            "Reason", "User cancelled"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_10");
                        cancelled = true;
                        break;
                    case ServiceException.ServiceExceptionType.Timeout:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReport failed",
                            "Reason", "Timeout"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_10");
                        timeout = true;
                        break;
                    case ServiceException.ServiceExceptionType.ReportOutOfMemory:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReport failed",
                            "Reason", "Out of memory"
                            );
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_14");
                        timeout = true;
                        break;
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetReport failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        if (childWindow)
                        {
                            ReportErrorChild(ex);
                        }
                        else
                        {
                            ReportError(ex);
                        }
                        break;
                }
            }

            return reportFileContent;
        }

        #endregion

        #region ListReports method

        /// <summary>
        /// Calls web method to retrieve lists of reports.
        /// </summary>
        public static ReportList ListReports(bool retrieveCache)
        {
            // When retrieveCache is false the service is always called and the cache is refreshed.
            // When it is true, GlobalCache.ReportList is reused if it is set. The result is null
            // on a caught ServiceException or when the service returns null.
            ReportList responseParameters = null;

            try
            {
                // Load report list if it is not already in global cache
                if (!retrieveCache || GlobalCache.ReportList == null)
                {
                    // The service is called with the current request's user name, the session
                    // password hash and the session UserId, but the result is cached in the single
                    // GlobalCache.ReportList with no user key.
                    responseParameters = HistoricalReportManager.ListReports(
                        HttpContext.Current.User.Identity.Name, SessionState.PasswordHash, SessionState.UserId);

                    // StandardReport with ID=0 are not allowed as values on dropdowns.  Should always be select option.
                    // Need to remove this entry here so all pages have consistent data.  This came up in workflow 0-1347
                    if (responseParameters != null && responseParameters.SavedReports != null && responseParameters.StandardReports != null)
                    {
                        // The removal is made in place on the ReportList that the service
                        // returned, before caching, so the row is absent from both the returned
                        // list and the cached list.
                        ReportList.StandardReportsRow sr = responseParameters.StandardReports.FindByReportID(0);
                        if (sr != null)
                            responseParameters.StandardReports.RemoveStandardReportsRow(sr);

                        // lock mutual exclusion object and write response to cache
                        lock (m_syncCacheHistoric)
                        {
                            // This runs only when the response and both of its tables are
                            // non-null. Otherwise the response, which may be null, is returned
                            // without caching, and any earlier GlobalCache.ReportList stays in
                            // place.
                            GlobalCache.ReportList = responseParameters;
                            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                                "ListReports successful",
                                "SavedReport Count", responseParameters.SavedReports.Count,
                                "StandardReport Count", responseParameters.StandardReports.Count
                                );
                        }
                    }
                }
                else
                {
                    // The cached object itself is returned with no DeepClone, unlike target
                    // values.
                    responseParameters = GlobalCache.ReportList;
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "ListReports failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            // This is null after a caught ServiceException or a null service response.
            return responseParameters;
        }

        #endregion

        #region CancelReportFileContent method

        /// <summary>
        /// Parses contentId into a Guid and asks the manager to cancel that content. The Guid
        /// constructor throws FormatException for a malformed string and ArgumentNullException for
        /// null, and neither is caught here because only ServiceException is.
        /// </summary>
        public static void CancelReportFileContent(string contentId)
        {
            try
            {
                Guid guid = new Guid(contentId);
                HistoricalReportManager.CancelReportFileContent(guid);
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                    "CancelReportFileContent successful",
                    "ContentId", contentId
                    );
            }
            catch (ServiceException ex)
            {
                // This switch has only a default branch, so authentication and authorization
                // failures do not log the user off here; they are logged at Error level and passed
                // to ReportError like any other failure.
                switch (ex.Type)
                {
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }
        }

        #endregion

        #region LoadSavedReportParameterSet method

        /// <summary>
        /// Loads one saved parameter set by id for the session's UserId. It returns null on a
        /// caught ServiceException or when the service returns null, and writes a log entry only
        /// for a non-null result.
        /// </summary>
        public static ReportSavedParameters LoadSavedReportParameterSet(int parameterId)
        {
            ReportSavedParameters responseParameters = null;

            try
            {
                responseParameters = HistoricalReportManager.LoadSavedReportParameterSet(parameterId, SessionState.UserId);

                if (responseParameters != null)
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "LoadSavedReportParameterSet successful",
                        "ReportParameterId", responseParameters.ReportParameterId
                        );
                }
            }
            catch (ServiceException ex)
            {
                // Failures are handled as in the other methods: an authentication or authorization
                // failure logs the user off, and anything else goes to ReportError.
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "LoadSavedReportParameterSet failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            return responseParameters;
        }

        #endregion

        #region InitializeReportFileContent

        /// <summary>
        /// Asks the manager for a new content id as a string. It returns null when a
        /// ServiceException is caught, and the log entry is written only when an id came back.
        /// </summary>
        public static string InitializeReportFileContent()
        {
            string guid = null;

            try
            {
                guid = HistoricalReportManager.InitializeReportFileContent();
                if (guid != null)
                {
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "InitializeReportFileContent successful",
                        "ContentId", guid
                        );
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "InitializeReportFileContent failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            return guid;
        }
        #endregion

        #region UpdateReportParameters method

        /// <summary>
        /// Sends a parameter set to the manager for update. Nothing is returned, so the caller sees
        /// a caught failure only through the logoff or ReportError side effects.
        /// </summary>
        public static void UpdateReportParameters(ReportSavedParameters reportParameters)
        {
            try
            {
                HistoricalReportManager.UpdateReportParameters(reportParameters);
                // The log reads reportParameters.ReportParameterId only after the service call has
                // returned without throwing.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "UpdateReportParameters successful",
                        "ReportParameterId", reportParameters.ReportParameterId
                        );
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "UpdateReportParameters failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }
        }
        #endregion

        #region SaveReportParameters method

        /// <summary>
        /// Returns the id that the manager gives for the saved set. The value is 0 when a
        /// ServiceException is caught, because that is the initial value below.
        /// </summary>
        public static int SaveReportParameters(ReportSavedParameters reportParameters)
        {
            int parameterId = 0;
            try
            {
                parameterId = HistoricalReportManager.SaveReportParameters(reportParameters);
                // The log records the ReportParameterId held on the object passed in, not the
                // parameterId returned by the save.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "SaveReportParameters successful",
                        "ReportParameterId", reportParameters.ReportParameterId
                        );
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "SaveReportParameters failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }
            return parameterId;
        }
        #endregion

        #region AddLastRunReport method

        /// <summary>
        /// Records a report run for the current request's user, taking the user name from the
        /// HttpContext identity and the password hash from the session, as GetReport does. The log
        /// keeps the report name and its run date.
        /// </summary>
        public static void AddLastRunReport(LastRunReport lastRunReport)
        {
            try
            {
                HistoricalReportManager.AddLastRunReport(HttpContext.Current.User.Identity.Name,
                    SessionState.PasswordHash, lastRunReport);
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "AddLastRunReport successful",
                        "Report Name", lastRunReport.ReportName, 
                        "Run Date", lastRunReport.LastRunDate
                        );
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "AddLastRunReport failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }
        }

        #endregion

        #region DeleteSavedReport method

        /// <summary>
        /// Deletes a saved parameter set by id for the session's UserId and returns the manager's
        /// result unchanged. The result is 0 when a ServiceException is caught.
        /// </summary>
        public static int DeleteSavedReport(int parameterId)
        {
           int retval = 0;
            try
            {
                // The success entry is logged whatever value the manager returns, so a zero or
                // other result from the service still logs as successful.
                retval = HistoricalReportManager.DeleteSavedReport(parameterId, SessionState.UserId);
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                        "DeleteSavedReport successful",
                        "ParameterId", parameterId
                        );
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "DeleteSavedReport failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }
            return retval;
        }

        #endregion

        #region GetLastRunReports method

        /// <summary>
        /// Fetches the session user's last-run reports on every call, without caching. It returns
        /// null rather than an empty list on a caught ServiceException or a null service response,
        /// so callers have to check for null.
        /// </summary>
        public static List<LastRunReport> GetLastRunReports()
        {
            List<LastRunReport> list = null;
            try
            {
                list = HistoricalReportManager.GetLastRunReports(SessionState.UserId);
                if (list != null)
                {
                    // The count is logged at Verbose level, like the supervisor and target value
                    // lookups, and only when a list came back.
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Verbose,
                          "GetLastRunReports successful",
                          "Count", list.Count
                        );
                }
            }
            catch (ServiceException ex)
            {
                switch (ex.Type)
                {
                    case ServiceException.ServiceExceptionType.Authentication:
                    case ServiceException.ServiceExceptionType.Authorization:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                            "GetLastRunReports failed",
                            "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1")
                            );
                        // Logoff user and redirect to login page
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error,
                            ex.ToString()
                            );
                        ReportError(ex);
                        break;
                }
            }

            return list;
        }

        #endregion
    }

    #endregion
}
