#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        /// <summary>
        /// Completion callback for AddVMGroup, run by ClientBase through the synchronization
        /// context captured when AddVMGroupAsync was called, so handlers run on that context (for
        /// example a UI thread) rather than on the I/O thread.
        /// </summary>
        private void OnAddVMGroupCompleted(object state) {
            if ((this.AddVMGroupCompleted != null)) {
                // The state InvokeAsync hands back is always this args type; it carries the packed
                // results, any exception from the End call, the cancel flag and the caller's
                // userState.
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Results is passed on whole so the typed event args can expose the service's
                // reply; with no subscribers nothing is raised, so a failure in Error goes unseen.
                this.AddVMGroupCompleted(this, new AddVMGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Shorthand that starts the call with a null userState; callers who need to tell
        /// overlapping calls apart in the handler should use the overload and pass their own token.
        /// </summary>
        public void AddVMGroupAsync(VMGroup vg) {
            this.AddVMGroupAsync(vg, null);
        }
        
        /// <summary>
        /// Nothing is sent here; the call returns at once and the outcome arrives only through the
        /// AddVMGroupCompleted event.
        /// </summary>
        public void AddVMGroupAsync(VMGroup vg, object userState) {
            // Each of the three delegates is built on the first call and reused on later ones, so
            // repeated calls do not allocate new delegate objects.
            if ((this.onBeginAddVMGroupDelegate == null)) {
                this.onBeginAddVMGroupDelegate = new BeginOperationDelegate(this.OnBeginAddVMGroup);
            }
            if ((this.onEndAddVMGroupDelegate == null)) {
                this.onEndAddVMGroupDelegate = new EndOperationDelegate(this.OnEndAddVMGroup);
            }
            if ((this.onAddVMGroupCompletedDelegate == null)) {
                this.onAddVMGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddVMGroupCompleted);
            }
            // The argument travels inside an object array because InvokeAsync is untyped;
            // OnBeginAddVMGroup reads it back from index 0.
            base.InvokeAsync(this.onBeginAddVMGroupDelegate, new object[] {
                        vg}, this.onEndAddVMGroupDelegate, this.onAddVMGroupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Advanced browsable state hides the raw Begin/End pair from ordinary IntelliSense
        /// listings; callers normally use the event-based method instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginVoiceMailBoxMessageStatus(VoiceMessageBoxMsgStatus vmMsgStatus, System.AsyncCallback callback, object asyncState) {
            // Begin only starts the exchange on the channel proxy; the matching End must later be
            // called with the returned IAsyncResult to finish it and surface any fault.
            return base.Channel.BeginVoiceMailBoxMessageStatus(vmMsgStatus, callback, asyncState);
        }
        
        /// <summary>
        /// End blocks until the call finishes if it has not already, and re-throws a service fault
        /// or communication error raised by the exchange.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndVoiceMailBoxMessageStatus(System.IAsyncResult result) {
            base.Channel.EndVoiceMailBoxMessageStatus(result);
        }
        
        /// <summary>
        /// Called by InvokeAsync with the array built in VoiceMailBoxMessageStatusAsync; casting
        /// through the interface reaches the explicit Begin implementation above.
        /// </summary>
        private System.IAsyncResult OnBeginVoiceMailBoxMessageStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast cannot fail for arrays built by the public method, since that array holds
            // the typed parameter at index 0.
            VoiceMessageBoxMsgStatus vmMsgStatus = ((VoiceMessageBoxMsgStatus)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginVoiceMailBoxMessageStatus(vmMsgStatus, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so there are no results to pack.
        /// </summary>
        private object[] OnEndVoiceMailBoxMessageStatus(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndVoiceMailBoxMessageStatus(result);
            // Returning null leaves the completion args' Results null, which is why the completed
            // handler below raises plain AsyncCompletedEventArgs.
            return null;
        }
        
        private void OnVoiceMailBoxMessageStatusCompleted(object state) {
            if ((this.VoiceMailBoxMessageStatusCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // No typed args class is needed for a void reply; handlers see only Error,
                // Cancelled and UserState.
                this.VoiceMailBoxMessageStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void VoiceMailBoxMessageStatusAsync(VoiceMessageBoxMsgStatus vmMsgStatus) {
            this.VoiceMailBoxMessageStatusAsync(vmMsgStatus, null);
        }
        
        /// <summary>
        /// Same three-delegate caching and InvokeAsync hand-off as the other XxxAsync methods, but
        /// wired to the voice mailbox status callbacks.
        /// </summary>
        public void VoiceMailBoxMessageStatusAsync(VoiceMessageBoxMsgStatus vmMsgStatus, object userState) {
            if ((this.onBeginVoiceMailBoxMessageStatusDelegate == null)) {
                this.onBeginVoiceMailBoxMessageStatusDelegate = new BeginOperationDelegate(this.OnBeginVoiceMailBoxMessageStatus);
            }
            if ((this.onEndVoiceMailBoxMessageStatusDelegate == null)) {
                this.onEndVoiceMailBoxMessageStatusDelegate = new EndOperationDelegate(this.OnEndVoiceMailBoxMessageStatus);
            }
            if ((this.onVoiceMailBoxMessageStatusCompletedDelegate == null)) {
                this.onVoiceMailBoxMessageStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVoiceMailBoxMessageStatusCompleted);
            }
            // Passes the single status object as a one-element array matching what
            // OnBeginVoiceMailBoxMessageStatus expects.
            base.InvokeAsync(this.onBeginVoiceMailBoxMessageStatusDelegate, new object[] {
                        vmMsgStatus}, this.onEndVoiceMailBoxMessageStatusDelegate, this.onVoiceMailBoxMessageStatusCompletedDelegate, userState);
        }

        /// <summary>
        /// Forwards the add-selection request unchanged to the channel; the reply is a 16-bit value
        /// collected by EndAddVMSelection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddVMSelection(VMSelection vs, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddVMSelection(vs, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        short GaldeviaSbccRealTimeStatContract.EndAddVMSelection(System.IAsyncResult result) {
            // Returns the short the service sent back; faults surface here as exceptions rather
            // than as a value.
            return base.Channel.EndAddVMSelection(result);
        }
        
        /// <summary>
        /// Unpacks the selection from index 0 and starts the channel call through the explicit
        /// interface member.
        /// </summary>
        private System.IAsyncResult OnBeginAddVMSelection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VMSelection vs = ((VMSelection)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddVMSelection(vs, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply so InvokeAsync can carry it untyped: if the service returns 3, Results
        /// becomes a one-element array holding the boxed short 3.
        /// </summary>
        private object[] OnEndAddVMSelection(System.IAsyncResult result) {
            short retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddVMSelection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured context once the add-selection call ends, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnAddVMSelectionCompleted(object state) {
            if ((this.AddVMSelectionCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive the packed Results so a handler can read the short reply;
                // if Error is set, Results may not hold a usable value.
                this.AddVMSelectionCompleted(this, new AddVMSelectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddVMSelectionAsync(VMSelection vs) {
            this.AddVMSelectionAsync(vs, null);
        }
        
        /// <summary>
        /// Lazily creates the begin, end and completion delegates, then queues the add-selection
        /// call with the caller's userState.
        /// </summary>
        public void AddVMSelectionAsync(VMSelection vs, object userState) {
            if ((this.onBeginAddVMSelectionDelegate == null)) {
                this.onBeginAddVMSelectionDelegate = new BeginOperationDelegate(this.OnBeginAddVMSelection);
            }
            if ((this.onEndAddVMSelectionDelegate == null)) {
                this.onEndAddVMSelectionDelegate = new EndOperationDelegate(this.OnEndAddVMSelection);
            }
            if ((this.onAddVMSelectionCompletedDelegate == null)) {
                this.onAddVMSelectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddVMSelectionCompleted);
            }
            // Packs the selection as the sole input value, matching the index read in
            // OnBeginAddVMSelection.
            base.InvokeAsync(this.onBeginAddVMSelectionDelegate, new object[] {
                        vs}, this.onEndAddVMSelectionDelegate, this.onAddVMSelectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Hands the congestion status object to the channel and starts the one-way-shaped request;
        /// its End returns void.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginLineCongestionStatus(LineCongestionStatus lineCongestionStatus, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLineCongestionStatus(lineCongestionStatus, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndLineCongestionStatus(System.IAsyncResult result) {
            // Completes the exchange; the only signal of failure is an exception thrown from this
            // call.
            base.Channel.EndLineCongestionStatus(result);
        }
        
        /// <summary>
        /// Reads the status from index 0 of the array built in LineCongestionStatusAsync and calls
        /// the explicit Begin.
        /// </summary>
        private System.IAsyncResult OnBeginLineCongestionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            LineCongestionStatus lineCongestionStatus = ((LineCongestionStatus)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginLineCongestionStatus(lineCongestionStatus, callback, asyncState);
        }
        
        private object[] OnEndLineCongestionStatus(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndLineCongestionStatus(result);
            // Null results because the operation has no reply value.
            return null;
        }
        
        private void OnLineCongestionStatusCompleted(object state) {
            if ((this.LineCongestionStatusCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Raised with untyped args, as for the other void operations, carrying only error,
                // cancellation and userState.
                this.LineCongestionStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LineCongestionStatusAsync(LineCongestionStatus lineCongestionStatus) {
            this.LineCongestionStatusAsync(lineCongestionStatus, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and passes the status object to InvokeAsync;
        /// returns before any network work completes.
        /// </summary>
        public void LineCongestionStatusAsync(LineCongestionStatus lineCongestionStatus, object userState) {
            if ((this.onBeginLineCongestionStatusDelegate == null)) {
                this.onBeginLineCongestionStatusDelegate = new BeginOperationDelegate(this.OnBeginLineCongestionStatus);
            }
            if ((this.onEndLineCongestionStatusDelegate == null)) {
                this.onEndLineCongestionStatusDelegate = new EndOperationDelegate(this.OnEndLineCongestionStatus);
            }
            if ((this.onLineCongestionStatusCompletedDelegate == null)) {
                this.onLineCongestionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLineCongestionStatusCompleted);
            }
            // One-element input array whose element OnBeginLineCongestionStatus casts back to the
            // status type.
            base.InvokeAsync(this.onBeginLineCongestionStatusDelegate, new object[] {
                        lineCongestionStatus}, this.onEndLineCongestionStatusDelegate, this.onLineCongestionStatusCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no input besides the callback and state; starts a request for the current
        /// congestion figures.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetLineCongestionStatus(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLineCongestionStatus(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<int> GaldeviaSbccRealTimeStatContract.EndGetLineCongestionStatus(System.IAsyncResult result) {
            // The reply arrives as an observable collection of integers built from the service
            // message.
            return base.Channel.EndGetLineCongestionStatus(result);
        }
        
        /// <summary>
        /// inValues is ignored here because the operation has no parameters, which is why a null
        /// array is acceptable.
        /// </summary>
        private System.IAsyncResult OnBeginGetLineCongestionStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetLineCongestionStatus(callback, asyncState);
        }
        
        private object[] OnEndGetLineCongestionStatus(System.IAsyncResult result) {
            // The collection is kept as one object rather than spread out, so Results always has
            // exactly one element when the call succeeds.
            System.Collections.ObjectModel.ObservableCollection<int> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetLineCongestionStatus(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the congestion collection to subscribers on the captured context; skipped
        /// entirely when no handler is attached.
        /// </summary>
        private void OnGetLineCongestionStatusCompleted(object state) {
            if ((this.GetLineCongestionStatusCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args get the packed Results, so handlers read the collection from them
                // instead of from Results directly.
                this.GetLineCongestionStatusCompleted(this, new GetLineCongestionStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLineCongestionStatusAsync() {
            this.GetLineCongestionStatusAsync(null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other XxxAsync methods, then queues the parameterless
        /// request.
        /// </summary>
        public void GetLineCongestionStatusAsync(object userState) {
            if ((this.onBeginGetLineCongestionStatusDelegate == null)) {
                this.onBeginGetLineCongestionStatusDelegate = new BeginOperationDelegate(this.OnBeginGetLineCongestionStatus);
            }
            if ((this.onEndGetLineCongestionStatusDelegate == null)) {
                this.onEndGetLineCongestionStatusDelegate = new EndOperationDelegate(this.OnEndGetLineCongestionStatus);
            }
            if ((this.onGetLineCongestionStatusCompletedDelegate == null)) {
                this.onGetLineCongestionStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLineCongestionStatusCompleted);
            }
            // Passes null instead of an input array since OnBeginGetLineCongestionStatus never
            // reads it.
            base.InvokeAsync(this.onBeginGetLineCongestionStatusDelegate, null, this.onEndGetLineCongestionStatusDelegate, this.onGetLineCongestionStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts removal of the given trunk group on the service; the boolean answer is only
        /// available from the matching End.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveTrunkGroup(TrunkGroup tg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveTrunkGroup(tg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveTrunkGroup(System.IAsyncResult result) {
            // Returns the service's boolean reply for the removal, or throws if the exchange
            // faulted.
            return base.Channel.EndRemoveTrunkGroup(result);
        }
        
        /// <summary>
        /// Casts index 0 back to the trunk group passed to RemoveTrunkGroupAsync and begins the
        /// channel call.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveTrunkGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TrunkGroup tg = ((TrunkGroup)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveTrunkGroup(tg, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the boolean into a one-element array, for example a true reply becomes Results
        /// holding true at index 0.
        /// </summary>
        private object[] OnEndRemoveTrunkGroup(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveTrunkGroup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised after the removal finishes; the typed args expose the boolean from Results to
        /// handlers.
        /// </summary>
        private void OnRemoveTrunkGroupCompleted(object state) {
            if ((this.RemoveTrunkGroupCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveTrunkGroupCompleted(this, new RemoveTrunkGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveTrunkGroupAsync(TrunkGroup tg) {
            this.RemoveTrunkGroupAsync(tg, null);
        }
        
        /// <summary>
        /// Queues the removal with the caller's userState after making sure its three delegates
        /// exist.
        /// </summary>
        public void RemoveTrunkGroupAsync(TrunkGroup tg, object userState) {
            if ((this.onBeginRemoveTrunkGroupDelegate == null)) {
                this.onBeginRemoveTrunkGroupDelegate = new BeginOperationDelegate(this.OnBeginRemoveTrunkGroup);
            }
            if ((this.onEndRemoveTrunkGroupDelegate == null)) {
                this.onEndRemoveTrunkGroupDelegate = new EndOperationDelegate(this.OnEndRemoveTrunkGroup);
            }
            if ((this.onRemoveTrunkGroupCompletedDelegate == null)) {
                this.onRemoveTrunkGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveTrunkGroupCompleted);
            }
            // The trunk group is the only input value, placed where OnBeginRemoveTrunkGroup
            // expects it.
            base.InvokeAsync(this.onBeginRemoveTrunkGroupDelegate, new object[] {
                        tg}, this.onEndRemoveTrunkGroupDelegate, this.onRemoveTrunkGroupCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts removal of a voice mail group on the channel; paired with EndRemoveVMGroup for
        /// the boolean reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveVMGroup(VMGroup vg, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveVMGroup(vg, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveVMGroup(System.IAsyncResult result) {
            // Finishes the exchange and returns the boolean the service sent, throwing on faults.
            return base.Channel.EndRemoveVMGroup(result);
        }
        
        /// <summary>
        /// Recovers the group from index 0 and calls the explicit Begin through an interface cast,
        /// since the member is not reachable on the class type.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveVMGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VMGroup vg = ((VMGroup)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveVMGroup(vg, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the boolean reply into a single-element results array for InvokeAsync.
        /// </summary>
        private object[] OnEndRemoveVMGroup(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveVMGroup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion callback for group removal, raised with typed args when subscribers exist.
        /// </summary>
        private void OnRemoveVMGroupCompleted(object state) {
            if ((this.RemoveVMGroupCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveVMGroupCompleted(this, new RemoveVMGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RemoveVMGroupAsync(VMGroup vg) {
            this.RemoveVMGroupAsync(vg, null);
        }
        
        /// <summary>
        /// Creates any missing delegates, then hands the group and userState to InvokeAsync.
        /// </summary>
        public void RemoveVMGroupAsync(VMGroup vg, object userState) {
            if ((this.onBeginRemoveVMGroupDelegate == null)) {
                this.onBeginRemoveVMGroupDelegate = new BeginOperationDelegate(this.OnBeginRemoveVMGroup);
            }
            if ((this.onEndRemoveVMGroupDelegate == null)) {
                this.onEndRemoveVMGroupDelegate = new EndOperationDelegate(this.OnEndRemoveVMGroup);
            }
            if ((this.onRemoveVMGroupCompletedDelegate == null)) {
                this.onRemoveVMGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveVMGroupCompleted);
            }
            // Sends the group as the lone element of the input array.
            base.InvokeAsync(this.onBeginRemoveVMGroupDelegate, new object[] {
                        vg}, this.onEndRemoveVMGroupDelegate, this.onRemoveVMGroupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Starts removal of a switch described by the message object; the boolean reply comes from
        /// EndRemoveSwitch.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRemoveSwitch(SwitchUnitMessage sw, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveSwitch(sw, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool GaldeviaSbccRealTimeStatContract.EndRemoveSwitch(System.IAsyncResult result) {
            // Blocks until the removal reply arrives if needed and returns it.
            return base.Channel.EndRemoveSwitch(result);
        }
        
        /// <summary>
        /// Casts the stored message back to its type and begins the channel call with the given
        /// callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveSwitch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            SwitchUnitMessage sw = ((SwitchUnitMessage)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRemoveSwitch(sw, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the boolean reply so the completion args can read it from the first slot.
        /// </summary>
        private object[] OnEndRemoveSwitch(System.IAsyncResult result) {
            bool retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRemoveSwitch(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises RemoveSwitchCompleted on the captured context; exceptions from the End call reach
        /// handlers through Error rather than being thrown.
        /// </summary>
        private void OnRemoveSwitchCompleted(object state) {
            if ((this.RemoveSwitchCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveSwitchCompleted(this, new RemoveSwitchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RemoveSwitchAsync(SwitchUnitMessage sw) {
            this.RemoveSwitchAsync(sw, null);
        }
        
        /// <summary>
        /// Ensures the begin, end and completion delegates exist and queues the switch removal.
        /// </summary>
        public void RemoveSwitchAsync(SwitchUnitMessage sw, object userState) {
            if ((this.onBeginRemoveSwitchDelegate == null)) {
                this.onBeginRemoveSwitchDelegate = new BeginOperationDelegate(this.OnBeginRemoveSwitch);
            }
            if ((this.onEndRemoveSwitchDelegate == null)) {
                this.onEndRemoveSwitchDelegate = new EndOperationDelegate(this.OnEndRemoveSwitch);
            }
            if ((this.onRemoveSwitchCompletedDelegate == null)) {
                this.onRemoveSwitchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveSwitchCompleted);
            }
            // The switch message is the only input value passed through InvokeAsync.
            base.InvokeAsync(this.onBeginRemoveSwitchDelegate, new object[] {
                        sw}, this.onEndRemoveSwitchDelegate, this.onRemoveSwitchCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts sending a call list entry to the service; the reply carries no value.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddCall(CallList cl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddCall(cl, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndAddCall(System.IAsyncResult result) {
            // Completes the add-call exchange; a failure shows up only as an exception here.
            base.Channel.EndAddCall(result);
        }
        
        /// <summary>
        /// Reads the call list from index 0 and starts the channel call through the explicit
        /// interface member.
        /// </summary>
        private System.IAsyncResult OnBeginAddCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CallList cl = ((CallList)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddCall(cl, callback, asyncState);
        }
        
        private object[] OnEndAddCall(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndAddCall(result);
            // No results since the operation is void.
            return null;
        }
        
        private void OnAddCallCompleted(object state) {
            if ((this.AddCallCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Handlers receive untyped args with only error, cancellation and userState.
                this.AddCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddCallAsync(CallList cl) {
            this.AddCallAsync(cl, null);
        }
        
        /// <summary>
        /// Lazily builds the three delegates and queues the add-call request with the caller's
        /// state.
        /// </summary>
        public void AddCallAsync(CallList cl, object userState) {
            if ((this.onBeginAddCallDelegate == null)) {
                this.onBeginAddCallDelegate = new BeginOperationDelegate(this.OnBeginAddCall);
            }
            if ((this.onEndAddCallDelegate == null)) {
                this.onEndAddCallDelegate = new EndOperationDelegate(this.OnEndAddCall);
            }
            if ((this.onAddCallCompletedDelegate == null)) {
                this.onAddCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddCallCompleted);
            }
            // Packs the call list as the single input value expected by OnBeginAddCall.
            base.InvokeAsync(this.onBeginAddCallDelegate, new object[] {
                        cl}, this.onEndAddCallDelegate, this.onAddCallCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts an update for an existing call list entry; shaped like AddCall, with a void
        /// reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginUpdateCall(CallList cl, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateCall(cl, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndUpdateCall(System.IAsyncResult result) {
            // Finishes the update exchange and re-throws any fault it produced.
            base.Channel.EndUpdateCall(result);
        }
        
        /// <summary>
        /// Casts index 0 back to the call list given to UpdateCallAsync and begins the channel
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateCall(object[] inValues, System.AsyncCallback callback, object asyncState) {
            CallList cl = ((CallList)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginUpdateCall(cl, callback, asyncState);
        }
        
        private object[] OnEndUpdateCall(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndUpdateCall(result);
            // Null results because the update returns nothing.
            return null;
        }
        
        private void OnUpdateCallCompleted(object state) {
            if ((this.UpdateCallCompleted != null)) {
                System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.InvokeAsyncCompletedEventArgs)(state));
                // Raised with untyped args, since there is no reply value to expose.
                this.UpdateCallCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateCallAsync(CallList cl) {
            this.UpdateCallAsync(cl, null);
        }
        
        /// <summary>
        /// Same delegate caching and InvokeAsync hand-off as AddCallAsync, but routed to the update
        /// callbacks.
        /// </summary>
        public void UpdateCallAsync(CallList cl, object userState) {
            if ((this.onBeginUpdateCallDelegate == null)) {
                this.onBeginUpdateCallDelegate = new BeginOperationDelegate(this.OnBeginUpdateCall);
            }
            if ((this.onEndUpdateCallDelegate == null)) {
                this.onEndUpdateCallDelegate = new EndOperationDelegate(this.OnEndUpdateCall);
            }
            if ((this.onUpdateCallCompletedDelegate == null)) {
                this.onUpdateCallCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateCallCompleted);
            }
            // The call list is sent as the lone element of the input array.
            base.InvokeAsync(this.onBeginUpdateCallDelegate, new object[] {
                        cl}, this.onEndUpdateCallDelegate, this.onUpdateCallCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends a collection of statistic requests in one call; the matching End yields the
        /// results collection.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRequestStats(System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRequestStats(statRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<StatResult> GaldeviaSbccRealTimeStatContract.EndRequestStats(System.IAsyncResult result) {
            // Returns the statistic results the service sent back, or throws if the exchange
            // faulted.
            return base.Channel.EndRequestStats(result);
        }
    }
}

#pragma warning restore 1591
