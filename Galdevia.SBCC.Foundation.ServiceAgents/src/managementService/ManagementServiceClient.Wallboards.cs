/*
 * Exposes the management service's system-setting and wallboard operations as event-based
 * asynchronous calls over a WCF client channel. Most operations follow one chain. A public
 * ...Async method lazily caches three delegates and passes them, with a boxed argument array, to
 * ClientBase.InvokeAsync. The begin adapter unboxes the arguments, a private Begin overload wraps
 * them in a request message body, and the explicit interface method forwards that request to
 * base.Channel. On completion, the end adapter unwraps the response body into an object array, and
 * the completed callback turns it into event args for the matching handler field, if one is set.
 * IsWallboardLocked and WallboardKeepAlive skip the request wrapping and pass the id straight to
 * the channel.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;

    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        
        /// <summary>
        /// Completion callback for SetSystemSetting, run by InvokeAsync through the async operation
        /// created for this call, so on a UI thread it normally runs back on the caller's
        /// synchronization context. The operation returns nothing, so plain AsyncCompletedEventArgs
        /// carry only the error, cancel flag and user state.
        /// </summary>
        private void OnSetSystemSettingCompleted(object state) {
            // With no subscriber the call still runs to the end and any error is dropped, because
            // nothing else observes it.
            if ((this.setSystemSettingCompletedHandler != null)) {
                // InvokeAsync always hands its own completed-args type here as the object state,
                // so this cast matches what ClientBase posts.
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Results are not forwarded; a caller checks e.Error before assuming the setting
                // was stored.
                this.setSystemSettingCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload; a null user state means the handler cannot tell this call apart
        /// from other concurrent SetSystemSetting calls.
        /// </summary>
        public void SetSystemSettingAsync(string name, string value) {
            this.SetSystemSettingAsync(name, value, null);
        }
        
        /// <summary>
        /// The begin, end and completed delegates are built once per client on first use and reused
        /// by every later SetSystemSetting call, so repeated calls allocate no new delegates.
        /// </summary>
        public void SetSystemSettingAsync(string name, string value, object userState) {
            if ((this.onBeginSetSystemSettingDelegate == null)) {
                this.onBeginSetSystemSettingDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginSetSystemSetting);
            }
            if ((this.onEndSetSystemSettingDelegate == null)) {
                this.onEndSetSystemSettingDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndSetSystemSetting);
            }
            // The SendOrPostCallback form is what InvokeAsync posts back through the async
            // operation, rather than a direct call on the I/O thread.
            if ((this.onSetSystemSettingCompletedDelegate == null)) {
                this.onSetSystemSettingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemSettingCompleted);
            }
            // The order name, value in this array is the order the begin adapter must read it by
            // index; changing one side without the other would pass the value as the name.
            base.InvokeAsync(this.onBeginSetSystemSettingDelegate, new object[] {
                        name,
                        value}, this.onEndSetSystemSettingDelegate, this.onSetSystemSettingCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit interface member that sends the already-built request message over
        /// base.Channel; callers reach it only through a ManagementService reference.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetSystemSettings(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request message for GetSystemSettings, which carries no parameters, so the
        /// body is created empty but still set, giving the message a body element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSystemSettings(System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsRequestBody();
            // The cast selects the explicit interface implementation; this private method has a
            // different signature, and the interface member is not reachable by name on the class.
            return ((ManagementService)(this)).BeginGetSystemSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the raw response message; errors raised by the
        /// channel surface here when End is called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsResponse ManagementService.EndGetSystemSettings(System.IAsyncResult result) {
            return base.Channel.EndGetSystemSettings(result);
        }
        
        /// <summary>
        /// Unwraps the settings collection from the response body for the event-based path.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.SystemSetting> EndGetSystemSettings(System.IAsyncResult result) {
            // Without the cast, this call would bind to this same private method, whose parameter
            // list is identical, and recurse endlessly.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetSystemSettingsResponse retVal = ((ManagementService)(this)).EndGetSystemSettings(result);
            // The collection is returned as the service sent it; a null result in the body is
            // passed on unchanged to the completed args.
            return retVal.Body.GetSystemSettingsResult;
        }
        
        /// <summary>
        /// InvokeAsync passes null as inValues for this operation, so the array is ignored here
        /// instead of indexed.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSystemSettings(callback, asyncState);
        }
        
        /// <summary>
        /// Packs the single result into a one-element array; the completed event args receive it
        /// through e.Results, with the collection at index 0.
        /// </summary>
        private object[] OnEndGetSystemSettings(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.SystemSetting> retVal = this.EndGetSystemSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the results array in GetSystemSettingsCompletedEventArgs; when the call failed,
        /// InvokeAsync supplies the exception in e.Error instead of results.
        /// </summary>
        private void OnGetSystemSettingsCompleted(object state) {
            if ((this.getSystemSettingsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getSystemSettingsCompletedHandler(this, new GetSystemSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the settings fetch with no user state.
        /// </summary>
        public void GetSystemSettingsAsync() {
            this.GetSystemSettingsAsync(null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other operations; the fields belong to this client
        /// instance and are shared by all GetSystemSettings calls on it.
        /// </summary>
        public void GetSystemSettingsAsync(object userState) {
            if ((this.onBeginGetSystemSettingsDelegate == null)) {
                this.onBeginGetSystemSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetSystemSettings);
            }
            if ((this.onEndGetSystemSettingsDelegate == null)) {
                this.onEndGetSystemSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetSystemSettings);
            }
            if ((this.onGetSystemSettingsCompletedDelegate == null)) {
                this.onGetSystemSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemSettingsCompleted);
            }
            // Null inValues is allowed here because OnBeginGetSystemSettings never reads the
            // array.
            base.InvokeAsync(this.onBeginGetSystemSettingsDelegate, null, this.onEndGetSystemSettingsDelegate, this.onGetSystemSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a ListAllWallboards request message over base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllWallboards(Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListAllWallboards(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request whose body carries the populateLoggedIn flag, then routes it through
        /// the explicit interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllWallboards(bool populateLoggedIn, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsRequestBody();
            // The flag travels in the message body; for example, ListAllWallboardsAsync(true) ends
            // with populateLoggedIn set to true in the request sent.
            inValue.Body.populateLoggedIn = populateLoggedIn;
            return ((ManagementService)(this)).BeginListAllWallboards(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsResponse ManagementService.EndListAllWallboards(System.IAsyncResult result) {
            return base.Channel.EndListAllWallboards(result);
        }
        
        /// <summary>
        /// Returns the list of wallboard definitions taken from the response body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition> EndListAllWallboards(System.IAsyncResult result) {
            // Cast needed to call the interface End instead of recursing into this method.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.ListAllWallboardsResponse retVal = ((ManagementService)(this)).EndListAllWallboards(result);
            return retVal.Body.ListAllWallboardsResult;
        }
        
        /// <summary>
        /// Reads the arguments that ListAllWallboardsAsync boxed into the array.
        /// </summary>
        private System.IAsyncResult OnBeginListAllWallboards(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing must name bool exactly; index 0 holds the boxed flag placed by
            // ListAllWallboardsAsync.
            bool populateLoggedIn = ((bool)(inValues[0]));
            return this.BeginListAllWallboards(populateLoggedIn, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the definitions as element 0 of the results array handed to the completed
        /// callback.
        /// </summary>
        private object[] OnEndListAllWallboards(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition> retVal = this.EndListAllWallboards(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the ListAllWallboards completed handler with the results, error, cancel flag and
        /// user state.
        /// </summary>
        private void OnListAllWallboardsCompleted(object state) {
            if ((this.listAllWallboardsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.listAllWallboardsCompletedHandler(this, new ListAllWallboardsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void ListAllWallboardsAsync(bool populateLoggedIn) {
            this.ListAllWallboardsAsync(populateLoggedIn, null);
        }
        
        /// <summary>
        /// Caches the three ListAllWallboards delegates on first call, then starts the call; the
        /// flag is boxed as the only element of inValues.
        /// </summary>
        public void ListAllWallboardsAsync(bool populateLoggedIn, object userState) {
            if ((this.onBeginListAllWallboardsDelegate == null)) {
                this.onBeginListAllWallboardsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginListAllWallboards);
            }
            if ((this.onEndListAllWallboardsDelegate == null)) {
                this.onEndListAllWallboardsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndListAllWallboards);
            }
            if ((this.onListAllWallboardsCompletedDelegate == null)) {
                this.onListAllWallboardsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllWallboardsCompleted);
            }
            // Trace: ListAllWallboardsAsync(false, "refresh") boxes false into {false},
            // OnBeginListAllWallboards unboxes it, the request body gets populateLoggedIn = false,
            // and the handler later sees "refresh" as its user state.
            base.InvokeAsync(this.onBeginListAllWallboardsDelegate, new object[] {
                        populateLoggedIn}, this.onEndListAllWallboardsDelegate, this.onListAllWallboardsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a GetWallboardsForSupervisor request message over base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetWallboardsForSupervisor(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWallboardsForSupervisor(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request whose body holds the supervisor id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWallboardsForSupervisor(int supervisorId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorRequestBody();
            // The id is copied into the body as given; no range or sign check happens on the
            // client.
            inValue.Body.supervisorId = supervisorId;
            return ((ManagementService)(this)).BeginGetWallboardsForSupervisor(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorResponse ManagementService.EndGetWallboardsForSupervisor(System.IAsyncResult result) {
            return base.Channel.EndGetWallboardsForSupervisor(result);
        }
        
        /// <summary>
        /// Returns the supervisor's wallboard definitions taken from the response body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition> EndGetWallboardsForSupervisor(System.IAsyncResult result) {
            // The interface cast keeps this from calling itself, since both methods take only an
            // IAsyncResult.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardsForSupervisorResponse retVal = ((ManagementService)(this)).EndGetWallboardsForSupervisor(result);
            return retVal.Body.GetWallboardsForSupervisorResult;
        }
        
        /// <summary>
        /// Unboxes the supervisor id from slot 0 of the array built in
        /// GetWallboardsForSupervisorAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWallboardsForSupervisor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The boxed value must be an int; GetWallboardsForSupervisorAsync only ever boxes its
            // int parameter here.
            int supervisorId = ((int)(inValues[0]));
            return this.BeginGetWallboardsForSupervisor(supervisorId, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned collection as the single result element.
        /// </summary>
        private object[] OnEndGetWallboardsForSupervisor(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition> retVal = this.EndGetWallboardsForSupervisor(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the results array to GetWallboardsForSupervisorCompletedEventArgs for the
        /// subscribed handler.
        /// </summary>
        private void OnGetWallboardsForSupervisorCompleted(object state) {
            if ((this.getWallboardsForSupervisorCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getWallboardsForSupervisorCompletedHandler(this, new GetWallboardsForSupervisorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void GetWallboardsForSupervisorAsync(int supervisorId) {
            this.GetWallboardsForSupervisorAsync(supervisorId, null);
        }
        
        /// <summary>
        /// Lazily creates the three delegates for this operation and starts it through InvokeAsync.
        /// </summary>
        public void GetWallboardsForSupervisorAsync(int supervisorId, object userState) {
            if ((this.onBeginGetWallboardsForSupervisorDelegate == null)) {
                this.onBeginGetWallboardsForSupervisorDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetWallboardsForSupervisor);
            }
            if ((this.onEndGetWallboardsForSupervisorDelegate == null)) {
                this.onEndGetWallboardsForSupervisorDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetWallboardsForSupervisor);
            }
            if ((this.onGetWallboardsForSupervisorCompletedDelegate == null)) {
                this.onGetWallboardsForSupervisorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWallboardsForSupervisorCompleted);
            }
            // Example: GetWallboardsForSupervisorAsync(42) sends a request with supervisorId 42
            // and reports the collection at e.Results[0].
            base.InvokeAsync(this.onBeginGetWallboardsForSupervisorDelegate, new object[] {
                        supervisorId}, this.onEndGetWallboardsForSupervisorDelegate, this.onGetWallboardsForSupervisorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a GetWallboardDefinition request message over base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWallboardDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request whose body carries the wallboard id.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetWallboardDefinition(int wallboardId, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionRequestBody();
            inValue.Body.wallboardId = wallboardId;
            return ((ManagementService)(this)).BeginGetWallboardDefinition(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionResponse ManagementService.EndGetWallboardDefinition(System.IAsyncResult result) {
            return base.Channel.EndGetWallboardDefinition(result);
        }
        
        /// <summary>
        /// Returns the single definition taken from the response body; it is not a collection,
        /// unlike the list operations.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition EndGetWallboardDefinition(System.IAsyncResult result) {
            // The cast reaches the interface End; an unqualified call would recurse into this
            // method.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.GetWallboardDefinitionResponse retVal = ((ManagementService)(this)).EndGetWallboardDefinition(result);
            return retVal.Body.GetWallboardDefinitionResult;
        }
        
        /// <summary>
        /// Unboxes the wallboard id placed at index 0 by GetWallboardDefinitionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetWallboardDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int wallboardId = ((int)(inValues[0]));
            return this.BeginGetWallboardDefinition(wallboardId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the definition as the sole element of the results array.
        /// </summary>
        private object[] OnEndGetWallboardDefinition(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition retVal = this.EndGetWallboardDefinition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the definition, error, cancel flag and user state to the GetWallboardDefinition
        /// handler.
        /// </summary>
        private void OnGetWallboardDefinitionCompleted(object state) {
            if ((this.getWallboardDefinitionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getWallboardDefinitionCompletedHandler(this, new GetWallboardDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void GetWallboardDefinitionAsync(int wallboardId) {
            this.GetWallboardDefinitionAsync(wallboardId, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and starts fetching one wallboard definition.
        /// </summary>
        public void GetWallboardDefinitionAsync(int wallboardId, object userState) {
            if ((this.onBeginGetWallboardDefinitionDelegate == null)) {
                this.onBeginGetWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetWallboardDefinition);
            }
            if ((this.onEndGetWallboardDefinitionDelegate == null)) {
                this.onEndGetWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetWallboardDefinition);
            }
            if ((this.onGetWallboardDefinitionCompletedDelegate == null)) {
                this.onGetWallboardDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWallboardDefinitionCompleted);
            }
            // The id is boxed as the only element, matching the single read in
            // OnBeginGetWallboardDefinition.
            base.InvokeAsync(this.onBeginGetWallboardDefinitionDelegate, new object[] {
                        wallboardId}, this.onEndGetWallboardDefinitionDelegate, this.onGetWallboardDefinitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an UpdateWallboardDefinition request message over base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginUpdateWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWallboardDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the request carrying both the definition and the flag that tells the service
        /// whether to update the XML part.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition, bool updateXMLDefinition, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateWallboardDefinitionRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateWallboardDefinitionRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateWallboardDefinitionRequestBody();
            inValue.Body.wallboardDefinition = wallboardDefinition;
            // Both values go into the same body; the definition object itself is placed there, not
            // copied by this code.
            inValue.Body.updateXMLDefinition = updateXMLDefinition;
            return ((ManagementService)(this)).BeginUpdateWallboardDefinition(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.UpdateWallboardDefinitionResponse ManagementService.EndUpdateWallboardDefinition(System.IAsyncResult result) {
            return base.Channel.EndUpdateWallboardDefinition(result);
        }
        
        /// <summary>
        /// Completes the update and discards the response message, since the operation yields no
        /// value to callers.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private void EndUpdateWallboardDefinition(System.IAsyncResult result) {
            ((ManagementService)(this)).EndUpdateWallboardDefinition(result);
        }
        
        /// <summary>
        /// Reads two arguments, in the order UpdateWallboardDefinitionAsync built the array: the
        /// definition at 0 and the flag at 1.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateWallboardDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A reference-type cast, so a null definition passes through here without error and is
            // sent as null.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition)(inValues[0]));
            // Unboxing to bool needs slot 1 to hold a boxed bool, which the Async method
            // guarantees.
            bool updateXMLDefinition = ((bool)(inValues[1]));
            return this.BeginUpdateWallboardDefinition(wallboardDefinition, updateXMLDefinition, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call so any channel fault is thrown and captured by InvokeAsync as the
        /// completion error.
        /// </summary>
        private object[] OnEndUpdateWallboardDefinition(System.IAsyncResult result) {
            this.EndUpdateWallboardDefinition(result);
            // Null results are fine here because the completed callback never reads e.Results for
            // this operation.
            return null;
        }
        
        /// <summary>
        /// Raises the update handler with only error, cancel and user state, because no result
        /// exists.
        /// </summary>
        private void OnUpdateWallboardDefinitionCompleted(object state) {
            if ((this.updateWallboardDefinitionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateWallboardDefinitionCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void UpdateWallboardDefinitionAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition, bool updateXMLDefinition) {
            this.UpdateWallboardDefinitionAsync(wallboardDefinition, updateXMLDefinition, null);
        }
        
        /// <summary>
        /// Caches the update delegates on first call and starts the update through InvokeAsync.
        /// </summary>
        public void UpdateWallboardDefinitionAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition, bool updateXMLDefinition, object userState) {
            if ((this.onBeginUpdateWallboardDefinitionDelegate == null)) {
                this.onBeginUpdateWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateWallboardDefinition);
            }
            if ((this.onEndUpdateWallboardDefinitionDelegate == null)) {
                this.onEndUpdateWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateWallboardDefinition);
            }
            if ((this.onUpdateWallboardDefinitionCompletedDelegate == null)) {
                this.onUpdateWallboardDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWallboardDefinitionCompleted);
            }
            // The array order, definition then flag, must stay aligned with the indexes read in
            // OnBeginUpdateWallboardDefinition.
            base.InvokeAsync(this.onBeginUpdateWallboardDefinitionDelegate, new object[] {
                        wallboardDefinition,
                        updateXMLDefinition}, this.onEndUpdateWallboardDefinitionDelegate, this.onUpdateWallboardDefinitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a CreateWallboardDefinition request message over base.Channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginCreateWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateWallboardDefinition(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds the create request whose body carries the definition to store.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateWallboardDefinition(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionRequest inValue = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionRequest();
            inValue.Body = new Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionRequestBody();
            inValue.Body.wallboardDefinition = wallboardDefinition;
            return ((ManagementService)(this)).BeginCreateWallboardDefinition(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionResponse ManagementService.EndCreateWallboardDefinition(System.IAsyncResult result) {
            return base.Channel.EndCreateWallboardDefinition(result);
        }
        
        /// <summary>
        /// Returns the definition the service sends back, which is a separate object from the one
        /// passed in.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition EndCreateWallboardDefinition(System.IAsyncResult result) {
            // Cast needed to reach the interface End and avoid recursing into this method.
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.CreateWallboardDefinitionResponse retVal = ((ManagementService)(this)).EndCreateWallboardDefinition(result);
            return retVal.Body.CreateWallboardDefinitionResult;
        }
        
        /// <summary>
        /// Casts slot 0 back to a definition; a null definition passes through and is sent as is.
        /// </summary>
        private System.IAsyncResult OnBeginCreateWallboardDefinition(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition)(inValues[0]));
            return this.BeginCreateWallboardDefinition(wallboardDefinition, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the created definition as element 0 for the completed args.
        /// </summary>
        private object[] OnEndCreateWallboardDefinition(System.IAsyncResult result) {
            Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition retVal = this.EndCreateWallboardDefinition(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the created definition to the CreateWallboardDefinition handler through its
        /// completed args.
        /// </summary>
        private void OnCreateWallboardDefinitionCompleted(object state) {
            if ((this.createWallboardDefinitionCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.createWallboardDefinitionCompletedHandler(this, new CreateWallboardDefinitionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void CreateWallboardDefinitionAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition) {
            this.CreateWallboardDefinitionAsync(wallboardDefinition, null);
        }
        
        /// <summary>
        /// Caches the create delegates on first use and starts the create call.
        /// </summary>
        public void CreateWallboardDefinitionAsync(Galdevia.SBCC.Foundation.ServiceAgents.managementService.WallboardDefinition wallboardDefinition, object userState) {
            if ((this.onBeginCreateWallboardDefinitionDelegate == null)) {
                this.onBeginCreateWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateWallboardDefinition);
            }
            if ((this.onEndCreateWallboardDefinitionDelegate == null)) {
                this.onEndCreateWallboardDefinitionDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateWallboardDefinition);
            }
            if ((this.onCreateWallboardDefinitionCompletedDelegate == null)) {
                this.onCreateWallboardDefinitionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateWallboardDefinitionCompleted);
            }
            // The definition is the only argument, so the array has one element.
            base.InvokeAsync(this.onBeginCreateWallboardDefinitionDelegate, new object[] {
                        wallboardDefinition}, this.onEndCreateWallboardDefinitionDelegate, this.onCreateWallboardDefinitionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike most operations here, this one passes the bare id to the channel with no request
        /// message wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginIsWallboardLocked(int wallboardId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsWallboardLocked(wallboardId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the lock flag straight from the channel; faults raised by the service surface
        /// when End runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ManagementService.EndIsWallboardLocked(System.IAsyncResult result) {
            return base.Channel.EndIsWallboardLocked(result);
        }
        
        /// <summary>
        /// Unboxes the id and calls the interface Begin directly, since no private wrapping
        /// overload exists for this operation.
        /// </summary>
        private System.IAsyncResult OnBeginIsWallboardLocked(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int wallboardId = ((int)(inValues[0]));
            // The interface cast is required because the Begin implementation is explicit and not
            // reachable by name on the class.
            return ((ManagementService)(this)).BeginIsWallboardLocked(wallboardId, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the lock flag into the results array; the value is read from e.Results[0].
        /// </summary>
        private object[] OnEndIsWallboardLocked(System.IAsyncResult result) {
            bool retVal = ((ManagementService)(this)).EndIsWallboardLocked(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the IsWallboardLocked handler with the boxed flag in the results.
        /// </summary>
        private void OnIsWallboardLockedCompleted(object state) {
            if ((this.isWallboardLockedCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.isWallboardLockedCompletedHandler(this, new IsWallboardLockedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without user state.
        /// </summary>
        public void IsWallboardLockedAsync(int wallboardId) {
            this.IsWallboardLockedAsync(wallboardId, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and starts the lock check.
        /// </summary>
        public void IsWallboardLockedAsync(int wallboardId, object userState) {
            if ((this.onBeginIsWallboardLockedDelegate == null)) {
                this.onBeginIsWallboardLockedDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginIsWallboardLocked);
            }
            if ((this.onEndIsWallboardLockedDelegate == null)) {
                this.onEndIsWallboardLockedDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndIsWallboardLocked);
            }
            if ((this.onIsWallboardLockedCompletedDelegate == null)) {
                this.onIsWallboardLockedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsWallboardLockedCompleted);
            }
            // Example: IsWallboardLockedAsync(7) sends id 7, and a true reply arrives as a boxed
            // true at e.Results[0].
            base.InvokeAsync(this.onBeginIsWallboardLockedDelegate, new object[] {
                        wallboardId}, this.onEndIsWallboardLockedDelegate, this.onIsWallboardLockedCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the keep-alive for one wallboard id directly over the channel, with no request
        /// message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginWallboardKeepAlive(int wallboardId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginWallboardKeepAlive(wallboardId, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the keep-alive; the operation returns nothing, and faults are thrown from
        /// here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void ManagementService.EndWallboardKeepAlive(System.IAsyncResult result) {
            base.Channel.EndWallboardKeepAlive(result);
        }
        
        /// <summary>
        /// Unboxes the id placed at slot 0 and starts the keep-alive through the interface member.
        /// </summary>
        private System.IAsyncResult OnBeginWallboardKeepAlive(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int wallboardId = ((int)(inValues[0]));
            return ((ManagementService)(this)).BeginWallboardKeepAlive(wallboardId, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call so a fault becomes the completion error captured by InvokeAsync.
        /// </summary>
        private object[] OnEndWallboardKeepAlive(System.IAsyncResult result) {
            ((ManagementService)(this)).EndWallboardKeepAlive(result);
            // No results exist, and the completed callback does not read them.
            return null;
        }
        
        /// <summary>
        /// Raises the keep-alive handler with error, cancel flag and user state only.
        /// </summary>
        private void OnWallboardKeepAliveCompleted(object state) {
            if ((this.wallboardKeepAliveCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.wallboardKeepAliveCompletedHandler(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends a keep-alive for the given wallboard with no user state, so the handler cannot
        /// tell which keep-alive call finished.
        /// </summary>
        public void WallboardKeepAliveAsync(int wallboardId) {
            this.WallboardKeepAliveAsync(wallboardId, null);
        }
    }
}
