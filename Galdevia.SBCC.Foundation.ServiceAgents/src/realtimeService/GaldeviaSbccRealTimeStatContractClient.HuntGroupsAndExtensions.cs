#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        #region AgentActivity
        /// <summary>
        /// Starts EndAgentActivity the same way the other XAsync methods do. The aa argument
        /// becomes the only element of the argument array. InvokeAsync carries userState through
        /// unchanged into the completion event args, so a caller can tell overlapping calls apart.
        /// </summary>
        public void EndAgentActivityAsync(AgentActivity aa, object userState) {
            // Each of the three delegates is created only while its field is still null and is
            // then kept. Later calls reuse the same instance instead of allocating a new delegate
            // per call.
            if ((this.onBeginEndAgentActivityDelegate == null)) {
                this.onBeginEndAgentActivityDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginEndAgentActivity);
            }
            if ((this.onEndEndAgentActivityDelegate == null)) {
                this.onEndEndAgentActivityDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndEndAgentActivity);
            }
            if ((this.onEndAgentActivityCompletedDelegate == null)) {
                this.onEndAgentActivityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndAgentActivityCompleted);
            }
            // InvokeAsync runs the begin delegate with the array, runs the end delegate when the
            // channel reports completion, and then posts the completion callback. Whatever
            // position an argument takes in this array is the index the begin handler must read.
            base.InvokeAsync(this.onBeginEndAgentActivityDelegate, new object[] {
                        aa}, this.onEndEndAgentActivityDelegate, this.onEndAgentActivityCompletedDelegate, userState);
        }
        #endregion
        #region AddHG
        /// <summary>
        /// Advanced hides this member from IntelliSense under some editor settings, which points
        /// callers to the AddHGAsync/AddHGCompleted pair. The Begin/End pair can still be reached
        /// through the contract interface.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddHG(HG hg, System.AsyncCallback callback, object asyncState) {
            // Forwards straight to the channel proxy without checking hg. A null or invalid value
            // goes to the channel as is.
            return base.Channel.BeginAddHG(hg, callback, asyncState);
        }
        /// <summary>
        /// The int returned here is the service's reply for the add. IAsyncResult must be the one
        /// BeginAddHG returned for the same call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndAddHG(System.IAsyncResult result) {
            return base.Channel.EndAddHG(result);
        }
        
        /// <summary>
        /// Runs inside InvokeAsync with the array that AddHGAsync built. A null element passes the
        /// cast and reaches the channel. Any element that is not an HG throws InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAddHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            HG hg = ((HG)(inValues[0]));
            // The cast of this to the contract interface is required. BeginAddHG is implemented
            // explicitly, so it cannot be called as a plain member of the class.
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddHG(hg, callback, asyncState);
        }
        
        /// <summary>
        /// Called once the channel signals completion. If the service returns 7, this yields { 7 }
        /// as a boxed int. InvokeAsync stores that array as the Results of the completion args. An
        /// exception thrown by EndAddHG is caught by InvokeAsync and reported as Error instead.
        /// </summary>
        private object[] OnEndAddHG(System.IAsyncResult result) {
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync through the synchronization context captured when the call
        /// started, for example a UI thread. The state object is always the
        /// InvokeAsyncCompletedEventArgs built by InvokeAsync.
        /// </summary>
        private void OnAddHGCompleted(object state) {
            // With no subscriber, the reply and any error are dropped without notice, so handlers
            // must be attached before AddHGAsync is called.
            if ((this.AddHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific args
                // type that subscribers receive.
                this.AddHGCompleted(this, new AddHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so completions of several such calls cannot be told apart by
        /// UserState.
        /// </summary>
        public void AddHGAsync(HG hg) {
            this.AddHGAsync(hg, null);
        }
        
        /// <summary>
        /// Trace for AddHGAsync(h, "a"): InvokeAsync(OnBeginAddHG, { h }, OnEndAddHG,
        /// OnAddHGCompleted, "a") calls BeginAddHG(h). When the call completes, OnEndAddHG wraps
        /// the int, and OnAddHGCompleted raises AddHGCompleted with UserState "a".
        /// </summary>
        public void AddHGAsync(HG hg, object userState) {
            if ((this.onBeginAddHGDelegate == null)) {
                this.onBeginAddHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddHG);
            }
            if ((this.onEndAddHGDelegate == null)) {
                this.onEndAddHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddHG);
            }
            if ((this.onAddHGCompletedDelegate == null)) {
                this.onAddHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddHGCompleted);
            }
            base.InvokeAsync(this.onBeginAddHGDelegate, new object[] {
                        hg}, this.onEndAddHGDelegate, this.onAddHGCompletedDelegate, userState);
        }
        #endregion
        #region RemoveHG
        /// <summary>
        /// Same pattern as the add, but the reply type is bool instead of int.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveHG(HG hg, System.AsyncCallback callback, object asyncState) {
            // Uses the same HG type as the add operation, so one HG instance can be passed to
            // either call.
            return base.Channel.BeginRemoveHG(hg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveHG(System.IAsyncResult result) {
            return base.Channel.EndRemoveHG(result);
        }
        
        /// <summary>
        /// Reads index 0 of the array packed in RemoveHGAsync. The two methods must agree on that
        /// position.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            HG hg = ((HG)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveHG(hg, callback, asyncState);
        }
        
        /// <summary>
        /// A true reply becomes { true } as a boxed bool. Subscribers reading it back must unbox it
        /// as bool.
        /// </summary>
        private object[] OnEndRemoveHG(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context, like the other completion handlers, so a
        /// handler may touch UI state that belongs to that context.
        /// </summary>
        private void OnRemoveHGCompleted(object state) {
            if ((this.RemoveHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveHGCompleted(this, new RemoveHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveHGAsync(HG hg) {
            this.RemoveHGAsync(hg, null);
        }
        
        /// <summary>
        /// These three delegate fields are separate from the add-HG ones. Each operation keeps its
        /// own begin, end and completion handlers even though all follow one pattern.
        /// </summary>
        public void RemoveHGAsync(HG hg, object userState) {
            if ((this.onBeginRemoveHGDelegate == null)) {
                this.onBeginRemoveHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRemoveHG);
            }
            if ((this.onEndRemoveHGDelegate == null)) {
                this.onEndRemoveHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRemoveHG);
            }
            if ((this.onRemoveHGCompletedDelegate == null)) {
                this.onRemoveHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveHGCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveHGDelegate, new object[] {
                        hg}, this.onEndRemoveHGDelegate, this.onRemoveHGCompletedDelegate, userState);
        }
        #endregion
        #region AddAgentsToHG
        /// <summary>
        /// Takes a single AgentToHG object. The whole request travels as one value, not as an array
        /// of agents.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddAgentsToHG(AgentToHG aghg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAgentsToHG(aghg, callback, asyncState);
        }
        /// <summary>
        /// Returns the service's bool reply for the membership change.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndAddAgentsToHG(System.IAsyncResult result) {
            return base.Channel.EndAddAgentsToHG(result);
        }
        
        /// <summary>
        /// The cast expects the AgentToHG that AddAgentsToHGAsync placed at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginAddAgentsToHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AgentToHG aghg = ((AgentToHG)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddAgentsToHG(aghg, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool in a one-element array. Index 0 is where the reply sits inside Results.
        /// </summary>
        private object[] OnEndAddAgentsToHG(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddAgentsToHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddAgentsToHGCompleted only when it has at least one subscriber.
        /// </summary>
        private void OnAddAgentsToHGCompleted(object state) {
            if ((this.AddAgentsToHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAgentsToHGCompleted(this, new AddAgentsToHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAgentsToHGAsync(AgentToHG aghg) {
            this.AddAgentsToHGAsync(aghg, null);
        }
        
        /// <summary>
        /// Repeated calls reuse the cached delegates. Each call still passes its own argument array
        /// and userState to InvokeAsync.
        /// </summary>
        public void AddAgentsToHGAsync(AgentToHG aghg, object userState) {
            if ((this.onBeginAddAgentsToHGDelegate == null)) {
                this.onBeginAddAgentsToHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddAgentsToHG);
            }
            if ((this.onEndAddAgentsToHGDelegate == null)) {
                this.onEndAddAgentsToHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddAgentsToHG);
            }
            if ((this.onAddAgentsToHGCompletedDelegate == null)) {
                this.onAddAgentsToHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAgentsToHGCompleted);
            }
            base.InvokeAsync(this.onBeginAddAgentsToHGDelegate, new object[] {
                        aghg}, this.onEndAddAgentsToHGDelegate, this.onAddAgentsToHGCompletedDelegate, userState);
        }
        #endregion
        #region RemoveAgentsFromHG
        /// <summary>
        /// Shares the AgentToHG request type with AddAgentsToHG. Only the channel operation called
        /// differs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveAgentsFromHG(AgentToHG aghg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveAgentsFromHG(aghg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveAgentsFromHG(System.IAsyncResult result) {
            return base.Channel.EndRemoveAgentsFromHG(result);
        }
        
        /// <summary>
        /// Unpacks index 0 as AgentToHG. A mismatched element type fails here, inside the async
        /// call, not in RemoveAgentsFromHGAsync.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveAgentsFromHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AgentToHG aghg = ((AgentToHG)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveAgentsFromHG(aghg, callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is boxed into a one-element array for the completion args.
        /// </summary>
        private object[] OnEndRemoveAgentsFromHG(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveAgentsFromHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands subscribers a RemoveAgentsFromHGCompletedEventArgs built from the generic args
        /// InvokeAsync produced.
        /// </summary>
        private void OnRemoveAgentsFromHGCompleted(object state) {
            if ((this.RemoveAgentsFromHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveAgentsFromHGCompleted(this, new RemoveAgentsFromHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveAgentsFromHGAsync(AgentToHG aghg) {
            this.RemoveAgentsFromHGAsync(aghg, null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use, then starts the call with aghg as the only
        /// argument.
        /// </summary>
        public void RemoveAgentsFromHGAsync(AgentToHG aghg, object userState) {
            if ((this.onBeginRemoveAgentsFromHGDelegate == null)) {
                this.onBeginRemoveAgentsFromHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRemoveAgentsFromHG);
            }
            if ((this.onEndRemoveAgentsFromHGDelegate == null)) {
                this.onEndRemoveAgentsFromHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRemoveAgentsFromHG);
            }
            if ((this.onRemoveAgentsFromHGCompletedDelegate == null)) {
                this.onRemoveAgentsFromHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveAgentsFromHGCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveAgentsFromHGDelegate, new object[] {
                        aghg}, this.onEndRemoveAgentsFromHGDelegate, this.onRemoveAgentsFromHGCompletedDelegate, userState);
        }
        #endregion
        #region AddExtension
        /// <summary>
        /// Channel call for adding an extension. The reply is an int, like AddHG's, not a bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddExtension(Extension ex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddExtension(ex, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndAddExtension(System.IAsyncResult result) {
            return base.Channel.EndAddExtension(result);
        }
        
        /// <summary>
        /// Index 0 must hold an Extension. This is the array position AddExtensionAsync fills.
        /// </summary>
        private System.IAsyncResult OnBeginAddExtension(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Extension ex = ((Extension)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddExtension(ex, callback, asyncState);
        }
        
        /// <summary>
        /// A reply of 12 becomes { 12 } as a boxed int in the Results of the completion args.
        /// </summary>
        private object[] OnEndAddExtension(System.IAsyncResult result) {
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddExtension(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The reply reaches callers only through AddExtensionCompleted. No other path in this code
        /// delivers it.
        /// </summary>
        private void OnAddExtensionCompleted(object state) {
            if ((this.AddExtensionCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddExtensionCompleted(this, new AddExtensionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddExtensionAsync(Extension ex) {
            this.AddExtensionAsync(ex, null);
        }
        
        /// <summary>
        /// Starts the add-extension call. Calls issued back to back may complete in any order, and
        /// userState is what identifies each one.
        /// </summary>
        public void AddExtensionAsync(Extension ex, object userState) {
            if ((this.onBeginAddExtensionDelegate == null)) {
                this.onBeginAddExtensionDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddExtension);
            }
            if ((this.onEndAddExtensionDelegate == null)) {
                this.onEndAddExtensionDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddExtension);
            }
            if ((this.onAddExtensionCompletedDelegate == null)) {
                this.onAddExtensionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddExtensionCompleted);
            }
            base.InvokeAsync(this.onBeginAddExtensionDelegate, new object[] {
                        ex}, this.onEndAddExtensionDelegate, this.onAddExtensionCompletedDelegate, userState);
        }
        #endregion
        #region RemoveExtension
        /// <summary>
        /// Takes the same Extension type as AddExtension. The parameter name differs, but the
        /// channel sees the same kind of object.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveExtension(Extension extension, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveExtension(extension, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveExtension(System.IAsyncResult result) {
            return base.Channel.EndRemoveExtension(result);
        }
        
        /// <summary>
        /// Unpacks the Extension that RemoveExtensionAsync placed at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveExtension(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Extension extension = ((Extension)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveExtension(extension, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the bool reply in a one-element array.
        /// </summary>
        private object[] OnEndRemoveExtension(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveExtension(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion args into RemoveExtensionCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnRemoveExtensionCompleted(object state) {
            if ((this.RemoveExtensionCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveExtensionCompleted(this, new RemoveExtensionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveExtensionAsync(Extension extension) {
            this.RemoveExtensionAsync(extension, null);
        }
        
        /// <summary>
        /// Lazily builds the three remove-extension delegates, then passes extension as the single
        /// argument.
        /// </summary>
        public void RemoveExtensionAsync(Extension extension, object userState) {
            if ((this.onBeginRemoveExtensionDelegate == null)) {
                this.onBeginRemoveExtensionDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRemoveExtension);
            }
            if ((this.onEndRemoveExtensionDelegate == null)) {
                this.onEndRemoveExtensionDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRemoveExtension);
            }
            if ((this.onRemoveExtensionCompletedDelegate == null)) {
                this.onRemoveExtensionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveExtensionCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveExtensionDelegate, new object[] {
                        extension}, this.onEndRemoveExtensionDelegate, this.onRemoveExtensionCompletedDelegate, userState);
        }
        #endregion
        #region AddExtensionsToHG
        /// <summary>
        /// Takes one ExtensionToHG value that describes the whole request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddExtensionsToHG(ExtensionToHG exhg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddExtensionsToHG(exhg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndAddExtensionsToHG(System.IAsyncResult result) {
            return base.Channel.EndAddExtensionsToHG(result);
        }
        
        /// <summary>
        /// Casts index 0 to ExtensionToHG before calling the explicitly implemented Begin method
        /// through the interface.
        /// </summary>
        private System.IAsyncResult OnBeginAddExtensionsToHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExtensionToHG exhg = ((ExtensionToHG)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddExtensionsToHG(exhg, callback, asyncState);
        }
        
        /// <summary>
        /// Index 0 of the returned array carries the bool reply.
        /// </summary>
        private object[] OnEndAddExtensionsToHG(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddExtensionsToHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// No subscriber means the reply and any error are discarded.
        /// </summary>
        private void OnAddExtensionsToHGCompleted(object state) {
            if ((this.AddExtensionsToHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddExtensionsToHGCompleted(this, new AddExtensionsToHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddExtensionsToHGAsync(ExtensionToHG exhg) {
            this.AddExtensionsToHGAsync(exhg, null);
        }
        
        /// <summary>
        /// Starts the call with exhg as the only element of the argument array.
        /// </summary>
        public void AddExtensionsToHGAsync(ExtensionToHG exhg, object userState) {
            if ((this.onBeginAddExtensionsToHGDelegate == null)) {
                this.onBeginAddExtensionsToHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddExtensionsToHG);
            }
            if ((this.onEndAddExtensionsToHGDelegate == null)) {
                this.onEndAddExtensionsToHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddExtensionsToHG);
            }
            if ((this.onAddExtensionsToHGCompletedDelegate == null)) {
                this.onAddExtensionsToHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddExtensionsToHGCompleted);
            }
            base.InvokeAsync(this.onBeginAddExtensionsToHGDelegate, new object[] {
                        exhg}, this.onEndAddExtensionsToHGDelegate, this.onAddExtensionsToHGCompletedDelegate, userState);
        }
        #endregion
        #region RemoveExtensiosFromHG
        /// <summary>
        /// The spelling RemoveExtensiosFromHG matches the contract member. An explicit
        /// implementation binds by that exact name, so renaming it only here would stop the class
        /// from building.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveExtensiosFromHG(ExtensionToHG exhg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveExtensiosFromHG(exhg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveExtensiosFromHG(System.IAsyncResult result) {
            return base.Channel.EndRemoveExtensiosFromHG(result);
        }
        
        /// <summary>
        /// Uses the same ExtensionToHG request type as AddExtensionsToHG.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveExtensiosFromHG(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ExtensionToHG exhg = ((ExtensionToHG)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveExtensiosFromHG(exhg, callback, asyncState);
        }
        
        /// <summary>
        /// The bool reply is boxed into a one-element array for InvokeAsync.
        /// </summary>
        private object[] OnEndRemoveExtensiosFromHG(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveExtensiosFromHG(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RemoveExtensiosFromHGCompleted with the results, error, cancel flag and userState
        /// copied over.
        /// </summary>
        private void OnRemoveExtensiosFromHGCompleted(object state) {
            if ((this.RemoveExtensiosFromHGCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveExtensiosFromHGCompleted(this, new RemoveExtensiosFromHGCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveExtensiosFromHGAsync(ExtensionToHG exhg) {
            this.RemoveExtensiosFromHGAsync(exhg, null);
        }
        
        /// <summary>
        /// Keeps the contract's spelling in the delegate fields and handler names as well, so all
        /// of them line up with the interface member.
        /// </summary>
        public void RemoveExtensiosFromHGAsync(ExtensionToHG exhg, object userState) {
            if ((this.onBeginRemoveExtensiosFromHGDelegate == null)) {
                this.onBeginRemoveExtensiosFromHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRemoveExtensiosFromHG);
            }
            if ((this.onEndRemoveExtensiosFromHGDelegate == null)) {
                this.onEndRemoveExtensiosFromHGDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRemoveExtensiosFromHG);
            }
            if ((this.onRemoveExtensiosFromHGCompletedDelegate == null)) {
                this.onRemoveExtensiosFromHGCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveExtensiosFromHGCompleted);
            }
            base.InvokeAsync(this.onBeginRemoveExtensiosFromHGDelegate, new object[] {
                        exhg}, this.onEndRemoveExtensiosFromHGDelegate, this.onRemoveExtensiosFromHGCompletedDelegate, userState);
        }
        #endregion
        #region AddTrunkGroup
        /// <summary>
        /// The reply type here is short, unlike the int from the HG and extension adds.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddTrunkGroup(TrunkGroup tg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTrunkGroup(tg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        short GaldeviaSbccRealTimeStatContract.EndAddTrunkGroup(System.IAsyncResult result) {
            return base.Channel.EndAddTrunkGroup(result);
        }
        
        /// <summary>
        /// Unpacks the TrunkGroup placed at index 0 by AddTrunkGroupAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddTrunkGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrunkGroup tg = ((TrunkGroup)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddTrunkGroup(tg, callback, asyncState);
        }
        
        /// <summary>
        /// The reply is boxed as a short. Unboxing Results[0] directly as int throws
        /// InvalidCastException, so it must be read as short first. For example, 3 is stored as
        /// (short)3.
        /// </summary>
        private object[] OnEndAddTrunkGroup(System.IAsyncResult result) {
            short retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddTrunkGroup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the completion to AddTrunkGroupCompleted subscribers, if any.
        /// </summary>
        private void OnAddTrunkGroupCompleted(object state) {
            if ((this.AddTrunkGroupCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddTrunkGroupCompleted(this, new AddTrunkGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddTrunkGroupAsync(TrunkGroup tg) {
            this.AddTrunkGroupAsync(tg, null);
        }
        
        /// <summary>
        /// Creates the three trunk-group delegates on first use and starts the call with tg as the
        /// single argument.
        /// </summary>
        public void AddTrunkGroupAsync(TrunkGroup tg, object userState) {
            if ((this.onBeginAddTrunkGroupDelegate == null)) {
                this.onBeginAddTrunkGroupDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddTrunkGroup);
            }
            if ((this.onEndAddTrunkGroupDelegate == null)) {
                this.onEndAddTrunkGroupDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddTrunkGroup);
            }
            if ((this.onAddTrunkGroupCompletedDelegate == null)) {
                this.onAddTrunkGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTrunkGroupCompleted);
            }
            base.InvokeAsync(this.onBeginAddTrunkGroupDelegate, new object[] {
                        tg}, this.onEndAddTrunkGroupDelegate, this.onAddTrunkGroupCompletedDelegate, userState);
        }
        #endregion
        #region AddVMGroup
        /// <summary>
        /// Channel call for adding a VM group. Like AddTrunkGroup, its reply is a short.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddVMGroup(VMGroup vg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddVMGroup(vg, callback, asyncState);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        short GaldeviaSbccRealTimeStatContract.EndAddVMGroup(System.IAsyncResult result) {
            return base.Channel.EndAddVMGroup(result);
        }
        
        /// <summary>
        /// Casts index 0 to VMGroup and calls the explicitly implemented Begin method through the
        /// contract interface.
        /// </summary>
        private System.IAsyncResult OnBeginAddVMGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VMGroup vg = ((VMGroup)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddVMGroup(vg, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the short reply into a one-element array, in the same shape the other end handlers
        /// return.
        /// </summary>
        private object[] OnEndAddVMGroup(System.IAsyncResult result) {
            short retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddVMGroup(result);
            return new object[] {
                    retVal};
        }
        #endregion
    }
}

#pragma warning restore 1591
