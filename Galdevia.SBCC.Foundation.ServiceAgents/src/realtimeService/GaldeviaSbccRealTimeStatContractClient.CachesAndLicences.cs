/*
 * Provides event-based asynchronous calls to a real-time statistics service for stack dump
 * entries, cache status, call purge time, volatile stat resets, licence consume, release, count
 * and total, and the switch and agent caches. The operations here share one chain. A public XAsync
 * method lazily builds three delegates and hands them to ClientBase.InvokeAsync. InvokeAsync runs
 * OnBeginX, which unpacks a positional object array and calls the explicit interface BeginX, which
 * forwards to the channel; on completion OnEndX calls EndX and wraps its result, then OnXCompleted
 * raises the XCompleted event with typed args. The argument order packed in each XAsync must match
 * the indexes its OnBeginX reads.
 */
#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    
    /// <summary>
    ///SBCC R8
    ///Real Time Statistic Service Contract implementation
    ///</summary>
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        /// <summary>
        /// Explicit interface implementation, so it can only be called through a
        /// GaldeviaSbccRealTimeStatContract reference, which is why OnEndGetStackDumpItem casts
        /// this. The attribute keeps it out of ordinary editor completion lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string GaldeviaSbccRealTimeStatContract.EndGetStackDumpItem(System.IAsyncResult result) {
            // The IAsyncResult must be the one returned by the matching Begin call on this
            // channel; a service or transport failure is rethrown here, and InvokeAsync then
            // reports it as the Error of the completion args instead of letting it escape.
            return base.Channel.EndGetStackDumpItem(result);
        }
        
        /// <summary>
        /// Begin adapter that InvokeAsync calls with the object array GetStackDumpItemAsync built,
        /// plus the callback and state InvokeAsync supplies for its own completion handling.
        /// </summary>
        private System.IAsyncResult OnBeginGetStackDumpItem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Position 0 holds the boxed index: GetStackDumpItemAsync(5) packs [5], so indexNo
            // becomes 5. Unboxing a value of any other type would throw InvalidCastException,
            // which cannot happen while the array is built from the int parameter.
            int indexNo = ((int)(inValues[0]));
            // The cast reaches the contract's Begin method through the interface, the same way the
            // explicit Begin implementations below are reached.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetStackDumpItem(indexNo, callback, asyncState);
        }
        
        /// <summary>
        /// End adapter that InvokeAsync calls once the channel call finishes; the array it returns
        /// becomes the Results of the completion args.
        /// </summary>
        private object[] OnEndGetStackDumpItem(System.IAsyncResult result) {
            string retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetStackDumpItem(result);
            // Results is positional, so the single string sits at index 0 and is handed on as
            // e.Results to the typed event args.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback that InvokeAsync posts through the AsyncOperation created for the
        /// call, so handlers run on the synchronization context that was current when
        /// GetStackDumpItemAsync was called, or on a thread pool thread when none was set.
        /// </summary>
        private void OnGetStackDumpItemCompleted(object state) {
            // With no subscribers, the result and any error are dropped without being raised
            // anywhere.
            if ((this.GetStackDumpItemCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs that InvokeAsync built: Results comes
                // from OnEndGetStackDumpItem, or is null with Error set when the End call threw.
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Repackages into the operation's typed args; Results, Error, Cancelled and
                // UserState pass through unchanged.
                this.GetStackDumpItemCompleted(this, new GetStackDumpItemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Retrieve the Nth stack dump enty info
        /// </summary>
        /// <param name="indexNo">index value</param>
        public void GetStackDumpItemAsync(int indexNo) {
            // Passes null as userState, so handlers get a null UserState and cannot use it to tell
            // apart several of these calls running at once.
            this.GetStackDumpItemAsync(indexNo, null);
        }

        /// <summary>
        /// SBCC R8
        /// Retrieve the Nth stack dump enty info
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        /// <param name="indexNo">index value</param>
        public void GetStackDumpItemAsync(int indexNo, object userState) {
            // The three delegates are created on first use and kept in fields, so later calls on
            // this client reuse them instead of allocating new ones each time.
            if ((this.onBeginGetStackDumpItemDelegate == null)) {
                this.onBeginGetStackDumpItemDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetStackDumpItem);
            }
            // The end delegate is what turns the channel's typed return value into the object
            // array InvokeAsync expects.
            if ((this.onEndGetStackDumpItemDelegate == null)) {
                this.onEndGetStackDumpItemDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetStackDumpItem);
            }
            // SendOrPostCallback is the shape InvokeAsync needs to post the completion back onto
            // the caller's context.
            if ((this.onGetStackDumpItemCompletedDelegate == null)) {
                this.onGetStackDumpItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStackDumpItemCompleted);
            }
            // Packs indexNo into the one-element array OnBeginGetStackDumpItem reads back;
            // InvokeAsync returns at once and the result arrives later through
            // GetStackDumpItemCompleted.
            base.InvokeAsync(this.onBeginGetStackDumpItemDelegate, new object[] {
                        indexNo}, this.onEndGetStackDumpItemDelegate, this.onGetStackDumpItemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts the parameterless cache status request on the channel; only the async callback
        /// and state travel with it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetCacheStatus(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCacheStatus(callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun with this IAsyncResult and returns the RealTimeCacheInfo the
        /// channel produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RealTimeCacheInfo GaldeviaSbccRealTimeStatContract.EndGetCacheStatus(System.IAsyncResult result) {
            return base.Channel.EndGetCacheStatus(result);
        }
        
        /// <summary>
        /// inValues is null here, because GetCacheStatusAsync passes null as its argument array, so
        /// it is never read.
        /// </summary>
        private System.IAsyncResult OnBeginGetCacheStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetCacheStatus(callback, asyncState);
        }
        
        private object[] OnEndGetCacheStatus(System.IAsyncResult result) {
            // Called by InvokeAsync after the channel completes; a failure thrown from
            // EndGetCacheStatus ends up as the Error of the completion args.
            RealTimeCacheInfo retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetCacheStatus(result);
            // Wrapped at index 0 so GetCacheStatusCompletedEventArgs receives it through
            // e.Results.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the caller's synchronization context once the cache status call ends, whether
        /// it succeeded or failed.
        /// </summary>
        private void OnGetCacheStatusCompleted(object state) {
            // Skipping the raise when nobody listens means the cache info is discarded without
            // being read.
            if ((this.GetCacheStatusCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState come straight from InvokeAsync, so a handler
                // should check Error before reading the result.
                this.GetCacheStatusCompleted(this, new GetCacheStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Retrieve the status of the cache built from the data transfer file
        /// </summary>
        public void GetCacheStatusAsync() {
            // Forwards with a null userState; concurrent cache status requests then share a null
            // UserState in their completion args.
            this.GetCacheStatusAsync(null);
        }

        /// <summary>
        /// SBCC R8
        /// Retrieve the status of the cache built from the data transfer file
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void GetCacheStatusAsync(object userState) {
            // Same lazy creation as the other operations: one set of three delegates per client
            // instance, built on the first GetCacheStatusAsync call.
            if ((this.onBeginGetCacheStatusDelegate == null)) {
                this.onBeginGetCacheStatusDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetCacheStatus);
            }
            if ((this.onEndGetCacheStatusDelegate == null)) {
                this.onEndGetCacheStatusDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetCacheStatus);
            }
            if ((this.onGetCacheStatusCompletedDelegate == null)) {
                this.onGetCacheStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCacheStatusCompleted);
            }
            // Null as the input array matches an operation with no parameters, which is why
            // OnBeginGetCacheStatus ignores inValues.
            base.InvokeAsync(this.onBeginGetCacheStatusDelegate, null, this.onEndGetCacheStatusDelegate, this.onGetCacheStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the time-to-live to the channel unchanged; the client does no range check, so
        /// zero or negative values reach the service as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginSetCallPurgeTime(int timeToLive, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetCallPurgeTime(timeToLive, callback, asyncState);
        }
        
        /// <summary>
        /// Void End call: it returns nothing but still must run so a failure of the purge time
        /// update is surfaced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndSetCallPurgeTime(System.IAsyncResult result) {
            base.Channel.EndSetCallPurgeTime(result);
        }
        
        private System.IAsyncResult OnBeginSetCallPurgeTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // SetCallPurgeTimeAsync(300) packs [300], so timeToLive becomes 300, in seconds per
            // the public method's parameter doc.
            int timeToLive = ((int)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginSetCallPurgeTime(timeToLive, callback, asyncState);
        }
        
        /// <summary>
        /// Still calls EndSetCallPurgeTime to finish the call and rethrow any failure, even though
        /// there is no value to return.
        /// </summary>
        private object[] OnEndSetCallPurgeTime(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndSetCallPurgeTime(result);
            // Null Results is expected for this void operation; the completion handler below never
            // reads Results.
            return null;
        }
        
        /// <summary>
        /// Completion handler for the void purge time call, posted like the others on the caller's
        /// context.
        /// </summary>
        private void OnSetCallPurgeTimeCompleted(object state) {
            if ((this.SetCallPurgeTimeCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because there is no value to carry;
                // subscribers learn only success or Error, cancellation and their user state.
                this.SetCallPurgeTimeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Set the expire time for call info 
        /// </summary>
        public void SetCallPurgeTimeAsync(int timeToLive) {
            // Forwards timeToLive with a null userState.
            this.SetCallPurgeTimeAsync(timeToLive, null);
        }
        
        /// <summary>
        /// SBCC R8
        /// Set the expire time for call info 
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        /// <param name="timeToLive">time to live value in seconds</param>
        public void SetCallPurgeTimeAsync(int timeToLive, object userState) {
            // Delegate fields for this operation are filled once and reused by every later
            // SetCallPurgeTimeAsync on this client.
            if ((this.onBeginSetCallPurgeTimeDelegate == null)) {
                this.onBeginSetCallPurgeTimeDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginSetCallPurgeTime);
            }
            if ((this.onEndSetCallPurgeTimeDelegate == null)) {
                this.onEndSetCallPurgeTimeDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndSetCallPurgeTime);
            }
            if ((this.onSetCallPurgeTimeCompletedDelegate == null)) {
                this.onSetCallPurgeTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetCallPurgeTimeCompleted);
            }
            // timeToLive goes at index 0, the position OnBeginSetCallPurgeTime unboxes.
            base.InvokeAsync(this.onBeginSetCallPurgeTimeDelegate, new object[] {
                        timeToLive}, this.onEndSetCallPurgeTimeDelegate, this.onSetCallPurgeTimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the ResetVolatileStatsMsg as given; the client neither inspects nor validates its
        /// contents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginResetVolatileStats(ResetVolatileStatsMsg reset, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetVolatileStats(reset, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the bool the service reports for the reset request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndResetVolatileStats(System.IAsyncResult result) {
            return base.Channel.EndResetVolatileStats(result);
        }
        
        private System.IAsyncResult OnBeginResetVolatileStats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The reference cast accepts null, so a null reset reaches BeginResetVolatileStats
            // unchanged rather than failing here.
            ResetVolatileStatsMsg reset = ((ResetVolatileStatsMsg)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginResetVolatileStats(reset, callback, asyncState);
        }
        
        private object[] OnEndResetVolatileStats(System.IAsyncResult result) {
            // The bool is boxed into the results array; if the End call throws, this line is never
            // reached and Results stays null.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndResetVolatileStats(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the caller's context after the reset call ends, so a UI handler can update
        /// controls directly.
        /// </summary>
        private void OnResetVolatileStatsCompleted(object state) {
            if ((this.ResetVolatileStatsCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // ResetVolatileStatsCompletedEventArgs receives the whole results array, with the
                // bool at index 0.
                this.ResetVolatileStatsCompleted(this, new ResetVolatileStatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Clears the Stat cache with respect to current peak and totals
        /// This API is called when operator resets the stat from topology
        /// </summary>
        public void ResetVolatileStatsAsync(ResetVolatileStatsMsg reset) {
            // Forwards reset with a null userState.
            this.ResetVolatileStatsAsync(reset, null);
        }
        
        /// <summary>
        /// SBCC R8
        /// Clears the Stat cache with respect to current peak and totals
        /// This API is called when operator resets the stat from topology
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void ResetVolatileStatsAsync(ResetVolatileStatsMsg reset, object userState) {
            // The reset delegates are built on the first call and reused for every later reset on
            // this client.
            if ((this.onBeginResetVolatileStatsDelegate == null)) {
                this.onBeginResetVolatileStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginResetVolatileStats);
            }
            if ((this.onEndResetVolatileStatsDelegate == null)) {
                this.onEndResetVolatileStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndResetVolatileStats);
            }
            if ((this.onResetVolatileStatsCompletedDelegate == null)) {
                this.onResetVolatileStatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetVolatileStatsCompleted);
            }
            // The message is the only input, placed at index 0 for OnBeginResetVolatileStats.
            base.InvokeAsync(this.onBeginResetVolatileStatsDelegate, new object[] {
                        reset}, this.onEndResetVolatileStatsDelegate, this.onResetVolatileStatsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Passes all six release arguments to the channel in contract order, followed by the
        /// callback and state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginReleaseLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReleaseLicence(switchIdentifier, role, sessionIdentifier, userName, force, manualInit, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool answer to the release request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndReleaseLicence(System.IAsyncResult result) {
            return base.Channel.EndReleaseLicence(result);
        }
        
        /// <summary>
        /// Unpacks six positional arguments. The indexes must stay in step with the array
        /// ReleaseLicenceAsync builds: both ints and both bools share a type, so a swapped order
        /// would still run, with the values crossed.
        /// </summary>
        private System.IAsyncResult OnBeginReleaseLicence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int switchIdentifier = ((int)(inValues[0]));
            int role = ((int)(inValues[1]));
            // The string casts accept null, so a null session identifier or user name is passed on
            // as null.
            string sessionIdentifier = ((string)(inValues[2]));
            string userName = ((string)(inValues[3]));
            // Example: ReleaseLicenceAsync(3, 1, "s1", "u1", true, false) packs [3, 1, "s1", "u1",
            // true, false]; index 4 gives force = true and index 5 gives manualInit = false.
            bool force = ((bool)(inValues[4]));
            bool manualInit = ((bool)(inValues[5]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginReleaseLicence(switchIdentifier, role, sessionIdentifier, userName, force, manualInit, callback, asyncState);
        }
        
        private object[] OnEndReleaseLicence(System.IAsyncResult result) {
            // A failed release reaches handlers as Error rather than as a false result, since the
            // exception from EndReleaseLicence stops before this value exists.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndReleaseLicence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ReleaseLicenceCompleted on the caller's context once the release call finishes.
        /// </summary>
        private void OnReleaseLicenceCompleted(object state) {
            if ((this.ReleaseLicenceCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers read the release outcome from the typed args built over e.Results.
                this.ReleaseLicenceCompleted(this, new ReleaseLicenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Releases a license consumed 
        /// </summary>
        public void ReleaseLicenceAsync(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit) {
            // Forwards all six arguments unchanged with a null userState.
            this.ReleaseLicenceAsync(switchIdentifier, role, sessionIdentifier, userName, force, manualInit, null);
        }

        /// <summary>
        /// SBCC R8
        /// Releases a license consumed 
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void ReleaseLicenceAsync(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit, object userState) {
            // Release delegates are created once per client and shared by every later
            // ReleaseLicenceAsync call.
            if ((this.onBeginReleaseLicenceDelegate == null)) {
                this.onBeginReleaseLicenceDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginReleaseLicence);
            }
            if ((this.onEndReleaseLicenceDelegate == null)) {
                this.onEndReleaseLicenceDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndReleaseLicence);
            }
            if ((this.onReleaseLicenceCompletedDelegate == null)) {
                this.onReleaseLicenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReleaseLicenceCompleted);
            }
            // This argument order defines the indexes OnBeginReleaseLicence reads: 0 switch, 1
            // role, 2 session, 3 user name, 4 force, 5 manualInit.
            base.InvokeAsync(this.onBeginReleaseLicenceDelegate, new object[] {
                        switchIdentifier,
                        role,
                        sessionIdentifier,
                        userName,
                        force,
                        manualInit}, this.onEndReleaseLicenceDelegate, this.onReleaseLicenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same first four arguments as the release call, without the force and manualInit flags.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginConsumeLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginConsumeLicence(switchIdentifier, role, sessionIdentifier, userName, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool answer to the consume request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndConsumeLicence(System.IAsyncResult result) {
            return base.Channel.EndConsumeLicence(result);
        }
        
        private System.IAsyncResult OnBeginConsumeLicence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // ConsumeLicenceAsync(2, 0, "s", "u") packs [2, 0, "s", "u"], giving switchIdentifier
            // 2, role 0, sessionIdentifier "s" and userName "u".
            int switchIdentifier = ((int)(inValues[0]));
            int role = ((int)(inValues[1]));
            string sessionIdentifier = ((string)(inValues[2]));
            string userName = ((string)(inValues[3]));
            // Forwards the four values in the same order the contract's BeginConsumeLicence
            // declares them.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginConsumeLicence(switchIdentifier, role, sessionIdentifier, userName, callback, asyncState);
        }
        
        private object[] OnEndConsumeLicence(System.IAsyncResult result) {
            // A transport or service failure throws here, leaving Results null and Error set
            // instead of producing a false value.
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndConsumeLicence(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion handler for consume, posted on the synchronization context captured when
        /// ConsumeLicenceAsync was called.
        /// </summary>
        private void OnConsumeLicenceCompleted(object state) {
            if ((this.ConsumeLicenceCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // The bool sits at index 0 of e.Results for ConsumeLicenceCompletedEventArgs.
                this.ConsumeLicenceCompleted(this, new ConsumeLicenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Consumes one license in the service, either VPLS or SE.
        /// </summary>
        public void ConsumeLicenceAsync(int switchIdentifier, int role, string sessionIdentifier, string userName) {
            // Forwards the four consume arguments with a null userState.
            this.ConsumeLicenceAsync(switchIdentifier, role, sessionIdentifier, userName, null);
        }

        /// <summary>
        /// SBCC R8
        /// Consumes one license in the service, either VPLS or SE.
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void ConsumeLicenceAsync(int switchIdentifier, int role, string sessionIdentifier, string userName, object userState) {
            // Consume delegates are built lazily and reused for every later ConsumeLicenceAsync on
            // this client.
            if ((this.onBeginConsumeLicenceDelegate == null)) {
                this.onBeginConsumeLicenceDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginConsumeLicence);
            }
            if ((this.onEndConsumeLicenceDelegate == null)) {
                this.onEndConsumeLicenceDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndConsumeLicence);
            }
            if ((this.onConsumeLicenceCompletedDelegate == null)) {
                this.onConsumeLicenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConsumeLicenceCompleted);
            }
            // Packing order here must match the four indexes OnBeginConsumeLicence reads.
            base.InvokeAsync(this.onBeginConsumeLicenceDelegate, new object[] {
                        switchIdentifier,
                        role,
                        sessionIdentifier,
                        userName}, this.onEndConsumeLicenceDelegate, this.onConsumeLicenceCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Queries the consumed count for one switch and role pair; both values are forwarded as
        /// plain ints without checks.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginLicenceCount(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicenceCount(switchIdentifier, role, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int count the service reports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndLicenceCount(System.IAsyncResult result) {
            return base.Channel.EndLicenceCount(result);
        }
        
        private System.IAsyncResult OnBeginLicenceCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // LicenceCountAsync(4, 2) packs [4, 2], so switchIdentifier is 4 and role is 2;
            // reading the indexes the other way round would silently swap them, since both are
            // int.
            int switchIdentifier = ((int)(inValues[0]));
            int role = ((int)(inValues[1]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginLicenceCount(switchIdentifier, role, callback, asyncState);
        }
        
        private object[] OnEndLicenceCount(System.IAsyncResult result) {
            // The int is boxed into the one-element results array.
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndLicenceCount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LicenceCountCompleted on the caller's context after the count call ends.
        /// </summary>
        private void OnLicenceCountCompleted(object state) {
            if ((this.LicenceCountCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // LicenceCountCompletedEventArgs receives e.Results, with the count at index 0.
                this.LicenceCountCompleted(this, new LicenceCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Gets the licence currently consumed of a certain license and role
        /// </summary>
        public void LicenceCountAsync(int switchIdentifier, int role) {
            // Forwards both ints with a null userState.
            this.LicenceCountAsync(switchIdentifier, role, null);
        }

        /// <summary>
        /// SBCC R8
        /// Gets the licence currently consumed of a certain license and role
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void LicenceCountAsync(int switchIdentifier, int role, object userState) {
            // Count delegates are created once and reused by later LicenceCountAsync calls.
            if ((this.onBeginLicenceCountDelegate == null)) {
                this.onBeginLicenceCountDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginLicenceCount);
            }
            if ((this.onEndLicenceCountDelegate == null)) {
                this.onEndLicenceCountDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndLicenceCount);
            }
            if ((this.onLicenceCountCompletedDelegate == null)) {
                this.onLicenceCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLicenceCountCompleted);
            }
            // Index 0 is the switch and index 1 the role, matching OnBeginLicenceCount.
            base.InvokeAsync(this.onBeginLicenceCountDelegate, new object[] {
                        switchIdentifier,
                        role}, this.onEndLicenceCountDelegate, this.onLicenceCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same switch and role pair as LicenceCount but asks for the total rather than
        /// the consumed count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginLicenceTotal(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicenceTotal(switchIdentifier, role, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the int total the service reports.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndLicenceTotal(System.IAsyncResult result) {
            return base.Channel.EndLicenceTotal(result);
        }
        
        private System.IAsyncResult OnBeginLicenceTotal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // LicenceTotalAsync(1, 3) packs [1, 3], so switchIdentifier is 1 and role is 3.
            int switchIdentifier = ((int)(inValues[0]));
            int role = ((int)(inValues[1]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginLicenceTotal(switchIdentifier, role, callback, asyncState);
        }
        
        private object[] OnEndLicenceTotal(System.IAsyncResult result) {
            // Any failure from EndLicenceTotal surfaces as Error, with no total placed in Results.
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndLicenceTotal(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises LicenceTotalCompleted on the caller's context once the total is known or the call
        /// has failed.
        /// </summary>
        private void OnLicenceTotalCompleted(object state) {
            if ((this.LicenceTotalCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // The total is read from index 0 of e.Results by the typed args.
                this.LicenceTotalCompleted(this, new LicenceTotalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Gets the total licence of a certain license and role
        /// </summary>
        public void LicenceTotalAsync(int switchIdentifier, int role) {
            // Forwards both ints with a null userState.
            this.LicenceTotalAsync(switchIdentifier, role, null);
        }

        /// <summary>
        /// SBCC R8
        /// Gets the total licence of a certain license and role
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void LicenceTotalAsync(int switchIdentifier, int role, object userState) {
            // Total delegates are built on first use and kept for later calls on this client.
            if ((this.onBeginLicenceTotalDelegate == null)) {
                this.onBeginLicenceTotalDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginLicenceTotal);
            }
            if ((this.onEndLicenceTotalDelegate == null)) {
                this.onEndLicenceTotalDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndLicenceTotal);
            }
            if ((this.onLicenceTotalCompletedDelegate == null)) {
                this.onLicenceTotalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLicenceTotalCompleted);
            }
            // Order switch then role must match OnBeginLicenceTotal's index reads.
            base.InvokeAsync(this.onBeginLicenceTotalDelegate, new object[] {
                        switchIdentifier,
                        role}, this.onEndLicenceTotalDelegate, this.onLicenceTotalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameterless request for the switch cache; only the callback and state go to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetSwitchCache(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSwitchCache(callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ObservableCollection of SwitchUnitMessage that the channel produced for this
        /// call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage> GaldeviaSbccRealTimeStatContract.EndGetSwitchCache(System.IAsyncResult result) {
            return base.Channel.EndGetSwitchCache(result);
        }
        
        /// <summary>
        /// inValues is null for this operation, since GetSwitchCacheAsync passes null, so it is not
        /// read.
        /// </summary>
        private System.IAsyncResult OnBeginGetSwitchCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetSwitchCache(callback, asyncState);
        }
        
        private object[] OnEndGetSwitchCache(System.IAsyncResult result) {
            // The whole collection is stored as a single element at index 0 of the results array.
            System.Collections.ObjectModel.ObservableCollection<SwitchUnitMessage> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetSwitchCache(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the caller's context, so a handler on a UI thread can bind the returned
        /// collection directly.
        /// </summary>
        private void OnGetSwitchCacheCompleted(object state) {
            if ((this.GetSwitchCacheCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // GetSwitchCacheCompletedEventArgs wraps e.Results, with the collection at index
                // 0.
                this.GetSwitchCacheCompleted(this, new GetSwitchCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Gets the current configuration of the switches it manages
        /// </summary>
        public void GetSwitchCacheAsync() {
            // Forwards with a null userState.
            this.GetSwitchCacheAsync(null);
        }

        /// <summary>
        /// SBCC R8
        /// Gets the current configuration of the switches it manages
        /// </summary>
        /// <param name="userState">used to signal completion</param>
        public void GetSwitchCacheAsync(object userState) {
            // Switch cache delegates are created once per client and reused afterwards.
            if ((this.onBeginGetSwitchCacheDelegate == null)) {
                this.onBeginGetSwitchCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetSwitchCache);
            }
            if ((this.onEndGetSwitchCacheDelegate == null)) {
                this.onEndGetSwitchCacheDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetSwitchCache);
            }
            if ((this.onGetSwitchCacheCompletedDelegate == null)) {
                this.onGetSwitchCacheCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSwitchCacheCompleted);
            }
            // Null input array because the operation takes no parameters.
            base.InvokeAsync(this.onBeginGetSwitchCacheDelegate, null, this.onEndGetSwitchCacheDelegate, this.onGetSwitchCacheCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the switch identifier to the channel unchanged; the client does not check its
        /// value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetAgentCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAgentCache(switchIdentifier, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ObservableCollection of Agent the channel produced for the call started with
        /// this IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<Agent> GaldeviaSbccRealTimeStatContract.EndGetAgentCache(System.IAsyncResult result) {
            return base.Channel.EndGetAgentCache(result);
        }
        
        private System.IAsyncResult OnBeginGetAgentCache(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // GetAgentCacheAsync(7) packs [7], so switchIdentifier becomes 7.
            int switchIdentifier = ((int)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetAgentCache(switchIdentifier, callback, asyncState);
        }
        
        private object[] OnEndGetAgentCache(System.IAsyncResult result) {
            // The agent collection is wrapped at index 0 of the results array for the completion
            // args.
            System.Collections.ObjectModel.ObservableCollection<Agent> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetAgentCache(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetAgentCacheCompleted on the caller's synchronization context when the agent
        /// cache call ends.
        /// </summary>
        private void OnGetAgentCacheCompleted(object state) {
            if ((this.GetAgentCacheCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState pass through unchanged; the collection is reached
                // through e.Results.
                this.GetAgentCacheCompleted(this, new GetAgentCacheCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// SBCC R8
        /// Gets the current status of a particular agent or all agents if ID is 0
        /// </summary>
        /// <param name="switchIdentifier">Unit ID.  0 for all units.</param>
        public void GetAgentCacheAsync(int switchIdentifier) {
            // Forwards switchIdentifier unchanged with null as the user state.
            this.GetAgentCacheAsync(switchIdentifier, null);
        }
    }
}
