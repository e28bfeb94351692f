/*
 * Partial WCF client proxy for the management service: it defines completion events for the
 * wallboard, dashboard, exception, restart, open and close operations, plus the asynchronous call
 * chain for fetching login roles. Each event's add and remove accessors go through two shared
 * helpers that update a per-event delegate field without locks, so concurrent subscribers do not
 * overwrite each other. For login roles, explicit interface members forward request and response
 * wrappers to the channel. Private wrappers build an empty request and unwrap the returned
 * UserBase. The OnBegin, OnEnd and OnCompleted methods adapt that begin/end pair into the
 * object-array and event shape used by ClientBase asynchronous invocation.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {

        /// <summary>
        /// Adds a handler with an optimistic retry loop instead of a lock. The helper reads the
        /// field, builds a new combined delegate, and publishes it only if the field still holds
        /// what was read. For example, thread A reads H1 while thread B stores H1+H2; A's swap then
        /// sees H1+H2 rather than H1, so A loops and combines onto H1+H2 instead of dropping H2.
        /// When the field is null, Combine yields the added handler itself.
        /// </summary>
        private static void AddCompletedHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                System.EventHandler<T> updated = (System.EventHandler<T>)System.Delegate.Combine(previous, value);
                // CompareExchange writes the updated delegate only if the field still references
                // previous, and it always returns the value it found there. The loop ends once
                // that returned value is the one this pass was based on.
                current = System.Threading.Interlocked.CompareExchange(ref field, updated, previous);
            } while (!object.ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Mirrors the add helper, using Delegate.Remove. If the handler is not subscribed, Remove
        /// hands back the same delegate and the swap succeeds without change. Removing the only
        /// handler leaves the field null, which the completion callbacks treat as having no
        /// subscriber.
        /// </summary>
        private static void RemoveCompletedHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                System.EventHandler<T> updated = (System.EventHandler<T>)System.Delegate.Remove(previous, value);
                current = System.Threading.Interlocked.CompareExchange(ref field, updated, previous);
            } while (!object.ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Every event below stores its subscribers in its own instance field through the shared
        /// helpers, so handlers attached on one client instance never fire for another.
        /// </summary>
        public event System.EventHandler<IsWallboardLockedCompletedEventArgs> IsWallboardLockedCompleted {
            add { AddCompletedHandler(ref this.isWallboardLockedCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.isWallboardLockedCompletedHandler, value); }
        }

        /// <summary>
        /// Events typed with plain AsyncCompletedEventArgs report only error, cancellation and user
        /// state, because their operations have no result value to hand back.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardKeepAliveCompleted {
            add { AddCompletedHandler(ref this.wallboardKeepAliveCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardKeepAliveCompletedHandler, value); }
        }

        public event System.EventHandler<CreateWallboardUserCompletedEventArgs> CreateWallboardUserCompleted {
            add { AddCompletedHandler(ref this.createWallboardUserCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.createWallboardUserCompletedHandler, value); }
        }

        public event System.EventHandler<IsWallboardUserCreatedCompletedEventArgs> IsWallboardUserCreatedCompleted {
            add { AddCompletedHandler(ref this.isWallboardUserCreatedCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.isWallboardUserCreatedCompletedHandler, value); }
        }

        public event System.EventHandler<DeleteWallboardUserCompletedEventArgs> DeleteWallboardUserCompleted {
            add { AddCompletedHandler(ref this.deleteWallboardUserCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.deleteWallboardUserCompletedHandler, value); }
        }

        public event System.EventHandler<ListAllWallboardUsersCompletedEventArgs> ListAllWallboardUsersCompleted {
            add { AddCompletedHandler(ref this.listAllWallboardUsersCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.listAllWallboardUsersCompletedHandler, value); }
        }

        public event System.EventHandler<GetWallboardUserByUniqueIDCompletedEventArgs> GetWallboardUserByUniqueIDCompleted {
            add { AddCompletedHandler(ref this.getWallboardUserByUniqueIDCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.getWallboardUserByUniqueIDCompletedHandler, value); }
        }

        public event System.EventHandler<WallboardMessageAddCompletedEventArgs> WallboardMessageAddCompleted {
            add { AddCompletedHandler(ref this.wallboardMessageAddCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardMessageAddCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardMessageUpdateCompleted {
            add { AddCompletedHandler(ref this.wallboardMessageUpdateCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardMessageUpdateCompletedHandler, value); }
        }

        public event System.EventHandler<WallboardMessageGetCompletedEventArgs> WallboardMessageGetCompleted {
            add { AddCompletedHandler(ref this.wallboardMessageGetCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardMessageGetCompletedHandler, value); }
        }

        public event System.EventHandler<WallboardMessageGetAllCompletedEventArgs> WallboardMessageGetAllCompleted {
            add { AddCompletedHandler(ref this.wallboardMessageGetAllCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardMessageGetAllCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardMessageDeleteCompleted {
            add { AddCompletedHandler(ref this.wallboardMessageDeleteCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.wallboardMessageDeleteCompletedHandler, value); }
        }

        public event System.EventHandler<GetDashboardPanesCompletedEventArgs> GetDashboardPanesCompleted {
            add { AddCompletedHandler(ref this.getDashboardPanesCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.getDashboardPanesCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardPaneCompleted {
            add { AddCompletedHandler(ref this.updateDashboardPaneCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.updateDashboardPaneCompletedHandler, value); }
        }

        public event System.EventHandler<GetDashboardGoalCompletedEventArgs> GetDashboardGoalCompleted {
            add { AddCompletedHandler(ref this.getDashboardGoalCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.getDashboardGoalCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardGoalCompleted {
            add { AddCompletedHandler(ref this.updateDashboardGoalCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.updateDashboardGoalCompletedHandler, value); }
        }

        public event System.EventHandler<GetLastExceptionCompletedEventArgs> GetLastExceptionCompleted {
            add { AddCompletedHandler(ref this.getLastExceptionCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.getLastExceptionCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestartCompleted {
            add { AddCompletedHandler(ref this.restartCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.restartCompletedHandler, value); }
        }

        /// <summary>
        /// OpenCompleted and CloseCompleted concern the client's own channel lifetime rather than a
        /// service operation, but they use the same storage pattern.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted {
            add { AddCompletedHandler(ref this.openCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.openCompletedHandler, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted {
            add { AddCompletedHandler(ref this.closeCompletedHandler, value); }
            remove { RemoveCompletedHandler(ref this.closeCompletedHandler, value); }
        }

        /// <summary>
        /// Explicit interface implementation: the request wrapper goes to the channel unchanged, so
        /// the channel carries out the actual call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetLoginRoles(GetLoginRolesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoginRoles(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetLoginRoles(System.AsyncCallback callback, object asyncState) {
            // The operation takes no arguments, so the request carries only an empty body object.
            GetLoginRolesRequest inValue = new GetLoginRolesRequest();
            inValue.Body = new GetLoginRolesRequestBody();
            // The cast is needed because explicit interface members are reachable only through the
            // interface type.
            return ((ManagementService)(this)).BeginGetLoginRoles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLoginRolesResponse ManagementService.EndGetLoginRoles(System.IAsyncResult result) {
            // Takes the IAsyncResult from the matching Begin call; a failure in the call surfaces
            // here.
            return base.Channel.EndGetLoginRoles(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private UserBase EndGetLoginRoles(System.IAsyncResult result) {
            GetLoginRolesResponse retVal = ((ManagementService)(this)).EndGetLoginRoles(result);
            // Unwraps the response message so callers receive the UserBase result directly.
            return retVal.Body.GetLoginRolesResult;
        }
        
        /// <summary>
        /// inValues is ignored because the operation has no input parameters to pass on.
        /// </summary>
        private System.IAsyncResult OnBeginGetLoginRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLoginRoles(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the single result into a one-element array; slot 0 is where
        /// GetLoginRolesCompletedEventArgs will find the UserBase in Results.
        /// </summary>
        private object[] OnEndGetLoginRoles(System.IAsyncResult result) {
            UserBase retVal = this.EndGetLoginRoles(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Receives the InvokeAsyncCompletedEventArgs that ClientBase passes as state. With no
        /// subscriber attached, the method does nothing.
        /// </summary>
        private void OnGetLoginRolesCompleted(object state) {
            if ((this.getLoginRolesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Carries over results, error, cancellation flag and user state, so a subscriber
                // must check Error or Cancelled before reading the result.
                this.getLoginRolesCompletedHandler(this, new GetLoginRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null user state, so handlers cannot
        /// tell overlapping calls apart by state.
        /// </summary>
        public void GetLoginRolesAsync() {
            this.GetLoginRolesAsync(null);
        }
    }
}
