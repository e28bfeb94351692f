namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        #region Private classes
        
        private partial class ManagementServiceClientChannel : System.ServiceModel.ClientBase<ManagementService>.ChannelBase<ManagementService>, ManagementService {
            public System.IAsyncResult BeginGetHuntGroupsForCSR(GetHuntGroupsForCSRRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroupsForCSR", _args, callback, asyncState);
                return _result;
            }
            
            public GetHuntGroupsForCSRResponse EndGetHuntGroupsForCSR(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetHuntGroupsForCSRResponse _result = ((GetHuntGroupsForCSRResponse)(base.EndInvoke("GetHuntGroupsForCSR", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginListAllCSRActivities(ListAllCSRActivitiesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllCSRActivities", _args, callback, asyncState);
                return _result;
            }
            
            public ListAllCSRActivitiesResponse EndListAllCSRActivities(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllCSRActivitiesResponse _result = ((ListAllCSRActivitiesResponse)(base.EndInvoke("ListAllCSRActivities", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCSR(GetCSRRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCSR", _args, callback, asyncState);
                return _result;
            }
            
            public GetCSRResponse EndGetCSR(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCSRResponse _result = ((GetCSRResponse)(base.EndInvoke("GetCSR", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateCSR(UpdateCSRRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateCSR", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateCSRResponse EndUpdateCSR(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateCSRResponse _result = ((UpdateCSRResponse)(base.EndInvoke("UpdateCSR", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetMonitoringAlarms(GetMonitoringAlarmsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetMonitoringAlarms", _args, callback, asyncState);
                return _result;
            }
            
            public GetMonitoringAlarmsResponse EndGetMonitoringAlarms(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetMonitoringAlarmsResponse _result = ((GetMonitoringAlarmsResponse)(base.EndInvoke("GetMonitoringAlarms", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSchemaVersion(GetSchemaVersionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSchemaVersion", _args, callback, asyncState);
                return _result;
            }
            
            public GetSchemaVersionResponse EndGetSchemaVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSchemaVersionResponse _result = ((GetSchemaVersionResponse)(base.EndInvoke("GetSchemaVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDatabaseVersion(GetDatabaseVersionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDatabaseVersion", _args, callback, asyncState);
                return _result;
            }
            
            public GetDatabaseVersionResponse EndGetDatabaseVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetDatabaseVersionResponse _result = ((GetDatabaseVersionResponse)(base.EndInvoke("GetDatabaseVersion", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSystemSetting(GetSystemSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSystemSetting", _args, callback, asyncState);
                return _result;
            }
            
            public GetSystemSettingResponse EndGetSystemSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSystemSettingResponse _result = ((GetSystemSettingResponse)(base.EndInvoke("GetSystemSetting", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetSystemSetting(SetSystemSettingRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SetSystemSetting", _args, callback, asyncState);
                return _result;
            }
            
            public SetSystemSettingResponse EndSetSystemSetting(System.IAsyncResult result) {
                object[] _args = new object[0];
                SetSystemSettingResponse _result = ((SetSystemSettingResponse)(base.EndInvoke("SetSystemSetting", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSystemSettings(GetSystemSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSystemSettings", _args, callback, asyncState);
                return _result;
            }
            
            public GetSystemSettingsResponse EndGetSystemSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSystemSettingsResponse _result = ((GetSystemSettingsResponse)(base.EndInvoke("GetSystemSettings", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginListAllWallboards(ListAllWallboardsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllWallboards", _args, callback, asyncState);
                return _result;
            }
            
            public ListAllWallboardsResponse EndListAllWallboards(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllWallboardsResponse _result = ((ListAllWallboardsResponse)(base.EndInvoke("ListAllWallboards", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWallboardsForSupervisor(GetWallboardsForSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWallboardsForSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            public GetWallboardsForSupervisorResponse EndGetWallboardsForSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetWallboardsForSupervisorResponse _result = ((GetWallboardsForSupervisorResponse)(base.EndInvoke("GetWallboardsForSupervisor", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWallboardDefinition(GetWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWallboardDefinition", _args, callback, asyncState);
                return _result;
            }
            
            public GetWallboardDefinitionResponse EndGetWallboardDefinition(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetWallboardDefinitionResponse _result = ((GetWallboardDefinitionResponse)(base.EndInvoke("GetWallboardDefinition", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateWallboardDefinition(UpdateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateWallboardDefinition", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateWallboardDefinitionResponse EndUpdateWallboardDefinition(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateWallboardDefinitionResponse _result = ((UpdateWallboardDefinitionResponse)(base.EndInvoke("UpdateWallboardDefinition", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreateWallboardDefinition(CreateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateWallboardDefinition", _args, callback, asyncState);
                return _result;
            }
            
            public CreateWallboardDefinitionResponse EndCreateWallboardDefinition(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateWallboardDefinitionResponse _result = ((CreateWallboardDefinitionResponse)(base.EndInvoke("CreateWallboardDefinition", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsWallboardLocked(int wallboardId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wallboardId;
                System.IAsyncResult _result = base.BeginInvoke("IsWallboardLocked", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndIsWallboardLocked(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("IsWallboardLocked", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardKeepAlive(int wallboardId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = wallboardId;
                System.IAsyncResult _result = base.BeginInvoke("WallboardKeepAlive", _args, callback, asyncState);
                return _result;
            }
            
            public void EndWallboardKeepAlive(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("WallboardKeepAlive", _args, result);
            }
            
            public System.IAsyncResult BeginCreateWallboardUser(CreateWallboardUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateWallboardUser", _args, callback, asyncState);
                return _result;
            }
            
            public CreateWallboardUserResponse EndCreateWallboardUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateWallboardUserResponse _result = ((CreateWallboardUserResponse)(base.EndInvoke("CreateWallboardUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsWallboardUserCreated(IsWallboardUserCreatedRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("IsWallboardUserCreated", _args, callback, asyncState);
                return _result;
            }
            
            public IsWallboardUserCreatedResponse EndIsWallboardUserCreated(System.IAsyncResult result) {
                object[] _args = new object[0];
                IsWallboardUserCreatedResponse _result = ((IsWallboardUserCreatedResponse)(base.EndInvoke("IsWallboardUserCreated", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteWallboardUser(DeleteWallboardUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteWallboardUser", _args, callback, asyncState);
                return _result;
            }
            
            public DeleteWallboardUserResponse EndDeleteWallboardUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteWallboardUserResponse _result = ((DeleteWallboardUserResponse)(base.EndInvoke("DeleteWallboardUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginListAllWallboardUsers(ListAllWallboardUsersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllWallboardUsers", _args, callback, asyncState);
                return _result;
            }
            
            public ListAllWallboardUsersResponse EndListAllWallboardUsers(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllWallboardUsersResponse _result = ((ListAllWallboardUsersResponse)(base.EndInvoke("ListAllWallboardUsers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWallboardUserByUniqueID(GetWallboardUserByUniqueIDRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetWallboardUserByUniqueID", _args, callback, asyncState);
                return _result;
            }
            
            public GetWallboardUserByUniqueIDResponse EndGetWallboardUserByUniqueID(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetWallboardUserByUniqueIDResponse _result = ((GetWallboardUserByUniqueIDResponse)(base.EndInvoke("GetWallboardUserByUniqueID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardMessageAdd(WallboardMessageAddRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("WallboardMessageAdd", _args, callback, asyncState);
                return _result;
            }
            
            public WallboardMessageAddResponse EndWallboardMessageAdd(System.IAsyncResult result) {
                object[] _args = new object[0];
                WallboardMessageAddResponse _result = ((WallboardMessageAddResponse)(base.EndInvoke("WallboardMessageAdd", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardMessageUpdate(WallboardMessageUpdateRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("WallboardMessageUpdate", _args, callback, asyncState);
                return _result;
            }
            
            public WallboardMessageUpdateResponse EndWallboardMessageUpdate(System.IAsyncResult result) {
                object[] _args = new object[0];
                WallboardMessageUpdateResponse _result = ((WallboardMessageUpdateResponse)(base.EndInvoke("WallboardMessageUpdate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardMessageGet(WallboardMessageGetRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("WallboardMessageGet", _args, callback, asyncState);
                return _result;
            }
            
            public WallboardMessageGetResponse EndWallboardMessageGet(System.IAsyncResult result) {
                object[] _args = new object[0];
                WallboardMessageGetResponse _result = ((WallboardMessageGetResponse)(base.EndInvoke("WallboardMessageGet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardMessageGetAll(WallboardMessageGetAllRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("WallboardMessageGetAll", _args, callback, asyncState);
                return _result;
            }
            
            public WallboardMessageGetAllResponse EndWallboardMessageGetAll(System.IAsyncResult result) {
                object[] _args = new object[0];
                WallboardMessageGetAllResponse _result = ((WallboardMessageGetAllResponse)(base.EndInvoke("WallboardMessageGetAll", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginWallboardMessageDelete(int messageId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = messageId;
                System.IAsyncResult _result = base.BeginInvoke("WallboardMessageDelete", _args, callback, asyncState);
                return _result;
            }
            
            public void EndWallboardMessageDelete(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("WallboardMessageDelete", _args, result);
            }
            
            public System.IAsyncResult BeginGetDashboardPanes(GetDashboardPanesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDashboardPanes", _args, callback, asyncState);
                return _result;
            }
            
            public GetDashboardPanesResponse EndGetDashboardPanes(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetDashboardPanesResponse _result = ((GetDashboardPanesResponse)(base.EndInvoke("GetDashboardPanes", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateDashboardPane(UpdateDashboardPaneRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDashboardPane", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateDashboardPaneResponse EndUpdateDashboardPane(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateDashboardPaneResponse _result = ((UpdateDashboardPaneResponse)(base.EndInvoke("UpdateDashboardPane", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDashboardGoal(GetDashboardGoalRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDashboardGoal", _args, callback, asyncState);
                return _result;
            }
            
            public GetDashboardGoalResponse EndGetDashboardGoal(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetDashboardGoalResponse _result = ((GetDashboardGoalResponse)(base.EndInvoke("GetDashboardGoal", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUpdateDashboardGoal(UpdateDashboardGoalRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateDashboardGoal", _args, callback, asyncState);
                return _result;
            }
            
            public UpdateDashboardGoalResponse EndUpdateDashboardGoal(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateDashboardGoalResponse _result = ((UpdateDashboardGoalResponse)(base.EndInvoke("UpdateDashboardGoal", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetLastException(GetLastExceptionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetLastException", _args, callback, asyncState);
                return _result;
            }
            
            public GetLastExceptionResponse EndGetLastException(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetLastExceptionResponse _result = ((GetLastExceptionResponse)(base.EndInvoke("GetLastException", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRestart(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Restart", _args, callback, asyncState);
                return _result;
            }
            
            public void EndRestart(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Restart", _args, result);
            }
        }
        #endregion
    }
}
namespace Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService {
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConnectMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeepAlive))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MessageList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DisconnectMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScheduledMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstantMessage))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DuplexMessage", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2009/06")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]    
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReConnectMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PlainMessage))]
    public class DuplexMessage : object, System.ComponentModel.INotifyPropertyChanged {
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler outHandler;
                outHandler = this.PropertyChangedField;
                do {
                    inHandler = outHandler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(inHandler, value)));
                    outHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, newHandler, inHandler);
                } while ((object)outHandler != (object)inHandler);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inHandler;
                System.ComponentModel.PropertyChangedEventHandler outHandler;
                outHandler = this.PropertyChangedField;
                do {
                    inHandler = outHandler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(inHandler, value)));
                    outHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, newHandler, inHandler);
                } while ((object)outHandler != (object)inHandler);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
namespace Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService {
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name="MessageList", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataCont" +
        "racts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MessageList : DuplexMessage {
        
        private string SessionIdField;
        
        private int WallboardIdField;
        
        private System.Collections.Generic.List<WallboardMessage> WallboardMessagesField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIdField, value) != true)) {
                    this.SessionIdField = value;
                    this.RaisePropertyChanged("SessionId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<WallboardMessage> WallboardMessages {
            get {
                return this.WallboardMessagesField;
            }
            set {
                if ((object.ReferenceEquals(this.WallboardMessagesField, value) != true)) {
                    this.WallboardMessagesField = value;
                    this.RaisePropertyChanged("WallboardMessages");
                }
            }
        }
    }
}
