namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Windows;
    using System.ServiceModel;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Galdevia SBCC Management Service
    /// </summary>
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Retrieves all roles associated with the user &lt;username&gt; in the
        /// IdAP server identified by &lt;domain&gt;.
        /// The request is completed asynchronously and generates the GetLoginRolesCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ The detailed description of the fault.1_ The fault received by Management Service.
        /// 3_If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void GetLoginRolesAsync(object userState) {
            if ((this.onBeginGetLoginRolesDelegate == null)) {
                this.onBeginGetLoginRolesDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetLoginRoles);
            }
            if ((this.onEndGetLoginRolesDelegate == null)) {
                this.onEndGetLoginRolesDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetLoginRoles);
            }
            if ((this.onGetLoginRolesCompletedDelegate == null)) {
                this.onGetLoginRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLoginRolesCompleted);
            }
            base.InvokeAsync(this.onBeginGetLoginRolesDelegate, null, this.onEndGetLoginRolesDelegate, this.onGetLoginRolesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginRecoverSession(Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRecoverSession(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRecoverSession(string existingSessionId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionRequestBody();
            inValue.Body.existingSessionId = existingSessionId;
            return ((ManagementService)(this)).BeginRecoverSession(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionResponse ManagementService.EndRecoverSession(System.IAsyncResult result) {
            return base.Channel.EndRecoverSession(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.UserBase EndRecoverSession(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.RecoverSessionResponse retVal = ((ManagementService)(this)).EndRecoverSession(result);
            return retVal.Body.RecoverSessionResult;
        }
        
        private System.IAsyncResult OnBeginRecoverSession(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string existingSessionId = ((string)(inValues[0]));
            return this.BeginRecoverSession(existingSessionId, callback, asyncState);
        }
        
        private object[] OnEndRecoverSession(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UserBase retVal = this.EndRecoverSession(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRecoverSessionCompleted(object state) {
            if ((this.recoverSessionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.recoverSessionCompletedHandler(this, new RecoverSessionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The SBCC Server accepts the user information in the request and authenticates the user. The server will store the cookies for the user 
        /// into the userSession that is sent back to the client. The recoverSession operation will require the userSession parameter to be provided 
        /// with a valid BayuxSessionid cookie. Typically this operation is used during the case of Client Application restarts and no server session found. 
        /// The UnAvailableSessionException will be returned as part of the detail for the FaultException class 
        /// in the case when the session cannot be created (For example, in case when no resources available). 
        /// This operation also server to restore session in cases of network failures for example.The request is completed asynchronously and generates the RecoverSessionCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;ResourcesNotAvailableException&gt; Detail of a FaultException with reason of ResourcesNotAvailable. If the SBCC Management Server is unable to establish a session for the user.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="existingSessionId">The EsId is the existing session Id</param>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void RecoverSessionAsync(string existingSessionId) {
            this.RecoverSessionAsync(existingSessionId, null);
        }
        
        public void RecoverSessionAsync(string existingSessionId, object userState) {
            if ((this.onBeginRecoverSessionDelegate == null)) {
                this.onBeginRecoverSessionDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginRecoverSession);
            }
            if ((this.onEndRecoverSessionDelegate == null)) {
                this.onEndRecoverSessionDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndRecoverSession);
            }
            if ((this.onRecoverSessionCompletedDelegate == null)) {
                this.onRecoverSessionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRecoverSessionCompleted);
            }
            base.InvokeAsync(this.onBeginRecoverSessionDelegate, new object[] {
                        existingSessionId}, this.onEndRecoverSessionDelegate, this.onRecoverSessionCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginLogout(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ManagementService.EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ManagementService)(this)).BeginLogout(callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            ((ManagementService)(this)).EndLogout(result);
            return null;
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.logoutCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.logoutCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Provides the User Log Out functionality. The SBCC Management Service Server will close the user session  recreate application session. 
        /// He users will be required to login again for resuming new session. The 'Logout' operation will be typical operation from a client user to indicate 
        /// the exit from the SBCC service. Upon a valid and successful call to logout, the user should be no longer able to detect the presence or state of any 
        /// other communicating device with which it communicates via the SBCC.The request is completed asynchronously and generates the LogoutCompleted event when the
        /// response is available.
        /// </summary>
        public void LogoutAsync() {
            this.LogoutAsync(null);
        }
        
        public void LogoutAsync(object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, null, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginForceLogout(Galdevia.SBCC.Foundation.ServiceAgents.managementService.ForceLogoutRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginForceLogout(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginForceLogout(string sessionId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ForceLogoutRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ForceLogoutRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ForceLogoutRequestBody();
            inValue.Body.sessionId = sessionId;
            return ((ManagementService)(this)).BeginForceLogout(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.ForceLogoutResponse ManagementService.EndForceLogout(System.IAsyncResult result) {
            return base.Channel.EndForceLogout(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndForceLogout(System.IAsyncResult result) {
            ((ManagementService)(this)).EndForceLogout(result);
        }
        
        private System.IAsyncResult OnBeginForceLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sessionId = ((string)(inValues[0]));
            return this.BeginForceLogout(sessionId, callback, asyncState);
        }
        
        private object[] OnEndForceLogout(System.IAsyncResult result) {
            this.EndForceLogout(result);
            return null;
        }
        
        private void OnForceLogoutCompleted(object state) {
            if ((this.forceLogoutCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.forceLogoutCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Provides the User Force Log Out functionality. The SBCC Management Service Server will close the user session. 
        /// The users will be required to login again for resuming new session. The 'ForceLogout' operation will be typical operation 
        /// from a client user to indicate the forced exit from the SBCC service.
        /// Upon a valid and successful call to logout, the user should be no longer able to detect the presence or state of any 
        /// other communicating device with which it communicates via the SBCCThe request is completed asynchronously and generates the ForceLogoutCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;EntityNotFoundException&gt; Detail of a FaultException with reason of EntityNotFound. If the SBCC can't find the resource that this user is trying to logout.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// FaultException&lt;SuperAdminInternalException&gt; Detail of a FaultException with reason of SuperAdminInternal. If the server encountered an unexpected exception when processing the sent request.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="sessionId">The session Id of the session to be removed</param>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void ForceLogoutAsync(string sessionId) {
            this.ForceLogoutAsync(sessionId, null);
        }
        
        public void ForceLogoutAsync(string sessionId, object userState) {
            if ((this.onBeginForceLogoutDelegate == null)) {
                this.onBeginForceLogoutDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginForceLogout);
            }
            if ((this.onEndForceLogoutDelegate == null)) {
                this.onEndForceLogoutDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndForceLogout);
            }
            if ((this.onForceLogoutCompletedDelegate == null)) {
                this.onForceLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnForceLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginForceLogoutDelegate, new object[] {
                        sessionId}, this.onEndForceLogoutDelegate, this.onForceLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginCreateSuperAdmin(Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSuperAdmin(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateSuperAdmin(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeCreated, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminRequestBody();
            inValue.Body.adminToBeCreated = adminToBeCreated;
            return ((ManagementService)(this)).BeginCreateSuperAdmin(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminResponse ManagementService.EndCreateSuperAdmin(System.IAsyncResult result) {
            return base.Channel.EndCreateSuperAdmin(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdminResponse EndCreateSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSuperAdminResponse retVal = ((ManagementService)(this)).EndCreateSuperAdmin(result);
            return retVal.Body.CreateSuperAdminResult;
        }
        
        private System.IAsyncResult OnBeginCreateSuperAdmin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeCreated = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin)(inValues[0]));
            return this.BeginCreateSuperAdmin(adminToBeCreated, callback, asyncState);
        }
        
        private object[] OnEndCreateSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdminResponse retVal = this.EndCreateSuperAdmin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateSuperAdminCompleted(object state) {
            if ((this.createSuperAdminCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.createSuperAdminCompletedHandler(this, new CreateSuperAdminCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The SBCC Management Service receives SuperAdmin creation request and SuperAdmin object at adminToBeCreated, creates the SuperAdmin 
        /// if it does not already exist in SBCC Db, and then stores it to the Database returns the created SuperAdmin. 
        /// The Management Service returns the response asynchronously. CreateSuperAdmin API will return UserRoleConfigurationErrorException,
        /// InternalErrorException or Exception in case of invalid request or servers failures.The request is completed asynchronously and generates the CreateSuperAdminCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;ResourcesNotAvailableException&gt; Detail of a FaultException with reason of ResourcesNotAvailable. If the SBCC Management Server is unable to establish a session for the user.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// FaultException&lt;SuperAdminDataConflictException&gt; Detail of a FaultException with reason of SuperAdminDataConflict. If the SBCC Management Server throws a conflicting exception when the SBCC finds that there is a conflict when trying to create the SuperAdmin. This will be thrown if the server database attempts SuperAdmin is found  via the Database. 
        /// FaultException&lt;SuperAdminInternalException&gt; Detail of a FaultException with reason of SuperAdminInternal. If the server encountered an unexpected exception when processing the sent request.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="adminToBeCreated">The SuperAdmin marked as superadmin</param>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void CreateSuperAdminAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeCreated) {
            this.CreateSuperAdminAsync(adminToBeCreated, null);
        }
        
        public void CreateSuperAdminAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeCreated, object userState) {
            if ((this.onBeginCreateSuperAdminDelegate == null)) {
                this.onBeginCreateSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateSuperAdmin);
            }
            if ((this.onEndCreateSuperAdminDelegate == null)) {
                this.onEndCreateSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateSuperAdmin);
            }
            if ((this.onCreateSuperAdminCompletedDelegate == null)) {
                this.onCreateSuperAdminCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSuperAdminCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSuperAdminDelegate, new object[] {
                        adminToBeCreated}, this.onEndCreateSuperAdminDelegate, this.onCreateSuperAdminCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginUpdateSuperAdmin(Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSuperAdmin(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateSuperAdmin(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeUpdated, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminRequestBody();
            inValue.Body.adminToBeUpdated = adminToBeUpdated;
            return ((ManagementService)(this)).BeginUpdateSuperAdmin(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminResponse ManagementService.EndUpdateSuperAdmin(System.IAsyncResult result) {
            return base.Channel.EndUpdateSuperAdmin(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdminResponse EndUpdateSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateSuperAdminResponse retVal = ((ManagementService)(this)).EndUpdateSuperAdmin(result);
            return retVal.Body.UpdateSuperAdminResult;
        }
        
        private System.IAsyncResult OnBeginUpdateSuperAdmin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeUpdated = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin)(inValues[0]));
            return this.BeginUpdateSuperAdmin(adminToBeUpdated, callback, asyncState);
        }
        
        private object[] OnEndUpdateSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdminResponse retVal = this.EndUpdateSuperAdmin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateSuperAdminCompleted(object state) {
            if ((this.updateSuperAdminCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateSuperAdminCompletedHandler(this, new UpdateSuperAdminCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The SBCC Management Service receives SuperAdmin updating request together with SuperAdmin object at adminToBeUpdated, 
        /// updates the SuperAdmin if it already exist in SBCC DB, returns the updated SuperAdmin. The Management Service returns the 
        /// response asynchronously. If SuperAdmin does not already exist in SBCC DB, then an EntityNotFoundException will be thrown. 
        /// If the requester does not have the access right to perform the operation, then an AccessDeniedException will be thrown.
        /// If there are some critical system failure then a generic Exception will be thrown .The request is completed asynchronously and generates the UpdateSuperAdminCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;ResourcesNotAvailableException&gt; Detail of a FaultException with reason of ResourcesNotAvailable. If the SBCC Management Server is unable to establish a session for the user.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// FaultException&lt;SuperAdminInternalException&gt; Detail of a FaultException with reason of SuperAdminInternal. If the server encountered an unexpected exception when processing the sent request.
        /// FaultException&lt;EntityNotFoundException&gt; Detail of a FaultException with reason of EntityNotFound. If the SBCC can't find the resource that this user is trying to update.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="adminToBeUpdated">The SuperAdmin requiring update</param>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void UpdateSuperAdminAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeUpdated) {
            this.UpdateSuperAdminAsync(adminToBeUpdated, null);
        }
        
        public void UpdateSuperAdminAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.SuperAdmin adminToBeUpdated, object userState) {
            if ((this.onBeginUpdateSuperAdminDelegate == null)) {
                this.onBeginUpdateSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateSuperAdmin);
            }
            if ((this.onEndUpdateSuperAdminDelegate == null)) {
                this.onEndUpdateSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateSuperAdmin);
            }
            if ((this.onUpdateSuperAdminCompletedDelegate == null)) {
                this.onUpdateSuperAdminCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSuperAdminCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateSuperAdminDelegate, new object[] {
                        adminToBeUpdated}, this.onEndUpdateSuperAdminDelegate, this.onUpdateSuperAdminCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetSuperAdmin(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSuperAdmin(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSuperAdmin(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminRequestBody();
            return ((ManagementService)(this)).BeginGetSuperAdmin(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminResponse ManagementService.EndGetSuperAdmin(System.IAsyncResult result) {
            return base.Channel.EndGetSuperAdmin(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminServiceResponse EndGetSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminResponse retVal = ((ManagementService)(this)).EndGetSuperAdmin(result);
            return retVal.Body.GetSuperAdminResult;
        }
        
        private System.IAsyncResult OnBeginGetSuperAdmin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSuperAdmin(callback, asyncState);
        }
        
        private object[] OnEndGetSuperAdmin(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSuperAdminServiceResponse retVal = this.EndGetSuperAdmin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSuperAdminCompleted(object state) {
            if ((this.getSuperAdminCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getSuperAdminCompletedHandler(this, new GetSuperAdminCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The SBCC Management Service receives the request of getting the SuperAdmin, checks and retrieves the SuperAdmin from SBCC DB, 
        /// and returns the SuperAdmin. If the requested SuperAdmin can not be found from the DB, an EntityNotFoundException will be thrown. 
        /// The Management Service returns the response asynchronously. If the requester does not have the access right to 
        /// perform the operation, then an AccessDeniedException will be thrown. If there are some critical system failure then a generic Exception will be thrown .The request is completed asynchronously and generates the GetSuperAdminCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;ResourcesNotAvailableException&gt; Detail of a FaultException with reason of ResourcesNotAvailable. If the SBCC Management Server is unable to establish a session for the user.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// FaultException&lt;EntityNotFoundException&gt; Detail of a FaultException with reason of EntityNotFound. If the SBCC can't find the resource that this user is trying to retrieve.
        /// FaultException&lt;SuperAdminInternalException&gt; Detail of a FaultException with reason of SuperAdminInternal. If the server encountered an unexpected exception when processing the sent request.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void GetSuperAdminAsync() {
            this.GetSuperAdminAsync(null);
        }
        
        public void GetSuperAdminAsync(object userState) {
            if ((this.onBeginGetSuperAdminDelegate == null)) {
                this.onBeginGetSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetSuperAdmin);
            }
            if ((this.onEndGetSuperAdminDelegate == null)) {
                this.onEndGetSuperAdminDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetSuperAdmin);
            }
            if ((this.onGetSuperAdminCompletedDelegate == null)) {
                this.onGetSuperAdminCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSuperAdminCompleted);
            }
            base.InvokeAsync(this.onBeginGetSuperAdminDelegate, null, this.onEndGetSuperAdminDelegate, this.onGetSuperAdminCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginIsSuperAdminCreated(Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsSuperAdminCreated(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginIsSuperAdminCreated(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedRequestBody();
            return ((ManagementService)(this)).BeginIsSuperAdminCreated(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedResponse ManagementService.EndIsSuperAdminCreated(System.IAsyncResult result) {
            return base.Channel.EndIsSuperAdminCreated(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedServiceResponse EndIsSuperAdminCreated(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedResponse retVal = ((ManagementService)(this)).EndIsSuperAdminCreated(result);
            return retVal.Body.IsSuperAdminCreatedResult;
        }
        
        private System.IAsyncResult OnBeginIsSuperAdminCreated(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginIsSuperAdminCreated(callback, asyncState);
        }
        
        private object[] OnEndIsSuperAdminCreated(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.IsSuperAdminCreatedServiceResponse retVal = this.EndIsSuperAdminCreated(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsSuperAdminCreatedCompleted(object state) {
            if ((this.isSuperAdminCreatedCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.isSuperAdminCreatedCompletedHandler(this, new IsSuperAdminCreatedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Reports whether the super admin has already been created for this SBCC.
        /// The request is completed asynchronously and generates the IsSuperAdminCreatedCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ The detailed description of the fault.1_ The fault received by Management Service.
        /// 3_If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void IsSuperAdminCreatedAsync() {
            this.IsSuperAdminCreatedAsync(null);
        }
        
        public void IsSuperAdminCreatedAsync(object userState) {
            if ((this.onBeginIsSuperAdminCreatedDelegate == null)) {
                this.onBeginIsSuperAdminCreatedDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginIsSuperAdminCreated);
            }
            if ((this.onEndIsSuperAdminCreatedDelegate == null)) {
                this.onEndIsSuperAdminCreatedDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndIsSuperAdminCreated);
            }
            if ((this.onIsSuperAdminCreatedCompletedDelegate == null)) {
                this.onIsSuperAdminCreatedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsSuperAdminCreatedCompleted);
            }
            base.InvokeAsync(this.onBeginIsSuperAdminCreatedDelegate, null, this.onEndIsSuperAdminCreatedDelegate, this.onIsSuperAdminCreatedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllSupervisors(Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllSupervisors(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllSupervisors(bool populateLoggedIn, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsRequestBody();
            inValue.Body.populateLoggedIn = populateLoggedIn;
            return ((ManagementService)(this)).BeginListAllSupervisors(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsResponse ManagementService.EndListAllSupervisors(System.IAsyncResult result) {
            return base.Channel.EndListAllSupervisors(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.Supervisor> EndListAllSupervisors(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllSupervisorsResponse retVal = ((ManagementService)(this)).EndListAllSupervisors(result);
            return retVal.Body.ListAllSupervisorsResult;
        }
        
        private System.IAsyncResult OnBeginListAllSupervisors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            bool populateLoggedIn = ((bool)(inValues[0]));
            return this.BeginListAllSupervisors(populateLoggedIn, callback, asyncState);
        }
        
        private object[] OnEndListAllSupervisors(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.Supervisor> retVal = this.EndListAllSupervisors(result);
            return new object[] {
                    retVal};
        }
        
        private void OnListAllSupervisorsCompleted(object state) {
            if ((this.listAllSupervisorsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.listAllSupervisorsCompletedHandler(this, new ListAllSupervisorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Receive request of listing all Supervisors. SBCC returns a list of all Supervisor stored in SBCC Db to the caller of the API 
        /// when the user has permission. If the requested Supervisors can not be found from the DB, an Exception will be thrown. 
        /// The Management Service returns the response asynchronously. There are some critical system failure then a generic Exception will be thrown.
        /// The request is completed asynchronously and generates the ListAllSupervisorsCompleted event when the
        /// response is available.
        /// ExceptionDetail The description of the exception.
        /// FaultException&lt;ResourcesNotAvailableException&gt; Detail of a FaultException with reason of ResourcesNotAvailable. If the SBCC Management Server is unable to establish a session for the user.
        /// FaultException&lt;AccessDeniedException&gt; Detail of a FaultException with reason of AccessDenied. If the SBCC Management Server finds that the user does not have the appropriate permissions to the SBCC.
        /// FaultException&lt;InvalidParameterException&gt; Detail of a FaultException with reason of InvalidParameter. Thrown if the arguments passed to the operation were invalid.
        /// FaultException&lt;EntityNotFoundException&gt; Detail of a FaultException with reason of EntityNotFound. If the SBCC can't find the resource that this user is trying to use.
        /// FaultException&lt;SupervisorInternalException&gt; Detail of a FaultException with reason of SupervisorInternal. If the server encountered an unexpected exception when processing the sent request.
        /// ServerFaultException The description of the fault exception.
        /// FaultException 0_ If the request is not a valid SOAP message.1_ If the SOAP version of the request is not supported.2_  If the fault received by the Management Service.
        /// 3_ If the error is not a part of the service operation contract.
        /// 1104The application does not have permission to access the server.
        /// 1106A message to the server failed.
        /// 1107A message to the server failed because timeout was exceeded.
        /// </summary>
        /// <param name="populateLoggedIn">Populate loggedIn supervisor</param>
        /// <param name="userState">A userState is utilized to provide additional parameters, for example when a long running task is finished, it is safer to provide the reference to the calling object.</param>
        public void ListAllSupervisorsAsync(bool populateLoggedIn) {
            this.ListAllSupervisorsAsync(populateLoggedIn, null);
        }
        
        public void ListAllSupervisorsAsync(bool populateLoggedIn, object userState) {
            if ((this.onBeginListAllSupervisorsDelegate == null)) {
                this.onBeginListAllSupervisorsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginListAllSupervisors);
            }
            if ((this.onEndListAllSupervisorsDelegate == null)) {
                this.onEndListAllSupervisorsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndListAllSupervisors);
            }
            if ((this.onListAllSupervisorsCompletedDelegate == null)) {
                this.onListAllSupervisorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllSupervisorsCompleted);
            }
            base.InvokeAsync(this.onBeginListAllSupervisorsDelegate, new object[] {
                        populateLoggedIn}, this.onEndListAllSupervisorsDelegate, this.onListAllSupervisorsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginCreateSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSupervisor(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.Supervisor supervisorToBeCreated, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorRequestBody();
            inValue.Body.supervisorToBeCreated = supervisorToBeCreated;
            return ((ManagementService)(this)).BeginCreateSupervisor(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorResponse ManagementService.EndCreateSupervisor(System.IAsyncResult result) {
            return base.Channel.EndCreateSupervisor(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.SupervisorResponse EndCreateSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateSupervisorResponse retVal = ((ManagementService)(this)).EndCreateSupervisor(result);
            return retVal.Body.CreateSupervisorResult;
        }
        
        private System.IAsyncResult OnBeginCreateSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.Supervisor supervisorToBeCreated = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.Supervisor)(inValues[0]));
            return this.BeginCreateSupervisor(supervisorToBeCreated, callback, asyncState);
        }
        
        private object[] OnEndCreateSupervisor(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.SupervisorResponse retVal = this.EndCreateSupervisor(result);
            return new object[] {
                    retVal};
        }
    }
}
