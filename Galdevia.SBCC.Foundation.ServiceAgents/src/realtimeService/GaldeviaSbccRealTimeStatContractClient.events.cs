// The completion events of the operations whose raising code is in the other parts of this client, and the
// asynchronous close that CloseAsync starts, as a generated client declares them.
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    public partial class GaldeviaSbccRealTimeStatContractClient {
        
        /// <summary>
        /// This event and the other three declared with the base AsyncCompletedEventArgs report
        /// only error, cancellation and user state; the events with typed args also carry a result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddCallCompleted;
        
        public event System.EventHandler<AddExtensionsToHGCompletedEventArgs> AddExtensionsToHGCompleted;
        
        public event System.EventHandler<AddTrunkGroupCompletedEventArgs> AddTrunkGroupCompleted;
        
        public event System.EventHandler<AddVMGroupCompletedEventArgs> AddVMGroupCompleted;
        
        public event System.EventHandler<AddVMSelectionCompletedEventArgs> AddVMSelectionCompleted;
        
        public event System.EventHandler<GetLineCongestionStatusCompletedEventArgs> GetLineCongestionStatusCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LineCongestionStatusCompleted;
        
        public event System.EventHandler<RemoveExtensionCompletedEventArgs> RemoveExtensionCompleted;
        
        public event System.EventHandler<RemoveExtensiosFromHGCompletedEventArgs> RemoveExtensiosFromHGCompleted;
        
        public event System.EventHandler<RemoveSwitchCompletedEventArgs> RemoveSwitchCompleted;
        
        public event System.EventHandler<RemoveTrunkGroupCompletedEventArgs> RemoveTrunkGroupCompleted;
        
        public event System.EventHandler<RemoveVMGroupCompletedEventArgs> RemoveVMGroupCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateCallCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> VoiceMailBoxMessageStatusCompleted;
        
        /// <summary>
        /// Ignores inValues, since closing takes no inputs, and starts the close through the
        /// ICommunicationObject interface of this same client.
        /// </summary>
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because a close yields no output values; only completion or an exception
        /// from EndClose matters.
        /// </summary>
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        /// <summary>
        /// Receives the completion state of the asynchronous close and republishes it to
        /// CloseCompleted subscribers.
        /// </summary>
        private void OnCloseCompleted(object state) {
            // With no subscriber nothing is done, so the state is never cast.
            if ((this.CloseCompleted != null)) {
                // Assumes the state is an InvokeAsyncCompletedEventArgs; any other object throws
                // InvalidCastException here.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only error, cancellation and user state are copied, so subscribers never see a
                // result array.
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
