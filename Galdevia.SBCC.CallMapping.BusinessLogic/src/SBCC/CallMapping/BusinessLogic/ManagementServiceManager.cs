/*
 * Wraps one SOAP proxy for the management web service and turns each service operation into a call
 * that starts it asynchronously. The constructor builds the proxy once, with a security header
 * holding the user's name, password and browser session id, and every method sends through that
 * same proxy. Each operation method rejects a null handler, subscribes it to the proxy's matching
 * Completed event and starts the async call, so results arrive later through that handler.
 * Handlers stay subscribed after completion, so they also fire for later completions of the same
 * operation; the two Clear methods detach them for two of the operations.
 */
using System;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    /// <summary>
    /// This class manages all WS calls to the management
    /// service
    /// </summary>
    public class ManagementServiceManager
    {
        #region ---------- DATA MEMBERS ---------- 

        /// <summary>
        /// default url for management service when run locally
        /// </summary>
        private const string DEFAULT_LOCAL_URL = "http://localhost/CCRManagementService/ManagementService.asmx";
        /// <summary>
        /// proxy client to manamgement service
        /// </summary>
        private readonly ManagementServiceClient m_serviceAgent;
        #endregion

        #region ---------- CONSTRUCTORS ---------- 

        /// <summary>
        /// contructs a new manamgement service manager
        /// </summary>
        /// <param name="url">url of service</param>
        /// <param name="username">username of the logged in user</param>
        /// <param name="password">password of the logged in user</param>
        /// <param name="sessionId">id of the users'ssession on the web server</param>
        public ManagementServiceManager(string url, string username, string password, string sessionId)
        {
            // The credentials travel in the header built below, not as arguments of each service
            // call, so they hold for the proxy's whole life and are fixed at construction.
            var identity = new UserIdentity(username, password);

            //create the SOAP header
            var userNameSecurityData = new UserNameSecurityData
            {
                Identity = identity,
                BrowserSessionId = sessionId
            };

            // The header object goes to ProxyFactory together with the url, and the returned
            // client is stored as the single agent every public method uses.
            m_serviceAgent = ProxyFactory.CreateProxy<ManagementServiceClient, ManagementService>(url, userNameSecurityData);
        }

        /// <summary>
        /// Same as the full constructor, but aimed at the service on the local machine through
        /// DEFAULT_LOCAL_URL.
        /// </summary>
        public ManagementServiceManager(string username, string password, string sessionId)
            : this(DEFAULT_LOCAL_URL, username, password, sessionId)
        {

        }

        #endregion

        #region ---------- PUBLIC METHODS ---------- 

        /// <summary>
        /// Method to get the queue information from the management service
        /// </summary>
        /// <param name="handler"></param>
        public void GetAllQueues(EventHandler<GetHuntGroupsCompletedEventArgs> handler)
        {
            // The check runs before any event is touched, so a null handler leaves the
            // subscriptions unchanged and no request is sent.
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // Removing before adding keeps this handler attached at most once. Calling the method
            // three times with handler h leaves one copy of h, so each completion runs h once
            // rather than one, two and then three times. Removing a handler that was never
            // attached does nothing.
            m_serviceAgent.GetHuntGroupsCompleted -= handler;
            m_serviceAgent.GetHuntGroupsCompleted += handler;
            // Returns at once. The handler runs when the response arrives and is not detached
            // afterwards, so it also fires for later hunt-group requests made through this
            // manager.
            m_serviceAgent.GetHuntGroupsAsync();
        }

        /// <summary>
        /// gets all statistics from the management service
        /// </summary>
        /// <param name="handler"></param>
        public void GetAllStatistics(EventHandler<GetStatLookupCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // Same detach-then-attach order as the other operations, so repeated requests with one
            // handler get one callback per completion.
            m_serviceAgent.GetStatLookupCompleted -= handler;
            m_serviceAgent.GetStatLookupCompleted += handler;
            m_serviceAgent.GetStatLookupAsync();
        }

        /// <summary>
        /// Method that gets all current states for each hunt group specified in the configuration database
        /// </summary>
        public void GetAllQueueStates(EventHandler<ListAllHuntGroupStatesCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // The event is shared by every caller of this method. A different handler passed on a
            // later call is added next to the first, and both then receive each completion.
            m_serviceAgent.ListAllHuntGroupStatesCompleted -= handler;
            m_serviceAgent.ListAllHuntGroupStatesCompleted += handler;
            m_serviceAgent.ListAllHuntGroupStatesAsync();
        }

        public void GetSupervisorViewSettings(int viewId, EventHandler<GetSupervisorViewSettingsCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.GetSupervisorViewSettingsCompleted -= handler;
            m_serviceAgent.GetSupervisorViewSettingsCompleted += handler;
            // viewId is passed to the service unchanged and is not checked here. Any range rules
            // are left to the service.
            m_serviceAgent.GetSupervisorViewSettingsAsync(viewId);
        }

        public void UpdateSupervisorViewSettings(ViewSettings viewSettings, EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.UpdateSupervisorViewSettingsCompleted -= handler;
            m_serviceAgent.UpdateSupervisorViewSettingsCompleted += handler;
            // The settings object is sent as given. A null viewSettings is not rejected here,
            // unlike the handler.
            m_serviceAgent.UpdateSupervisorViewSettingsAsync(viewSettings);
        }

        /// <summary>
        /// The handler gets plain AsyncCompletedEventArgs, so it sees only whether the call failed
        /// or was cancelled, with no result value.
        /// </summary>
        public void WallboardKeepAlive(int wallboardId, EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.WallboardKeepAliveCompleted -= handler;
            m_serviceAgent.WallboardKeepAliveCompleted += handler;
            // Each keep-alive call reuses the same subscription. Calling it repeatedly, for
            // example on a timer, does not pile up copies of the handler.
            m_serviceAgent.WallboardKeepAliveAsync(wallboardId);
        }

        public void UpdateWallboardDefinition(WallboardDefinition wallboardDefinition, bool updateXMLDefinition, EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.UpdateWallboardDefinitionCompleted -= handler;
            m_serviceAgent.UpdateWallboardDefinitionCompleted += handler;
            // Both arguments are forwarded as given; updateXMLDefinition is passed through without
            // being interpreted here.
            m_serviceAgent.UpdateWallboardDefinitionAsync(wallboardDefinition, updateXMLDefinition);
        }

        public void CreateHuntGroupView(int viewId, int queueId, int sortOrder, EventHandler<CreateHuntGroupViewCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.CreateHuntGroupViewCompleted -= handler;
            m_serviceAgent.CreateHuntGroupViewCompleted += handler;
            // viewId, queueId and sortOrder go to the service in this order and are not checked
            // here.
            m_serviceAgent.CreateHuntGroupViewAsync(viewId, queueId, sortOrder);
        }

        public void DeleteHuntGroupView(int viewId, int queueId, EventHandler<DeleteHuntGroupViewCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.DeleteHuntGroupViewCompleted -= handler;
            m_serviceAgent.DeleteHuntGroupViewCompleted += handler;
            // The pair of viewId and queueId is passed unchanged.
            m_serviceAgent.DeleteHuntGroupViewAsync(viewId, queueId);
        }

        public void GetHuntGroupsView(int viewId, EventHandler<GetHuntGroupsViewCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.GetHuntGroupsViewCompleted -= handler;
            m_serviceAgent.GetHuntGroupsViewCompleted += handler;
            m_serviceAgent.GetHuntGroupsViewAsync(viewId);
        }

        public void GetCSRsInHuntGroup(int queueId, EventHandler<GetCSRsInHuntGroupCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.GetCSRsInHuntGroupCompleted -= handler;
            m_serviceAgent.GetCSRsInHuntGroupCompleted += handler;
            // Handlers added here stay attached until ClearGetCSRsInHuntGroupHandler removes them,
            // so a handler meant for one queue also hears results for requests about other queues.
            m_serviceAgent.GetCSRsInHuntGroupAsync(queueId);
        }

        public void ListAllCSRs(EventHandler<ListAllCSRsCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.ListAllCSRsCompleted -= handler;
            m_serviceAgent.ListAllCSRsCompleted += handler;
            // Pairs with ClearListAllCSRsHandler in the same way the hunt-group member lookup
            // pairs with its own clear method.
            m_serviceAgent.ListAllCSRsAsync();
        }

        public void GetLastException(EventHandler<GetLastExceptionCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.GetLastExceptionCompleted -= handler;
            m_serviceAgent.GetLastExceptionCompleted += handler;
            // Started like every other operation; the response reaches the handler through the
            // event arguments.
            m_serviceAgent.GetLastExceptionAsync();
        }

        public void UpdateSwitchLocation(Switch switchDevice, EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.UpdateSwitchLocationCompleted -= handler;
            m_serviceAgent.UpdateSwitchLocationCompleted += handler;
            // The switch object is sent as given; completion carries no result value.
            m_serviceAgent.UpdateSwitchLocationAsync(switchDevice);
        }

        public void ListAllSwitches(EventHandler<ListAllSwitchesCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.ListAllSwitchesCompleted -= handler;
            m_serviceAgent.ListAllSwitchesCompleted += handler;
            m_serviceAgent.ListAllSwitchesAsync();
        }

        public void SupervisorKeepAlive(EventHandler<System.ComponentModel.AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            m_serviceAgent.SupervisorKeepAliveCompleted -= handler;
            m_serviceAgent.SupervisorKeepAliveCompleted += handler;
            // Takes no argument, so the request is identified only by the session data in the
            // header set at construction.
            m_serviceAgent.SupervisorKeepAliveAsync();
        }

        /// <summary>
        /// Only detaches, and sends no request. It is needed because the operation methods leave
        /// handlers attached. Passing a handler that is not attached has no effect.
        /// </summary>
        public void ClearGetCSRsInHuntGroupHandler(EventHandler<GetCSRsInHuntGroupCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // After this, later completions of this operation no longer reach this handler, but
            // other handlers on the same event stay attached.
            m_serviceAgent.GetCSRsInHuntGroupCompleted -= handler;
        }

        public void ClearListAllCSRsHandler(EventHandler<ListAllCSRsCompletedEventArgs> handler)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler", "Event handler for asynchronous response was null");
            }

            // Same as the hunt-group clear method, but for the event that reports the full member
            // list.
            m_serviceAgent.ListAllCSRsCompleted -= handler;
        }
        #endregion

    }
}
