#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    public partial class GaldeviaSbccRealTimeStatContractClient : global::System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the GetViewDefinitions async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<GetViewDefinitionsCompletedEventArgs> GetViewDefinitionsCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the GetStatsROT async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<GetStatsROTCompletedEventArgs> GetStatsROTCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the SetASAThreshold async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<SetASAThresholdCompletedEventArgs> SetASAThresholdCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the GetASAThreshold async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<GetASAThresholdCompletedEventArgs> GetASAThresholdCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the GetAgentActivityStatus async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<GetAgentActivityStatusCompletedEventArgs> GetAgentActivityStatusCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the ManageSwitchRegistration async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<ManageSwitchRegistrationCompletedEventArgs> ManageSwitchRegistrationCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the RequestSwitchEndPointList async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> RequestSwitchEndPointListCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the GetServerTimeReference async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<GetServerTimeReferenceCompletedEventArgs> GetServerTimeReferenceCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the SetDASwitchLinkStatus async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> SetDASwitchLinkStatusCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddSwitchUnit async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddSwitchUnitCompletedEventArgs> AddSwitchUnitCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the UpdateSwitchInfo async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> UpdateSwitchInfoCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddAgent async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddAgentCompletedEventArgs> AddAgentCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the RemoveAgent async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<RemoveAgentCompletedEventArgs> RemoveAgentCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddHuntGroupToAsa async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddHuntGroupToAsaCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddHGState async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddHGStateCompletedEventArgs> AddHGStateCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddAgentActivity async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> AddAgentActivityCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the EndAgentActivity async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<global::System.ComponentModel.AsyncCompletedEventArgs> EndAgentActivityCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddHG async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddHGCompletedEventArgs> AddHGCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the RemoveHG async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<RemoveHGCompletedEventArgs> RemoveHGCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddAgentsToHG async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddAgentsToHGCompletedEventArgs> AddAgentsToHGCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the RemoveAgentsFromHG async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<RemoveAgentsFromHGCompletedEventArgs> RemoveAgentsFromHGCompleted;
        
        /// <summary>
        ///     <para xml:lang="en-US">Occurs when the AddExtension async method completes.</para>
        /// </summary>
        public event global::System.EventHandler<AddExtensionCompletedEventArgs> AddExtensionCompleted;
        
        /// <summary>
        /// Adds a handler without taking a lock, so subscriptions from several threads never lose
        /// one another. The loop rebuilds the combined delegate from the latest value and retries
        /// until no other thread has changed the field in between. Delegates are immutable, so each
        /// attempt builds a new invocation list and never alters one a raiser may be walking.
        /// </summary>
        private static void CombineCompletedHandler<TEventArgs>(ref global::System.EventHandler<TEventArgs> handlerField, global::System.EventHandler<TEventArgs> value) where TEventArgs : global::System.EventArgs {
            // Read once before the loop. Later passes reuse the value CompareExchange returned
            // rather than reading the field again, so each retry starts from what the failed swap
            // actually saw.
            global::System.EventHandler<TEventArgs> current = handlerField;
            global::System.EventHandler<TEventArgs> observed;
            do {
                observed = current;
                // Delegate.Combine treats a null side as absent. Adding to an empty field
                // therefore gives just the new handler, and adding a null handler leaves the list
                // unchanged. Duplicates are kept, so subscribing the same handler twice makes it
                // run twice.
                global::System.EventHandler<TEventArgs> combined = (global::System.EventHandler<TEventArgs>)global::System.Delegate.Combine(observed, value);
                // The swap succeeds only if the field still holds the exact delegate the combine
                // was built from. The returned value is what was really there. If it differs,
                // another add or remove won the race, and the loop retries from that value rather
                // than overwriting it.
                current = global::System.Threading.Interlocked.CompareExchange(ref handlerField, combined, observed);
            } while (!object.ReferenceEquals(current, observed));
        }
        
        /// <summary>
        /// Mirror of the add path. It removes a handler with the same compare-and-swap retry loop,
        /// so concurrent subscribe and unsubscribe calls on one event neither resurrect a removed
        /// handler nor drop a newly added one.
        /// </summary>
        private static void RemoveCompletedHandler<TEventArgs>(ref global::System.EventHandler<TEventArgs> handlerField, global::System.EventHandler<TEventArgs> value) where TEventArgs : global::System.EventArgs {
            global::System.EventHandler<TEventArgs> current = handlerField;
            global::System.EventHandler<TEventArgs> observed;
            do {
                observed = current;
                // Delegate.Remove drops only the last occurrence of the handler. A handler
                // subscribed twice needs two removals. Removing one that is not present, or
                // removing from a null field, returns the input unchanged, and removing the only
                // handler yields null.
                global::System.EventHandler<TEventArgs> remaining = (global::System.EventHandler<TEventArgs>)global::System.Delegate.Remove(observed, value);
                // If the field has already changed, the removal is redone against the newer list.
                // Writing the stale result back could undo another thread's subscription.
                current = global::System.Threading.Interlocked.CompareExchange(ref handlerField, remaining, observed);
            } while (!object.ReferenceEquals(current, observed));
        }
    }
}
#pragma warning restore 1591
