/*
 * Forwards wallboard, wallboard-user and wallboard-message operations from the front end to
 * ManagementServiceManager. Every method handles failure the same way: a ServiceException is
 * caught and logged, then either logs the user off (authentication, authorization or
 * disabled-website failures) or is passed to ReportError, and the method returns its default value
 * instead of throwing. Wallboard definitions share one cached collection, GlobalCache.Wallboards,
 * which this file writes only under m_syncCacheManagement. ListAllWallboards fills it when
 * logged-in state is not requested, GetWallboard reads it and fills it on first use,
 * UpdateWallboard replaces the matching entry, and CreateWallboardDefinition clears it so the next
 * read reloads from the service. Exceptions of any other type are not caught here and reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using managementService = Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.Security.Cryptography;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The web controller provides the methods used to interface with the proxy service.
    /// </summary>
    internal static partial class WebController
    {

        #region Management Service Operations

        /// <summary>
        /// Gets the list all wallboard users.
        /// </summary>
        /// <returns>the list of wallboard users</returns>
        public static List<managementService.UserBase> ListAllWallboardUsers()
        {
            // Stays null if the service call throws a ServiceException, so callers get null rather
            // than an empty list after a handled failure.
            List<managementService.UserBase> users = null;
            try
            {
                // The count is logged only after the call returns; if the call throws, the
                // assignment never happens and the catch below decides what the caller gets.
                users = ManagementServiceManager.ListAllWallboardUsers();
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllWallboardUsers successful", "Count", users.Count);
            }
            catch (ServiceException serviceException)
            {
                // The failure type picks one of three outcomes; every method in this file repeats
                // this same split, changing only the operation name in the log text.
                switch (serviceException.Type)
                {
                    // Authentication and authorization failures share one branch: the text from
                    // resource CONTROLLER_ERROR_1 is logged at Information level and handed to
                    // Global.Logoff with the current request and response, so this branch needs
                    // HttpContext.Current to be set.
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllWallboardUsers failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // A disabled website is handled like a failed login, but resource
                    // CONTROLLER_ERROR_2 is the reason logged and passed to the logoff.
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllWallboardUsers failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // Any other failure type is logged at Error level with the full exception text
                    // and passed to ReportError; the user stays logged in and the method falls
                    // through to its default return value.
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }
            }

            return users;
        }

        /// <summary>
        /// Gets the wallboard user by unique I.D.
        /// </summary>
        /// <param name="uniqueID">The unique ID.</param>
        /// <returns>The user</returns>
        public static managementService.UserBase GetWallboardUserByUniqueID(string uniqueID)
        {
            // Null unless the service call returns normally; a handled failure leaves it null.
            managementService.UserBase user = null;
            try
            {
                // Always goes to the service; wallboard users are not held in GlobalCache, so
                // there is no cache to keep in step here.
                user = ManagementServiceManager.GetWallboardUserByUniqueID(uniqueID);
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetWallboardUserByUniqueID successful", "UniqueID", uniqueID);

            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetWallboardUserByUniqueID failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetWallboardUserByUniqueID failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }
            }

            return user;
        }

        /// <summary>
        /// Lists all wallboards. Results are cached if no user is logged in.
        /// </summary>
        /// <param name="populateLoggedIn">determines whether or not the logged in attribute is populated</param>
        /// <param name="excludeEmptyNames">determines whether or not to exclude wallboards with empty names</param>
        /// <param name="avoidCache">determines whether or not to avoid using the cache</param>
        /// <returns>the wallboard definitions</returns>
        public static WallboardDefinitionCollection ListAllWallboards(bool populateLoggedIn, bool excludeEmptyNames, bool avoidCache)
        {

            // Starts as an empty collection, so a ServiceException thrown before any assignment
            // returns an empty collection rather than null.
            WallboardDefinitionCollection wallboards = new WallboardDefinitionCollection();
            try
            {
                // When logged-in state is wanted, the list is fetched fresh with the flag set to
                // true and is neither read from nor written to the cache; the cache is only ever
                // loaded by the branch below with the flag false.
                if (populateLoggedIn == true)
                {
                    wallboards = new WallboardDefinitionCollection(ManagementServiceManager.ListAllWallboards(true));
                    wallboards.Sort();
                }
                else //populateLoggedIn == false
                {
                    //  get wallboard data from the cache unless specified otherwise 
                    //  or if the wallboard cache on is not yet defined 
                    if (avoidCache == true || GlobalCache.Wallboards == null)
                    {
                        // A reload happens when the caller asks to bypass the cache or when
                        // nothing is cached yet, which includes the point after
                        // CreateWallboardDefinition has set the cache to null.
                        wallboards = new WallboardDefinitionCollection(ManagementServiceManager.ListAllWallboards(false));
                        // Sorting happens before the collection is stored, so the cached copy is
                        // already sorted and the cached path below does not sort again.
                        wallboards.Sort();

                        //  update the global program cache using lock
                        lock (m_syncCacheManagement)
                            GlobalCache.Wallboards = wallboards;
                    }
                    else
                    {
                        // No service call and no lock on this path; the result reflects the last
                        // reload plus any entries UpdateWallboard has replaced since then.
                        wallboards = GlobalCache.Wallboards;
                    }
                }

                // Filtering runs after the cache has been stored or read, so excludeEmptyNames
                // plays no part in the cache decision; the result of RemoveEmpty replaces the
                // local variable that is returned.
                if (excludeEmptyNames == true)
                    wallboards = wallboards.RemoveEmpty();

                // Logged at Verbose level, with the count taken after any filtering.
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ListAllWallboards successful", "Count", wallboards.Count);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllWallboards failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "ListAllWallboards failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }

            // After a handled failure this is whatever the variable held when the exception was
            // thrown, which is the empty collection from the start unless the exception came after
            // an assignment.
            return wallboards;
        }

        /// <summary>
        /// Gets the wallboard definition.
        /// </summary>
        /// <param name="wallboardId">The wallboard id.</param>
        /// <param name="avoidCache">determines of the cache should avoid being used</param>
        /// <returns>The wallboard definition</returns>
        public static managementService.WallboardDefinition GetWallboard(int wallboardId, bool avoidCache)
        {
            // Unless avoidCache is set, the cache is filled on first use through ListAllWallboards
            // and then searched; the service is asked for this single id when the cache is
            // bypassed, is still empty, or has no match. ListAllWallboards handles its own
            // ServiceExceptions, so a failed fill leaves the cache null and the lookup moves on to
            // the direct service call. Example: GetWallboard(7, false) with an empty cache loads
            // and caches the full list, then takes id 7 from it without a second service call if
            // it is there.
            managementService.WallboardDefinition wallboard = null;
            try
            {
                //if the wallboard list has not been populated (i.e. no caching)... do so...
                if (avoidCache == false && GlobalCache.Wallboards == null)
                    ListAllWallboards(false, false, false);

                //if still not null... try to extract from cache...
                if (avoidCache == false && GlobalCache.Wallboards != null)
                    wallboard = GlobalCache.Wallboards.Find(wallboardId, true);

                //if still null... query the database to obtain...
                if (wallboard == null)
                    wallboard = ManagementServiceManager.GetWallboard(wallboardId);

                // Logged whether the definition came from the cache or from the direct service
                // call.
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "GetWallboard successful", "Id", wallboardId);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetWallboard failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "GetWallboard failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }
            }

            // Null when a handled failure happened before a definition was found.
            return wallboard;
        }

        /// <summary>
        /// Updates the wallboard.
        /// </summary>
        /// <param name="wallboardDefinition">The wallboard definition.</param>
        /// <param name="updateXMLDefinition">if set to <c>true</c> [update XML definition].</param>
        /// <param name="failureText">The failure text.</param>
        /// <returns>success</returns>
        public static bool UpdateWallboard(managementService.WallboardDefinition wallboardDefinition, bool updateXMLDefinition, out string failureText)
        {
            // Stays false unless every step in the try block completes, so any handled failure
            // returns false.
            bool success = false;
            // Set to empty at entry because an out parameter must be assigned; it only gets text
            // on a duplicate-user failure, so callers show it when success is false and it is not
            // empty.
            failureText = string.Empty;
            try
            {
                // The service is updated first and the cache only after this call returns, so a
                // failed update leaves the cached copy as it was.
                ManagementServiceManager.UpdateWallboardDefinition(wallboardDefinition, updateXMLDefinition);

                // update the global program cache if it has been initialized.
                lock (m_syncCacheManagement)
                {
                    // Every write to GlobalCache.Wallboards in this file takes the same lock, so
                    // none of them can replace or clear the collection between this null test and
                    // the entry replacement below.
                    if (GlobalCache.Wallboards != null)
                    {
                        WallboardDefinitionCollection wallboards = GlobalCache.Wallboards;
                        // The cached entry is found by WallboardId so the definition passed in can
                        // take its place without reloading the whole list.
                        int index = wallboards.FindIndex(wallboardDefinition.WallboardId);
                        // A wallboard that is not in the cache is not added here; it appears after
                        // the next reload.
                        if (index != m_invalidIndex)
                            wallboards[index] = wallboardDefinition;
                    }
                }
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateWallboard successful", "UserId", wallboardDefinition.UserId);
                success = true;
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateWallboard failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateWallboard failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    // Of the methods in this file, only this one handles DuplicateUser: the
                    // CONTROLLER_ERROR_3 text goes into failureText and the log, and the user is
                    // neither logged off nor sent to ReportError.
                    case ServiceException.ServiceExceptionType.DuplicateUser:
                        failureText = LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3");
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "UpdateWallboard failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_3"));
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }

            return success;
        }

        /// <summary>
        /// Creates the wallboard definition.
        /// </summary>
        /// <param name="wallboardDefinition">The wallboard definition.</param>
        /// <returns>the modified wallboard definition</returns>
        public static managementService.WallboardDefinition CreateWallboardDefinition(managementService.WallboardDefinition wallboardDefinition)
        {
            try
            {
                // The definition the service returns replaces the argument, so the caller gets
                // back the service's copy, whose WallboardId is then logged.
                wallboardDefinition = ManagementServiceManager.CreateWallboardDefinition(wallboardDefinition);
                // Once logged, the cache is cleared rather than appended to, so the new wallboard
                // shows up in sorted order when ListAllWallboards or GetWallboard next reloads the
                // full list.
                LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardDefinition successful", "ID", wallboardDefinition.WallboardId);

                // force refresh of cache if it has been initialized.
                lock (m_syncCacheManagement)
                    GlobalCache.Wallboards = null;

            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardDefinition failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "CreateWallboardDefinition failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }

            // After a handled failure the argument comes back unchanged, because the assignment
            // above never completed; after success it is the definition returned by the service.
            return wallboardDefinition;
        }

        /// <summary>
        /// Wallboards the message add.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <returns>The message id created</returns>
        public static int WallboardMessageAdd(managementService.WallboardMessage message)
        {
            // Zero is returned when the add fails with a handled ServiceException; nothing else in
            // the return value signals failure to the caller.
            int messageId = 0;
            try
            {
                // No message operation in this file logs a success entry, unlike the wallboard
                // methods above, and messages are not cached, so every call goes to the service.
                messageId = ManagementServiceManager.WallboardMessageAdd(message);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageAdd failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageAdd failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }

            return messageId;
        }

        /// <summary>
        /// Wallboards the message update.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void WallboardMessageUpdate(managementService.WallboardMessage message)
        {
            try
            {
                // A handled failure is only logged, turned into a logoff or reported; the caller
                // cannot tell from this method whether the update took place.
                ManagementServiceManager.WallboardMessageUpdate(message);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageUpdate failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageUpdate failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }
        }

        /// <summary>
        /// Wallboards the message get.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <returns>The message definition</returns>
        public static managementService.WallboardMessage WallboardMessageGet(int messageId)
        {
            // Starts as a new empty message rather than null, so a handled failure returns an
            // empty WallboardMessage instead of null.
            managementService.WallboardMessage message = new managementService.WallboardMessage();
            try
            {
                message = ManagementServiceManager.WallboardMessageGet(messageId);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageGet failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageGet failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }
            }

            return message;
        }

        /// <summary>
        /// Wallboards the message get all.
        /// </summary>
        /// <returns>The message definitions</returns>
        public static List<managementService.WallboardMessage> WallboardMessageGetAll()
        {
            // Starts as an empty list, so after a handled failure the caller sees the same result
            // as when no messages exist.
            List<managementService.WallboardMessage> messages = new List<managementService.WallboardMessage>();
            try
            {
                messages = ManagementServiceManager.WallboardMessageGetAll();
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageGetAll failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageGetAll failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }
            }

            return messages;
        }

        /// <summary>
        /// Wallboards the message delete.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        public static void WallboardMessageDelete(int messageId)
        {
            try
            {
                // As with the update, a handled failure only leads to a log entry, a logoff or an
                // error report; nothing is returned to say whether the delete took place.
                ManagementServiceManager.WallboardMessageDelete(messageId);
            }
            catch (ServiceException serviceException)
            {
                switch (serviceException.Type)
                {
                    case ServiceException.ServiceExceptionType.CallFailedAuthentication:
                    case ServiceException.ServiceExceptionType.CallFailedAuthorization:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageDelete failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_1"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    case ServiceException.ServiceExceptionType.CallFailedWebsiteDisabled:
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "WallboardMessageDelete failed", "Reason", LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"));
                        Global.Logoff(LocalizationHelper.GetStringResource("CONTROLLER_ERROR_2"), HttpContext.Current.Request, HttpContext.Current.Response);
                        break;
                    default:
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, serviceException.ToString());
                        WebController.ReportError(serviceException);
                        break;
                }

            }
        }

        #endregion
    }
}
