/*
 * Adds the event-based asynchronous calls to the management service proxy: fetching and deleting
 * wallboard messages, reading and updating dashboard panes and goals, reading the last exception
 * text, a restart, and opening or closing the channel. Each operation follows the same chain
 * through ClientBase.InvokeAsync. A public ...Async method caches three delegates and passes them
 * in with the arguments packed into an object array. The OnBegin delegate unpacks the array and
 * starts the call, and the OnEnd delegate finishes it and repacks any result. The OnCompleted
 * callback then raises the matching handler field with event arguments. Operations with message
 * contracts go through private Begin/End wrappers that build the request Body and unwrap the
 * response Body, while delete, restart, open and close pass their values straight through.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Starts a fetch of one wallboard message without blocking the caller. The three delegates
        /// are built on the first call and kept in fields, so every later call on this client
        /// reuses the same instances. The id travels as the only element of the argument array that
        /// InvokeAsync hands to the begin delegate.
        /// </summary>
        public void WallboardMessageGetAsync(int messageId, object userState) {
            // The null checks take no lock, so two threads arriving together could each build a
            // delegate; both would wrap the same method, and the last assignment is the one kept.
            if ((this.onBeginWallboardMessageGetDelegate == null)) {
                this.onBeginWallboardMessageGetDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardMessageGet);
            }
            if ((this.onEndWallboardMessageGetDelegate == null)) {
                this.onEndWallboardMessageGetDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardMessageGet);
            }
            if ((this.onWallboardMessageGetCompletedDelegate == null)) {
                this.onWallboardMessageGetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardMessageGetCompleted);
            }
            // InvokeAsync calls the begin delegate with the argument array and the end delegate
            // when the channel finishes. It then posts the completed callback through the
            // synchronization context captured at this call, passing an
            // InvokeAsyncCompletedEventArgs with the end delegate's results, any error, the cancel
            // flag and userState.
            base.InvokeAsync(this.onBeginWallboardMessageGetDelegate, new object[] {
                        messageId}, this.onEndWallboardMessageGetDelegate, this.onWallboardMessageGetCompletedDelegate, userState);
        }
        /// <summary>
        /// Explicit implementation of the contract's begin step for fetching all messages. It
        /// forwards the caller's request message to the channel unchanged. The attribute keeps it
        /// out of the editor's default member lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginWallboardMessageGetAll(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardMessageGetAll(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request message for the get-all call. The operation has no parameters, so
        /// only a new request with an empty Body is created. The cast to the contract interface
        /// routes the call to the explicit member above; without it, overload resolution would see
        /// only this class's own members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginWallboardMessageGetAll(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllRequestBody();
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginWallboardMessageGetAll(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the get-all call on the channel and returns the whole response message. A
        /// fault from the service surfaces as an exception thrown from the channel's End method, at
        /// this point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndWallboardMessageGetAll(System.IAsyncResult result) {
            return base.Channel.EndWallboardMessageGetAll(result);
        }
        
        /// <summary>
        /// Unwraps the message list from the response. This method and the explicit End above take
        /// the same IAsyncResult and differ only in return type, which C# permits only because the
        /// other one is an explicit interface member. The cast on the next line selects that
        /// member; without it, this method would call itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessage> EndWallboardMessageGetAll(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessageGetAllResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndWallboardMessageGetAll(result);
            // The collection is returned as received, so an empty list and a null result both pass
            // through unchanged to the completed event.
            return retVal.Body.WallboardMessageGetAllResult;
        }
        
        /// <summary>
        /// Begin delegate for get-all. inValues is ignored, because WallboardMessageGetAllAsync
        /// passes null instead of an argument array.
        /// </summary>
        private System.IAsyncResult OnBeginWallboardMessageGetAll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginWallboardMessageGetAll(callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync keeps the array returned here as the Results of the completion arguments, so
        /// the collection goes in as its single element at index 0.
        /// </summary>
        private object[] OnEndWallboardMessageGetAll(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardMessage> retVal = this.EndWallboardMessageGetAll(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Reached only through the posted SendOrPostCallback, so state is always the
        /// InvokeAsyncCompletedEventArgs built by InvokeAsync. When no handler is subscribed, the
        /// completion, including any error, is not reported to anyone.
        /// </summary>
        private void OnWallboardMessageGetAllCompleted(object state) {
            if ((this.wallboardMessageGetAllCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are copied over unchanged. The typed event
                // arguments receive the Results array produced by OnEndWallboardMessageGetAll.
                this.wallboardMessageGetAllCompletedHandler(this, new WallboardMessageGetAllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state. Handlers then cannot
        /// tell this call apart from other get-all calls by UserState.
        /// </summary>
        public void WallboardMessageGetAllAsync() {
            this.WallboardMessageGetAllAsync(null);
        }
        
        /// <summary>
        /// Same caching pattern as the single-message fetch. Because the operation takes no
        /// parameters, null rather than an empty array goes to InvokeAsync, and
        /// OnBeginWallboardMessageGetAll never reads it.
        /// </summary>
        public void WallboardMessageGetAllAsync(object userState) {
            if ((this.onBeginWallboardMessageGetAllDelegate == null)) {
                this.onBeginWallboardMessageGetAllDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardMessageGetAll);
            }
            if ((this.onEndWallboardMessageGetAllDelegate == null)) {
                this.onEndWallboardMessageGetAllDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardMessageGetAll);
            }
            if ((this.onWallboardMessageGetAllCompletedDelegate == null)) {
                this.onWallboardMessageGetAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardMessageGetAllCompleted);
            }
            base.InvokeAsync(this.onBeginWallboardMessageGetAllDelegate, null, this.onEndWallboardMessageGetAllDelegate, this.onWallboardMessageGetAllCompletedDelegate, userState);
        }

        /// <summary>
        /// Delete takes a plain int in the contract rather than a request message. The explicit
        /// begin therefore forwards the id straight to the channel, with no wrapper in between.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginWallboardMessageDelete(int messageId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardMessageDelete(messageId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but the call is still needed to finish the operation and to rethrow any
        /// fault the service reported.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndWallboardMessageDelete(System.IAsyncResult result) {
            base.Channel.EndWallboardMessageDelete(result);
        }
        
        /// <summary>
        /// Unboxes the id from index 0 of the array built by WallboardMessageDeleteAsync; an
        /// element that is not a boxed int would make this cast throw InvalidCastException. Because
        /// the contract takes the id directly, the call goes through the interface cast with no
        /// private wrapper.
        /// </summary>
        private System.IAsyncResult OnBeginWallboardMessageDelete(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int messageId = ((int)(inValues[0]));
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginWallboardMessageDelete(messageId, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation has nothing to report, so null stands in for the results array; the
        /// delete completed callback never reads Results.
        /// </summary>
        private object[] OnEndWallboardMessageDelete(System.IAsyncResult result) {
            ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndWallboardMessageDelete(result);
            return null;
        }
        
        /// <summary>
        /// Delete has no result, so the plain AsyncCompletedEventArgs passed on carries only the
        /// error, the cancel flag and the user state.
        /// </summary>
        private void OnWallboardMessageDeleteCompleted(object state) {
            if ((this.wallboardMessageDeleteCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.wallboardMessageDeleteCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts a delete with a null user state by forwarding to the two-argument overload.
        /// </summary>
        public void WallboardMessageDeleteAsync(int messageId) {
            this.WallboardMessageDeleteAsync(messageId, null);
        }
        
        /// <summary>
        /// Deleting message 42 sends new object[] { 42 } to InvokeAsync.
        /// OnBeginWallboardMessageDelete then unboxes 42 from index 0 and passes it to the channel.
        /// </summary>
        public void WallboardMessageDeleteAsync(int messageId, object userState) {
            if ((this.onBeginWallboardMessageDeleteDelegate == null)) {
                this.onBeginWallboardMessageDeleteDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardMessageDelete);
            }
            if ((this.onEndWallboardMessageDeleteDelegate == null)) {
                this.onEndWallboardMessageDeleteDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardMessageDelete);
            }
            if ((this.onWallboardMessageDeleteCompletedDelegate == null)) {
                this.onWallboardMessageDeleteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardMessageDeleteCompleted);
            }
            base.InvokeAsync(this.onBeginWallboardMessageDeleteDelegate, new object[] {
                        messageId}, this.onEndWallboardMessageDeleteDelegate, this.onWallboardMessageDeleteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit begin for reading dashboard panes. It forwards the already wrapped request
        /// message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetDashboardPanes(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDashboardPanes(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the supervisor id in a request message. A supervisor id of 7 becomes a
        /// GetDashboardPanesRequest whose Body.supervisorId is 7, and the call then goes through
        /// the interface cast to the explicit begin above.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDashboardPanes(int supervisorId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesRequestBody();
            inValue.Body.supervisorId = supervisorId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetDashboardPanes(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message; the private EndGetDashboardPanes below is what
        /// extracts the panes from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetDashboardPanes(System.IAsyncResult result) {
            return base.Channel.EndGetDashboardPanes(result);
        }
        
        /// <summary>
        /// Extracts the pane collection from the response Body. Like the other unwrapping End
        /// methods, it relies on the interface cast to reach the explicit member instead of calling
        /// itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane> EndGetDashboardPanes(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardPanesResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetDashboardPanes(result);
            return retVal.Body.GetDashboardPanesResult;
        }
        
        /// <summary>
        /// Unboxes the supervisor id that GetDashboardPanesAsync placed at index 0, then builds the
        /// request through the private wrapper.
        /// </summary>
        private System.IAsyncResult OnBeginGetDashboardPanes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int supervisorId = ((int)(inValues[0]));
            return this.BeginGetDashboardPanes(supervisorId, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the panes as the sole Results element, which InvokeAsync later hands to
        /// GetDashboardPanesCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDashboardPanes(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane> retVal = this.EndGetDashboardPanes(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Does nothing when no handler is attached. Otherwise it turns the posted completion state
        /// into typed pane event arguments.
        /// </summary>
        private void OnGetDashboardPanesCompleted(object state) {
            if ((this.getDashboardPanesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getDashboardPanesCompletedHandler(this, new GetDashboardPanesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDashboardPanesAsync(int supervisorId) {
            this.GetDashboardPanesAsync(supervisorId, null);
        }
        
        /// <summary>
        /// Caches the three pane delegates on first use. Each operation has its own trio of fields,
        /// so starting a pane fetch leaves the delegates of every other operation untouched.
        /// </summary>
        public void GetDashboardPanesAsync(int supervisorId, object userState) {
            if ((this.onBeginGetDashboardPanesDelegate == null)) {
                this.onBeginGetDashboardPanesDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetDashboardPanes);
            }
            if ((this.onEndGetDashboardPanesDelegate == null)) {
                this.onEndGetDashboardPanesDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetDashboardPanes);
            }
            if ((this.onGetDashboardPanesCompletedDelegate == null)) {
                this.onGetDashboardPanesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDashboardPanesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDashboardPanesDelegate, new object[] {
                        supervisorId}, this.onEndGetDashboardPanesDelegate, this.onGetDashboardPanesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit begin for saving a dashboard pane. It forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateDashboardPane(Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardPaneRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDashboardPane(request, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the caller's pane into the request Body as given; nothing here checks it, so a null
        /// pane is passed on as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateDashboardPane(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane pane, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardPaneRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardPaneRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardPaneRequestBody();
            inValue.Body.pane = pane;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateDashboardPane(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message, which this client uses only to complete the call; the
        /// private wrapper below discards it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardPaneResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateDashboardPane(System.IAsyncResult result) {
            return base.Channel.EndUpdateDashboardPane(result);
        }
        
        /// <summary>
        /// Void wrapper around the explicit End. The response carries nothing this client reads,
        /// but the End call is still required to complete the operation and to surface a service
        /// fault.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateDashboardPane(System.IAsyncResult result) {
            ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateDashboardPane(result);
        }
        
        /// <summary>
        /// Casts index 0 back to DashboardPane. A null element passes the cast as null rather than
        /// throwing, because it is a reference-type cast.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDashboardPane(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane pane = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane)(inValues[0]));
            return this.BeginUpdateDashboardPane(pane, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the update and reports no results, since the pane completion event does not
        /// carry a payload.
        /// </summary>
        private object[] OnEndUpdateDashboardPane(System.IAsyncResult result) {
            this.EndUpdateDashboardPane(result);
            return null;
        }
        
        /// <summary>
        /// Reports the update outcome through the plain AsyncCompletedEventArgs, since there is no
        /// typed result for it to carry.
        /// </summary>
        private void OnUpdateDashboardPaneCompleted(object state) {
            if ((this.updateDashboardPaneCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateDashboardPaneCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateDashboardPaneAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane pane) {
            this.UpdateDashboardPaneAsync(pane, null);
        }
        
        /// <summary>
        /// Wraps the pane in a one-element array for OnBeginUpdateDashboardPane, using the same
        /// cached-delegate pattern as the other operations.
        /// </summary>
        public void UpdateDashboardPaneAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardPane pane, object userState) {
            if ((this.onBeginUpdateDashboardPaneDelegate == null)) {
                this.onBeginUpdateDashboardPaneDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateDashboardPane);
            }
            if ((this.onEndUpdateDashboardPaneDelegate == null)) {
                this.onEndUpdateDashboardPaneDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateDashboardPane);
            }
            if ((this.onUpdateDashboardPaneCompletedDelegate == null)) {
                this.onUpdateDashboardPaneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDashboardPaneCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDashboardPaneDelegate, new object[] {
                        pane}, this.onEndUpdateDashboardPaneDelegate, this.onUpdateDashboardPaneCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit begin for reading a supervisor's dashboard goal. It forwards the request
        /// message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetDashboardGoal(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDashboardGoal(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request the same way as for panes: the supervisor id goes into
        /// Body.supervisorId, and the call continues through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDashboardGoal(int supervisorId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalRequestBody();
            inValue.Body.supervisorId = supervisorId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetDashboardGoal(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message; the private wrapper below pulls the goal out of its Body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetDashboardGoal(System.IAsyncResult result) {
            return base.Channel.EndGetDashboardGoal(result);
        }
        
        /// <summary>
        /// Returns a single DashboardGoal object rather than a collection. The cast again keeps
        /// this same-signature wrapper from calling itself.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal EndGetDashboardGoal(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetDashboardGoalResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetDashboardGoal(result);
            return retVal.Body.GetDashboardGoalResult;
        }
        
        /// <summary>
        /// Unboxes the int at index 0 that GetDashboardGoalAsync supplied.
        /// </summary>
        private System.IAsyncResult OnBeginGetDashboardGoal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int supervisorId = ((int)(inValues[0]));
            return this.BeginGetDashboardGoal(supervisorId, callback, asyncState);
        }
        
        /// <summary>
        /// The goal becomes the only element of the results array read by
        /// GetDashboardGoalCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDashboardGoal(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal retVal = this.EndGetDashboardGoal(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds typed goal event arguments from the posted completion state, only when a handler
        /// is attached.
        /// </summary>
        private void OnGetDashboardGoalCompleted(object state) {
            if ((this.getDashboardGoalCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getDashboardGoalCompletedHandler(this, new GetDashboardGoalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDashboardGoalAsync(int supervisorId) {
            this.GetDashboardGoalAsync(supervisorId, null);
        }
        
        /// <summary>
        /// Boxes the supervisor id into a one-element array after making sure the goal delegates
        /// are cached.
        /// </summary>
        public void GetDashboardGoalAsync(int supervisorId, object userState) {
            if ((this.onBeginGetDashboardGoalDelegate == null)) {
                this.onBeginGetDashboardGoalDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetDashboardGoal);
            }
            if ((this.onEndGetDashboardGoalDelegate == null)) {
                this.onEndGetDashboardGoalDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetDashboardGoal);
            }
            if ((this.onGetDashboardGoalCompletedDelegate == null)) {
                this.onGetDashboardGoalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDashboardGoalCompleted);
            }
            base.InvokeAsync(this.onBeginGetDashboardGoalDelegate, new object[] {
                        supervisorId}, this.onEndGetDashboardGoalDelegate, this.onGetDashboardGoalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit begin for saving a dashboard goal. It forwards the request message to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateDashboardGoal(Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardGoalRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDashboardGoal(request, callback, asyncState);
        }
        
        /// <summary>
        /// Places the caller's goal object into the request Body without any check, then starts the
        /// call through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateDashboardGoal(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal goal, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardGoalRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardGoalRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardGoalRequestBody();
            inValue.Body.goal = goal;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateDashboardGoal(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message, which the private wrapper below completes and then
        /// ignores.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateDashboardGoalResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateDashboardGoal(System.IAsyncResult result) {
            return base.Channel.EndUpdateDashboardGoal(result);
        }
        
        /// <summary>
        /// Exists only to complete the call and let faults propagate; no value from the update
        /// response is used.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateDashboardGoal(System.IAsyncResult result) {
            ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateDashboardGoal(result);
        }
        
        /// <summary>
        /// Reads the goal back from index 0 of the array that UpdateDashboardGoalAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateDashboardGoal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal goal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal)(inValues[0]));
            return this.BeginUpdateDashboardGoal(goal, callback, asyncState);
        }
        
        /// <summary>
        /// No results come out of a goal update, so null is returned for InvokeAsync to store.
        /// </summary>
        private object[] OnEndUpdateDashboardGoal(System.IAsyncResult result) {
            this.EndUpdateDashboardGoal(result);
            return null;
        }
        
        /// <summary>
        /// Passes only the error, cancel flag and user state, because a goal update yields no data.
        /// </summary>
        private void OnUpdateDashboardGoalCompleted(object state) {
            if ((this.updateDashboardGoalCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateDashboardGoalCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateDashboardGoalAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal goal) {
            this.UpdateDashboardGoalAsync(goal, null);
        }
        
        /// <summary>
        /// Same lazy caching as every other operation, with the goal as the single argument.
        /// </summary>
        public void UpdateDashboardGoalAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DashboardGoal goal, object userState) {
            if ((this.onBeginUpdateDashboardGoalDelegate == null)) {
                this.onBeginUpdateDashboardGoalDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateDashboardGoal);
            }
            if ((this.onEndUpdateDashboardGoalDelegate == null)) {
                this.onEndUpdateDashboardGoalDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateDashboardGoal);
            }
            if ((this.onUpdateDashboardGoalCompletedDelegate == null)) {
                this.onUpdateDashboardGoalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDashboardGoalCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDashboardGoalDelegate, new object[] {
                        goal}, this.onEndUpdateDashboardGoalDelegate, this.onUpdateDashboardGoalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit begin for reading the last exception text. It forwards the request message to
        /// the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetLastException(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLastException(request, callback, asyncState);
        }
        
        /// <summary>
        /// Like get-all, this operation has no parameters, so the request gets an empty Body before
        /// going through the interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetLastException(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionRequestBody();
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetLastException(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the response message; the string sits in its Body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetLastException(System.IAsyncResult result) {
            return base.Channel.EndGetLastException(result);
        }
        
        /// <summary>
        /// Returns the string from the response Body as received; a null or empty string reaches
        /// the completed event unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetLastException(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetLastExceptionResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetLastException(result);
            return retVal.Body.GetLastExceptionResult;
        }
        
        /// <summary>
        /// inValues is null here, because GetLastExceptionAsync passes no arguments.
        /// </summary>
        private System.IAsyncResult OnBeginGetLastException(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLastException(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the string as the single Results element for GetLastExceptionCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetLastException(System.IAsyncResult result) {
            string retVal = this.EndGetLastException(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the handler with the typed arguments built from the posted state; with no handler
        /// attached, the text is not delivered to anyone.
        /// </summary>
        private void OnGetLastExceptionCompleted(object state) {
            if ((this.getLastExceptionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getLastExceptionCompletedHandler(this, new GetLastExceptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLastExceptionAsync() {
            this.GetLastExceptionAsync(null);
        }
        
        /// <summary>
        /// Passes null as the argument array, since OnBeginGetLastException ignores its inValues.
        /// </summary>
        public void GetLastExceptionAsync(object userState) {
            if ((this.onBeginGetLastExceptionDelegate == null)) {
                this.onBeginGetLastExceptionDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetLastException);
            }
            if ((this.onEndGetLastExceptionDelegate == null)) {
                this.onEndGetLastExceptionDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetLastException);
            }
            if ((this.onGetLastExceptionCompletedDelegate == null)) {
                this.onGetLastExceptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastExceptionCompleted);
            }
            base.InvokeAsync(this.onBeginGetLastExceptionDelegate, null, this.onEndGetLastExceptionDelegate, this.onGetLastExceptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Restart has neither parameters nor a request message, so the explicit begin passes only
        /// the callback and state to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginRestart(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRestart(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the restart call; a fault from the service is thrown from this End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndRestart(System.IAsyncResult result) {
            base.Channel.EndRestart(result);
        }
        
        /// <summary>
        /// Ignores inValues, which RestartAsync sets to null, and reaches the explicit member
        /// through the interface cast.
        /// </summary>
        private System.IAsyncResult OnBeginRestart(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginRestart(callback, asyncState);
        }
        
        /// <summary>
        /// Void operation: it completes the call and returns null for the results.
        /// </summary>
        private object[] OnEndRestart(System.IAsyncResult result) {
            ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndRestart(result);
            return null;
        }
        
        /// <summary>
        /// The restart event fires after EndRestart returns or throws; in the second case, Error
        /// holds the exception.
        /// </summary>
        private void OnRestartCompleted(object state) {
            if ((this.restartCompletedHandler != null)) {
                System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.restartCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RestartAsync() {
            this.RestartAsync(null);
        }
        
        /// <summary>
        /// Caches the restart delegates on first use and starts the call with no arguments.
        /// </summary>
        public void RestartAsync(object userState) {
            if ((this.onBeginRestartDelegate == null)) {
                this.onBeginRestartDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginRestart);
            }
            if ((this.onEndRestartDelegate == null)) {
                this.onEndRestartDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndRestart);
            }
            if ((this.onRestartCompletedDelegate == null)) {
                this.onRestartCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRestartCompleted);
            }
            base.InvokeAsync(this.onBeginRestartDelegate, null, this.onEndRestartDelegate, this.onRestartCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Opening goes through the same InvokeAsync path as the service calls. The begin delegate
        /// calls ICommunicationObject.BeginOpen on this client, so the open does not block and its
        /// completion is posted like any operation's.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// EndOpen throws if the open failed; the exception reaches the open handler as the Error
        /// of the completion arguments.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// ClientBase&lt;ManagementService&gt; here is the same type as the fully qualified name
        /// used in the service callbacks, so the cast matches the state that InvokeAsync posts.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.openCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.openCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// Uses its own trio of cached delegates, kept apart from the close delegates, and starts
        /// the open with no arguments.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Begins closing this client through its ICommunicationObject interface, using the same
        /// InvokeAsync path as opening.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// EndClose completes the close; any exception it throws reaches the close handler as
        /// Error.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Raises the close handler with the error, cancel flag and user state, only when a handler
        /// is attached.
        /// </summary>
        private void OnCloseCompleted(object state) {
            if ((this.closeCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.closeCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts an asynchronous close with a null user state by forwarding to the overload that
        /// takes one.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
    }
}
