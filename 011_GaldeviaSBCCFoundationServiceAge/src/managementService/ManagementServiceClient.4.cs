namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {

        /// <summary>
        /// Lock-free subscribe. The field is swapped only if it still holds the delegate this pass
        /// read. Otherwise the loop retries with the newer value, so a concurrent add or remove is
        /// never lost. Combining with a null field yields the value alone, so the first subscriber
        /// needs no special case.
        /// </summary>
        private static void AddCompletedHandler<T>(ref System.EventHandler<T> field, System.EventHandler<T> value) where T : System.EventArgs {
            System.EventHandler<T> current = field;
            System.EventHandler<T> previous;
            do {
                previous = current;
                System.EventHandler<T> updated = (System.EventHandler<T>)System.Delegate.Combine(previous, value);
                // CompareExchange returns what the field held before the call. A result equal to
                // previous means the swap took effect and the loop can stop.
                current = System.Threading.Interlocked.CompareExchange(ref field, updated, previous);
            } while (!object.ReferenceEquals(current, previous));
        }

        /// <summary>
        /// Same retry loop as AddCompletedHandler. Removing a handler that was never added leaves
        /// the delegate unchanged, so the swap still succeeds. Removing the last handler sets the
        /// field back to null.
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
        /// Each event passes a different field by ref. Two events sharing one field would raise
        /// each other's handlers.
        /// </summary>
        public event System.EventHandler<IsWallboardLockedCompletedEventArgs> IsWallboardLockedCompleted {
            add { AddCompletedHandler(ref this.ch, value); }
            remove { RemoveCompletedHandler(ref this.ch, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardKeepAliveCompleted {
            add { AddCompletedHandler(ref this.ci, value); }
            remove { RemoveCompletedHandler(ref this.ci, value); }
        }

        public event System.EventHandler<CreateWallboardUserCompletedEventArgs> CreateWallboardUserCompleted {
            add { AddCompletedHandler(ref this.cj, value); }
            remove { RemoveCompletedHandler(ref this.cj, value); }
        }

        public event System.EventHandler<IsWallboardUserCreatedCompletedEventArgs> IsWallboardUserCreatedCompleted {
            add { AddCompletedHandler(ref this.ck, value); }
            remove { RemoveCompletedHandler(ref this.ck, value); }
        }

        public event System.EventHandler<DeleteWallboardUserCompletedEventArgs> DeleteWallboardUserCompleted {
            add { AddCompletedHandler(ref this.cm, value); }
            remove { RemoveCompletedHandler(ref this.cm, value); }
        }

        public event System.EventHandler<ListAllWallboardUsersCompletedEventArgs> ListAllWallboardUsersCompleted {
            add { AddCompletedHandler(ref this.cn, value); }
            remove { RemoveCompletedHandler(ref this.cn, value); }
        }

        public event System.EventHandler<GetWallboardUserByUniqueIDCompletedEventArgs> GetWallboardUserByUniqueIDCompleted {
            add { AddCompletedHandler(ref this.co, value); }
            remove { RemoveCompletedHandler(ref this.co, value); }
        }

        public event System.EventHandler<WallboardMessageAddCompletedEventArgs> WallboardMessageAddCompleted {
            add { AddCompletedHandler(ref this.cp, value); }
            remove { RemoveCompletedHandler(ref this.cp, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardMessageUpdateCompleted {
            add { AddCompletedHandler(ref this.cq, value); }
            remove { RemoveCompletedHandler(ref this.cq, value); }
        }

        public event System.EventHandler<WallboardMessageGetCompletedEventArgs> WallboardMessageGetCompleted {
            add { AddCompletedHandler(ref this.cr, value); }
            remove { RemoveCompletedHandler(ref this.cr, value); }
        }

        public event System.EventHandler<WallboardMessageGetAllCompletedEventArgs> WallboardMessageGetAllCompleted {
            add { AddCompletedHandler(ref this.cs, value); }
            remove { RemoveCompletedHandler(ref this.cs, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> WallboardMessageDeleteCompleted {
            add { AddCompletedHandler(ref this.ct, value); }
            remove { RemoveCompletedHandler(ref this.ct, value); }
        }

        public event System.EventHandler<GetDashboardPanesCompletedEventArgs> GetDashboardPanesCompleted {
            add { AddCompletedHandler(ref this.cu, value); }
            remove { RemoveCompletedHandler(ref this.cu, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardPaneCompleted {
            add { AddCompletedHandler(ref this.cv, value); }
            remove { RemoveCompletedHandler(ref this.cv, value); }
        }

        public event System.EventHandler<GetDashboardGoalCompletedEventArgs> GetDashboardGoalCompleted {
            add { AddCompletedHandler(ref this.cw, value); }
            remove { RemoveCompletedHandler(ref this.cw, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDashboardGoalCompleted {
            add { AddCompletedHandler(ref this.cx, value); }
            remove { RemoveCompletedHandler(ref this.cx, value); }
        }

        public event System.EventHandler<GetLastExceptionCompletedEventArgs> GetLastExceptionCompleted {
            add { AddCompletedHandler(ref this.cy, value); }
            remove { RemoveCompletedHandler(ref this.cy, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RestartCompleted {
            add { AddCompletedHandler(ref this.cz, value); }
            remove { RemoveCompletedHandler(ref this.cz, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted {
            add { AddCompletedHandler(ref this.da, value); }
            remove { RemoveCompletedHandler(ref this.da, value); }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted {
            add { AddCompletedHandler(ref this.db, value); }
            remove { RemoveCompletedHandler(ref this.db, value); }
        }

        /// <summary>
        /// Explicit interface member that forwards straight to the channel. The private overloads
        /// below call it through a cast to ManagementService.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetLoginRoles(GetLoginRolesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLoginRoles(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetLoginRoles(System.AsyncCallback callback, object asyncState) {
            // The operation takes no arguments, so the request carries an empty body. It is still
            // required by the message contract.
            GetLoginRolesRequest inValue = new GetLoginRolesRequest();
            inValue.Body = new GetLoginRolesRequestBody();
            return ((ManagementService)(this)).BeginGetLoginRoles(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLoginRolesResponse ManagementService.EndGetLoginRoles(System.IAsyncResult result) {
            return base.Channel.EndGetLoginRoles(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private UserBase EndGetLoginRoles(System.IAsyncResult result) {
            GetLoginRolesResponse retVal = ((ManagementService)(this)).EndGetLoginRoles(result);
            // Unwraps the single result from the response body. A null Body would throw here.
            return retVal.Body.GetLoginRolesResult;
        }
        
        /// <summary>
        /// inValues is ignored because the operation has no parameters.
        /// </summary>
        private System.IAsyncResult OnBeginGetLoginRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLoginRoles(callback, asyncState);
        }
        
        /// <summary>
        /// The returned array arrives as e.Results in the completed callback. It holds one element,
        /// the UserBase result.
        /// </summary>
        private object[] OnEndGetLoginRoles(System.IAsyncResult result) {
            UserBase retVal = this.EndGetLoginRoles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLoginRolesCompleted(object state) {
            // With no subscriber, the result is dropped and nothing is raised.
            if ((this.s != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.s(this, new GetLoginRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state. It passes null, which shows up as UserState in the
        /// completed event.
        /// </summary>
        public void GetLoginRolesAsync() {
            this.GetLoginRolesAsync(null);
        }
    }
}
