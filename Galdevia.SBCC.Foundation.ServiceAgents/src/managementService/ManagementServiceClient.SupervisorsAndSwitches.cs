/*
 * Asynchronous client calls for the management service contract's supervisor, password and switch
 * operations, built on WCF's event-based ClientBase pattern. Most operations are layered the same
 * way. A public XAsync method caches three delegates and hands them to InvokeAsync. The begin
 * delegate unpacks the object[] arguments and calls a private BeginX, which wraps them in a
 * request message whose Body holds the values; that calls the explicit interface BeginX, which
 * forwards to the channel. On completion the end delegate unwraps the response Body into a
 * one-element array, and the completed callback builds typed event args from it for the
 * operation's handler field.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Completion callback that InvokeAsync posts after the create call has ended; state is the
        /// InvokeAsyncCompletedEventArgs that ClientBase built. When no handler is set, the outcome
        /// is dropped without notice, and that includes any error.
        /// </summary>
        private void OnCreateSupervisorCompleted(object state) {
            if ((this.createSupervisorCompletedHandler != null)) {
                // The cast holds because ClientBase passes its own completed args as state.
                // e.Results carries whatever array the end delegate returned, and e.Error carries
                // any exception raised while ending the call.
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.createSupervisorCompletedHandler(this, new CreateSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes null as user state, so completions of several
        /// outstanding create calls cannot be told apart by UserState.
        /// </summary>
        public void CreateSupervisorAsync(Supervisor supervisorToBeCreated) {
            this.CreateSupervisorAsync(supervisorToBeCreated, null);
        }
        
        /// <summary>
        /// Builds the begin, end and completion delegates only on the first call and keeps them in
        /// fields, so every later call on this client reuses the same instances. The supervisor
        /// travels inside a one-element object array that the begin delegate reads back by
        /// position.
        /// </summary>
        public void CreateSupervisorAsync(Supervisor supervisorToBeCreated, object userState) {
            if ((this.onBeginCreateSupervisorDelegate == null)) {
                this.onBeginCreateSupervisorDelegate = new BeginOperationDelegate(this.OnBeginCreateSupervisor);
            }
            if ((this.onEndCreateSupervisorDelegate == null)) {
                this.onEndCreateSupervisorDelegate = new EndOperationDelegate(this.OnEndCreateSupervisor);
            }
            if ((this.onCreateSupervisorCompletedDelegate == null)) {
                this.onCreateSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSupervisorCompleted);
            }
            // InvokeAsync returns to the caller straight away. It runs the begin delegate with the
            // array, runs the end delegate when the channel finishes, then posts the completion
            // delegate with userState attached, so the handler runs later rather than inside this
            // method.
            base.InvokeAsync(this.onBeginCreateSupervisorDelegate, new object[] {
                        supervisorToBeCreated}, this.onEndCreateSupervisorDelegate, this.onCreateSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that passes an already wrapped request straight to the channel
        /// proxy. It can be reached only through a ManagementService reference, which is why the
        /// private helpers cast this before calling it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginUpdateSupervisor(UpdateSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps a bare Supervisor in the message shape the contract expects: a new
        /// UpdateSupervisorRequest whose Body holds the supervisor.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateSupervisor(Supervisor supervisorToBeUpdated, System.AsyncCallback callback, object asyncState) {
            UpdateSupervisorRequest inValue = new UpdateSupervisorRequest();
            inValue.Body = new UpdateSupervisorRequestBody();
            inValue.Body.supervisorToBeUpdated = supervisorToBeUpdated;
            // The cast is needed because explicit interface members cannot be called through this
            // directly. Without it, the call would bind to this private overload, which takes a
            // Supervisor and not a request, and the code would not compile.
            return ((ManagementService)(this)).BeginUpdateSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the whole response message; unwrapping to the result happens in the private
        /// EndUpdateSupervisor below.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSupervisorResponse ManagementService.EndUpdateSupervisor(System.IAsyncResult result) {
            return base.Channel.EndUpdateSupervisor(result);
        }
        
        /// <summary>
        /// Unwraps the message down to the SupervisorResponse in its Body. If Body were null, the
        /// exception thrown here would reach the completion handler as e.Error rather than reaching
        /// the caller of UpdateSupervisorAsync.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private SupervisorResponse EndUpdateSupervisor(System.IAsyncResult result) {
            UpdateSupervisorResponse retVal = ((ManagementService)(this)).EndUpdateSupervisor(result);
            return retVal.Body.UpdateSupervisorResult;
        }

        /// <summary>
        /// Begin delegate that InvokeAsync calls with the array built in UpdateSupervisorAsync.
        /// Index 0 is cast back to Supervisor; a null element passes the cast and is sent as a null
        /// supervisor.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Supervisor supervisorToBeUpdated = ((Supervisor)(inValues[0]));
            return this.BeginUpdateSupervisor(supervisorToBeUpdated, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate. It returns a one-element array so that the typed result can pass through
        /// InvokeAsync's untyped Results into UpdateSupervisorCompletedEventArgs.
        /// </summary>
        private object[] OnEndUpdateSupervisor(System.IAsyncResult result) {
            SupervisorResponse retVal = this.EndUpdateSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted once the update has ended. As on the create path, nothing is raised unless
        /// updateSupervisorCompletedHandler has been set.
        /// </summary>
        private void OnUpdateSupervisorCompleted(object state) {
            if ((this.updateSupervisorCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateSupervisorCompletedHandler(this, new UpdateSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null user state; the handler then sees a null UserState for this call.
        /// </summary>
        public void UpdateSupervisorAsync(Supervisor supervisorToBeUpdated) {
            this.UpdateSupervisorAsync(supervisorToBeUpdated, null);
        }
        
        /// <summary>
        /// Same lazy caching as the other operations: each of the three delegate fields is filled
        /// on first use and reused afterwards.
        /// </summary>
        public void UpdateSupervisorAsync(Supervisor supervisorToBeUpdated, object userState) {
            if ((this.onBeginUpdateSupervisorDelegate == null)) {
                this.onBeginUpdateSupervisorDelegate = new BeginOperationDelegate(this.OnBeginUpdateSupervisor);
            }
            if ((this.onEndUpdateSupervisorDelegate == null)) {
                this.onEndUpdateSupervisorDelegate = new EndOperationDelegate(this.OnEndUpdateSupervisor);
            }
            if ((this.onUpdateSupervisorCompletedDelegate == null)) {
                this.onUpdateSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSupervisorCompleted);
            }
            // The array layout here must match what OnBeginUpdateSupervisor reads: exactly one
            // element, the supervisor, at index 0.
            base.InvokeAsync(this.onBeginUpdateSupervisorDelegate, new object[] {
                        supervisorToBeUpdated}, this.onEndUpdateSupervisorDelegate, this.onUpdateSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Channel pass-through for delete; it takes the wrapped DeleteSupervisorRequest unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginDeleteSupervisor(DeleteSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Places the supervisor to delete in a fresh request Body, then goes through the interface
        /// member so the channel receives the wrapped message.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteSupervisor(Supervisor supervisorToBeDeleted, System.AsyncCallback callback, object asyncState) {
            DeleteSupervisorRequest inValue = new DeleteSupervisorRequest();
            inValue.Body = new DeleteSupervisorRequestBody();
            inValue.Body.supervisorToBeDeleted = supervisorToBeDeleted;
            return ((ManagementService)(this)).BeginDeleteSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw DeleteSupervisorResponse message; the private overload below unwraps it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteSupervisorResponse ManagementService.EndDeleteSupervisor(System.IAsyncResult result) {
            return base.Channel.EndDeleteSupervisor(result);
        }
        
        /// <summary>
        /// The delete result is the general ServiceResponseBase type, not a supervisor-specific
        /// response, so handlers get only what that base type holds.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndDeleteSupervisor(System.IAsyncResult result) {
            DeleteSupervisorResponse retVal = ((ManagementService)(this)).EndDeleteSupervisor(result);
            return retVal.Body.DeleteSupervisorResult;
        }

        /// <summary>
        /// Reads the supervisor back from index 0 of the array that DeleteSupervisorAsync built.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Supervisor supervisorToBeDeleted = ((Supervisor)(inValues[0]));
            return this.BeginDeleteSupervisor(supervisorToBeDeleted, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result so DeleteSupervisorCompletedEventArgs receives it through
        /// e.Results.
        /// </summary>
        private object[] OnEndDeleteSupervisor(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndDeleteSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the error, cancellation flag, user state and results on to the delete handler when
        /// one is set.
        /// </summary>
        private void OnDeleteSupervisorCompleted(object state) {
            if ((this.deleteSupervisorCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteSupervisorCompletedHandler(this, new DeleteSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument form; the user state is null.
        /// </summary>
        public void DeleteSupervisorAsync(Supervisor supervisorToBeDeleted) {
            this.DeleteSupervisorAsync(supervisorToBeDeleted, null);
        }
        
        /// <summary>
        /// Caches the delete delegates on first use, then starts the call with a one-element array
        /// holding the supervisor.
        /// </summary>
        public void DeleteSupervisorAsync(Supervisor supervisorToBeDeleted, object userState) {
            if ((this.onBeginDeleteSupervisorDelegate == null)) {
                this.onBeginDeleteSupervisorDelegate = new BeginOperationDelegate(this.OnBeginDeleteSupervisor);
            }
            if ((this.onEndDeleteSupervisorDelegate == null)) {
                this.onEndDeleteSupervisorDelegate = new EndOperationDelegate(this.OnEndDeleteSupervisor);
            }
            if ((this.onDeleteSupervisorCompletedDelegate == null)) {
                this.onDeleteSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSupervisorCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSupervisorDelegate, new object[] {
                        supervisorToBeDeleted}, this.onEndDeleteSupervisorDelegate, this.onDeleteSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the wrapped get request to the channel unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginGetSupervisor(GetSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the integer id in GetSupervisorRequest.Body, which is the only field set on the
        /// request.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSupervisor(int supervisorId, System.AsyncCallback callback, object asyncState) {
            GetSupervisorRequest inValue = new GetSupervisorRequest();
            inValue.Body = new GetSupervisorRequestBody();
            inValue.Body.supervisorId = supervisorId;
            return ((ManagementService)(this)).BeginGetSupervisor(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the get response message as the channel produced it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSupervisorResponse ManagementService.EndGetSupervisor(System.IAsyncResult result) {
            return base.Channel.EndGetSupervisor(result);
        }
        
        /// <summary>
        /// Extracts the GetSupervisorServiceResponse from the message Body; this value becomes the
        /// single item in e.Results.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private GetSupervisorServiceResponse EndGetSupervisor(System.IAsyncResult result) {
            GetSupervisorResponse retVal = ((ManagementService)(this)).EndGetSupervisor(result);
            return retVal.Body.GetSupervisorResult;
        }

        private System.IAsyncResult OnBeginGetSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The id arrives boxed. Unboxing must name the exact boxed type, and
            // GetSupervisorAsync accepts only int, so the array always holds a boxed int and this
            // cast succeeds.
            int supervisorId = ((int)(inValues[0]));
            return this.BeginGetSupervisor(supervisorId, callback, asyncState);
        }
        
        /// <summary>
        /// One-element array carrying the GetSupervisorServiceResponse to
        /// GetSupervisorCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetSupervisor(System.IAsyncResult result) {
            GetSupervisorServiceResponse retVal = this.EndGetSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the get handler with typed args built from the posted state, or does nothing when
        /// no handler is set.
        /// </summary>
        private void OnGetSupervisorCompleted(object state) {
            if ((this.getSupervisorCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getSupervisorCompletedHandler(this, new GetSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Fetches by id with no user state attached.
        /// </summary>
        public void GetSupervisorAsync(int supervisorId) {
            this.GetSupervisorAsync(supervisorId, null);
        }
        
        /// <summary>
        /// The id is boxed into the object array here and unboxed in OnBeginGetSupervisor; both
        /// sides must keep the type int.
        /// </summary>
        public void GetSupervisorAsync(int supervisorId, object userState) {
            if ((this.onBeginGetSupervisorDelegate == null)) {
                this.onBeginGetSupervisorDelegate = new BeginOperationDelegate(this.OnBeginGetSupervisor);
            }
            if ((this.onEndGetSupervisorDelegate == null)) {
                this.onEndGetSupervisorDelegate = new EndOperationDelegate(this.OnEndGetSupervisor);
            }
            if ((this.onGetSupervisorCompletedDelegate == null)) {
                this.onGetSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSupervisorCompleted);
            }
            base.InvokeAsync(this.onBeginGetSupervisorDelegate, new object[] {
                        supervisorId}, this.onEndGetSupervisorDelegate, this.onGetSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The keep-alive contract member has no request or response message, so it takes only the
        /// callback and the state.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginSupervisorKeepAlive(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSupervisorKeepAlive(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void ManagementService.EndSupervisorKeepAlive(System.IAsyncResult result) {
            base.Channel.EndSupervisorKeepAlive(result);
        }

        /// <summary>
        /// inValues is null here, because SupervisorKeepAliveAsync passes null for the arguments,
        /// and it is never read.
        /// </summary>
        private System.IAsyncResult OnBeginSupervisorKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ManagementService)(this)).BeginSupervisorKeepAlive(callback, asyncState);
        }
        
        private object[] OnEndSupervisorKeepAlive(System.IAsyncResult result) {
            ((ManagementService)(this)).EndSupervisorKeepAlive(result);
            // Returns null because the operation has no result. That is why the completion handler
            // is given plain AsyncCompletedEventArgs with no Results.
            return null;
        }
        
        private void OnSupervisorKeepAliveCompleted(object state) {
            if ((this.supervisorKeepAliveCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Only the error, cancellation flag and user state are passed on, since there is
                // no result to carry.
                this.supervisorKeepAliveCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends a keep-alive with null user state.
        /// </summary>
        public void SupervisorKeepAliveAsync() {
            this.SupervisorKeepAliveAsync(null);
        }
        
        /// <summary>
        /// Caches the keep-alive delegates the same way as the other operations; the argument array
        /// is null because the operation takes no inputs.
        /// </summary>
        public void SupervisorKeepAliveAsync(object userState) {
            if ((this.onBeginSupervisorKeepAliveDelegate == null)) {
                this.onBeginSupervisorKeepAliveDelegate = new BeginOperationDelegate(this.OnBeginSupervisorKeepAlive);
            }
            if ((this.onEndSupervisorKeepAliveDelegate == null)) {
                this.onEndSupervisorKeepAliveDelegate = new EndOperationDelegate(this.OnEndSupervisorKeepAlive);
            }
            if ((this.onSupervisorKeepAliveCompletedDelegate == null)) {
                this.onSupervisorKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSupervisorKeepAliveCompleted);
            }
            base.InvokeAsync(this.onBeginSupervisorKeepAliveDelegate, null, this.onEndSupervisorKeepAliveDelegate, this.onSupervisorKeepAliveCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the wrapped change-password request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginChangePassword(ChangePasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePassword(request, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginChangePassword(string newPassword, System.AsyncCallback callback, object asyncState) {
            ChangePasswordRequest inValue = new ChangePasswordRequest();
            inValue.Body = new ChangePasswordRequestBody();
            inValue.Body.newPassword = newPassword;
            return ((ManagementService)(this)).BeginChangePassword(inValue, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePasswordResponse ManagementService.EndChangePassword(System.IAsyncResult result) {
            return base.Channel.EndChangePassword(result);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndChangePassword(System.IAsyncResult result) {
            ChangePasswordResponse retVal = ((ManagementService)(this)).EndChangePassword(result);
            return retVal.Body.ChangePasswordResult;
        }

        private System.IAsyncResult OnBeginChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Casting a null element to string gives null, which is forwarded into the request as
            // it is.
            string newPassword = ((string)(inValues[0]));
            return this.BeginChangePassword(newPassword, callback, asyncState);
        }
        
        /// <summary>
        /// Single-element result array for ChangePasswordCompletedEventArgs.
        /// </summary>
        private object[] OnEndChangePassword(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndChangePassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds ChangePasswordCompletedEventArgs from the posted state and calls the handler only
        /// when it is set.
        /// </summary>
        private void OnChangePasswordCompleted(object state) {
            if ((this.changePasswordCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.changePasswordCompletedHandler(this, new ChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Changes the password with no user state attached.
        /// </summary>
        public void ChangePasswordAsync(string newPassword) {
            this.ChangePasswordAsync(newPassword, null);
        }
        
        /// <summary>
        /// Starts the call after filling any empty delegate fields; the new password is the only
        /// element of the argument array.
        /// </summary>
        public void ChangePasswordAsync(string newPassword, object userState) {
            if ((this.onBeginChangePasswordDelegate == null)) {
                this.onBeginChangePasswordDelegate = new BeginOperationDelegate(this.OnBeginChangePassword);
            }
            if ((this.onEndChangePasswordDelegate == null)) {
                this.onEndChangePasswordDelegate = new EndOperationDelegate(this.OnEndChangePassword);
            }
            if ((this.onChangePasswordCompletedDelegate == null)) {
                this.onChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangePasswordDelegate, new object[] {
                        newPassword}, this.onEndChangePasswordDelegate, this.onChangePasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pass-through for the reset request, which is already wrapped.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginResetPassword(ResetPasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetPassword(request, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginResetPassword(string emailAddress, string newPassword, ResetPasswordOption resetOption, System.AsyncCallback callback, object asyncState) {
            ResetPasswordRequest inValue = new ResetPasswordRequest();
            inValue.Body = new ResetPasswordRequestBody();
            inValue.Body.emailAddress = emailAddress;
            inValue.Body.newPassword = newPassword;
            inValue.Body.resetOption = resetOption;
            return ((ManagementService)(this)).BeginResetPassword(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the raw reset response from the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetPasswordResponse ManagementService.EndResetPassword(System.IAsyncResult result) {
            return base.Channel.EndResetPassword(result);
        }
        
        /// <summary>
        /// Reduces the response message to its ServiceResponseBase result.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndResetPassword(System.IAsyncResult result) {
            ResetPasswordResponse retVal = ((ManagementService)(this)).EndResetPassword(result);
            return retVal.Body.ResetPasswordResult;
        }

        /// <summary>
        /// Unpacks the three arguments by position: index 0 is the email address, 1 the new
        /// password and 2 the reset option.
        /// </summary>
        private System.IAsyncResult OnBeginResetPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string emailAddress = ((string)(inValues[0]));
            string newPassword = ((string)(inValues[1]));
            ResetPasswordOption resetOption = ((ResetPasswordOption)(inValues[2]));
            return this.BeginResetPassword(emailAddress, newPassword, resetOption, callback, asyncState);
        }
        
        /// <summary>
        /// The one-element array becomes e.Results for ResetPasswordCompletedEventArgs.
        /// </summary>
        private object[] OnEndResetPassword(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndResetPassword(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the reset handler only when it has been assigned.
        /// </summary>
        private void OnResetPasswordCompleted(object state) {
            if ((this.resetPasswordCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.resetPasswordCompletedHandler(this, new ResetPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the four-argument overload, with null user state.
        /// </summary>
        public void ResetPasswordAsync(string emailAddress, string newPassword, ResetPasswordOption resetOption) {
            this.ResetPasswordAsync(emailAddress, newPassword, resetOption, null);
        }
        
        /// <summary>
        /// Fills the reset delegate fields on first use, then passes the three arguments to
        /// InvokeAsync.
        /// </summary>
        public void ResetPasswordAsync(string emailAddress, string newPassword, ResetPasswordOption resetOption, object userState) {
            if ((this.onBeginResetPasswordDelegate == null)) {
                this.onBeginResetPasswordDelegate = new BeginOperationDelegate(this.OnBeginResetPassword);
            }
            if ((this.onEndResetPasswordDelegate == null)) {
                this.onEndResetPasswordDelegate = new EndOperationDelegate(this.OnEndResetPassword);
            }
            if ((this.onResetPasswordCompletedDelegate == null)) {
                this.onResetPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetPasswordCompleted);
            }
            // The order here (email, password, option) is the order OnBeginResetPassword reads at
            // indexes 0, 1 and 2. Both of the first two are strings, so swapping them would not
            // fail any cast; it would quietly send each value in the other field.
            base.InvokeAsync(this.onBeginResetPasswordDelegate, new object[] {
                        emailAddress,
                        newPassword,
                        resetOption}, this.onEndResetPasswordDelegate, this.onResetPasswordCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the wrapped list request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginListAllSwitches(ListAllSwitchesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllSwitches(request, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllSwitches(System.AsyncCallback callback, object asyncState) {
            ListAllSwitchesRequest inValue = new ListAllSwitchesRequest();
            inValue.Body = new ListAllSwitchesRequestBody();
            return ((ManagementService)(this)).BeginListAllSwitches(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the list response message unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ListAllSwitchesResponse ManagementService.EndListAllSwitches(System.IAsyncResult result) {
            return base.Channel.EndListAllSwitches(result);
        }
        
        /// <summary>
        /// The listing result is typed GetSwitchResponse and is read from ListAllSwitchesResult in
        /// the body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private GetSwitchResponse EndListAllSwitches(System.IAsyncResult result) {
            ListAllSwitchesResponse retVal = ((ManagementService)(this)).EndListAllSwitches(result);
            return retVal.Body.ListAllSwitchesResult;
        }

        /// <summary>
        /// inValues is null, because ListAllSwitchesAsync passes no arguments, and it is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginListAllSwitches(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListAllSwitches(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the GetSwitchResponse as the single item of e.Results.
        /// </summary>
        private object[] OnEndListAllSwitches(System.IAsyncResult result) {
            GetSwitchResponse retVal = this.EndListAllSwitches(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds ListAllSwitchesCompletedEventArgs and calls the handler only when it is set.
        /// </summary>
        private void OnListAllSwitchesCompleted(object state) {
            if ((this.listAllSwitchesCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.listAllSwitchesCompletedHandler(this, new ListAllSwitchesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Lists switches with no user state attached.
        /// </summary>
        public void ListAllSwitchesAsync() {
            this.ListAllSwitchesAsync(null);
        }
        
        /// <summary>
        /// Starts the listing with a null argument array, matching the begin delegate that never
        /// reads it.
        /// </summary>
        public void ListAllSwitchesAsync(object userState) {
            if ((this.onBeginListAllSwitchesDelegate == null)) {
                this.onBeginListAllSwitchesDelegate = new BeginOperationDelegate(this.OnBeginListAllSwitches);
            }
            if ((this.onEndListAllSwitchesDelegate == null)) {
                this.onEndListAllSwitchesDelegate = new EndOperationDelegate(this.OnEndListAllSwitches);
            }
            if ((this.onListAllSwitchesCompletedDelegate == null)) {
                this.onListAllSwitchesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllSwitchesCompleted);
            }
            base.InvokeAsync(this.onBeginListAllSwitchesDelegate, null, this.onEndListAllSwitchesDelegate, this.onListAllSwitchesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This contract member takes the switch id directly rather than a wrapped request message,
        /// so the id goes to the channel without any Body.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginDeleteSwitch(int switchId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteSwitch(switchId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        void ManagementService.EndDeleteSwitch(System.IAsyncResult result) {
            base.Channel.EndDeleteSwitch(result);
        }

        /// <summary>
        /// Unboxes the int id from index 0 and calls the interface member directly, since no
        /// wrapping step is needed for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSwitch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int switchId = ((int)(inValues[0]));
            return ((ManagementService)(this)).BeginDeleteSwitch(switchId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because there is no result; the handler receives plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private object[] OnEndDeleteSwitch(System.IAsyncResult result) {
            ((ManagementService)(this)).EndDeleteSwitch(result);
            return null;
        }
        
        /// <summary>
        /// Reports only the error, cancellation flag and user state to the delete-switch handler.
        /// </summary>
        private void OnDeleteSwitchCompleted(object state) {
            if ((this.deleteSwitchCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteSwitchCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Deletes by id with no user state attached.
        /// </summary>
        public void DeleteSwitchAsync(int switchId) {
            this.DeleteSwitchAsync(switchId, null);
        }
        
        /// <summary>
        /// The id is boxed into a one-element array that OnBeginDeleteSwitch unboxes as int.
        /// </summary>
        public void DeleteSwitchAsync(int switchId, object userState) {
            if ((this.onBeginDeleteSwitchDelegate == null)) {
                this.onBeginDeleteSwitchDelegate = new BeginOperationDelegate(this.OnBeginDeleteSwitch);
            }
            if ((this.onEndDeleteSwitchDelegate == null)) {
                this.onEndDeleteSwitchDelegate = new EndOperationDelegate(this.OnEndDeleteSwitch);
            }
            if ((this.onDeleteSwitchCompletedDelegate == null)) {
                this.onDeleteSwitchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSwitchCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteSwitchDelegate, new object[] {
                        switchId}, this.onEndDeleteSwitchDelegate, this.onDeleteSwitchCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the wrapped update-switch request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.IAsyncResult ManagementService.BeginUpdateSwitch(UpdateSwitchRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSwitch(request, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateSwitch(Switch switchObj, System.AsyncCallback callback, object asyncState) {
            UpdateSwitchRequest inValue = new UpdateSwitchRequest();
            inValue.Body = new UpdateSwitchRequestBody();
            inValue.Body.switchObj = switchObj;
            return ((ManagementService)(this)).BeginUpdateSwitch(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the full UpdateSwitchResponse from the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSwitchResponse ManagementService.EndUpdateSwitch(System.IAsyncResult result) {
            return base.Channel.EndUpdateSwitch(result);
        }
        
        /// <summary>
        /// Ends the call and discards the UpdateSwitchResponse, so a caller of this overload learns
        /// only that the call completed or threw.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateSwitch(System.IAsyncResult result) {
            ((ManagementService)(this)).EndUpdateSwitch(result);
        }

        /// <summary>
        /// Begin delegate that casts index 0 of the argument array back to Switch before wrapping
        /// it.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSwitch(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Switch switchObj = ((Switch)(inValues[0]));
            return this.BeginUpdateSwitch(switchObj, callback, asyncState);
        }
    }
}
