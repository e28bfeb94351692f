/*
 * Wraps an asynchronous management web-service proxy so that a wallboard can request queues,
 * statistics, CSR lists, view settings and switch data, and receive each result through a
 * callback. The constructor builds username credentials plus the browser session id, gets a proxy
 * from a factory and starts opening it. Each request method then checks its handler, detaches and
 * reattaches it to the matching Completed event on that proxy, and starts the async call, so
 * results arrive only through those events. The proxy field is the only shared state, so requests
 * must be made after construction and before Dispose or the finalizer clears it.
 */
using System;
using System.ComponentModel;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Implements IDisposable because it owns the proxy, and Dispose or the finalizer is what asks
    /// that proxy to close.
    /// </summary>
    public class ManagementServiceManager : IDisposable
    {
        /// <summary>
        /// Constants for the Management Service URL
        /// </summary>
        private const string DEFAULT_LOCAL_URL =
            "http://localhost/CCRManagementService/ManagementService.asmx";

        /// <summary>
        /// Created once in the constructor and set to null on disposal; Dispose(bool) uses the null
        /// value to tell that closing has already been requested.
        /// </summary>
        private ManagementServiceClient m_serviceAgent;

        //************************************************************************
        public ManagementServiceManager(string url, string username, string password, string sessionId)
        {
            // Create a UserIndentity object that is used to authenticate the Service Agent
            UserIdentity userIdentity = new UserIdentity(username, password);
            // The identity and the session id travel together in this one object, which is handed
            // to the proxy factory with the url.
            UserNameSecurityData securityData = new UserNameSecurityData();
            securityData.Identity = userIdentity;
            // Store the browser Session ID
            securityData.BrowserSessionId = sessionId;
            // The proxy comes from the factory instead of a direct constructor, with the endpoint
            // url and the security data built above as its only inputs.
            m_serviceAgent = ProxyFactory.CreateProxy
                <ManagementServiceClient, ManagementService>(url, securityData);

            // Open the service agent such that it is ready to respond to operation calls
            m_serviceAgent.OpenAsync();

        }   //  public ManagementServiceManager()

        //************************************************************************
        public ManagementServiceManager(string username, string password, string sessionId)
            : this(DEFAULT_LOCAL_URL, username, password, sessionId)
        {
        }    //  end management service manager

        //************************************************************************
        ~ManagementServiceManager() 
        {
            // Passes false, but Dispose(bool) never reads its flag, so a finalized instance still
            // requests CloseAsync on a proxy that was not disposed explicitly.
            Dispose(false);
        }

        //************************************************************************
        public void GetAllQueues(EventHandler<GetHuntGroupsCompletedEventArgs> handler)
        {
            // Validating first means a null handler never reaches the event and no request is
            // sent.
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // Removing before adding keeps at most one subscription of this delegate: removing a
            // delegate that is not attached does nothing, so calling GetAllQueues three times with
            // the same handler still leaves one subscription, and the handler runs once per
            // completion instead of three times.
            m_serviceAgent.GetHuntGroupsCompleted -= handler;

            m_serviceAgent.GetHuntGroupsCompleted += handler;

            // Nothing detaches the handler after the response, so every handler attached through
            // earlier calls also runs when this request completes.
            m_serviceAgent.GetHuntGroupsAsync();
        }   //  end public void GetAllQueues()

        //************************************************************************
        public void GetAllStatistics(EventHandler<GetStatLookupCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // Same remove-then-add pattern as GetAllQueues, applied to the statistics lookup
            // event.
            m_serviceAgent.GetStatLookupCompleted -= handler;

            m_serviceAgent.GetStatLookupCompleted += handler;

            m_serviceAgent.GetStatLookupAsync();
        }   //  end public void GetAllStatistics()

        //************************************************************************
        public void GetAllQueueStates(EventHandler<ListAllHuntGroupStatesCompletedEventArgs> huntGroupStatesHandler, 
            EventHandler<ListAllCSRActivitiesCompletedEventArgs> csrActivitiesHandler)
        {
            // Only the first handler is checked here; the second is checked after the first
            // request has already been sent.
            if (huntGroupStatesHandler == null)
                throw new ArgumentNullException("huntGroupStatesHandler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.ListAllHuntGroupStatesCompleted -= huntGroupStatesHandler;

            m_serviceAgent.ListAllHuntGroupStatesCompleted += huntGroupStatesHandler;

            // This request is in flight before csrActivitiesHandler is validated, so a null second
            // handler throws after the hunt-group states call has already started.
            m_serviceAgent.ListAllHuntGroupStatesAsync();

            if (csrActivitiesHandler == null)
                throw new ArgumentNullException("csrActivitiesHandler",
                    "Event handler for asynchronous response was null");

            // This is the same event that GetAllCSRActivities uses, so a handler attached through
            // either method also receives the responses started by the other.
            m_serviceAgent.ListAllCSRActivitiesCompleted -= csrActivitiesHandler;

            m_serviceAgent.ListAllCSRActivitiesCompleted += csrActivitiesHandler;

            m_serviceAgent.ListAllCSRActivitiesAsync();


        }   //  end public void GetAllQueueStates()

        //************************************************************************
        public void GetAllCSRActivities(EventHandler<ListAllCSRActivitiesCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // Shares ListAllCSRActivitiesCompleted with GetAllQueueStates, so the remove-then-add
            // also prevents a double subscription when both methods pass the same delegate.
            m_serviceAgent.ListAllCSRActivitiesCompleted -= handler;

            m_serviceAgent.ListAllCSRActivitiesCompleted += handler;

            m_serviceAgent.ListAllCSRActivitiesAsync();
        }   //  end public void GetAllCSRActivities()

        //************************************************************************
        public void GetSupervisorViewSettings(int viewId,
            EventHandler<GetSupervisorViewSettingsCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.GetSupervisorViewSettingsCompleted -= handler;

            m_serviceAgent.GetSupervisorViewSettingsCompleted += handler;

            // viewId is forwarded unchanged, with no range check on this side.
            m_serviceAgent.GetSupervisorViewSettingsAsync(viewId);
        }  //  end public void GetSupervisorViewSettings()

        //****************************************************************************
        public void UpdateSupervisorViewSettings(ViewSettings viewSettings,
            EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.UpdateSupervisorViewSettingsCompleted -= handler;

            m_serviceAgent.UpdateSupervisorViewSettingsCompleted += handler;

            // Only the handler is checked; viewSettings is forwarded as given, null included.
            m_serviceAgent.UpdateSupervisorViewSettingsAsync(viewSettings);
        }  //  end public void UpdateSupervisorViewSettings()

        //************************************************************************
        public void WallboardKeepAlive(int wallboardId,
            EventHandler<AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.WallboardKeepAliveCompleted -= handler;

            m_serviceAgent.WallboardKeepAliveCompleted += handler;

            // The completion uses plain AsyncCompletedEventArgs, so the handler can read only the
            // error, cancellation and user-state fields, not a returned value.
            m_serviceAgent.WallboardKeepAliveAsync(wallboardId);

        }   //  public void WallboardKeepAlive()

        //************************************************************************
        public void UpdateWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition,
            bool updateXMLDefinition,
            EventHandler<AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.UpdateWallboardDefinitionCompleted -= handler;

            m_serviceAgent.UpdateWallboardDefinitionCompleted += handler;

            // Both the definition object and the updateXMLDefinition flag are forwarded unchanged;
            // neither is checked here.
            m_serviceAgent.UpdateWallboardDefinitionAsync(wallboardDefinition, updateXMLDefinition);
        }   //  public void UpdateWallboardDefinition()
        //************************************************************************
        public void CreateHuntGroupView(int viewId, int queueId, int sortOrder,
            EventHandler<CreateHuntGroupViewCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.CreateHuntGroupViewCompleted -= handler;

            m_serviceAgent.CreateHuntGroupViewCompleted += handler;

            // The three integers are forwarded in the order viewId, queueId, sortOrder, so
            // swapping arguments at a call site is not caught here.
            m_serviceAgent.CreateHuntGroupViewAsync(viewId, queueId, sortOrder);

        }   //  public void CreateHuntGroupView()

        //************************************************************************
        public void DeleteHuntGroupView(int viewId, int queueId,
            EventHandler<DeleteHuntGroupViewCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.DeleteHuntGroupViewCompleted -= handler;

            m_serviceAgent.DeleteHuntGroupViewCompleted += handler;

            // Takes the same viewId and queueId pair as CreateHuntGroupView but no sort order.
            m_serviceAgent.DeleteHuntGroupViewAsync(viewId, queueId);

        }   //  public void DeleteHuntGroupView()

        //************************************************************************
        public void GetHuntGroupsView(int viewId, 
            EventHandler<GetHuntGroupsViewCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.GetHuntGroupsViewCompleted -= handler;

            m_serviceAgent.GetHuntGroupsViewCompleted += handler;

            // viewId is forwarded unchanged, as in GetSupervisorViewSettings.
            m_serviceAgent.GetHuntGroupsViewAsync(viewId);
        }   //  end public void GetHuntGroupsView()
        //************************************************************************
        public void GetCSRsInHuntGroup(int queueId,
            EventHandler<GetCSRsInHuntGroupCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // The handler stays attached after the response arrives, so it keeps receiving later
            // completions of this event until ClearGetCSRsInHuntGroupHandler detaches it.
            m_serviceAgent.GetCSRsInHuntGroupCompleted -= handler;

            m_serviceAgent.GetCSRsInHuntGroupCompleted += handler;

            m_serviceAgent.GetCSRsInHuntGroupAsync(queueId);
        }   //  end public void GetCSRsInHuntGroup()
        //************************************************************************
        public void ListAllCSRs(
            EventHandler<ListAllCSRsCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // As with GetCSRsInHuntGroup, the subscription outlives the response;
            // ClearListAllCSRsHandler is the matching way to detach it.
            m_serviceAgent.ListAllCSRsCompleted -= handler;

            m_serviceAgent.ListAllCSRsCompleted += handler;

            m_serviceAgent.ListAllCSRsAsync();
        }   //  end public void ListAllCSRs()

        //************************************************************************
        public void ListAllQueueCSRs(
            EventHandler<ListAllQueueCSRsCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.ListAllQueueCSRsCompleted -= handler;

            m_serviceAgent.ListAllQueueCSRsCompleted += handler;

            m_serviceAgent.ListAllQueueCSRsAsync();
        }   //  end public void ListAllQueueCSRs()

        //************************************************************************
        public void GetLastException(
            EventHandler<GetLastExceptionCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.GetLastExceptionCompleted -= handler;

            m_serviceAgent.GetLastExceptionCompleted += handler;

            // Takes no arguments; whatever the service returns reaches the caller only through the
            // handler's event args.
            m_serviceAgent.GetLastExceptionAsync();
        }   //  end public void GetLastException()
        //************************************************************************
        public void UpdateSwitchLocation(Switch switchDevice,
            EventHandler<AsyncCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.UpdateSwitchLocationCompleted -= handler;

            m_serviceAgent.UpdateSwitchLocationCompleted += handler;

            // switchDevice is forwarded without a null check, and the completion carries only
            // AsyncCompletedEventArgs status.
            m_serviceAgent.UpdateSwitchLocationAsync(switchDevice);
        }   //  public void UpdateSwitchLocation()

        //************************************************************************
        //************************************************************************
        public void ListAllSwitches(
            EventHandler<ListAllSwitchesCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            m_serviceAgent.ListAllSwitchesCompleted -= handler;

            m_serviceAgent.ListAllSwitchesCompleted += handler;

            // Same remove-then-add subscription and fire-and-forget request as the other list
            // calls.
            m_serviceAgent.ListAllSwitchesAsync();
        }   //  end public void ListAllSwitches()

        //************************************************************************
        //  Calling ClearGetCSRsInHuntGroupHandler() is necessary of GetCSRsInHuntGroup()
        //  is called multiple time because the service calls back with skill agents too
        public void ClearGetCSRsInHuntGroupHandler(
            EventHandler<GetCSRsInHuntGroupCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // Only detaches and sends no request; if the handler was never attached, the removal
            // does nothing.
            m_serviceAgent.GetCSRsInHuntGroupCompleted -= handler;
        }   //  end public void ClearGetCSRsInHuntGroupHandler()

        //************************************************************************
        public void ClearListAllCSRsHandler(
            EventHandler<ListAllCSRsCompletedEventArgs> handler)
        {
            if (handler == null)
                throw new ArgumentNullException("handler",
                    "Event handler for asynchronous response was null");

            // Like ClearGetCSRsInHuntGroupHandler, this is detach only and is a no-op for a
            // handler that is not attached.
            m_serviceAgent.ListAllCSRsCompleted -= handler;
        }   //  end public void ClearListAllCSRsHandler()

        //*********************************************************************
        public void Dispose()
        {
            // Suppressing finalization first keeps the finalizer from running later and repeating
            // the close request on another thread.
            GC.SuppressFinalize(this);
            Dispose(true);
        }   //  end public void Dispose()

        //************************************************************************
        private void Dispose(bool dispose)
        {
            // The null check makes a second Dispose a no-op, and because the flag is ignored, the
            // explicit and finalizer paths do exactly the same work.
            if (m_serviceAgent != null)
            {
                // Closing is only started here, not awaited; the field is cleared right away so
                // later Dispose calls skip this block.
                m_serviceAgent.CloseAsync();
                m_serviceAgent = null;
            }
        }   //  end private void Dispose()
    }   //  end public class ManagementServiceManager
}
