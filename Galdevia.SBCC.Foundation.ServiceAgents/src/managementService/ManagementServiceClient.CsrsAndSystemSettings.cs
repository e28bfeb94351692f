/*
 * Gives client code asynchronous access to a set of management-service operations through the
 * event-based pattern. The operations cover hunt groups, activities and records keyed by CSR,
 * monitoring alarms, the schema and database version strings, and reading and writing named system
 * settings. A caller subscribes to an operation's completed handler and then calls its Async
 * method. ClientBase.InvokeAsync starts the request on the WCF channel, and the reply comes back
 * later as event args. Each operation that has an Async method keeps its own three lazily created
 * delegate fields and its own handler field on the client instance. The argument array that each
 * Async method builds and the indices that its OnBegin method reads form an unchecked contract
 * between the two.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        
        /// <summary>
        /// Every operation in this class follows one chain. XAsync caches three delegates and calls
        /// InvokeAsync. OnBeginX unpacks the argument array and calls the private BeginX, which
        /// wraps the arguments in a request body. The explicit interface member then sends that
        /// request on the channel. OnEndX unwraps the reply into an object array, and OnXCompleted
        /// raises the public event. This overload takes the plain user id and builds the wrapped
        /// message the contract expects.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetHuntGroupsForCSR(int userId, System.AsyncCallback callback, object asyncState) {
            // A new request object is built for every call, so two calls in flight never write
            // into the same body.
            GetHuntGroupsForCSRRequest inValue = new GetHuntGroupsForCSRRequest();
            // The message contract keeps its parameters in a separate body object, so the id is
            // set on Body and not on the request itself.
            inValue.Body = new GetHuntGroupsForCSRRequestBody();
            inValue.Body.userId = userId;
            // The interface member is implemented explicitly, so it can only be reached through
            // the interface type. Without the cast, the name would resolve to this private int
            // overload and the call would not compile.
            return ((ManagementService)(this)).BeginGetHuntGroupsForCSR(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault or communication error from the call is thrown here. InvokeAsync catches it
        /// and reports it through Error on the completed event, not to the caller of
        /// GetHuntGroupsForCSRAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHuntGroupsForCSRResponse ManagementService.EndGetHuntGroupsForCSR(System.IAsyncResult result) {
            // base.Channel is the proxy that ClientBase creates for the endpoint. Its End method
            // must receive the same IAsyncResult that the matching Begin returned.
            return base.Channel.EndGetHuntGroupsForCSR(result);
        }
        
        /// <summary>
        /// This private method has the same name and parameter list as the interface member but a
        /// different return type. OnEndGetHuntGroupsForCSR calls this one, and it reaches the
        /// channel only through the interface cast below.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<HuntGroup> EndGetHuntGroupsForCSR(System.IAsyncResult result) {
            // The cast is required here as well. The parameter list matches this private method,
            // so without the cast the call would bind back to this method, and its collection
            // return type would not fit GetHuntGroupsForCSRResponse.
            GetHuntGroupsForCSRResponse retVal = ((ManagementService)(this)).EndGetHuntGroupsForCSR(result);
            // The contract wraps the result in a response body, so the collection has to be read
            // out of Body.
            return retVal.Body.GetHuntGroupsForCSRResult;
        }
        
        /// <summary>
        /// inValues is the array built in GetHuntGroupsForCSRAsync. Index 0 must be the boxed int
        /// user id, and the unboxing cast throws if anything else is put there.
        /// </summary>
        private System.IAsyncResult OnBeginGetHuntGroupsForCSR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            // The callback passed on is the one InvokeAsync supplied. When the channel finishes,
            // that callback leads to OnEndGetHuntGroupsForCSR and then to the completed handler.
            return this.BeginGetHuntGroupsForCSR(userId, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync hands this array to the completed callback as Results. The single entry at
        /// index 0 is the collection returned by the service.
        /// </summary>
        private object[] OnEndGetHuntGroupsForCSR(System.IAsyncResult result) {
            // The collection from the service is passed on as it is. Nothing here replaces a null
            // with an empty collection, so handlers have to allow for both.
            System.Collections.ObjectModel.ObservableCollection<HuntGroup> retVal = this.EndGetHuntGroupsForCSR(result);
            // The array is wrapped even though there is only one value, because InvokeAsync always
            // carries the result as an object array.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the SendOrPostCallback on the synchronization context
        /// captured when the call started. Handlers therefore run on the caller's context, which is
        /// normally the UI thread. With no subscriber, the result is dropped without notice.
        /// </summary>
        private void OnGetHuntGroupsForCSRCompleted(object state) {
            // The handler field is read when the completion runs, not when the call starts. A
            // subscriber added after that moment never sees this result.
            if ((this.getHuntGroupsForCSRCompletedHandler != null)) {
                // The state argument is always the InvokeAsyncCompletedEventArgs that InvokeAsync
                // built for this operation.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so a subscriber
                // has to check Error and Cancelled before it uses the result.
                this.getHuntGroupsForCSRCompletedHandler(this, new GetHuntGroupsForCSRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null user state, so concurrent calls made through it cannot be
        /// told apart in the completed handler.
        /// </summary>
        public void GetHuntGroupsForCSRAsync(int userId) {
            // Both overloads go through the same setup, so the delegate caching happens in one
            // place only.
            this.GetHuntGroupsForCSRAsync(userId, null);
        }
        
        /// <summary>
        /// This returns without waiting for the reply. The result, or any error from starting or
        /// ending the call, arrives only through the completed handler.
        /// </summary>
        public void GetHuntGroupsForCSRAsync(int userId, object userState) {
            // The three delegates are created on first use and then reused for every later call on
            // this client instance.
            if ((this.onBeginGetHuntGroupsForCSRDelegate == null)) {
                // The begin delegate receives the argument array that InvokeAsync is given below
                // and starts the channel call.
                this.onBeginGetHuntGroupsForCSRDelegate = new BeginOperationDelegate(this.OnBeginGetHuntGroupsForCSR);
            }
            if ((this.onEndGetHuntGroupsForCSRDelegate == null)) {
                // The end delegate turns the finished IAsyncResult into the object array that
                // becomes Results.
                this.onEndGetHuntGroupsForCSRDelegate = new EndOperationDelegate(this.OnEndGetHuntGroupsForCSR);
            }
            // The check has no lock. If two threads run it at the same moment, each may create its
            // own delegate, but both bind the same method and behave the same.
            if ((this.onGetHuntGroupsForCSRCompletedDelegate == null)) {
                // The completion callback runs with the InvokeAsyncCompletedEventArgs that
                // InvokeAsync builds once the end delegate has run or thrown.
                this.onGetHuntGroupsForCSRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHuntGroupsForCSRCompleted);
            }
            // The order of this array fixes the positions that OnBeginGetHuntGroupsForCSR reads,
            // so both must change together.
            base.InvokeAsync(this.onBeginGetHuntGroupsForCSRDelegate, new object[] {
                        userId}, this.onEndGetHuntGroupsForCSRDelegate, this.onGetHuntGroupsForCSRCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that passes the request straight to the channel. The request
        /// must already carry its Body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllCSRActivities(ListAllCSRActivitiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllCSRActivities(request, callback, asyncState);
        }
        
        /// <summary>
        /// OnBeginListAllCSRActivities uses this private overload. It takes no operation
        /// parameters, only the callback and the state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllCSRActivities(System.AsyncCallback callback, object asyncState) {
            ListAllCSRActivitiesRequest inValue = new ListAllCSRActivitiesRequest();
            // A body object is still attached even though no field is set on it, so the request
            // has a body like every other operation in this class.
            inValue.Body = new ListAllCSRActivitiesRequestBody();
            // The interface cast reaches the explicit member, just as in the other private Begin
            // methods.
            return ((ManagementService)(this)).BeginListAllCSRActivities(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListAllCSRActivitiesResponse ManagementService.EndListAllCSRActivities(System.IAsyncResult result) {
            // The IAsyncResult has to be the one returned by BeginListAllCSRActivities on this
            // client's channel.
            return base.Channel.EndListAllCSRActivities(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Activity> EndListAllCSRActivities(System.IAsyncResult result) {
            // Without the cast, this call would bind back to this private method, because the two
            // share the same parameter list.
            ListAllCSRActivitiesResponse retVal = ((ManagementService)(this)).EndListAllCSRActivities(result);
            // If the reply has a null Body, reading it throws here. InvokeAsync then reports that
            // exception as Error on the completed event.
            return retVal.Body.ListAllCSRActivitiesResult;
        }
        
        /// <summary>
        /// inValues is null here because ListAllCSRActivitiesAsync passes no arguments. It must not
        /// be read.
        /// </summary>
        private System.IAsyncResult OnBeginListAllCSRActivities(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListAllCSRActivities(callback, asyncState);
        }
        
        /// <summary>
        /// The value that EndListAllCSRActivities returns becomes Results[0] for the
        /// ListAllCSRActivities completed handler.
        /// </summary>
        private object[] OnEndListAllCSRActivities(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Activity> retVal = this.EndListAllCSRActivities(result);
            return new object[] {
                    retVal};
        }
        
        private void OnListAllCSRActivitiesCompleted(object state) {
            // When nothing is subscribed, the completed activity list is dropped and nothing else
            // is notified.
            if ((this.listAllCSRActivitiesCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // A new event args object is created for each completion, so handlers receive
                // their own args even when several calls finish.
                this.listAllCSRActivitiesCompletedHandler(this, new ListAllCSRActivitiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListAllCSRActivitiesAsync() {
            // The null user state means handlers cannot tell apart concurrent calls that were
            // started through this overload.
            this.ListAllCSRActivitiesAsync(null);
        }
        
        /// <summary>
        /// Pass a distinct userState to match each completion to its call when more than one
        /// listing may be in flight.
        /// </summary>
        public void ListAllCSRActivitiesAsync(object userState) {
            // The three delegate fields are filled once and reused for every later
            // ListAllCSRActivities call on this client.
            if ((this.onBeginListAllCSRActivitiesDelegate == null)) {
                this.onBeginListAllCSRActivitiesDelegate = new BeginOperationDelegate(this.OnBeginListAllCSRActivities);
            }
            if ((this.onEndListAllCSRActivitiesDelegate == null)) {
                this.onEndListAllCSRActivitiesDelegate = new EndOperationDelegate(this.OnEndListAllCSRActivities);
            }
            if ((this.onListAllCSRActivitiesCompletedDelegate == null)) {
                this.onListAllCSRActivitiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllCSRActivitiesCompleted);
            }
            // The argument array is null because the operation takes no parameters.
            base.InvokeAsync(this.onBeginListAllCSRActivitiesDelegate, null, this.onEndListAllCSRActivitiesDelegate, this.onListAllCSRActivitiesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetCSR(GetCSRRequest request, System.AsyncCallback callback, object asyncState) {
            // Hands the already built GetCSRRequest to the channel without change.
            return base.Channel.BeginGetCSR(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetCSR(int userId, System.AsyncCallback callback, object asyncState) {
            GetCSRRequest inValue = new GetCSRRequest();
            inValue.Body = new GetCSRRequestBody();
            inValue.Body.userId = userId;
            // The cast reaches the explicit member, because this private overload has the same
            // name.
            return ((ManagementService)(this)).BeginGetCSR(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCSRResponse ManagementService.EndGetCSR(System.IAsyncResult result) {
            return base.Channel.EndGetCSR(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private CSR EndGetCSR(System.IAsyncResult result) {
            GetCSRResponse retVal = ((ManagementService)(this)).EndGetCSR(result);
            // The CSR is read out of Body.GetCSRResult, and nothing here checks it for null.
            return retVal.Body.GetCSRResult;
        }
        
        /// <summary>
        /// Index 0 must hold the boxed int from GetCSRAsync, otherwise the unboxing cast throws.
        /// </summary>
        private System.IAsyncResult OnBeginGetCSR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            return this.BeginGetCSR(userId, callback, asyncState);
        }
        
        private object[] OnEndGetCSR(System.IAsyncResult result) {
            // An exception from EndGetCSR escapes this method, and InvokeAsync turns it into
            // Error. Results then does not come from this array.
            CSR retVal = this.EndGetCSR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCSRCompleted(object state) {
            // With no subscriber, the fetched CSR is discarded.
            if ((this.getCSRCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getCSRCompletedHandler(this, new GetCSRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null user state, like the other single-argument overloads.
        /// </summary>
        public void GetCSRAsync(int userId) {
            this.GetCSRAsync(userId, null);
        }
        
        /// <summary>
        /// userId is an int parameter, so the array always holds a boxed int and the unboxing in
        /// OnBeginGetCSR succeeds.
        /// </summary>
        public void GetCSRAsync(int userId, object userState) {
            if ((this.onBeginGetCSRDelegate == null)) {
                this.onBeginGetCSRDelegate = new BeginOperationDelegate(this.OnBeginGetCSR);
            }
            if ((this.onEndGetCSRDelegate == null)) {
                this.onEndGetCSRDelegate = new EndOperationDelegate(this.OnEndGetCSR);
            }
            if ((this.onGetCSRCompletedDelegate == null)) {
                this.onGetCSRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCSRCompleted);
            }
            // userId sits at index 0, which is the only index OnBeginGetCSR reads.
            base.InvokeAsync(this.onBeginGetCSRDelegate, new object[] {
                        userId}, this.onEndGetCSRDelegate, this.onGetCSRCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginUpdateCSR(UpdateCSRRequest request, System.AsyncCallback callback, object asyncState) {
            // The UpdateCSRRequest reaches the channel exactly as BeginUpdateCSR built it.
            return base.Channel.BeginUpdateCSR(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateCSR(CSR userToBeUpdated, System.AsyncCallback callback, object asyncState) {
            UpdateCSRRequest inValue = new UpdateCSRRequest();
            inValue.Body = new UpdateCSRRequestBody();
            // This line stores the reference and nothing more. Serialization happens later, inside
            // the channel.
            inValue.Body.userToBeUpdated = userToBeUpdated;
            return ((ManagementService)(this)).BeginUpdateCSR(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCSRResponse ManagementService.EndUpdateCSR(System.IAsyncResult result) {
            // Faults from the update are thrown here, and InvokeAsync then reports them as Error.
            return base.Channel.EndUpdateCSR(result);
        }
        
        /// <summary>
        /// The update returns a CSRResponse instead of the CSR, so completion handlers receive that
        /// type at Results index 0.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private CSRResponse EndUpdateCSR(System.IAsyncResult result) {
            UpdateCSRResponse retVal = ((ManagementService)(this)).EndUpdateCSR(result);
            return retVal.Body.UpdateCSRResult;
        }
        
        /// <summary>
        /// A null entry passes this cast unchanged, so a null CSR reaches the service. What happens
        /// then depends on the service.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateCSR(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CSR userToBeUpdated = ((CSR)(inValues[0]));
            return this.BeginUpdateCSR(userToBeUpdated, callback, asyncState);
        }
        
        private object[] OnEndUpdateCSR(System.IAsyncResult result) {
            // The CSRResponse becomes Results[0] for the update's completed handler.
            CSRResponse retVal = this.EndUpdateCSR(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateCSRCompleted(object state) {
            // The update result reaches code only through this handler. Without a subscriber, the
            // response is lost.
            if ((this.updateCSRCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // UpdateCSRCompletedEventArgs is built from the same four values as every other
                // completion in this class.
                this.updateCSRCompletedHandler(this, new UpdateCSRCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// A null user state is passed, so concurrent updates made through this overload cannot be
        /// told apart when they complete.
        /// </summary>
        public void UpdateCSRAsync(CSR userToBeUpdated) {
            this.UpdateCSRAsync(userToBeUpdated, null);
        }
        
        /// <summary>
        /// userToBeUpdated may be null. It goes into the array unchecked, and OnBeginUpdateCSR
        /// passes it on.
        /// </summary>
        public void UpdateCSRAsync(CSR userToBeUpdated, object userState) {
            if ((this.onBeginUpdateCSRDelegate == null)) {
                this.onBeginUpdateCSRDelegate = new BeginOperationDelegate(this.OnBeginUpdateCSR);
            }
            if ((this.onEndUpdateCSRDelegate == null)) {
                this.onEndUpdateCSRDelegate = new EndOperationDelegate(this.OnEndUpdateCSR);
            }
            if ((this.onUpdateCSRCompletedDelegate == null)) {
                this.onUpdateCSRCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateCSRCompleted);
            }
            // The CSR reference is the only argument, and it sits at index 0.
            base.InvokeAsync(this.onBeginUpdateCSRDelegate, new object[] {
                        userToBeUpdated}, this.onEndUpdateCSRDelegate, this.onUpdateCSRCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetMonitoringAlarms(GetMonitoringAlarmsRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes the request straight to the channel, like the other explicit interface
            // members.
            return base.Channel.BeginGetMonitoringAlarms(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetMonitoringAlarms(System.AsyncCallback callback, object asyncState) {
            GetMonitoringAlarmsRequest inValue = new GetMonitoringAlarmsRequest();
            // The alarm request has no parameters, so the body is left empty.
            inValue.Body = new GetMonitoringAlarmsRequestBody();
            // The interface cast is required to reach the explicit member that has the same name.
            return ((ManagementService)(this)).BeginGetMonitoringAlarms(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMonitoringAlarmsResponse ManagementService.EndGetMonitoringAlarms(System.IAsyncResult result) {
            return base.Channel.EndGetMonitoringAlarms(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<MonitorAlarm> EndGetMonitoringAlarms(System.IAsyncResult result) {
            // Without the cast, this call would bind back to this private method, because the two
            // share the same parameter list.
            GetMonitoringAlarmsResponse retVal = ((ManagementService)(this)).EndGetMonitoringAlarms(result);
            // The MonitorAlarm collection is returned as the service sent it, with no filtering or
            // null check.
            return retVal.Body.GetMonitoringAlarmsResult;
        }
        
        /// <summary>
        /// inValues is null for this parameterless operation and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginGetMonitoringAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetMonitoringAlarms(callback, asyncState);
        }
        
        private object[] OnEndGetMonitoringAlarms(System.IAsyncResult result) {
            // The alarm collection becomes the only entry of Results.
            System.Collections.ObjectModel.ObservableCollection<MonitorAlarm> retVal = this.EndGetMonitoringAlarms(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMonitoringAlarmsCompleted(object state) {
            // Alarm results that finish while no handler is subscribed are dropped.
            if ((this.getMonitoringAlarmsCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getMonitoringAlarmsCompletedHandler(this, new GetMonitoringAlarmsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMonitoringAlarmsAsync() {
            // Parameterless shortcut that uses a null user state.
            this.GetMonitoringAlarmsAsync(null);
        }
        
        /// <summary>
        /// Set up exactly like ListAllCSRActivitiesAsync, with an empty argument list and
        /// per-operation cached delegates.
        /// </summary>
        public void GetMonitoringAlarmsAsync(object userState) {
            if ((this.onBeginGetMonitoringAlarmsDelegate == null)) {
                this.onBeginGetMonitoringAlarmsDelegate = new BeginOperationDelegate(this.OnBeginGetMonitoringAlarms);
            }
            if ((this.onEndGetMonitoringAlarmsDelegate == null)) {
                this.onEndGetMonitoringAlarmsDelegate = new EndOperationDelegate(this.OnEndGetMonitoringAlarms);
            }
            if ((this.onGetMonitoringAlarmsCompletedDelegate == null)) {
                this.onGetMonitoringAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMonitoringAlarmsCompleted);
            }
            // There are no arguments to pass, so the array is null.
            base.InvokeAsync(this.onBeginGetMonitoringAlarmsDelegate, null, this.onEndGetMonitoringAlarmsDelegate, this.onGetMonitoringAlarmsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetSchemaVersion(GetSchemaVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSchemaVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSchemaVersion(System.AsyncCallback callback, object asyncState) {
            GetSchemaVersionRequest inValue = new GetSchemaVersionRequest();
            inValue.Body = new GetSchemaVersionRequestBody();
            // The cast reaches the explicit interface member of the same name.
            return ((ManagementService)(this)).BeginGetSchemaVersion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSchemaVersionResponse ManagementService.EndGetSchemaVersion(System.IAsyncResult result) {
            return base.Channel.EndGetSchemaVersion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetSchemaVersion(System.IAsyncResult result) {
            GetSchemaVersionResponse retVal = ((ManagementService)(this)).EndGetSchemaVersion(result);
            return retVal.Body.GetSchemaVersionResult;
        }
        
        /// <summary>
        /// The argument array for this operation is null, so this method reads none of it.
        /// </summary>
        private System.IAsyncResult OnBeginGetSchemaVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSchemaVersion(callback, asyncState);
        }
        
        private object[] OnEndGetSchemaVersion(System.IAsyncResult result) {
            // The string result becomes Results[0] and may be null if the service sends none.
            string retVal = this.EndGetSchemaVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSchemaVersionCompleted(object state) {
            // With no subscriber, the schema version is discarded.
            if ((this.getSchemaVersionCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getSchemaVersionCompletedHandler(this, new GetSchemaVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Uses a null user state.
        /// </summary>
        public void GetSchemaVersionAsync() {
            this.GetSchemaVersionAsync(null);
        }
        
        public void GetSchemaVersionAsync(object userState) {
            // The schema-version delegates are cached in their own fields, apart from the
            // database-version ones.
            if ((this.onBeginGetSchemaVersionDelegate == null)) {
                this.onBeginGetSchemaVersionDelegate = new BeginOperationDelegate(this.OnBeginGetSchemaVersion);
            }
            if ((this.onEndGetSchemaVersionDelegate == null)) {
                this.onEndGetSchemaVersionDelegate = new EndOperationDelegate(this.OnEndGetSchemaVersion);
            }
            if ((this.onGetSchemaVersionCompletedDelegate == null)) {
                this.onGetSchemaVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSchemaVersionCompleted);
            }
            // Null argument array, matching the parameterless BeginGetSchemaVersion.
            base.InvokeAsync(this.onBeginGetSchemaVersionDelegate, null, this.onEndGetSchemaVersionDelegate, this.onGetSchemaVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetDatabaseVersion(GetDatabaseVersionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDatabaseVersion(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDatabaseVersion(System.AsyncCallback callback, object asyncState) {
            GetDatabaseVersionRequest inValue = new GetDatabaseVersionRequest();
            inValue.Body = new GetDatabaseVersionRequestBody();
            // The cast reaches the explicit member, because this overload has the same name.
            return ((ManagementService)(this)).BeginGetDatabaseVersion(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDatabaseVersionResponse ManagementService.EndGetDatabaseVersion(System.IAsyncResult result) {
            return base.Channel.EndGetDatabaseVersion(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetDatabaseVersion(System.IAsyncResult result) {
            GetDatabaseVersionResponse retVal = ((ManagementService)(this)).EndGetDatabaseVersion(result);
            return retVal.Body.GetDatabaseVersionResult;
        }
        
        private System.IAsyncResult OnBeginGetDatabaseVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null for this call and is not read.
            return this.BeginGetDatabaseVersion(callback, asyncState);
        }
        
        private object[] OnEndGetDatabaseVersion(System.IAsyncResult result) {
            // Any exception from EndGetDatabaseVersion leaves here and is reported by InvokeAsync
            // as Error.
            string retVal = this.EndGetDatabaseVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDatabaseVersionCompleted(object state) {
            // The result is lost if nothing is subscribed at the moment of completion.
            if ((this.getDatabaseVersionCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getDatabaseVersionCompletedHandler(this, new GetDatabaseVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDatabaseVersionAsync() {
            // Uses a null user state, so concurrent calls cannot be told apart.
            this.GetDatabaseVersionAsync(null);
        }
        
        public void GetDatabaseVersionAsync(object userState) {
            // The delegates are created on first use and reused afterwards, like every other
            // operation here.
            if ((this.onBeginGetDatabaseVersionDelegate == null)) {
                this.onBeginGetDatabaseVersionDelegate = new BeginOperationDelegate(this.OnBeginGetDatabaseVersion);
            }
            if ((this.onEndGetDatabaseVersionDelegate == null)) {
                this.onEndGetDatabaseVersionDelegate = new EndOperationDelegate(this.OnEndGetDatabaseVersion);
            }
            if ((this.onGetDatabaseVersionCompletedDelegate == null)) {
                this.onGetDatabaseVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDatabaseVersionCompleted);
            }
            // Null argument array, matching the parameterless BeginGetDatabaseVersion.
            base.InvokeAsync(this.onBeginGetDatabaseVersionDelegate, null, this.onEndGetDatabaseVersionDelegate, this.onGetDatabaseVersionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetSystemSetting(GetSystemSettingRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes the setting request through unchanged.
            return base.Channel.BeginGetSystemSetting(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSystemSetting(string name, System.AsyncCallback callback, object asyncState) {
            GetSystemSettingRequest inValue = new GetSystemSettingRequest();
            inValue.Body = new GetSystemSettingRequestBody();
            // The name is stored as given, including null or empty, with no validation.
            inValue.Body.name = name;
            // The interface cast is required to reach the explicit member.
            return ((ManagementService)(this)).BeginGetSystemSetting(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemSettingResponse ManagementService.EndGetSystemSetting(System.IAsyncResult result) {
            return base.Channel.EndGetSystemSetting(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetSystemSetting(System.IAsyncResult result) {
            GetSystemSettingResponse retVal = ((ManagementService)(this)).EndGetSystemSetting(result);
            // The setting value is returned as a raw string, and any conversion is left to the
            // caller.
            return retVal.Body.GetSystemSettingResult;
        }
        
        /// <summary>
        /// Index 0 holds the setting name from GetSystemSettingAsync. A null name casts without
        /// error.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            return this.BeginGetSystemSetting(name, callback, asyncState);
        }
        
        /// <summary>
        /// The setting's string value becomes Results[0].
        /// </summary>
        private object[] OnEndGetSystemSetting(System.IAsyncResult result) {
            string retVal = this.EndGetSystemSetting(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemSettingCompleted(object state) {
            // A setting read that completes with no handler subscribed is discarded.
            if ((this.getSystemSettingCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getSystemSettingCompletedHandler(this, new GetSystemSettingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state. Use the two-argument overload to tell apart several setting reads in
        /// flight.
        /// </summary>
        public void GetSystemSettingAsync(string name) {
            this.GetSystemSettingAsync(name, null);
        }
        
        /// <summary>
        /// Each setting read reuses the same cached delegates. The name travels only in the
        /// argument array.
        /// </summary>
        public void GetSystemSettingAsync(string name, object userState) {
            if ((this.onBeginGetSystemSettingDelegate == null)) {
                this.onBeginGetSystemSettingDelegate = new BeginOperationDelegate(this.OnBeginGetSystemSetting);
            }
            if ((this.onEndGetSystemSettingDelegate == null)) {
                this.onEndGetSystemSettingDelegate = new EndOperationDelegate(this.OnEndGetSystemSetting);
            }
            if ((this.onGetSystemSettingCompletedDelegate == null)) {
                this.onGetSystemSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemSettingCompleted);
            }
            // The name is the only argument, and it sits at index 0, where OnBeginGetSystemSetting
            // reads it.
            base.InvokeAsync(this.onBeginGetSystemSettingDelegate, new object[] {
                        name}, this.onEndGetSystemSettingDelegate, this.onGetSystemSettingCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginSetSystemSetting(SetSystemSettingRequest request, System.AsyncCallback callback, object asyncState) {
            // Passes the set request through unchanged.
            return base.Channel.BeginSetSystemSetting(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSetSystemSetting(string name, string value, System.AsyncCallback callback, object asyncState) {
            SetSystemSettingRequest inValue = new SetSystemSettingRequest();
            inValue.Body = new SetSystemSettingRequestBody();
            inValue.Body.name = name;
            // Name and value are both written before the send, so a null value is sent as null and
            // is not skipped.
            inValue.Body.value = value;
            // The cast reaches the explicit member, because the private overload has the same
            // name.
            return ((ManagementService)(this)).BeginSetSystemSetting(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetSystemSettingResponse ManagementService.EndSetSystemSetting(System.IAsyncResult result) {
            // Faults from the set operation surface here.
            return base.Channel.EndSetSystemSetting(result);
        }
        
        /// <summary>
        /// The reply carries no result, but this still has to be called. It completes the
        /// asynchronous operation and surfaces any fault from the service.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndSetSystemSetting(System.IAsyncResult result) {
            ((ManagementService)(this)).EndSetSystemSetting(result);
        }
        
        /// <summary>
        /// Index 0 is the name and index 1 is the value. Swapping the indices would store the name
        /// as the value without any error.
        /// </summary>
        private System.IAsyncResult OnBeginSetSystemSetting(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null entry casts without error, so a null name or value reaches the service.
            string name = ((string)(inValues[0]));
            string value = ((string)(inValues[1]));
            return this.BeginSetSystemSetting(name, value, callback, asyncState);
        }
        
        /// <summary>
        /// The End call still runs so that failures reach InvokeAsync.
        /// </summary>
        private object[] OnEndSetSystemSetting(System.IAsyncResult result) {
            // If this throws, InvokeAsync reports the exception as Error, and the null returned
            // below is never used.
            this.EndSetSystemSetting(result);
            // There is no result to return, so Results is null for this operation, and handlers
            // must not index into it.
            return null;
        }
    }
}
