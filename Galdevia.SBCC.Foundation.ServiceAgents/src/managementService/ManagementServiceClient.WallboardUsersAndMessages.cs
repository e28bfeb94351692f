namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {

        public void WallboardKeepAliveAsync(int wallboardId, object userState) {
            if ((this.onBeginWallboardKeepAliveDelegate == null)) {
                this.onBeginWallboardKeepAliveDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardKeepAlive);
            }
            if ((this.onEndWallboardKeepAliveDelegate == null)) {
                this.onEndWallboardKeepAliveDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardKeepAlive);
            }
            if ((this.onWallboardKeepAliveCompletedDelegate == null)) {
                this.onWallboardKeepAliveCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardKeepAliveCompleted);
            }
            base.InvokeAsync(this.onBeginWallboardKeepAliveDelegate, new object[] {
                        wallboardId}, this.onEndWallboardKeepAliveDelegate, this.onWallboardKeepAliveCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginCreateWallboardUser(CreateWallboardUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateWallboardUser(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateWallboardUser(WallboardUser wallboardUserToBeCreated, System.AsyncCallback callback, object asyncState) {
            CreateWallboardUserRequest inValue = new CreateWallboardUserRequest();
            inValue.Body = new CreateWallboardUserRequestBody();
            inValue.Body.wallboardUserToBeCreated = wallboardUserToBeCreated;
            return ((ManagementService)(this)).BeginCreateWallboardUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateWallboardUserResponse ManagementService.EndCreateWallboardUser(System.IAsyncResult result) {
            return base.Channel.EndCreateWallboardUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private WallboardUserResponse EndCreateWallboardUser(System.IAsyncResult result) {
            CreateWallboardUserResponse retVal = ((ManagementService)(this)).EndCreateWallboardUser(result);
            return retVal.Body.CreateWallboardUserResult;
        }
        
        private System.IAsyncResult OnBeginCreateWallboardUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WallboardUser wallboardUserToBeCreated = ((WallboardUser)(inValues[0]));
            return this.BeginCreateWallboardUser(wallboardUserToBeCreated, callback, asyncState);
        }
        
        private object[] OnEndCreateWallboardUser(System.IAsyncResult result) {
            WallboardUserResponse retVal = this.EndCreateWallboardUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateWallboardUserCompleted(object state) {
            if ((this.createWallboardUserCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.createWallboardUserCompletedHandler(this, new CreateWallboardUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateWallboardUserAsync(WallboardUser wallboardUserToBeCreated) {
            this.CreateWallboardUserAsync(wallboardUserToBeCreated, null);
        }
        
        public void CreateWallboardUserAsync(WallboardUser wallboardUserToBeCreated, object userState) {
            if ((this.onBeginCreateWallboardUserDelegate == null)) {
                this.onBeginCreateWallboardUserDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateWallboardUser);
            }
            if ((this.onEndCreateWallboardUserDelegate == null)) {
                this.onEndCreateWallboardUserDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateWallboardUser);
            }
            if ((this.onCreateWallboardUserCompletedDelegate == null)) {
                this.onCreateWallboardUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateWallboardUserCompleted);
            }
            base.InvokeAsync(this.onBeginCreateWallboardUserDelegate, new object[] {
                        wallboardUserToBeCreated}, this.onEndCreateWallboardUserDelegate, this.onCreateWallboardUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginIsWallboardUserCreated(IsWallboardUserCreatedRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsWallboardUserCreated(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginIsWallboardUserCreated(System.AsyncCallback callback, object asyncState) {
            IsWallboardUserCreatedRequest inValue = new IsWallboardUserCreatedRequest();
            inValue.Body = new IsWallboardUserCreatedRequestBody();
            return ((ManagementService)(this)).BeginIsWallboardUserCreated(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsWallboardUserCreatedResponse ManagementService.EndIsWallboardUserCreated(System.IAsyncResult result) {
            return base.Channel.EndIsWallboardUserCreated(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private IsWallboardUserCreatedServiceResponse EndIsWallboardUserCreated(System.IAsyncResult result) {
            IsWallboardUserCreatedResponse retVal = ((ManagementService)(this)).EndIsWallboardUserCreated(result);
            return retVal.Body.IsWallboardUserCreatedResult;
        }
        
        private System.IAsyncResult OnBeginIsWallboardUserCreated(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginIsWallboardUserCreated(callback, asyncState);
        }
        
        private object[] OnEndIsWallboardUserCreated(System.IAsyncResult result) {
            IsWallboardUserCreatedServiceResponse retVal = this.EndIsWallboardUserCreated(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsWallboardUserCreatedCompleted(object state) {
            if ((this.isWallboardUserCreatedCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.isWallboardUserCreatedCompletedHandler(this, new IsWallboardUserCreatedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsWallboardUserCreatedAsync() {
            this.IsWallboardUserCreatedAsync(null);
        }
        
        public void IsWallboardUserCreatedAsync(object userState) {
            if ((this.onBeginIsWallboardUserCreatedDelegate == null)) {
                this.onBeginIsWallboardUserCreatedDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginIsWallboardUserCreated);
            }
            if ((this.onEndIsWallboardUserCreatedDelegate == null)) {
                this.onEndIsWallboardUserCreatedDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndIsWallboardUserCreated);
            }
            if ((this.onIsWallboardUserCreatedCompletedDelegate == null)) {
                this.onIsWallboardUserCreatedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsWallboardUserCreatedCompleted);
            }
            base.InvokeAsync(this.onBeginIsWallboardUserCreatedDelegate, null, this.onEndIsWallboardUserCreatedDelegate, this.onIsWallboardUserCreatedCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginDeleteWallboardUser(DeleteWallboardUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteWallboardUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteWallboardUser(WallboardUser wallboardToBeDeleted, System.AsyncCallback callback, object asyncState) {
            DeleteWallboardUserRequest inValue = new DeleteWallboardUserRequest();
            inValue.Body = new DeleteWallboardUserRequestBody();
            inValue.Body.wallboardToBeDeleted = wallboardToBeDeleted;
            return ((ManagementService)(this)).BeginDeleteWallboardUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteWallboardUserResponse ManagementService.EndDeleteWallboardUser(System.IAsyncResult result) {
            return base.Channel.EndDeleteWallboardUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndDeleteWallboardUser(System.IAsyncResult result) {
            DeleteWallboardUserResponse retVal = ((ManagementService)(this)).EndDeleteWallboardUser(result);
            return retVal.Body.DeleteWallboardUserResult;
        }
        
        private System.IAsyncResult OnBeginDeleteWallboardUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WallboardUser wallboardToBeDeleted = ((WallboardUser)(inValues[0]));
            return this.BeginDeleteWallboardUser(wallboardToBeDeleted, callback, asyncState);
        }
        
        private object[] OnEndDeleteWallboardUser(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndDeleteWallboardUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteWallboardUserCompleted(object state) {
            if ((this.deleteWallboardUserCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteWallboardUserCompletedHandler(this, new DeleteWallboardUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteWallboardUserAsync(WallboardUser wallboardToBeDeleted) {
            this.DeleteWallboardUserAsync(wallboardToBeDeleted, null);
        }
        
        public void DeleteWallboardUserAsync(WallboardUser wallboardToBeDeleted, object userState) {
            if ((this.onBeginDeleteWallboardUserDelegate == null)) {
                this.onBeginDeleteWallboardUserDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginDeleteWallboardUser);
            }
            if ((this.onEndDeleteWallboardUserDelegate == null)) {
                this.onEndDeleteWallboardUserDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndDeleteWallboardUser);
            }
            if ((this.onDeleteWallboardUserCompletedDelegate == null)) {
                this.onDeleteWallboardUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteWallboardUserCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteWallboardUserDelegate, new object[] {
                        wallboardToBeDeleted}, this.onEndDeleteWallboardUserDelegate, this.onDeleteWallboardUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllWallboardUsers(ListAllWallboardUsersRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllWallboardUsers(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllWallboardUsers(System.AsyncCallback callback, object asyncState) {
            ListAllWallboardUsersRequest inValue = new ListAllWallboardUsersRequest();
            inValue.Body = new ListAllWallboardUsersRequestBody();
            return ((ManagementService)(this)).BeginListAllWallboardUsers(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListAllWallboardUsersResponse ManagementService.EndListAllWallboardUsers(System.IAsyncResult result) {
            return base.Channel.EndListAllWallboardUsers(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<UserBase> EndListAllWallboardUsers(System.IAsyncResult result) {
            ListAllWallboardUsersResponse retVal = ((ManagementService)(this)).EndListAllWallboardUsers(result);
            return retVal.Body.ListAllWallboardUsersResult;
        }
        
        private System.IAsyncResult OnBeginListAllWallboardUsers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginListAllWallboardUsers(callback, asyncState);
        }
        
        private object[] OnEndListAllWallboardUsers(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<UserBase> retVal = this.EndListAllWallboardUsers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnListAllWallboardUsersCompleted(object state) {
            if ((this.listAllWallboardUsersCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.listAllWallboardUsersCompletedHandler(this, new ListAllWallboardUsersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListAllWallboardUsersAsync() {
            this.ListAllWallboardUsersAsync(null);
        }
        
        public void ListAllWallboardUsersAsync(object userState) {
            if ((this.onBeginListAllWallboardUsersDelegate == null)) {
                this.onBeginListAllWallboardUsersDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginListAllWallboardUsers);
            }
            if ((this.onEndListAllWallboardUsersDelegate == null)) {
                this.onEndListAllWallboardUsersDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndListAllWallboardUsers);
            }
            if ((this.onListAllWallboardUsersCompletedDelegate == null)) {
                this.onListAllWallboardUsersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllWallboardUsersCompleted);
            }
            base.InvokeAsync(this.onBeginListAllWallboardUsersDelegate, null, this.onEndListAllWallboardUsersDelegate, this.onListAllWallboardUsersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetWallboardUserByUniqueID(GetWallboardUserByUniqueIDRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWallboardUserByUniqueID(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWallboardUserByUniqueID(string uniqueID, System.AsyncCallback callback, object asyncState) {
            GetWallboardUserByUniqueIDRequest inValue = new GetWallboardUserByUniqueIDRequest();
            inValue.Body = new GetWallboardUserByUniqueIDRequestBody();
            inValue.Body.uniqueID = uniqueID;
            return ((ManagementService)(this)).BeginGetWallboardUserByUniqueID(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetWallboardUserByUniqueIDResponse ManagementService.EndGetWallboardUserByUniqueID(System.IAsyncResult result) {
            return base.Channel.EndGetWallboardUserByUniqueID(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private UserBase EndGetWallboardUserByUniqueID(System.IAsyncResult result) {
            GetWallboardUserByUniqueIDResponse retVal = ((ManagementService)(this)).EndGetWallboardUserByUniqueID(result);
            return retVal.Body.GetWallboardUserByUniqueIDResult;
        }
        
        private System.IAsyncResult OnBeginGetWallboardUserByUniqueID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string uniqueID = ((string)(inValues[0]));
            return this.BeginGetWallboardUserByUniqueID(uniqueID, callback, asyncState);
        }
        
        private object[] OnEndGetWallboardUserByUniqueID(System.IAsyncResult result) {
            UserBase retVal = this.EndGetWallboardUserByUniqueID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWallboardUserByUniqueIDCompleted(object state) {
            if ((this.getWallboardUserByUniqueIDCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getWallboardUserByUniqueIDCompletedHandler(this, new GetWallboardUserByUniqueIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWallboardUserByUniqueIDAsync(string uniqueID) {
            this.GetWallboardUserByUniqueIDAsync(uniqueID, null);
        }
        
        public void GetWallboardUserByUniqueIDAsync(string uniqueID, object userState) {
            if ((this.onBeginGetWallboardUserByUniqueIDDelegate == null)) {
                this.onBeginGetWallboardUserByUniqueIDDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetWallboardUserByUniqueID);
            }
            if ((this.onEndGetWallboardUserByUniqueIDDelegate == null)) {
                this.onEndGetWallboardUserByUniqueIDDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetWallboardUserByUniqueID);
            }
            if ((this.onGetWallboardUserByUniqueIDCompletedDelegate == null)) {
                this.onGetWallboardUserByUniqueIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWallboardUserByUniqueIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetWallboardUserByUniqueIDDelegate, new object[] {
                        uniqueID}, this.onEndGetWallboardUserByUniqueIDDelegate, this.onGetWallboardUserByUniqueIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginWallboardMessageAdd(WallboardMessageAddRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardMessageAdd(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginWallboardMessageAdd(WallboardMessage message, System.AsyncCallback callback, object asyncState) {
            WallboardMessageAddRequest inValue = new WallboardMessageAddRequest();
            inValue.Body = new WallboardMessageAddRequestBody();
            inValue.Body.message = message;
            return ((ManagementService)(this)).BeginWallboardMessageAdd(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WallboardMessageAddResponse ManagementService.EndWallboardMessageAdd(System.IAsyncResult result) {
            return base.Channel.EndWallboardMessageAdd(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private int EndWallboardMessageAdd(System.IAsyncResult result) {
            WallboardMessageAddResponse retVal = ((ManagementService)(this)).EndWallboardMessageAdd(result);
            return retVal.Body.WallboardMessageAddResult;
        }
        
        private System.IAsyncResult OnBeginWallboardMessageAdd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WallboardMessage message = ((WallboardMessage)(inValues[0]));
            return this.BeginWallboardMessageAdd(message, callback, asyncState);
        }
        
        private object[] OnEndWallboardMessageAdd(System.IAsyncResult result) {
            int retVal = this.EndWallboardMessageAdd(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWallboardMessageAddCompleted(object state) {
            if ((this.wallboardMessageAddCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.wallboardMessageAddCompletedHandler(this, new WallboardMessageAddCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WallboardMessageAddAsync(WallboardMessage message) {
            this.WallboardMessageAddAsync(message, null);
        }
        
        public void WallboardMessageAddAsync(WallboardMessage message, object userState) {
            if ((this.onBeginWallboardMessageAddDelegate == null)) {
                this.onBeginWallboardMessageAddDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardMessageAdd);
            }
            if ((this.onEndWallboardMessageAddDelegate == null)) {
                this.onEndWallboardMessageAddDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardMessageAdd);
            }
            if ((this.onWallboardMessageAddCompletedDelegate == null)) {
                this.onWallboardMessageAddCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardMessageAddCompleted);
            }
            base.InvokeAsync(this.onBeginWallboardMessageAddDelegate, new object[] {
                        message}, this.onEndWallboardMessageAddDelegate, this.onWallboardMessageAddCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginWallboardMessageUpdate(WallboardMessageUpdateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardMessageUpdate(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginWallboardMessageUpdate(WallboardMessage message, System.AsyncCallback callback, object asyncState) {
            WallboardMessageUpdateRequest inValue = new WallboardMessageUpdateRequest();
            inValue.Body = new WallboardMessageUpdateRequestBody();
            inValue.Body.message = message;
            return ((ManagementService)(this)).BeginWallboardMessageUpdate(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WallboardMessageUpdateResponse ManagementService.EndWallboardMessageUpdate(System.IAsyncResult result) {
            return base.Channel.EndWallboardMessageUpdate(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndWallboardMessageUpdate(System.IAsyncResult result) {
            ((ManagementService)(this)).EndWallboardMessageUpdate(result);
        }
        
        private System.IAsyncResult OnBeginWallboardMessageUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            WallboardMessage message = ((WallboardMessage)(inValues[0]));
            return this.BeginWallboardMessageUpdate(message, callback, asyncState);
        }
        
        private object[] OnEndWallboardMessageUpdate(System.IAsyncResult result) {
            this.EndWallboardMessageUpdate(result);
            return null;
        }
        
        private void OnWallboardMessageUpdateCompleted(object state) {
            if ((this.wallboardMessageUpdateCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.wallboardMessageUpdateCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WallboardMessageUpdateAsync(WallboardMessage message) {
            this.WallboardMessageUpdateAsync(message, null);
        }
        
        public void WallboardMessageUpdateAsync(WallboardMessage message, object userState) {
            if ((this.onBeginWallboardMessageUpdateDelegate == null)) {
                this.onBeginWallboardMessageUpdateDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginWallboardMessageUpdate);
            }
            if ((this.onEndWallboardMessageUpdateDelegate == null)) {
                this.onEndWallboardMessageUpdateDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndWallboardMessageUpdate);
            }
            if ((this.onWallboardMessageUpdateCompletedDelegate == null)) {
                this.onWallboardMessageUpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnWallboardMessageUpdateCompleted);
            }
            base.InvokeAsync(this.onBeginWallboardMessageUpdateDelegate, new object[] {
                        message}, this.onEndWallboardMessageUpdateDelegate, this.onWallboardMessageUpdateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginWallboardMessageGet(WallboardMessageGetRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardMessageGet(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginWallboardMessageGet(int messageId, System.AsyncCallback callback, object asyncState) {
            WallboardMessageGetRequest inValue = new WallboardMessageGetRequest();
            inValue.Body = new WallboardMessageGetRequestBody();
            inValue.Body.messageId = messageId;
            return ((ManagementService)(this)).BeginWallboardMessageGet(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WallboardMessageGetResponse ManagementService.EndWallboardMessageGet(System.IAsyncResult result) {
            return base.Channel.EndWallboardMessageGet(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private WallboardMessage EndWallboardMessageGet(System.IAsyncResult result) {
            WallboardMessageGetResponse retVal = ((ManagementService)(this)).EndWallboardMessageGet(result);
            return retVal.Body.WallboardMessageGetResult;
        }
        
        private System.IAsyncResult OnBeginWallboardMessageGet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int messageId = ((int)(inValues[0]));
            return this.BeginWallboardMessageGet(messageId, callback, asyncState);
        }
        
        private object[] OnEndWallboardMessageGet(System.IAsyncResult result) {
            WallboardMessage retVal = this.EndWallboardMessageGet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnWallboardMessageGetCompleted(object state) {
            if ((this.wallboardMessageGetCompletedHandler != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.wallboardMessageGetCompletedHandler(this, new WallboardMessageGetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void WallboardMessageGetAsync(int messageId) {
            this.WallboardMessageGetAsync(messageId, null);
        }
    }
}
