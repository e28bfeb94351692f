/*
 * Gives callers event-based asynchronous access to the switch, hunt-group and trunk-group
 * operations of the ManagementService contract, layered on the Begin/End pattern of ClientBase.
 * Each operation runs through a chain: the public XxxAsync method boxes its arguments into an
 * object array and hands three cached delegates to ClientBase.InvokeAsync. OnBeginXxx unpacks that
 * array and calls a private BeginXxx overload, which wraps the values in a request message and
 * calls the explicit interface member that forwards to the channel. When the call finishes,
 * OnEndXxx unwraps the response body into an object array, and OnXxxCompleted raises the matching
 * completion handler field if one is set.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {

		/// <summary>
		/// End step for UpdateSwitch: finishes the call through EndUpdateSwitch and returns null,
		/// because the operation yields no values and its completion handler reads only error,
		/// cancellation and user state.
		/// </summary>
		private object[] OnEndUpdateSwitch(System.IAsyncResult result) {
		    this.EndUpdateSwitch(result);
		    return null;
		}

		/// <summary>
		/// Runs when InvokeAsync posts completion; state is the InvokeAsyncCompletedEventArgs that
		/// ClientBase built from the end step's outcome.
		/// </summary>
		private void OnUpdateSwitchCompleted(object state) {
		    if ((this.updateSwitchCompletedHandler != null)) {
		        // The cast relies on ClientBase always posting an InvokeAsyncCompletedEventArgs to
		        // this callback; any other object would throw InvalidCastException.
		        InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
		        // Plain AsyncCompletedEventArgs is enough because the end step returned null, so
		        // no Results are passed on to subscribers.
		        this.updateSwitchCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
		    }
		}

		/// <summary>
		/// Passing null as user state means completion handlers cannot tell overlapping
		/// UpdateSwitch calls apart by their UserState.
		/// </summary>
		public void UpdateSwitchAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj) {
		    this.UpdateSwitchAsync(switchObj, null);
		}

		/// <summary>
		/// The switchObj reference is stored in the argument array and read later by the begin
		/// step, so changes made to it before the request is sent may be picked up.
		/// </summary>
		public void UpdateSwitchAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj, object userState) {
		    // Each of the three delegates is built on the first call and kept in its field, so
		    // later calls reuse one instance per step instead of allocating new delegates.
		    if ((this.onBeginUpdateSwitchDelegate == null)) {
		        this.onBeginUpdateSwitchDelegate = new BeginOperationDelegate(this.OnBeginUpdateSwitch);
		    }
		    if ((this.onEndUpdateSwitchDelegate == null)) {
		        this.onEndUpdateSwitchDelegate = new EndOperationDelegate(this.OnEndUpdateSwitch);
		    }
		    if ((this.onUpdateSwitchCompletedDelegate == null)) {
		        this.onUpdateSwitchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSwitchCompleted);
		    }
		    // InvokeAsync takes the begin delegate, the boxed arguments, the end delegate, the
		    // completion callback and the user state; the single-element array here must match the
		    // index that the begin step reads.
		    base.InvokeAsync(this.onBeginUpdateSwitchDelegate, new object[] {
		                switchObj}, this.onEndUpdateSwitchDelegate, this.onUpdateSwitchCompletedDelegate, userState);
		}

		#region Existing Code
        
        /// <summary>
        /// Explicit interface member: it is reachable only through a ManagementService reference,
        /// which is why the private overload below casts this before calling it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateSwitchLocation(Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSwitchLocationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSwitchLocation(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request message for UpdateSwitchLocation from a bare Switch, so callers deal
        /// only with the domain object and never with the message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateSwitchLocation(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj, System.AsyncCallback callback, object asyncState) {
            // A fresh request and body are created for every call, so no message state is shared
            // between concurrent calls.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSwitchLocationRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSwitchLocationRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSwitchLocationRequestBody();
            inValue.Body.switchObj = switchObj;
            // Casting this to the interface selects the explicit implementation above rather than
            // this private overload, which has the same name but a different parameter list.
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateSwitchLocation(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole response message; the private EndUpdateSwitchLocation overload below
        /// discards it because the operation has no payload to hand back.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSwitchLocationResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateSwitchLocation(System.IAsyncResult result) {
            return base.Channel.EndUpdateSwitchLocation(result);
        }
        
        /// <summary>
        /// Completes the call and throws away the response; any fault raised by the channel
        /// propagates out of here to the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateSwitchLocation(System.IAsyncResult result) {
            ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateSwitchLocation(result);
        }
        
        /// <summary>
        /// Begin step used by InvokeAsync: inValues is the array built in
        /// UpdateSwitchLocationAsync, and the callback and asyncState come from ClientBase.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSwitchLocation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 holds the Switch put there by UpdateSwitchLocationAsync; a null entry casts
            // to a null Switch without error.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch)(inValues[0]));
            return this.BeginUpdateSwitchLocation(switchObj, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null rather than an empty array because the completion callback for this
        /// operation never reads Results.
        /// </summary>
        private object[] OnEndUpdateSwitchLocation(System.IAsyncResult result) {
            this.EndUpdateSwitchLocation(result);
            return null;
        }
        
        /// <summary>
        /// Raises updateSwitchLocationCompletedHandler only when it is set; with no subscriber the
        /// result of the call is silently dropped.
        /// </summary>
        private void OnUpdateSwitchLocationCompleted(object state) {
            if ((this.updateSwitchLocationCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Error carries any exception thrown while ending the call, so subscribers must
                // check it before assuming the update succeeded.
                this.updateSwitchLocationCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that forwards with null user state.
        /// </summary>
        public void UpdateSwitchLocationAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj) {
            this.UpdateSwitchLocationAsync(switchObj, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as UpdateSwitchAsync but with its own three delegate fields, so
        /// the two operations never share callbacks.
        /// </summary>
        public void UpdateSwitchLocationAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Switch switchObj, object userState) {
            if ((this.onBeginUpdateSwitchLocationDelegate == null)) {
                this.onBeginUpdateSwitchLocationDelegate = new BeginOperationDelegate(this.OnBeginUpdateSwitchLocation);
            }
            if ((this.onEndUpdateSwitchLocationDelegate == null)) {
                this.onEndUpdateSwitchLocationDelegate = new EndOperationDelegate(this.OnEndUpdateSwitchLocation);
            }
            if ((this.onUpdateSwitchLocationCompletedDelegate == null)) {
                this.onUpdateSwitchLocationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSwitchLocationCompleted);
            }
            // The Switch is boxed into a one-element array; OnBeginUpdateSwitchLocation reads it
            // back from index 0.
            base.InvokeAsync(this.onBeginUpdateSwitchLocationDelegate, new object[] {
                        switchObj}, this.onEndUpdateSwitchLocationDelegate, this.onUpdateSwitchLocationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the GetHuntGroups request unchanged to the underlying channel, which performs
        /// the actual service call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetHuntGroups(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHuntGroups(request, callback, asyncState);
        }
        
        /// <summary>
        /// The GetHuntGroups operation takes no arguments, so the request body is sent empty and
        /// only the callback and async state are passed through.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetHuntGroups(System.AsyncCallback callback, object asyncState) {
            // The body is still created even though it has no fields set, so the request message
            // always carries a body object.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsRequestBody();
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetHuntGroups(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw response message; the private overload below extracts the collection
        /// from it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetHuntGroups(System.IAsyncResult result) {
            return base.Channel.EndGetHuntGroups(result);
        }
        
        /// <summary>
        /// Unwraps the response so callers receive only the collection of HuntGroup items, not the
        /// message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<HuntGroup> EndGetHuntGroups(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetHuntGroups(result);
            // Whatever collection the response body holds, including null, is returned as is
            // without copying.
            return retVal.Body.GetHuntGroupsResult;
        }
        
        /// <summary>
        /// inValues is ignored here because GetHuntGroupsAsync passes null instead of an argument
        /// array.
        /// </summary>
        private System.IAsyncResult OnBeginGetHuntGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetHuntGroups(callback, asyncState);
        }
        
        /// <summary>
        /// End step: wraps the collection in a one-element array, which ClientBase stores as the
        /// Results of the completion arguments.
        /// </summary>
        private object[] OnEndGetHuntGroups(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.HuntGroup> retVal = this.EndGetHuntGroups(result);
            // The result sits at index 0 of this array; GetHuntGroupsCompletedEventArgs receives
            // the whole array as its results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted completion for GetHuntGroups; does nothing when getHuntGroupsCompletedHandler is
        /// null.
        /// </summary>
        private void OnGetHuntGroupsCompleted(object state) {
            if ((this.getHuntGroupsCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are all copied into the typed event
                // arguments so subscribers can read the hunt groups together with the outcome.
                this.getHuntGroupsCompletedHandler(this, new GetHuntGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetHuntGroups with no user state; results arrive only through the completion
        /// handler.
        /// </summary>
        public void GetHuntGroupsAsync() {
            this.GetHuntGroupsAsync(null);
        }
        
        /// <summary>
        /// The userState given here is returned to subscribers in the event arguments, letting them
        /// match each result to the call that asked for it.
        /// </summary>
        public void GetHuntGroupsAsync(object userState) {
            if ((this.onBeginGetHuntGroupsDelegate == null)) {
                this.onBeginGetHuntGroupsDelegate = new BeginOperationDelegate(this.OnBeginGetHuntGroups);
            }
            if ((this.onEndGetHuntGroupsDelegate == null)) {
                this.onEndGetHuntGroupsDelegate = new EndOperationDelegate(this.OnEndGetHuntGroups);
            }
            if ((this.onGetHuntGroupsCompletedDelegate == null)) {
                this.onGetHuntGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHuntGroupsCompleted);
            }
            // Null is passed for the argument array because OnBeginGetHuntGroups reads nothing
            // from it.
            base.InvokeAsync(this.onBeginGetHuntGroupsDelegate, null, this.onEndGetHuntGroupsDelegate, this.onGetHuntGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the ListAllHuntGroupStates request message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginListAllHuntGroupStates(Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllHuntGroupStates(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds an empty ListAllHuntGroupStates request; like GetHuntGroups, this call needs no
        /// input values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllHuntGroupStates(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesRequestBody();
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginListAllHuntGroupStates(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the full response message to the private overload
        /// below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndListAllHuntGroupStates(System.IAsyncResult result) {
            return base.Channel.EndListAllHuntGroupStates(result);
        }
        
        /// <summary>
        /// Extracts the collection of HuntGroupState items from the response body and returns it to
        /// the end step.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<HuntGroupState> EndListAllHuntGroupStates(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllHuntGroupStatesResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndListAllHuntGroupStates(result);
            return retVal.Body.ListAllHuntGroupStatesResult;
        }
        
        /// <summary>
        /// Ignores inValues, which is null for this operation, and starts the request with only the
        /// callback and async state.
        /// </summary>
        private System.IAsyncResult OnBeginListAllHuntGroupStates(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListAllHuntGroupStates(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the state collection into a one-element array so ClientBase can pass it on as
        /// Results.
        /// </summary>
        private object[] OnEndListAllHuntGroupStates(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.HuntGroupState> retVal = this.EndListAllHuntGroupStates(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the handler fields above, this one is named listAllHuntGroupStatesCompleted; it
        /// is still checked for null before being invoked.
        /// </summary>
        private void OnListAllHuntGroupStatesCompleted(object state) {
            if ((this.listAllHuntGroupStatesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Wraps the results in ListAllHuntGroupStatesCompletedEventArgs so subscribers get
                // the state collection along with any error.
                this.listAllHuntGroupStatesCompleted(this, new ListAllHuntGroupStatesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that starts the listing with null user state.
        /// </summary>
        public void ListAllHuntGroupStatesAsync() {
            this.ListAllHuntGroupStatesAsync(null);
        }
        
        /// <summary>
        /// Creates the begin, end and completion delegates on first use and then starts the call
        /// through InvokeAsync.
        /// </summary>
        public void ListAllHuntGroupStatesAsync(object userState) {
            if ((this.onBeginListAllHuntGroupStatesDelegate == null)) {
                this.onBeginListAllHuntGroupStatesDelegate = new BeginOperationDelegate(this.OnBeginListAllHuntGroupStates);
            }
            if ((this.onEndListAllHuntGroupStatesDelegate == null)) {
                this.onEndListAllHuntGroupStatesDelegate = new EndOperationDelegate(this.OnEndListAllHuntGroupStates);
            }
            if ((this.onListAllHuntGroupStatesCompletedDelegate == null)) {
                this.onListAllHuntGroupStatesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllHuntGroupStatesCompleted);
            }
            // No argument array is passed; the begin step for this operation needs none.
            base.InvokeAsync(this.onBeginListAllHuntGroupStatesDelegate, null, this.onEndListAllHuntGroupStatesDelegate, this.onListAllHuntGroupStatesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the GetTrunkGroups request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetTrunkGroups(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTrunkGroups(request, callback, asyncState);
        }
        
        /// <summary>
        /// Creates an empty GetTrunkGroups request because the operation takes no parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTrunkGroups(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsRequestBody();
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetTrunkGroups(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the channel call and hands back the complete GetTrunkGroups response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetTrunkGroups(System.IAsyncResult result) {
            return base.Channel.EndGetTrunkGroups(result);
        }
        
        /// <summary>
        /// Returns the TrunkGroup collection held in the response body, dropping the wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<TrunkGroup> EndGetTrunkGroups(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetTrunkGroups(result);
            return retVal.Body.GetTrunkGroupsResult;
        }
        
        /// <summary>
        /// Begin step for GetTrunkGroups; the null argument array from GetTrunkGroupsAsync is not
        /// used.
        /// </summary>
        private System.IAsyncResult OnBeginGetTrunkGroups(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetTrunkGroups(callback, asyncState);
        }
        
        /// <summary>
        /// Places the TrunkGroup collection at index 0 of a new array for the completion arguments.
        /// </summary>
        private object[] OnEndGetTrunkGroups(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.TrunkGroup> retVal = this.EndGetTrunkGroups(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getTrunkGroupsCompleted with typed arguments, or does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnGetTrunkGroupsCompleted(object state) {
            if ((this.getTrunkGroupsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTrunkGroupsCompleted(this, new GetTrunkGroupsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts GetTrunkGroups with null user state.
        /// </summary>
        public void GetTrunkGroupsAsync() {
            this.GetTrunkGroupsAsync(null);
        }
        
        /// <summary>
        /// Lazily builds the three delegates for GetTrunkGroups and starts the call; the userState
        /// comes back in the completion arguments.
        /// </summary>
        public void GetTrunkGroupsAsync(object userState) {
            if ((this.onBeginGetTrunkGroupsDelegate == null)) {
                this.onBeginGetTrunkGroupsDelegate = new BeginOperationDelegate(this.OnBeginGetTrunkGroups);
            }
            if ((this.onEndGetTrunkGroupsDelegate == null)) {
                this.onEndGetTrunkGroupsDelegate = new EndOperationDelegate(this.OnEndGetTrunkGroups);
            }
            if ((this.onGetTrunkGroupsCompletedDelegate == null)) {
                this.onGetTrunkGroupsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTrunkGroupsCompleted);
            }
            // As with the other parameterless operations, null stands in for the argument array.
            base.InvokeAsync(this.onBeginGetTrunkGroupsDelegate, null, this.onEndGetTrunkGroupsDelegate, this.onGetTrunkGroupsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the supervisor-filtered trunk group request to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetTrunkGroupsSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTrunkGroupsSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes a supervisor id and places it in the request body, unlike GetTrunkGroups, which
        /// sends an empty body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetTrunkGroupsSupervisor(int supervisorId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorRequestBody();
            // The id is copied into the body as given; no range or sign check happens on the
            // client side.
            inValue.Body.supervisorId = supervisorId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetTrunkGroupsSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the supervisor trunk group call and returns the full response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetTrunkGroupsSupervisor(System.IAsyncResult result) {
            return base.Channel.EndGetTrunkGroupsSupervisor(result);
        }
        
        /// <summary>
        /// Returns the TrunkGroup collection from the response body, the same element type that
        /// GetTrunkGroups yields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<TrunkGroup> EndGetTrunkGroupsSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetTrunkGroupsSupervisorResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetTrunkGroupsSupervisor(result);
            return retVal.Body.GetTrunkGroupsSupervisorResult;
        }
        
        /// <summary>
        /// Begin step that reads the supervisor id back out of the argument array built by
        /// GetTrunkGroupsSupervisorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetTrunkGroupsSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The id was boxed as an int, so unboxing with an int cast succeeds; for example
            // supervisorId 5 is stored as a boxed 5 at index 0 and read back as 5 here.
            int supervisorId = ((int)(inValues[0]));
            return this.BeginGetTrunkGroupsSupervisor(supervisorId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned collection in a single-element array for ClientBase to pass as
        /// Results.
        /// </summary>
        private object[] OnEndGetTrunkGroupsSupervisor(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.TrunkGroup> retVal = this.EndGetTrunkGroupsSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getTrunkGroupsSupervisorCompleted with typed arguments carrying the collection,
        /// error, cancellation flag and user state.
        /// </summary>
        private void OnGetTrunkGroupsSupervisorCompleted(object state) {
            if ((this.getTrunkGroupsSupervisorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getTrunkGroupsSupervisorCompleted(this, new GetTrunkGroupsSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the lookup for one supervisor with null user state.
        /// </summary>
        public void GetTrunkGroupsSupervisorAsync(int supervisorId) {
            this.GetTrunkGroupsSupervisorAsync(supervisorId, null);
        }
        
        /// <summary>
        /// Sets up the cached delegates for this operation on first use, then starts the call with
        /// the supervisor id as its only argument.
        /// </summary>
        public void GetTrunkGroupsSupervisorAsync(int supervisorId, object userState) {
            if ((this.onBeginGetTrunkGroupsSupervisorDelegate == null)) {
                this.onBeginGetTrunkGroupsSupervisorDelegate = new BeginOperationDelegate(this.OnBeginGetTrunkGroupsSupervisor);
            }
            if ((this.onEndGetTrunkGroupsSupervisorDelegate == null)) {
                this.onEndGetTrunkGroupsSupervisorDelegate = new EndOperationDelegate(this.OnEndGetTrunkGroupsSupervisor);
            }
            if ((this.onGetTrunkGroupsSupervisorCompletedDelegate == null)) {
                this.onGetTrunkGroupsSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTrunkGroupsSupervisorCompleted);
            }
            // The supervisor id goes at index 0, which is the position
            // OnBeginGetTrunkGroupsSupervisor reads.
            base.InvokeAsync(this.onBeginGetTrunkGroupsSupervisorDelegate, new object[] {
                        supervisorId}, this.onEndGetTrunkGroupsSupervisorDelegate, this.onGetTrunkGroupsSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the CreateTrunkGroupSupervisor request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginCreateTrunkGroupSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateTrunkGroupSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Fills a request body with both ids; the order of parameters here matches the order they
        /// are read from the argument array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateTrunkGroupSupervisor(int supervisorId, int trunkGroupId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorRequestBody();
            // Example: CreateTrunkGroupSupervisorAsync(7, 12) leads here with supervisorId 7 and
            // trunkGroupId 12, so the body carries 7 and 12 in those fields.
            inValue.Body.supervisorId = supervisorId;
            inValue.Body.trunkGroupId = trunkGroupId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginCreateTrunkGroupSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the create call and returns the full response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndCreateTrunkGroupSupervisor(System.IAsyncResult result) {
            return base.Channel.EndCreateTrunkGroupSupervisor(result);
        }
        
        /// <summary>
        /// Returns the ServiceResponseBase from the response body, which is the only result the
        /// create operation produces.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndCreateTrunkGroupSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateTrunkGroupSupervisorResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndCreateTrunkGroupSupervisor(result);
            return retVal.Body.CreateTrunkGroupSupervisorResult;
        }
        
        /// <summary>
        /// Unpacks the two ids in the same order they were boxed by
        /// CreateTrunkGroupSupervisorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCreateTrunkGroupSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int supervisorId = ((int)(inValues[0]));
            // Index 1 holds the trunk group id; swapping the indexes here or in the async method
            // would send the ids in the wrong fields.
            int trunkGroupId = ((int)(inValues[1]));
            return this.BeginCreateTrunkGroupSupervisor(supervisorId, trunkGroupId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ServiceResponseBase in a one-element array for the completion arguments.
        /// </summary>
        private object[] OnEndCreateTrunkGroupSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ServiceResponseBase retVal = this.EndCreateTrunkGroupSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises createTrunkGroupSupervisorCompleted only when a handler is attached.
        /// </summary>
        private void OnCreateTrunkGroupSupervisorCompleted(object state) {
            if ((this.createTrunkGroupSupervisorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Subscribers receive the ServiceResponseBase through
                // CreateTrunkGroupSupervisorCompletedEventArgs and should check Error first, since
                // a failed end step leaves no result.
                this.createTrunkGroupSupervisorCompleted(this, new CreateTrunkGroupSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the create call with null user state.
        /// </summary>
        public void CreateTrunkGroupSupervisorAsync(int supervisorId, int trunkGroupId) {
            this.CreateTrunkGroupSupervisorAsync(supervisorId, trunkGroupId, null);
        }
        
        /// <summary>
        /// Builds the create operation's delegates on first use and starts the call with both ids.
        /// </summary>
        public void CreateTrunkGroupSupervisorAsync(int supervisorId, int trunkGroupId, object userState) {
            if ((this.onBeginCreateTrunkGroupSupervisorDelegate == null)) {
                this.onBeginCreateTrunkGroupSupervisorDelegate = new BeginOperationDelegate(this.OnBeginCreateTrunkGroupSupervisor);
            }
            if ((this.onEndCreateTrunkGroupSupervisorDelegate == null)) {
                this.onEndCreateTrunkGroupSupervisorDelegate = new EndOperationDelegate(this.OnEndCreateTrunkGroupSupervisor);
            }
            if ((this.onCreateTrunkGroupSupervisorCompletedDelegate == null)) {
                this.onCreateTrunkGroupSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateTrunkGroupSupervisorCompleted);
            }
            // supervisorId is placed at index 0 and trunkGroupId at index 1, matching what
            // OnBeginCreateTrunkGroupSupervisor reads.
            base.InvokeAsync(this.onBeginCreateTrunkGroupSupervisorDelegate, new object[] {
                        supervisorId,
                        trunkGroupId}, this.onEndCreateTrunkGroupSupervisorDelegate, this.onCreateTrunkGroupSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the DeleteTrunkGroupSupervisor request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginDeleteTrunkGroupSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTrunkGroupSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Mirrors the create request: both ids go into a new request body for each call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteTrunkGroupSupervisor(int supervisorId, int trunkGroupId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorRequestBody();
            inValue.Body.supervisorId = supervisorId;
            inValue.Body.trunkGroupId = trunkGroupId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginDeleteTrunkGroupSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the delete call and returns the full response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndDeleteTrunkGroupSupervisor(System.IAsyncResult result) {
            return base.Channel.EndDeleteTrunkGroupSupervisor(result);
        }
        
        /// <summary>
        /// Returns the ServiceResponseBase from the delete response body, the same result type as
        /// the create operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndDeleteTrunkGroupSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.DeleteTrunkGroupSupervisorResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndDeleteTrunkGroupSupervisor(result);
            return retVal.Body.DeleteTrunkGroupSupervisorResult;
        }
        
        /// <summary>
        /// Reads supervisorId from index 0 and trunkGroupId from index 1 of the array built by
        /// DeleteTrunkGroupSupervisorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteTrunkGroupSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int supervisorId = ((int)(inValues[0]));
            int trunkGroupId = ((int)(inValues[1]));
            return this.BeginDeleteTrunkGroupSupervisor(supervisorId, trunkGroupId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the delete result in a single-element array so ClientBase can pass it as Results.
        /// </summary>
        private object[] OnEndDeleteTrunkGroupSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ServiceResponseBase retVal = this.EndDeleteTrunkGroupSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises deleteTrunkGroupSupervisorCompleted with typed arguments, or does nothing when no
        /// handler is set.
        /// </summary>
        private void OnDeleteTrunkGroupSupervisorCompleted(object state) {
            if ((this.deleteTrunkGroupSupervisorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteTrunkGroupSupervisorCompleted(this, new DeleteTrunkGroupSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the delete call with null user state.
        /// </summary>
        public void DeleteTrunkGroupSupervisorAsync(int supervisorId, int trunkGroupId) {
            this.DeleteTrunkGroupSupervisorAsync(supervisorId, trunkGroupId, null);
        }
        
        /// <summary>
        /// Creates the delete operation's delegates on first use, then starts the call; its
        /// delegate fields are separate from those used by create.
        /// </summary>
        public void DeleteTrunkGroupSupervisorAsync(int supervisorId, int trunkGroupId, object userState) {
            if ((this.onBeginDeleteTrunkGroupSupervisorDelegate == null)) {
                this.onBeginDeleteTrunkGroupSupervisorDelegate = new BeginOperationDelegate(this.OnBeginDeleteTrunkGroupSupervisor);
            }
            if ((this.onEndDeleteTrunkGroupSupervisorDelegate == null)) {
                this.onEndDeleteTrunkGroupSupervisorDelegate = new EndOperationDelegate(this.OnEndDeleteTrunkGroupSupervisor);
            }
            if ((this.onDeleteTrunkGroupSupervisorCompletedDelegate == null)) {
                this.onDeleteTrunkGroupSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTrunkGroupSupervisorCompleted);
            }
            // The two ids are boxed in the same order that OnBeginDeleteTrunkGroupSupervisor reads
            // them back.
            base.InvokeAsync(this.onBeginDeleteTrunkGroupSupervisorDelegate, new object[] {
                        supervisorId,
                        trunkGroupId}, this.onEndDeleteTrunkGroupSupervisorDelegate, this.onDeleteTrunkGroupSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the supervisor-filtered hunt group request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetHuntGroupsSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHuntGroupsSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the hunt group request for one supervisor, in the same way that
        /// BeginGetTrunkGroupsSupervisor builds its trunk group request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetHuntGroupsSupervisor(int supervisorId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetHuntGroupsSupervisorRequestBody();
            // The supervisor id is sent as given; the reply is the hunt group list for that id as
            // returned by the service.
            inValue.Body.supervisorId = supervisorId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetHuntGroupsSupervisor(inValue, callback, asyncState);
        }
		#endregion
    }
}
