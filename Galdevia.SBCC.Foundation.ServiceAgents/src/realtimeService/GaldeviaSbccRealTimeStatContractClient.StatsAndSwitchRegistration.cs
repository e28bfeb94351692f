/*
 * Wraps the real-time statistics service operations as a WCF client in the event-based
 * asynchronous style. The operations cover hunt group and membership caches, view and statistic
 * definitions, ASA thresholds, agent activity status and switch registration. Each public XAsync
 * method builds three cached delegates and passes them, with a boxed argument array, to
 * ClientBase.InvokeAsync. The begin delegate unpacks that array by index and calls the explicit
 * Begin method, which forwards to the channel. The end delegate boxes the End result into an
 * array, and the completion callback wraps it in typed event args and raises the Completed event.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        
        /// <summary>
        /// Starts GetAgentCache without blocking, in the same way as the methods below: the three
        /// delegate fields are filled on first use and then reused, and userState comes back
        /// unchanged in the completion event args so a caller can tell overlapping requests apart.
        /// </summary>
        public void GetAgentCacheAsync(int switchIdentifier, object userState) {
            // A null field means this is the first GetAgentCache call on this client instance;
            // later calls skip creation and reuse the same delegate objects.
            if ((this.onBeginGetAgentCacheDelegate == null)) {
                this.onBeginGetAgentCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetAgentCache);
            }
            // The end delegate is what InvokeAsync calls once the channel's asynchronous result is
            // complete, to turn it into the object array carried by the completion args.
            if ((this.onEndGetAgentCacheDelegate == null)) {
                this.onEndGetAgentCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetAgentCache);
            }
            // A SendOrPostCallback is needed because InvokeAsync posts completion through the
            // async operation it creates, so the handler runs on the SynchronizationContext
            // captured when this method was called, for example a UI thread.
            if ((this.onGetAgentCacheCompletedDelegate == null)) {
                this.onGetAgentCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentCacheCompleted);
            }
            // The switch identifier is boxed into a one-element array; the matching OnBegin method
            // must read it back from index 0 with the same type, or the unboxing cast throws
            // InvalidCastException.
            base.InvokeAsync(this.onBeginGetAgentCacheDelegate, new object[] {
                        switchIdentifier}, this.onEndGetAgentCacheDelegate, this.onGetAgentCacheCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface implementation, marked Advanced so it is hidden from IntelliSense by
        /// default; callers outside the class reach it only through the contract interface, as the
        /// OnBegin helpers below do.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetHuntGroupCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel proxy, so the service call actually starts here;
            // callback and asyncState are passed through untouched so InvokeAsync can track its
            // own operation.
            return base.Channel.BeginGetHuntGroupCache(switchIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the hunt group fetch started by BeginGetHuntGroupCache; the IAsyncResult must
        /// be the one that Begin call returned on this channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<HG> GaldeviaSbccRealTimeStatContract.EndGetHuntGroupCache(System.IAsyncResult result) {
            // Any fault or communication error surfaces as an exception here; under InvokeAsync it
            // is caught and delivered as the Error of the completion args instead of propagating
            // to the caller.
            return base.Channel.EndGetHuntGroupCache(result);
        }
        
        /// <summary>
        /// Matches the BeginOperationDelegate signature InvokeAsync expects: it receives the
        /// argument array built in GetHuntGroupCacheAsync rather than typed parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetHuntGroupCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes index 0, which GetHuntGroupCacheAsync filled with the switch identifier; an
            // array in any other shape would fail here.
            int switchIdentifier = ((int)(inValues[0]));
            // The cast to the contract is required because BeginGetHuntGroupCache is an explicit
            // interface member and cannot be called on the class type directly.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetHuntGroupCache(switchIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate: InvokeAsync stores the returned array and later exposes it
        /// as the Results of the completion args.
        /// </summary>
        private object[] OnEndGetHuntGroupCache(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<HG> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetHuntGroupCache(result);
            // The collection becomes element 0 of Results, which is the slot the typed completion
            // args receive as their whole result array.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the posted SendOrPostCallback once the operation has finished, whether it
        /// succeeded, failed or was cancelled.
        /// </summary>
        private void OnGetHuntGroupCacheCompleted(object state) {
            // With no subscribers the completion is dropped silently, including any error, because
            // nothing else observes the result.
            if ((this.GetHuntGroupCacheCompleted != null)) {
                // InvokeAsync always posts its own InvokeAsyncCompletedEventArgs as the state, so
                // this cast recovers Results, Error, Cancelled and UserState.
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Re-wraps the untyped results in the operation-specific args type so handlers get
                // a typed hunt group collection; the sender is this client instance.
                this.GetHuntGroupCacheCompleted(this, new GetHuntGroupCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState; with it, overlapping calls cannot be
        /// told apart in the completion event.
        /// </summary>
        public void GetHuntGroupCacheAsync(int switchIdentifier) {
            this.GetHuntGroupCacheAsync(switchIdentifier, null);
        }
        
        /// <summary>
        /// Starts the hunt group cache request and returns at once; the hunt group collection
        /// arrives later through GetHuntGroupCacheCompleted.
        /// </summary>
        public void GetHuntGroupCacheAsync(int switchIdentifier, object userState) {
            if ((this.onBeginGetHuntGroupCacheDelegate == null)) {
                this.onBeginGetHuntGroupCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetHuntGroupCache);
            }
            if ((this.onEndGetHuntGroupCacheDelegate == null)) {
                this.onEndGetHuntGroupCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetHuntGroupCache);
            }
            if ((this.onGetHuntGroupCacheCompletedDelegate == null)) {
                this.onGetHuntGroupCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHuntGroupCacheCompleted);
            }
            // Ties the chain together: OnBeginGetHuntGroupCache starts the call,
            // OnEndGetHuntGroupCache collects the result and OnGetHuntGroupCacheCompleted raises
            // the event on the captured context.
            base.InvokeAsync(this.onBeginGetHuntGroupCacheDelegate, new object[] {
                        switchIdentifier}, this.onEndGetHuntGroupCacheDelegate, this.onGetHuntGroupCacheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the hunt group membership fetch for one switch on the channel; marked Advanced
        /// like the other Begin and End members.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetHuntGroupMembershipCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHuntGroupMembershipCache(switchIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the agent-to-hunt-group collection for the switch; exceptions thrown here end up
        /// in the completion args' Error under InvokeAsync.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple> GaldeviaSbccRealTimeStatContract.EndGetHuntGroupMembershipCache(System.IAsyncResult result) {
            return base.Channel.EndGetHuntGroupMembershipCache(result);
        }
        
        /// <summary>
        /// Reads the switch identifier that GetHuntGroupMembershipCacheAsync boxed at index 0 and
        /// starts the call through the contract interface.
        /// </summary>
        private System.IAsyncResult OnBeginGetHuntGroupMembershipCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int switchIdentifier = ((int)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetHuntGroupMembershipCache(switchIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the membership collection as the single element of the result array handed to the
        /// completion callback.
        /// </summary>
        private object[] OnEndGetHuntGroupMembershipCache(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<AgentToHGSimple> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetHuntGroupMembershipCache(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetHuntGroupMembershipCacheCompleted only when a handler is attached, translating
        /// the untyped InvokeAsync args into the typed membership args.
        /// </summary>
        private void OnGetHuntGroupMembershipCacheCompleted(object state) {
            if ((this.GetHuntGroupMembershipCacheCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetHuntGroupMembershipCacheCompleted(this, new GetHuntGroupMembershipCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the overload below with a null userState.
        /// </summary>
        public void GetHuntGroupMembershipCacheAsync(int switchIdentifier) {
            this.GetHuntGroupMembershipCacheAsync(switchIdentifier, null);
        }
        
        /// <summary>
        /// Non-blocking membership request; delegates are built once per client instance and the
        /// result arrives in GetHuntGroupMembershipCacheCompleted.
        /// </summary>
        public void GetHuntGroupMembershipCacheAsync(int switchIdentifier, object userState) {
            if ((this.onBeginGetHuntGroupMembershipCacheDelegate == null)) {
                this.onBeginGetHuntGroupMembershipCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetHuntGroupMembershipCache);
            }
            if ((this.onEndGetHuntGroupMembershipCacheDelegate == null)) {
                this.onEndGetHuntGroupMembershipCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetHuntGroupMembershipCache);
            }
            if ((this.onGetHuntGroupMembershipCacheCompletedDelegate == null)) {
                this.onGetHuntGroupMembershipCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHuntGroupMembershipCacheCompleted);
            }
            // Index 0 of this array is the only value OnBeginGetHuntGroupMembershipCache reads, so
            // the order here and there must stay in step.
            base.InvokeAsync(this.onBeginGetHuntGroupMembershipCacheDelegate, new object[] {
                        switchIdentifier}, this.onEndGetHuntGroupMembershipCacheDelegate, this.onGetHuntGroupMembershipCacheCompletedDelegate, userState);
        }

        /// <summary>
        /// Parameterless operation: only the callback and state are forwarded to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetViewDefinitions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetViewDefinitions(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<SupervisorViews> GaldeviaSbccRealTimeStatContract.EndGetViewDefinitions(System.IAsyncResult result) {
            return base.Channel.EndGetViewDefinitions(result);
        }
        
        /// <summary>
        /// The inValues array is ignored because GetViewDefinitionsAsync passes null; reading from
        /// it here would throw a NullReferenceException.
        /// </summary>
        private System.IAsyncResult OnBeginGetViewDefinitions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetViewDefinitions(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the supervisor view collection as element 0 of the result array.
        /// </summary>
        private object[] OnEndGetViewDefinitions(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<SupervisorViews> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetViewDefinitions(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted InvokeAsync state into GetViewDefinitionsCompletedEventArgs and
        /// raises the event if it has handlers.
        /// </summary>
        private void OnGetViewDefinitionsCompleted(object state) {
            if ((this.GetViewDefinitionsCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetViewDefinitionsCompleted(this, new GetViewDefinitionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetViewDefinitionsAsync() {
            this.GetViewDefinitionsAsync(null);
        }
        
        /// <summary>
        /// Requests the supervisor view definitions; the result is delivered only through
        /// GetViewDefinitionsCompleted.
        /// </summary>
        public void GetViewDefinitionsAsync(object userState) {
            if ((this.onBeginGetViewDefinitionsDelegate == null)) {
                this.onBeginGetViewDefinitionsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetViewDefinitions);
            }
            if ((this.onEndGetViewDefinitionsDelegate == null)) {
                this.onEndGetViewDefinitionsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetViewDefinitions);
            }
            if ((this.onGetViewDefinitionsCompletedDelegate == null)) {
                this.onGetViewDefinitionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetViewDefinitionsCompleted);
            }
            // Passes null instead of an argument array because the operation takes no parameters,
            // matching OnBeginGetViewDefinitions, which never reads it.
            base.InvokeAsync(this.onBeginGetViewDefinitionsDelegate, null, this.onEndGetViewDefinitionsDelegate, this.onGetViewDefinitionsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the no-argument statistic definition request on the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetStatsROT(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStatsROT(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<StatDefinition> GaldeviaSbccRealTimeStatContract.EndGetStatsROT(System.IAsyncResult result) {
            return base.Channel.EndGetStatsROT(result);
        }
        
        /// <summary>
        /// Like OnBeginGetViewDefinitions, it ignores inValues since GetStatsROTAsync passes null.
        /// </summary>
        private System.IAsyncResult OnBeginGetStatsROT(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetStatsROT(callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the StatDefinition collection into the one-element result array.
        /// </summary>
        private object[] OnEndGetStatsROT(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<StatDefinition> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetStatsROT(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetStatsROTCompleted with typed args built from the untyped InvokeAsync results,
        /// error, cancel flag and user state.
        /// </summary>
        private void OnGetStatsROTCompleted(object state) {
            if ((this.GetStatsROTCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetStatsROTCompleted(this, new GetStatsROTCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetStatsROTAsync() {
            this.GetStatsROTAsync(null);
        }
        
        /// <summary>
        /// Requests the statistic definitions asynchronously; completion is posted back on the
        /// calling context.
        /// </summary>
        public void GetStatsROTAsync(object userState) {
            if ((this.onBeginGetStatsROTDelegate == null)) {
                this.onBeginGetStatsROTDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetStatsROT);
            }
            if ((this.onEndGetStatsROTDelegate == null)) {
                this.onEndGetStatsROTDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetStatsROT);
            }
            if ((this.onGetStatsROTCompletedDelegate == null)) {
                this.onGetStatsROTCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStatsROTCompleted);
            }
            // No argument array is needed for this operation, so null is passed as inValues.
            base.InvokeAsync(this.onBeginGetStatsROTDelegate, null, this.onEndGetStatsROTDelegate, this.onGetStatsROTCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the new ASA threshold value to the service; the threshold travels as one
        /// ThresholdSecondsValue argument.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginSetASAThreshold(ThresholdSecondsValue secondsValue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetASAThreshold(secondsValue, callback, asyncState);
        }
        
        /// <summary>
        /// The boolean is the service's reply for the set request; it reaches handlers as element 0
        /// of the result array.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndSetASAThreshold(System.IAsyncResult result) {
            return base.Channel.EndSetASAThreshold(result);
        }
        
        /// <summary>
        /// Recovers the threshold from index 0; the cast assumes SetASAThresholdAsync stored a
        /// ThresholdSecondsValue there.
        /// </summary>
        private System.IAsyncResult OnBeginSetASAThreshold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ThresholdSecondsValue secondsValue = ((ThresholdSecondsValue)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginSetASAThreshold(secondsValue, callback, asyncState);
        }
        
        /// <summary>
        /// A bool result is boxed like any other so the completion args can carry it in their
        /// object array.
        /// </summary>
        private object[] OnEndSetASAThreshold(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndSetASAThreshold(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetASAThresholdCompleted only when subscribed; with no handler the service's
        /// boolean reply is discarded.
        /// </summary>
        private void OnSetASAThresholdCompleted(object state) {
            if ((this.SetASAThresholdCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SetASAThresholdCompleted(this, new SetASAThresholdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void SetASAThresholdAsync(ThresholdSecondsValue secondsValue) {
            this.SetASAThresholdAsync(secondsValue, null);
        }
        
        /// <summary>
        /// Non-blocking threshold update; the service's reply and any error arrive through
        /// SetASAThresholdCompleted.
        /// </summary>
        public void SetASAThresholdAsync(ThresholdSecondsValue secondsValue, object userState) {
            if ((this.onBeginSetASAThresholdDelegate == null)) {
                this.onBeginSetASAThresholdDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginSetASAThreshold);
            }
            if ((this.onEndSetASAThresholdDelegate == null)) {
                this.onEndSetASAThresholdDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndSetASAThreshold);
            }
            if ((this.onSetASAThresholdCompletedDelegate == null)) {
                this.onSetASAThresholdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetASAThresholdCompleted);
            }
            // The single threshold argument goes at index 0, where OnBeginSetASAThreshold reads it
            // back.
            base.InvokeAsync(this.onBeginSetASAThresholdDelegate, new object[] {
                        secondsValue}, this.onEndSetASAThresholdDelegate, this.onSetASAThresholdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Reads the ASA threshold for one view; unlike the set operation it takes a view id rather
        /// than a threshold object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetASAThreshold(int viewId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetASAThreshold(viewId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the threshold as a ThresholdSecondsValue, the same type SetASAThreshold accepts.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ThresholdSecondsValue GaldeviaSbccRealTimeStatContract.EndGetASAThreshold(System.IAsyncResult result) {
            return base.Channel.EndGetASAThreshold(result);
        }
        
        /// <summary>
        /// Unboxes the view id that GetASAThresholdAsync stored at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetASAThreshold(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetASAThreshold(viewId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the returned threshold as the single result element.
        /// </summary>
        private object[] OnEndGetASAThreshold(System.IAsyncResult result) {
            ThresholdSecondsValue retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetASAThreshold(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds GetASAThresholdCompletedEventArgs from the posted state and raises the event when
        /// it has handlers.
        /// </summary>
        private void OnGetASAThresholdCompleted(object state) {
            if ((this.GetASAThresholdCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetASAThresholdCompleted(this, new GetASAThresholdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetASAThresholdAsync(int viewId) {
            this.GetASAThresholdAsync(viewId, null);
        }
        
        /// <summary>
        /// Requests the threshold for one view; the value arrives later in
        /// GetASAThresholdCompleted.
        /// </summary>
        public void GetASAThresholdAsync(int viewId, object userState) {
            if ((this.onBeginGetASAThresholdDelegate == null)) {
                this.onBeginGetASAThresholdDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetASAThreshold);
            }
            if ((this.onEndGetASAThresholdDelegate == null)) {
                this.onEndGetASAThresholdDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetASAThreshold);
            }
            if ((this.onGetASAThresholdCompletedDelegate == null)) {
                this.onGetASAThresholdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetASAThresholdCompleted);
            }
            // The view id is the only argument and sits at index 0 of the array.
            base.InvokeAsync(this.onBeginGetASAThresholdDelegate, new object[] {
                        viewId}, this.onEndGetASAThresholdDelegate, this.onGetASAThresholdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The only operation here with two plain int arguments, both forwarded in contract order
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetAgentActivityStatus(int agentId, int huntGroupId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentActivityStatus(agentId, huntGroupId, callback, asyncState);
        }
        
        /// <summary>
        /// The status comes back as a bare int; no mapping to named states happens in this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndGetAgentActivityStatus(System.IAsyncResult result) {
            return base.Channel.EndGetAgentActivityStatus(result);
        }
        
        /// <summary>
        /// The two ints are identified only by position, so their order must match the array built
        /// in GetAgentActivityStatusAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAgentActivityStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int agentId = ((int)(inValues[0]));
            // Index 1 holds the hunt group id; with agent 42 and hunt group 7 the array is [42,
            // 7], and swapping the entries there would quietly query agent 7 in hunt group 42,
            // because both casts to int still succeed.
            int huntGroupId = ((int)(inValues[1]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetAgentActivityStatus(agentId, huntGroupId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int status as element 0 of the result array.
        /// </summary>
        private object[] OnEndGetAgentActivityStatus(System.IAsyncResult result) {
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetAgentActivityStatus(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAgentActivityStatusCompleted with typed args when there are subscribers.
        /// </summary>
        private void OnGetAgentActivityStatusCompleted(object state) {
            if ((this.GetAgentActivityStatusCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAgentActivityStatusCompleted(this, new GetAgentActivityStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both ids with a null userState.
        /// </summary>
        public void GetAgentActivityStatusAsync(int agentId, int huntGroupId) {
            this.GetAgentActivityStatusAsync(agentId, huntGroupId, null);
        }
        
        /// <summary>
        /// Requests one agent's activity status within one hunt group without blocking the caller.
        /// </summary>
        public void GetAgentActivityStatusAsync(int agentId, int huntGroupId, object userState) {
            if ((this.onBeginGetAgentActivityStatusDelegate == null)) {
                this.onBeginGetAgentActivityStatusDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetAgentActivityStatus);
            }
            if ((this.onEndGetAgentActivityStatusDelegate == null)) {
                this.onEndGetAgentActivityStatusDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetAgentActivityStatus);
            }
            if ((this.onGetAgentActivityStatusCompletedDelegate == null)) {
                this.onGetAgentActivityStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAgentActivityStatusCompleted);
            }
            // Agent id first, hunt group id second; this is the order
            // OnBeginGetAgentActivityStatus reads back from indexes 0 and 1.
            base.InvokeAsync(this.onBeginGetAgentActivityStatusDelegate, new object[] {
                        agentId,
                        huntGroupId}, this.onEndGetAgentActivityStatusDelegate, this.onGetAgentActivityStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a switch management request object to the service to change a switch's
        /// registration.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginManageSwitchRegistration(switchManagementRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's boolean reply to the registration change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndManageSwitchRegistration(System.IAsyncResult result) {
            return base.Channel.EndManageSwitchRegistration(result);
        }
        
        /// <summary>
        /// Casts index 0 back to ModifySwitchManagementRequest; the object is passed on by
        /// reference, not copied.
        /// </summary>
        private System.IAsyncResult OnBeginManageSwitchRegistration(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ModifySwitchManagementRequest switchManagementRequest = ((ModifySwitchManagementRequest)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginManageSwitchRegistration(switchManagementRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the boolean reply into the single-element result array.
        /// </summary>
        private object[] OnEndManageSwitchRegistration(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndManageSwitchRegistration(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ManageSwitchRegistrationCompleted with typed args if a handler is attached.
        /// </summary>
        private void OnManageSwitchRegistrationCompleted(object state) {
            if ((this.ManageSwitchRegistrationCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ManageSwitchRegistrationCompleted(this, new ManageSwitchRegistrationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void ManageSwitchRegistrationAsync(ModifySwitchManagementRequest switchManagementRequest) {
            this.ManageSwitchRegistrationAsync(switchManagementRequest, null);
        }
        
        /// <summary>
        /// Submits the registration change asynchronously; the reply and any error arrive in
        /// ManageSwitchRegistrationCompleted.
        /// </summary>
        public void ManageSwitchRegistrationAsync(ModifySwitchManagementRequest switchManagementRequest, object userState) {
            if ((this.onBeginManageSwitchRegistrationDelegate == null)) {
                this.onBeginManageSwitchRegistrationDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginManageSwitchRegistration);
            }
            if ((this.onEndManageSwitchRegistrationDelegate == null)) {
                this.onEndManageSwitchRegistrationDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndManageSwitchRegistration);
            }
            if ((this.onManageSwitchRegistrationCompletedDelegate == null)) {
                this.onManageSwitchRegistrationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnManageSwitchRegistrationCompleted);
            }
            // The request object is the sole argument, placed at index 0.
            base.InvokeAsync(this.onBeginManageSwitchRegistrationDelegate, new object[] {
                        switchManagementRequest}, this.onEndManageSwitchRegistrationDelegate, this.onManageSwitchRegistrationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes a registration Guid and a configuration-status filter; the operation returns no
        /// data.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRequestSwitchEndPointList(System.Guid daRegistration, SwitchConfigurationStatus filter, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestSwitchEndPointList(daRegistration, filter, callback, asyncState);
        }
        
        /// <summary>
        /// Void End: it only finishes the call and rethrows any fault, which InvokeAsync then
        /// reports through the completion args.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndRequestSwitchEndPointList(System.IAsyncResult result) {
            base.Channel.EndRequestSwitchEndPointList(result);
        }
        
        /// <summary>
        /// Two arguments of different types are unpacked by index: the Guid from 0 and the filter
        /// from 1.
        /// </summary>
        private System.IAsyncResult OnBeginRequestSwitchEndPointList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid daRegistration = ((System.Guid)(inValues[0]));
            // Swapping the array order in RequestSwitchEndPointListAsync would make this cast or
            // the Guid unboxing above throw InvalidCastException.
            SwitchConfigurationStatus filter = ((SwitchConfigurationStatus)(inValues[1]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRequestSwitchEndPointList(daRegistration, filter, callback, asyncState);
        }
        
        /// <summary>
        /// With a void operation there is nothing to return; the End call still has to run so that
        /// a failure is raised and captured.
        /// </summary>
        private object[] OnEndRequestSwitchEndPointList(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndRequestSwitchEndPointList(result);
            // Null results are why the completion handler below uses the plain
            // AsyncCompletedEventArgs with no results parameter.
            return null;
        }
        
        /// <summary>
        /// Raises RequestSwitchEndPointListCompleted when subscribed; handlers learn only whether
        /// the call failed or was cancelled.
        /// </summary>
        private void OnRequestSwitchEndPointListCompleted(object state) {
            if ((this.RequestSwitchEndPointListCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Unlike the other completion handlers, e.Results is not passed on, because the
                // void operation produced none.
                this.RequestSwitchEndPointListCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both arguments with a null userState.
        /// </summary>
        public void RequestSwitchEndPointListAsync(System.Guid daRegistration, SwitchConfigurationStatus filter) {
            this.RequestSwitchEndPointListAsync(daRegistration, filter, null);
        }
        
        /// <summary>
        /// Sends the end point list request without blocking; its completion event carries only
        /// error, cancellation and user state.
        /// </summary>
        public void RequestSwitchEndPointListAsync(System.Guid daRegistration, SwitchConfigurationStatus filter, object userState) {
            if ((this.onBeginRequestSwitchEndPointListDelegate == null)) {
                this.onBeginRequestSwitchEndPointListDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRequestSwitchEndPointList);
            }
            if ((this.onEndRequestSwitchEndPointListDelegate == null)) {
                this.onEndRequestSwitchEndPointListDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRequestSwitchEndPointList);
            }
            if ((this.onRequestSwitchEndPointListCompletedDelegate == null)) {
                this.onRequestSwitchEndPointListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestSwitchEndPointListCompleted);
            }
            // Registration Guid at index 0 and filter at index 1, the positions
            // OnBeginRequestSwitchEndPointList reads.
            base.InvokeAsync(this.onBeginRequestSwitchEndPointListDelegate, new object[] {
                        daRegistration,
                        filter}, this.onEndRequestSwitchEndPointListDelegate, this.onRequestSwitchEndPointListCompletedDelegate, userState);
        }
    }
}
