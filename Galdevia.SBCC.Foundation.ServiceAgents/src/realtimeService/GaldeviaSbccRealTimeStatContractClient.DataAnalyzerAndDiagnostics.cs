/*
 * Exposes the service's data-analyzer and diagnostics operations in three layers. Explicit
 * Begin/End implementations of the contract hand straight to the WCF channel. Private
 * OnBegin/OnEnd adapters unpack an object[] of inputs and pack each return value into a
 * one-element object[]. Public ...Async methods each lazily build and cache three delegates, then
 * pass them with the boxed arguments and the user state to ClientBase.InvokeAsync, which starts
 * the Begin call, runs the End adapter when the reply arrives and posts the completion method to
 * the synchronization context captured at the start. The completion method raises the matching
 * ...Completed event only when it has subscribers.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System;
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        /// <summary>
        /// Occurs when the asynchronous operation RegisterDataAnalyzer has completed.
        /// </summary>
        public event System.EventHandler<RegisterDataAnalyzerCompletedEventArgs> RegisterDataAnalyzerCompleted;
        /// <summary>
        /// Occurs when the Open method call has completed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        /// <summary>
        /// Occurs when the Close method call has completed.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        /// <summary>
        /// These Begin/End members are explicit interface implementations, reachable only through
        /// the contract type. That is why the OnBegin/OnEnd helpers cast this to
        /// GaldeviaSbccRealTimeStatContract. EditorBrowsable Advanced only hides them from
        /// IntelliSense; they stay callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetDataAnalyzerRegistrations(System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel proxy with only the callback and state. The
            // IAsyncResult returned here is the one that EndGetDataAnalyzerRegistrations must
            // later receive, and InvokeAsync supplies it through
            // OnEndGetDataAnalyzerRegistrations.
            return base.Channel.BeginGetDataAnalyzerRegistrations(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration> GaldeviaSbccRealTimeStatContract.EndGetDataAnalyzerRegistrations(System.IAsyncResult result) {
            // Returns the registrations as an ObservableCollection. A fault from the service is
            // thrown from this call, and when it runs under InvokeAsync that exception reaches the
            // caller as the Error of the completed event rather than being thrown to them.
            return base.Channel.EndGetDataAnalyzerRegistrations(result);
        }
        private System.IAsyncResult OnBeginGetDataAnalyzerRegistrations(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is never read because this operation has no inputs, and
            // GetDataAnalyzerRegistrationsAsync passes null for it. Indexing it here would throw.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetDataAnalyzerRegistrations(callback, asyncState);
        }
        private object[] OnEndGetDataAnalyzerRegistrations(System.IAsyncResult result) {
            // Wraps the collection as element 0 of a one-element array, which InvokeAsync hands on
            // unchanged as Results to the completion method.
            System.Collections.ObjectModel.ObservableCollection<DataAnalyzerRegistration> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetDataAnalyzerRegistrations(result);
            return new object[] {
                    retVal};
        }
        private void OnGetDataAnalyzerRegistrationsCompleted(object state) {
            // The subscriber check comes before the cast. With no handler attached, the finished
            // registrations are simply discarded, because nothing else in this class keeps them.
            if ((this.GetDataAnalyzerRegistrationsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that ClientBase posts after the End
                // adapter has run. If End threw, Error holds that exception in place of a usable
                // result.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Copies all four fields into the operation-specific args. Subscribers therefore
                // see the same UserState they passed to GetDataAnalyzerRegistrationsAsync, which
                // lets them tell overlapping calls apart.
                this.GetDataAnalyzerRegistrationsCompleted(this, new GetDataAnalyzerRegistrationsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation GetDataAnalyzerRegistrations has completed.
        /// </summary>
        public event System.EventHandler<GetDataAnalyzerRegistrationsCompletedEventArgs> GetDataAnalyzerRegistrationsCompleted;
        /// <summary>
        /// Begins an asynchronous operation to GetDataAnalyzerRegistrations.
        /// </summary>
        public void GetDataAnalyzerRegistrationsAsync() {
            // Passes a null user state. Callers that need to match results to requests should use
            // the overload taking userState.
            this.GetDataAnalyzerRegistrationsAsync(null);
        }
        /// <summary>
        /// Begins an asynchronous operation to GetDataAnalyzerRegistrations.
        /// </summary>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void GetDataAnalyzerRegistrationsAsync(object userState) {
            // Each of the three delegates is built on first use and kept in a field. Later calls
            // reuse the same instances instead of allocating new ones per request.
            if ((this.onBeginGetDataAnalyzerRegistrationsDelegate == null)) {
                this.onBeginGetDataAnalyzerRegistrationsDelegate = new BeginOperationDelegate(this.OnBeginGetDataAnalyzerRegistrations);
            }
            if ((this.onEndGetDataAnalyzerRegistrationsDelegate == null)) {
                this.onEndGetDataAnalyzerRegistrationsDelegate = new EndOperationDelegate(this.OnEndGetDataAnalyzerRegistrations);
            }
            if ((this.onGetDataAnalyzerRegistrationsCompletedDelegate == null)) {
                this.onGetDataAnalyzerRegistrationsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataAnalyzerRegistrationsCompleted);
            }
            // A null inValues matches the parameterless contract. InvokeAsync returns at once, and
            // the result arrives later through GetDataAnalyzerRegistrationsCompleted, raised on
            // the synchronization context captured here, for example the calling UI thread.
            base.InvokeAsync(this.onBeginGetDataAnalyzerRegistrationsDelegate, null, this.onEndGetDataAnalyzerRegistrationsDelegate, this.onGetDataAnalyzerRegistrationsCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginUnRegisterDataAnalyzerInstance(System.Guid uniqueId, System.AsyncCallback callback, object asyncState) {
            // uniqueId is sent to the channel unchanged; no check on it happens on this side.
            return base.Channel.BeginUnRegisterDataAnalyzerInstance(uniqueId, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndUnRegisterDataAnalyzerInstance(System.IAsyncResult result) {
            // Returns the service's bool answer for the unregister request; any fault is thrown
            // from here instead.
            return base.Channel.EndUnRegisterDataAnalyzerInstance(result);
        }
        private System.IAsyncResult OnBeginUnRegisterDataAnalyzerInstance(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes element 0, which UnRegisterDataAnalyzerInstanceAsync filled with the Guid.
            // For example, a call with id g and state "x" yields inValues {g}. A different type or
            // position in that array would throw InvalidCastException here.
            System.Guid uniqueId = ((System.Guid)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginUnRegisterDataAnalyzerInstance(uniqueId, callback, asyncState);
        }
        private object[] OnEndUnRegisterDataAnalyzerInstance(System.IAsyncResult result) {
            // Boxes the bool into a one-element array. A true reply becomes Results {true} in the
            // completed event args.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndUnRegisterDataAnalyzerInstance(result);
            return new object[] {
                    retVal};
        }
        private void OnUnRegisterDataAnalyzerInstanceCompleted(object state) {
            // Without subscribers the bool outcome is dropped. Callers who need to know whether
            // unregistering succeeded must attach a handler before calling
            // UnRegisterDataAnalyzerInstanceAsync.
            if ((this.UnRegisterDataAnalyzerInstanceCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UnRegisterDataAnalyzerInstanceCompleted(this, new UnRegisterDataAnalyzerInstanceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation UnRegisterDataAnalyzerInstance has completed.
        /// </summary>
        public event System.EventHandler<UnRegisterDataAnalyzerInstanceCompletedEventArgs> UnRegisterDataAnalyzerInstanceCompleted;
        /// <summary>
        /// Begins an asynchronous operation to UnRegisterDataAnalyzerInstance.
        /// </summary>
        /// <param name="uniqueId">The value for the uniqueId parameter.</param>
        public void UnRegisterDataAnalyzerInstanceAsync(System.Guid uniqueId) {
            // Delegates with a null user state, so the completed event reports null in UserState.
            this.UnRegisterDataAnalyzerInstanceAsync(uniqueId, null);
        }
        /// <summary>
        /// Begins an asynchronous operation to UnRegisterDataAnalyzerInstance.
        /// </summary>
        /// <param name="uniqueId">The value for the uniqueId parameter.</param>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void UnRegisterDataAnalyzerInstanceAsync(System.Guid uniqueId, object userState) {
            // The lazy caching matches the other operations. The delegates bind only methods of
            // this instance, so one set per client is enough.
            if ((this.onBeginUnRegisterDataAnalyzerInstanceDelegate == null)) {
                this.onBeginUnRegisterDataAnalyzerInstanceDelegate = new BeginOperationDelegate(this.OnBeginUnRegisterDataAnalyzerInstance);
            }
            if ((this.onEndUnRegisterDataAnalyzerInstanceDelegate == null)) {
                this.onEndUnRegisterDataAnalyzerInstanceDelegate = new EndOperationDelegate(this.OnEndUnRegisterDataAnalyzerInstance);
            }
            if ((this.onUnRegisterDataAnalyzerInstanceCompletedDelegate == null)) {
                this.onUnRegisterDataAnalyzerInstanceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnRegisterDataAnalyzerInstanceCompleted);
            }
            // The Guid is boxed into a one-element inValues array. Its position must stay in step
            // with the read in OnBeginUnRegisterDataAnalyzerInstance.
            base.InvokeAsync(this.onBeginUnRegisterDataAnalyzerInstanceDelegate, new object[] {
                        uniqueId}, this.onEndUnRegisterDataAnalyzerInstanceDelegate, this.onUnRegisterDataAnalyzerInstanceCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRefreshManagedSwitchList(DASwitchRegistrationListUpdate daRegistationSwitchUpdate, System.AsyncCallback callback, object asyncState) {
            // The update object goes to the channel for sending; nothing in this class inspects or
            // changes it.
            return base.Channel.BeginRefreshManagedSwitchList(daRegistationSwitchUpdate, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRefreshManagedSwitchList(System.IAsyncResult result) {
            // Returns the service's bool reply to the switch-list refresh.
            return base.Channel.EndRefreshManagedSwitchList(result);
        }
        private System.IAsyncResult OnBeginRefreshManagedSwitchList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A cast of null to a reference type succeeds. A null update passed to
            // RefreshManagedSwitchListAsync therefore reaches the channel as null, and what
            // follows is up to the channel and service.
            DASwitchRegistrationListUpdate daRegistationSwitchUpdate = ((DASwitchRegistrationListUpdate)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRefreshManagedSwitchList(daRegistationSwitchUpdate, callback, asyncState);
        }
        private object[] OnEndRefreshManagedSwitchList(System.IAsyncResult result) {
            // Uses the same one-element packing as the other bool operations, so Results[0] holds
            // the reply.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRefreshManagedSwitchList(result);
            return new object[] {
                    retVal};
        }
        private void OnRefreshManagedSwitchListCompleted(object state) {
            // Raised only when a handler is attached, and it runs on the context captured by
            // RefreshManagedSwitchListAsync.
            if ((this.RefreshManagedSwitchListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RefreshManagedSwitchListCompleted(this, new RefreshManagedSwitchListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation RefreshManagedSwitchList has completed.
        /// </summary>
        public event System.EventHandler<RefreshManagedSwitchListCompletedEventArgs> RefreshManagedSwitchListCompleted;
        /// <summary>
        /// Begins an asynchronous operation to RefreshManagedSwitchList.
        /// </summary>
        /// <param name="daRegistationSwitchUpdate">The value for the daRegistationSwitchUpdate parameter.</param>
        public void RefreshManagedSwitchListAsync(DASwitchRegistrationListUpdate daRegistationSwitchUpdate) {
            // Uses a null user state; use the two-argument overload to tag the request.
            this.RefreshManagedSwitchListAsync(daRegistationSwitchUpdate, null);
        }
        /// <summary>
        /// Begins an asynchronous operation to RefreshManagedSwitchList.
        /// </summary>
        /// <param name="daRegistationSwitchUpdate">The value for the daRegistationSwitchUpdate parameter.</param>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void RefreshManagedSwitchListAsync(DASwitchRegistrationListUpdate daRegistationSwitchUpdate, object userState) {
            // Delegates are created once and reused, as for every operation here.
            if ((this.onBeginRefreshManagedSwitchListDelegate == null)) {
                this.onBeginRefreshManagedSwitchListDelegate = new BeginOperationDelegate(this.OnBeginRefreshManagedSwitchList);
            }
            if ((this.onEndRefreshManagedSwitchListDelegate == null)) {
                this.onEndRefreshManagedSwitchListDelegate = new EndOperationDelegate(this.OnEndRefreshManagedSwitchList);
            }
            if ((this.onRefreshManagedSwitchListCompletedDelegate == null)) {
                this.onRefreshManagedSwitchListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRefreshManagedSwitchListCompleted);
            }
            // The update is wrapped as element 0, matching the read in
            // OnBeginRefreshManagedSwitchList. Adding a parameter means extending both this array
            // and that unpacking, in the same order.
            base.InvokeAsync(this.onBeginRefreshManagedSwitchListDelegate, new object[] {
                        daRegistationSwitchUpdate}, this.onEndRefreshManagedSwitchListDelegate, this.onRefreshManagedSwitchListCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginConfigurationInitialized(System.AsyncCallback callback, object asyncState) {
            // Takes no inputs; the service's bool reply is the only data returned.
            return base.Channel.BeginConfigurationInitialized(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndConfigurationInitialized(System.IAsyncResult result) {
            return base.Channel.EndConfigurationInitialized(result);
        }
        private System.IAsyncResult OnBeginConfigurationInitialized(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null for this operation, as passed by ConfigurationInitializedAsync, and
            // is left unread.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginConfigurationInitialized(callback, asyncState);
        }
        private object[] OnEndConfigurationInitialized(System.IAsyncResult result) {
            // Packs the bool reply as Results[0] for ConfigurationInitializedCompletedEventArgs.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndConfigurationInitialized(result);
            return new object[] {
                    retVal};
        }
        private void OnConfigurationInitializedCompleted(object state) {
            // If nobody subscribed to ConfigurationInitializedCompleted, the reply is lost.
            if ((this.ConfigurationInitializedCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ConfigurationInitializedCompleted(this, new ConfigurationInitializedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation ConfigurationInitialized has completed.
        /// </summary>
        public event System.EventHandler<ConfigurationInitializedCompletedEventArgs> ConfigurationInitializedCompleted;
        /// <summary>
        /// Begins an asynchronous operation to ConfigurationInitialized.
        /// </summary>
        public void ConfigurationInitializedAsync() {
            // Passes null as the user state to the full overload.
            this.ConfigurationInitializedAsync(null);
        }
        /// <summary>
        /// Begins an asynchronous operation to ConfigurationInitialized.
        /// </summary>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void ConfigurationInitializedAsync(object userState) {
            // The three cached delegates for this operation are created on the first call only.
            if ((this.onBeginConfigurationInitializedDelegate == null)) {
                this.onBeginConfigurationInitializedDelegate = new BeginOperationDelegate(this.OnBeginConfigurationInitialized);
            }
            if ((this.onEndConfigurationInitializedDelegate == null)) {
                this.onEndConfigurationInitializedDelegate = new EndOperationDelegate(this.OnEndConfigurationInitialized);
            }
            if ((this.onConfigurationInitializedCompletedDelegate == null)) {
                this.onConfigurationInitializedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConfigurationInitializedCompleted);
            }
            // As with the other parameterless operations, null goes in for inValues. The userState
            // object is carried unchanged to the completed event.
            base.InvokeAsync(this.onBeginConfigurationInitializedDelegate, null, this.onEndConfigurationInitializedDelegate, this.onConfigurationInitializedCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginDiagnosticsGetUpTime(System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel with only the callback and state.
            return base.Channel.BeginDiagnosticsGetUpTime(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string GaldeviaSbccRealTimeStatContract.EndDiagnosticsGetUpTime(System.IAsyncResult result) {
            // The uptime comes back as a string, not a TimeSpan. Any parsing is left to whoever
            // handles DiagnosticsGetUpTimeCompleted.
            return base.Channel.EndDiagnosticsGetUpTime(result);
        }
        private System.IAsyncResult OnBeginDiagnosticsGetUpTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Ignores inValues, which DiagnosticsGetUpTimeAsync passes as null.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginDiagnosticsGetUpTime(callback, asyncState);
        }
        private object[] OnEndDiagnosticsGetUpTime(System.IAsyncResult result) {
            // A null string from the service still yields the one-element array {null}, so when
            // End succeeds Results has exactly one entry.
            string retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndDiagnosticsGetUpTime(result);
            return new object[] {
                    retVal};
        }
        private void OnDiagnosticsGetUpTimeCompleted(object state) {
            // The event is raised only when a handler is attached; otherwise the uptime reply is
            // discarded.
            if ((this.DiagnosticsGetUpTimeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DiagnosticsGetUpTimeCompleted(this, new DiagnosticsGetUpTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation DiagnosticsGetUpTime has completed.
        /// </summary>
        public event System.EventHandler<DiagnosticsGetUpTimeCompletedEventArgs> DiagnosticsGetUpTimeCompleted;
        /// <summary>
        /// Begins an asynchronous operation to DiagnosticsGetUpTime.
        /// </summary>
        public void DiagnosticsGetUpTimeAsync() {
            // Uses a null user state.
            this.DiagnosticsGetUpTimeAsync(null);
        }
        /// <summary>
        /// Begins an asynchronous operation to DiagnosticsGetUpTime.
        /// </summary>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void DiagnosticsGetUpTimeAsync(object userState) {
            // Builds the delegate set on first use, as for the other operations.
            if ((this.onBeginDiagnosticsGetUpTimeDelegate == null)) {
                this.onBeginDiagnosticsGetUpTimeDelegate = new BeginOperationDelegate(this.OnBeginDiagnosticsGetUpTime);
            }
            if ((this.onEndDiagnosticsGetUpTimeDelegate == null)) {
                this.onEndDiagnosticsGetUpTimeDelegate = new EndOperationDelegate(this.OnEndDiagnosticsGetUpTime);
            }
            if ((this.onDiagnosticsGetUpTimeCompletedDelegate == null)) {
                this.onDiagnosticsGetUpTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDiagnosticsGetUpTimeCompleted);
            }
            // Starts the call with no inputs. The reply is delivered through
            // DiagnosticsGetUpTimeCompleted on the captured context.
            base.InvokeAsync(this.onBeginDiagnosticsGetUpTimeDelegate, null, this.onEndDiagnosticsGetUpTimeDelegate, this.onDiagnosticsGetUpTimeCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetDiagnosticsRawAnsweredTotal(System.AsyncCallback callback, object asyncState) {
            // Forwards to the channel; like the uptime call, the total is returned as a string.
            return base.Channel.BeginGetDiagnosticsRawAnsweredTotal(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string GaldeviaSbccRealTimeStatContract.EndGetDiagnosticsRawAnsweredTotal(System.IAsyncResult result) {
            // The service's string reply, or a thrown fault, comes back from here.
            return base.Channel.EndGetDiagnosticsRawAnsweredTotal(result);
        }
        private System.IAsyncResult OnBeginGetDiagnosticsRawAnsweredTotal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // No inputs are unpacked; inValues is null for this operation.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetDiagnosticsRawAnsweredTotal(callback, asyncState);
        }
        private object[] OnEndGetDiagnosticsRawAnsweredTotal(System.IAsyncResult result) {
            // Wraps the string as Results[0] for the completed event args.
            string retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetDiagnosticsRawAnsweredTotal(result);
            return new object[] {
                    retVal};
        }
        private void OnGetDiagnosticsRawAnsweredTotalCompleted(object state) {
            // With no subscribers the total is discarded.
            if ((this.GetDiagnosticsRawAnsweredTotalCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDiagnosticsRawAnsweredTotalCompleted(this, new GetDiagnosticsRawAnsweredTotalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation GetDiagnosticsRawAnsweredTotal has completed.
        /// </summary>
        public event System.EventHandler<GetDiagnosticsRawAnsweredTotalCompletedEventArgs> GetDiagnosticsRawAnsweredTotalCompleted;
        /// <summary>
        /// Begins an asynchronous operation to GetDiagnosticsRawAnsweredTotal.
        /// </summary>
        public void GetDiagnosticsRawAnsweredTotalAsync() {
            // Uses a null user state.
            this.GetDiagnosticsRawAnsweredTotalAsync(null);
        }
        /// <summary>
        /// Begins an asynchronous operation to GetDiagnosticsRawAnsweredTotal.
        /// </summary>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void GetDiagnosticsRawAnsweredTotalAsync(object userState) {
            // The cached delegates for this operation are created on the first call only.
            if ((this.onBeginGetDiagnosticsRawAnsweredTotalDelegate == null)) {
                this.onBeginGetDiagnosticsRawAnsweredTotalDelegate = new BeginOperationDelegate(this.OnBeginGetDiagnosticsRawAnsweredTotal);
            }
            if ((this.onEndGetDiagnosticsRawAnsweredTotalDelegate == null)) {
                this.onEndGetDiagnosticsRawAnsweredTotalDelegate = new EndOperationDelegate(this.OnEndGetDiagnosticsRawAnsweredTotal);
            }
            if ((this.onGetDiagnosticsRawAnsweredTotalCompletedDelegate == null)) {
                this.onGetDiagnosticsRawAnsweredTotalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDiagnosticsRawAnsweredTotalCompleted);
            }
            // null inValues, since the operation takes no arguments.
            base.InvokeAsync(this.onBeginGetDiagnosticsRawAnsweredTotalDelegate, null, this.onEndGetDiagnosticsRawAnsweredTotalDelegate, this.onGetDiagnosticsRawAnsweredTotalCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetQueueManagementCounters(bool enableTableCounters, System.AsyncCallback callback, object asyncState) {
            // enableTableCounters is forwarded as given, and the reply is a string produced by the
            // service.
            return base.Channel.BeginGetQueueManagementCounters(enableTableCounters, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string GaldeviaSbccRealTimeStatContract.EndGetQueueManagementCounters(System.IAsyncResult result) {
            // Returns the counters string, or throws the service fault.
            return base.Channel.EndGetQueueManagementCounters(result);
        }
        private System.IAsyncResult OnBeginGetQueueManagementCounters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes the flag placed at index 0 by GetQueueManagementCountersAsync. For example,
            // GetQueueManagementCountersAsync(true) gives inValues {true}, and this line reads
            // true back.
            bool enableTableCounters = ((bool)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetQueueManagementCounters(enableTableCounters, callback, asyncState);
        }
        private object[] OnEndGetQueueManagementCounters(System.IAsyncResult result) {
            // Packs the string as Results[0].
            string retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetQueueManagementCounters(result);
            return new object[] {
                    retVal};
        }
        private void OnGetQueueManagementCountersCompleted(object state) {
            // The counters string reaches only the handlers attached when the completion is
            // posted.
            if ((this.GetQueueManagementCountersCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetQueueManagementCountersCompleted(this, new GetQueueManagementCountersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation GetQueueManagementCounters has completed.
        /// </summary>
        public event System.EventHandler<GetQueueManagementCountersCompletedEventArgs> GetQueueManagementCountersCompleted;
        /// <summary>
        /// Begins an asynchronous operation to GetQueueManagementCounters.
        /// </summary>
        /// <param name="enableTableCounters">The value for the enableTableCounters parameter.</param>
        public void GetQueueManagementCountersAsync(bool enableTableCounters) {
            // Uses a null user state, so two overlapping calls with different flags cannot be told
            // apart in the event. Use the userState overload for that.
            this.GetQueueManagementCountersAsync(enableTableCounters, null);
        }
        /// <summary>
        /// Begins an asynchronous operation to GetQueueManagementCounters.
        /// </summary>
        /// <param name="enableTableCounters">The value for the enableTableCounters parameter.</param>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void GetQueueManagementCountersAsync(bool enableTableCounters, object userState) {
            // Delegates are created lazily and cached for reuse.
            if ((this.onBeginGetQueueManagementCountersDelegate == null)) {
                this.onBeginGetQueueManagementCountersDelegate = new BeginOperationDelegate(this.OnBeginGetQueueManagementCounters);
            }
            if ((this.onEndGetQueueManagementCountersDelegate == null)) {
                this.onEndGetQueueManagementCountersDelegate = new EndOperationDelegate(this.OnEndGetQueueManagementCounters);
            }
            if ((this.onGetQueueManagementCountersCompletedDelegate == null)) {
                this.onGetQueueManagementCountersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQueueManagementCountersCompleted);
            }
            // The bool flag is boxed as the single element of inValues, in the position that
            // OnBeginGetQueueManagementCounters reads.
            base.InvokeAsync(this.onBeginGetQueueManagementCountersDelegate, new object[] {
                        enableTableCounters}, this.onEndGetQueueManagementCountersDelegate, this.onGetQueueManagementCountersCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetStackDumpCount(System.AsyncCallback callback, object asyncState) {
            // Takes no inputs. The count comes back as an int, unlike the string replies of the
            // other diagnostics calls.
            return base.Channel.BeginGetStackDumpCount(callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndGetStackDumpCount(System.IAsyncResult result) {
            // Returns the service's int count, or throws a fault.
            return base.Channel.EndGetStackDumpCount(result);
        }
        private System.IAsyncResult OnBeginGetStackDumpCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null here and is not read.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetStackDumpCount(callback, asyncState);
        }
        private object[] OnEndGetStackDumpCount(System.IAsyncResult result) {
            // Boxes the int into element 0, so a count of 3 gives Results {3}.
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetStackDumpCount(result);
            return new object[] {
                    retVal};
        }
        private void OnGetStackDumpCountCompleted(object state) {
            // Without a handler the count is discarded.
            if ((this.GetStackDumpCountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStackDumpCountCompleted(this, new GetStackDumpCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        /// <summary>
        /// Occurs when the asynchronous operation GetStackDumpCount has completed.
        /// </summary>
        public event System.EventHandler<GetStackDumpCountCompletedEventArgs> GetStackDumpCountCompleted;
        /// <summary>
        /// Begins an asynchronous operation to GetStackDumpCount.
        /// </summary>
        public void GetStackDumpCountAsync() {
            // Uses a null user state.
            this.GetStackDumpCountAsync(null);
        }
        /// <summary>
        /// Begins an asynchronous operation to GetStackDumpCount.
        /// </summary>
        /// <param name="userState">A user-supplied asynchronous state object.</param>
        public void GetStackDumpCountAsync(object userState) {
            // The three delegates are built on first use and reused afterwards.
            if ((this.onBeginGetStackDumpCountDelegate == null)) {
                this.onBeginGetStackDumpCountDelegate = new BeginOperationDelegate(this.OnBeginGetStackDumpCount);
            }
            if ((this.onEndGetStackDumpCountDelegate == null)) {
                this.onEndGetStackDumpCountDelegate = new EndOperationDelegate(this.OnEndGetStackDumpCount);
            }
            if ((this.onGetStackDumpCountCompletedDelegate == null)) {
                this.onGetStackDumpCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStackDumpCountCompleted);
            }
            // Starts the call with null inValues; the count arrives through
            // GetStackDumpCountCompleted.
            base.InvokeAsync(this.onBeginGetStackDumpCountDelegate, null, this.onEndGetStackDumpCountDelegate, this.onGetStackDumpCountCompletedDelegate, userState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetStackDumpItem(int indexNo, System.AsyncCallback callback, object asyncState) {
            // Forwards indexNo unchanged to the channel. No range check against the count from
            // GetStackDumpCount is made on the client side.
            return base.Channel.BeginGetStackDumpItem(indexNo, callback, asyncState);
        }
    }
}
