/*
 * Starts management-service operations from the client side without blocking the caller, and
 * reports each result through a completed event. The operations cover supervisor view settings,
 * hunt group view entries and stat lookup view entries. Each operation follows one chain. The
 * public XAsync method packs its arguments into an object array and passes three lazily created
 * delegates to ClientBase.InvokeAsync. OnBeginX unpacks the array and calls the private BeginX,
 * which builds the request message and sends it over the channel. When the call finishes, OnEndX
 * and EndX unwrap the response, and OnXCompleted raises the typed completed event.
 */
#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    
    /// <summary>
    /// This class was generated automatically by the
    /// ServiceModel Metadata Utility.
    /// Version 4.0.0.0
    /// </summary>
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        
        /// <summary>
        /// Starts the supervisor view settings request for one view id. It returns at once, and the
        /// outcome arrives later through the completed delegate. userState is handed back unchanged
        /// in the event args, so a caller can tell overlapping requests apart.
        /// </summary>
        public void GetSupervisorViewSettingsAsync(int viewId, object userState) {
            // Each delegate field is created on the first call and reused on later calls on the
            // same client instance, so repeated calls do not allocate new delegates.
            if ((this.onBeginGetSupervisorViewSettingsDelegate == null)) {
                this.onBeginGetSupervisorViewSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetSupervisorViewSettings);
            }
            if ((this.onEndGetSupervisorViewSettingsDelegate == null)) {
                this.onEndGetSupervisorViewSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetSupervisorViewSettings);
            }
            if ((this.onGetSupervisorViewSettingsCompletedDelegate == null)) {
                this.onGetSupervisorViewSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSupervisorViewSettingsCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, calls the end delegate when
            // the channel completes, then posts the completed callback with the results, error,
            // cancel flag and userState.
            base.InvokeAsync(this.onBeginGetSupervisorViewSettingsDelegate, new object[] {
                        viewId}, this.onEndGetSupervisorViewSettingsDelegate, this.onGetSupervisorViewSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that takes the full request message and forwards it to the
        /// channel proxy. It does no wrapping or checking of its own.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateSupervisorViewSettings(UpdateSupervisorViewSettingsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateSupervisorViewSettings(request, callback, asyncState);
        }
        
        /// <summary>
        /// Builds a request whose Body carries the ViewSettings object as given. Passing null is
        /// not checked here, so it goes out in the body as is.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateSupervisorViewSettings(ViewSettings viewSettings, System.AsyncCallback callback, object asyncState) {
            UpdateSupervisorViewSettingsRequest inValue = new UpdateSupervisorViewSettingsRequest();
            inValue.Body = new UpdateSupervisorViewSettingsRequestBody();
            inValue.Body.viewSettings = viewSettings;
            // The cast to the interface is required because the message-based Begin member is
            // implemented explicitly. Without the cast, this call could not reach that member,
            // since the private overload takes different parameters.
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateSupervisorViewSettings(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call and returns the whole response message. Any fault raised by
        /// the channel surfaces from this call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSupervisorViewSettingsResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateSupervisorViewSettings(System.IAsyncResult result) {
            return base.Channel.EndUpdateSupervisorViewSettings(result);
        }
        
        /// <summary>
        /// Unwraps the response message so that callers get only the SupervisorViewResponse result.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private SupervisorViewResponse EndUpdateSupervisorViewSettings(System.IAsyncResult result) {
            UpdateSupervisorViewSettingsResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateSupervisorViewSettings(result);
            // Reads the result from Body. If the body is missing, this throws, and InvokeAsync
            // then reports that exception as the Error of the completed event instead of a result.
            return retVal.Body.UpdateSupervisorViewSettingsResult;
        }
        
        /// <summary>
        /// Unpacks the argument array built in UpdateSupervisorViewSettingsAsync. Index 0 must hold
        /// the ViewSettings value, because the cast depends on that position.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateSupervisorViewSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ViewSettings viewSettings = ((ViewSettings)(inValues[0]));
            return this.BeginUpdateSupervisorViewSettings(viewSettings, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single result into a one-element array. InvokeAsync keeps that array as the
        /// Results of its completion args, so the result sits at index 0.
        /// </summary>
        private object[] OnEndUpdateSupervisorViewSettings(System.IAsyncResult result) {
            SupervisorViewResponse retVal = this.EndUpdateSupervisorViewSettings(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises the completed event only when a handler is attached. With no subscriber, the
        /// result or error is dropped silently.
        /// </summary>
        private void OnUpdateSupervisorViewSettingsCompleted(object state) {
            if ((this.updateSupervisorViewSettingsCompleted != null)) {
                // state is always the InvokeAsyncCompletedEventArgs that InvokeAsync posts, so the
                // cast holds for callbacks registered through this class.
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateSupervisorViewSettingsCompleted(this, new UpdateSupervisorViewSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with no userState. It passes null, so the completed handler cannot tell this
        /// call apart from other calls that also passed null.
        /// </summary>
        public void UpdateSupervisorViewSettingsAsync(ViewSettings viewSettings) {
            this.UpdateSupervisorViewSettingsAsync(viewSettings, null);
        }
        
        /// <summary>
        /// Starts the update of supervisor view settings. The same lazy delegate setup and
        /// InvokeAsync hand-off are used by every operation here.
        /// </summary>
        public void UpdateSupervisorViewSettingsAsync(ViewSettings viewSettings, object userState) {
            if ((this.onBeginUpdateSupervisorViewSettingsDelegate == null)) {
                this.onBeginUpdateSupervisorViewSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateSupervisorViewSettings);
            }
            if ((this.onEndUpdateSupervisorViewSettingsDelegate == null)) {
                this.onEndUpdateSupervisorViewSettingsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateSupervisorViewSettings);
            }
            if ((this.onUpdateSupervisorViewSettingsCompletedDelegate == null)) {
                this.onUpdateSupervisorViewSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateSupervisorViewSettingsCompleted);
            }
            // The array holds one element, and OnBeginUpdateSupervisorViewSettings reads it back
            // at index 0.
            base.InvokeAsync(this.onBeginUpdateSupervisorViewSettingsDelegate, new object[] {
                        viewSettings}, this.onEndUpdateSupervisorViewSettingsDelegate, this.onUpdateSupervisorViewSettingsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the prepared hunt group view creation message straight to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginCreateHuntGroupView(CreateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateHuntGroupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies the three integers into the request body under the matching field names. No range
        /// or existence check is made here, so the service decides whether the ids are valid.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateHuntGroupView(int viewId, int huntGroupId, int sortOrder, System.AsyncCallback callback, object asyncState) {
            CreateHuntGroupViewRequest inValue = new CreateHuntGroupViewRequest();
            inValue.Body = new CreateHuntGroupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.huntGroupId = huntGroupId;
            inValue.Body.sortOrder = sortOrder;
            // Goes through the interface cast to reach the explicitly implemented message-based
            // Begin member.
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginCreateHuntGroupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateHuntGroupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndCreateHuntGroupView(System.IAsyncResult result) {
            return base.Channel.EndCreateHuntGroupView(result);
        }
        
        /// <summary>
        /// Returns the ServiceResponseBase carried in the response body. Whether the service call
        /// succeeded is read from that object, not from an exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndCreateHuntGroupView(System.IAsyncResult result) {
            CreateHuntGroupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndCreateHuntGroupView(result);
            return retVal.Body.CreateHuntGroupViewResult;
        }
        
        /// <summary>
        /// Unpacks by position. For example, CreateHuntGroupViewAsync(5, 12, 3) stores {5, 12, 3},
        /// which gives viewId 5, huntGroupId 12 and sortOrder 3. Reordering the array in the public
        /// method without changing this method would swap the values silently.
        /// </summary>
        private System.IAsyncResult OnBeginCreateHuntGroupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int huntGroupId = ((int)(inValues[1]));
            int sortOrder = ((int)(inValues[2]));
            return this.BeginCreateHuntGroupView(viewId, huntGroupId, sortOrder, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the single ServiceResponseBase into a one-element array, which becomes Results in
        /// the completion args.
        /// </summary>
        private object[] OnEndCreateHuntGroupView(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndCreateHuntGroupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Turns the generic completion args into CreateHuntGroupViewCompletedEventArgs. Results,
        /// Error, Cancelled and UserState are passed through unchanged.
        /// </summary>
        private void OnCreateHuntGroupViewCompleted(object state) {
            if ((this.createHuntGroupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.createHuntGroupViewCompleted(this, new CreateHuntGroupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null userState.
        /// </summary>
        public void CreateHuntGroupViewAsync(int viewId, int huntGroupId, int sortOrder) {
            this.CreateHuntGroupViewAsync(viewId, huntGroupId, sortOrder, null);
        }
        
        /// <summary>
        /// Starts creating a hunt group view entry. The order of the three values in the array must
        /// match the indices read in OnBeginCreateHuntGroupView.
        /// </summary>
        public void CreateHuntGroupViewAsync(int viewId, int huntGroupId, int sortOrder, object userState) {
            if ((this.onBeginCreateHuntGroupViewDelegate == null)) {
                this.onBeginCreateHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateHuntGroupView);
            }
            if ((this.onEndCreateHuntGroupViewDelegate == null)) {
                this.onEndCreateHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateHuntGroupView);
            }
            if ((this.onCreateHuntGroupViewCompletedDelegate == null)) {
                this.onCreateHuntGroupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateHuntGroupViewCompleted);
            }
            // The boxed ints are unboxed with (int) casts on the begin side, so they must stay int
            // and not another numeric type.
            base.InvokeAsync(this.onBeginCreateHuntGroupViewDelegate, new object[] {
                        viewId,
                        huntGroupId,
                        sortOrder}, this.onEndCreateHuntGroupViewDelegate, this.onCreateHuntGroupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the hunt group view update message to the channel unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateHuntGroupView(UpdateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHuntGroupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the same fields as the create request, but builds an UpdateHuntGroupViewRequest,
        /// so the service treats it as a change to an existing entry.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateHuntGroupView(int viewId, int huntGroupId, int sortOrder, System.AsyncCallback callback, object asyncState) {
            UpdateHuntGroupViewRequest inValue = new UpdateHuntGroupViewRequest();
            inValue.Body = new UpdateHuntGroupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.huntGroupId = huntGroupId;
            inValue.Body.sortOrder = sortOrder;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateHuntGroupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateHuntGroupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateHuntGroupView(System.IAsyncResult result) {
            return base.Channel.EndUpdateHuntGroupView(result);
        }
        
        /// <summary>
        /// Unwraps the update result from the response body. An empty body throws here and is
        /// reported as the completion Error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndUpdateHuntGroupView(System.IAsyncResult result) {
            UpdateHuntGroupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateHuntGroupView(result);
            return retVal.Body.UpdateHuntGroupViewResult;
        }
        
        /// <summary>
        /// Reads the three boxed ints in the order viewId, huntGroupId, sortOrder, matching the
        /// array in UpdateHuntGroupViewAsync.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateHuntGroupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int huntGroupId = ((int)(inValues[1]));
            int sortOrder = ((int)(inValues[2]));
            return this.BeginUpdateHuntGroupView(viewId, huntGroupId, sortOrder, callback, asyncState);
        }
        
        private object[] OnEndUpdateHuntGroupView(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndUpdateHuntGroupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises updateHuntGroupViewCompleted only when it has a handler. Otherwise the completion
        /// is ignored.
        /// </summary>
        private void OnUpdateHuntGroupViewCompleted(object state) {
            if ((this.updateHuntGroupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateHuntGroupViewCompleted(this, new UpdateHuntGroupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState. It delegates with null.
        /// </summary>
        public void UpdateHuntGroupViewAsync(int viewId, int huntGroupId, int sortOrder) {
            this.UpdateHuntGroupViewAsync(viewId, huntGroupId, sortOrder, null);
        }
        
        /// <summary>
        /// Starts the hunt group view update. The delegates are created once and then reused.
        /// </summary>
        public void UpdateHuntGroupViewAsync(int viewId, int huntGroupId, int sortOrder, object userState) {
            if ((this.onBeginUpdateHuntGroupViewDelegate == null)) {
                this.onBeginUpdateHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateHuntGroupView);
            }
            if ((this.onEndUpdateHuntGroupViewDelegate == null)) {
                this.onEndUpdateHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateHuntGroupView);
            }
            if ((this.onUpdateHuntGroupViewCompletedDelegate == null)) {
                this.onUpdateHuntGroupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateHuntGroupViewCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateHuntGroupViewDelegate, new object[] {
                        viewId,
                        huntGroupId,
                        sortOrder}, this.onEndUpdateHuntGroupViewDelegate, this.onUpdateHuntGroupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the delete message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginDeleteHuntGroupView(DeleteHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteHuntGroupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// The delete request carries only viewId and huntGroupId and no sort order, so one entry
        /// is identified by that pair alone.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteHuntGroupView(int viewId, int huntGroupId, System.AsyncCallback callback, object asyncState) {
            DeleteHuntGroupViewRequest inValue = new DeleteHuntGroupViewRequest();
            inValue.Body = new DeleteHuntGroupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.huntGroupId = huntGroupId;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginDeleteHuntGroupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteHuntGroupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndDeleteHuntGroupView(System.IAsyncResult result) {
            return base.Channel.EndDeleteHuntGroupView(result);
        }
        
        /// <summary>
        /// Returns the ServiceResponseBase from the delete response body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndDeleteHuntGroupView(System.IAsyncResult result) {
            DeleteHuntGroupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndDeleteHuntGroupView(result);
            return retVal.Body.DeleteHuntGroupViewResult;
        }
        
        /// <summary>
        /// Expects a two-element array, with viewId at index 0 and huntGroupId at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteHuntGroupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int huntGroupId = ((int)(inValues[1]));
            return this.BeginDeleteHuntGroupView(viewId, huntGroupId, callback, asyncState);
        }
        
        private object[] OnEndDeleteHuntGroupView(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndDeleteHuntGroupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the completion in DeleteHuntGroupViewCompletedEventArgs and raises the event, if
        /// one is attached.
        /// </summary>
        private void OnDeleteHuntGroupViewCompleted(object state) {
            if ((this.deleteHuntGroupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteHuntGroupViewCompleted(this, new DeleteHuntGroupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the delete with a null userState.
        /// </summary>
        public void DeleteHuntGroupViewAsync(int viewId, int huntGroupId) {
            this.DeleteHuntGroupViewAsync(viewId, huntGroupId, null);
        }
        
        /// <summary>
        /// Starts deleting a hunt group view entry. The argument array has two elements, to match
        /// OnBeginDeleteHuntGroupView.
        /// </summary>
        public void DeleteHuntGroupViewAsync(int viewId, int huntGroupId, object userState) {
            if ((this.onBeginDeleteHuntGroupViewDelegate == null)) {
                this.onBeginDeleteHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginDeleteHuntGroupView);
            }
            if ((this.onEndDeleteHuntGroupViewDelegate == null)) {
                this.onEndDeleteHuntGroupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndDeleteHuntGroupView);
            }
            if ((this.onDeleteHuntGroupViewCompletedDelegate == null)) {
                this.onDeleteHuntGroupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteHuntGroupViewCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteHuntGroupViewDelegate, new object[] {
                        viewId,
                        huntGroupId}, this.onEndDeleteHuntGroupViewDelegate, this.onDeleteHuntGroupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the stat lookup query message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginGetStatLookupView(GetStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStatLookupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// The request pairs viewId with viewComponent. Both go to the service as plain integers,
        /// and their meaning is decided on the service side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStatLookupView(int viewId, int viewComponent, System.AsyncCallback callback, object asyncState) {
            GetStatLookupViewRequest inValue = new GetStatLookupViewRequest();
            inValue.Body = new GetStatLookupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.viewComponent = viewComponent;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginGetStatLookupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatLookupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndGetStatLookupView(System.IAsyncResult result) {
            return base.Channel.EndGetStatLookupView(result);
        }
        
        /// <summary>
        /// Unlike the other End methods, this one returns a collection of StatLookup entries
        /// instead of a ServiceResponseBase. The collection is handed on as the body provides it,
        /// without copying or filtering.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<StatLookup> EndGetStatLookupView(System.IAsyncResult result) {
            GetStatLookupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndGetStatLookupView(result);
            return retVal.Body.GetStatLookupViewResult;
        }
        
        /// <summary>
        /// Reads viewId from index 0 and viewComponent from index 1 of the array built in
        /// GetStatLookupViewAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetStatLookupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int viewComponent = ((int)(inValues[1]));
            return this.BeginGetStatLookupView(viewId, viewComponent, callback, asyncState);
        }
        
        /// <summary>
        /// The whole collection becomes the single element of the results array. Handlers therefore
        /// receive one object, not one entry per StatLookup.
        /// </summary>
        private object[] OnEndGetStatLookupView(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<StatLookup> retVal = this.EndGetStatLookupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises getStatLookupViewCompleted with typed args. Nothing happens when no handler is
        /// attached.
        /// </summary>
        private void OnGetStatLookupViewCompleted(object state) {
            if ((this.getStatLookupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getStatLookupViewCompleted(this, new GetStatLookupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the stat lookup query with a null userState.
        /// </summary>
        public void GetStatLookupViewAsync(int viewId, int viewComponent) {
            this.GetStatLookupViewAsync(viewId, viewComponent, null);
        }
        
        /// <summary>
        /// Starts fetching stat lookup entries for one view and component. The results come back
        /// through getStatLookupViewCompleted.
        /// </summary>
        public void GetStatLookupViewAsync(int viewId, int viewComponent, object userState) {
            if ((this.onBeginGetStatLookupViewDelegate == null)) {
                this.onBeginGetStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetStatLookupView);
            }
            if ((this.onEndGetStatLookupViewDelegate == null)) {
                this.onEndGetStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetStatLookupView);
            }
            if ((this.onGetStatLookupViewCompletedDelegate == null)) {
                this.onGetStatLookupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStatLookupViewCompleted);
            }
            base.InvokeAsync(this.onBeginGetStatLookupViewDelegate, new object[] {
                        viewId,
                        viewComponent}, this.onEndGetStatLookupViewDelegate, this.onGetStatLookupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the stat lookup creation message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginCreateStatLookupView(CreateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateStatLookupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// Copies four integers into the request body: view, component, stat and sort order. These
        /// are the most fields of any request here, and they are easy to mix up.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder, System.AsyncCallback callback, object asyncState) {
            CreateStatLookupViewRequest inValue = new CreateStatLookupViewRequest();
            inValue.Body = new CreateStatLookupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.viewComponent = viewComponent;
            inValue.Body.statId = statId;
            inValue.Body.sortOrder = sortOrder;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginCreateStatLookupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStatLookupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndCreateStatLookupView(System.IAsyncResult result) {
            return base.Channel.EndCreateStatLookupView(result);
        }
        
        /// <summary>
        /// Returns the ServiceResponseBase from the creation response body.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndCreateStatLookupView(System.IAsyncResult result) {
            CreateStatLookupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndCreateStatLookupView(result);
            return retVal.Body.CreateStatLookupViewResult;
        }
        
        /// <summary>
        /// Unpacks four values by position. For example, CreateStatLookupViewAsync(7, 2, 40, 1)
        /// stores {7, 2, 40, 1}, which gives viewId 7, viewComponent 2, statId 40 and sortOrder 1.
        /// A mismatch in order would still compile and would send wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginCreateStatLookupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int viewComponent = ((int)(inValues[1]));
            int statId = ((int)(inValues[2]));
            int sortOrder = ((int)(inValues[3]));
            return this.BeginCreateStatLookupView(viewId, viewComponent, statId, sortOrder, callback, asyncState);
        }
        
        private object[] OnEndCreateStatLookupView(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndCreateStatLookupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds CreateStatLookupViewCompletedEventArgs from the generic args and raises the event
        /// when it has a handler.
        /// </summary>
        private void OnCreateStatLookupViewCompleted(object state) {
            if ((this.createStatLookupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.createStatLookupViewCompleted(this, new CreateStatLookupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void CreateStatLookupViewAsync(int viewId, int viewComponent, int statId, int sortOrder) {
            this.CreateStatLookupViewAsync(viewId, viewComponent, statId, sortOrder, null);
        }
        
        /// <summary>
        /// Starts creating a stat lookup entry. The array order viewId, viewComponent, statId,
        /// sortOrder is the contract with OnBeginCreateStatLookupView.
        /// </summary>
        public void CreateStatLookupViewAsync(int viewId, int viewComponent, int statId, int sortOrder, object userState) {
            if ((this.onBeginCreateStatLookupViewDelegate == null)) {
                this.onBeginCreateStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateStatLookupView);
            }
            if ((this.onEndCreateStatLookupViewDelegate == null)) {
                this.onEndCreateStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateStatLookupView);
            }
            if ((this.onCreateStatLookupViewCompletedDelegate == null)) {
                this.onCreateStatLookupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateStatLookupViewCompleted);
            }
            base.InvokeAsync(this.onBeginCreateStatLookupViewDelegate, new object[] {
                        viewId,
                        viewComponent,
                        statId,
                        sortOrder}, this.onEndCreateStatLookupViewDelegate, this.onCreateStatLookupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the stat lookup update message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.BeginUpdateStatLookupView(UpdateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateStatLookupView(request, callback, asyncState);
        }
        
        /// <summary>
        /// Has the same four fields as the creation request, but builds UpdateStatLookupViewRequest
        /// so that the service updates an existing entry.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder, System.AsyncCallback callback, object asyncState) {
            UpdateStatLookupViewRequest inValue = new UpdateStatLookupViewRequest();
            inValue.Body = new UpdateStatLookupViewRequestBody();
            inValue.Body.viewId = viewId;
            inValue.Body.viewComponent = viewComponent;
            inValue.Body.statId = statId;
            inValue.Body.sortOrder = sortOrder;
            return ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).BeginUpdateStatLookupView(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateStatLookupViewResponse Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService.EndUpdateStatLookupView(System.IAsyncResult result) {
            return base.Channel.EndUpdateStatLookupView(result);
        }
        
        /// <summary>
        /// Unwraps the update result from the response body. An exception here becomes the Error of
        /// the completed event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndUpdateStatLookupView(System.IAsyncResult result) {
            UpdateStatLookupViewResponse retVal = ((Galdevia.SBCC.Foundation.ServiceAgents.managementService.ManagementService)(this)).EndUpdateStatLookupView(result);
            return retVal.Body.UpdateStatLookupViewResult;
        }
        
        /// <summary>
        /// Reads the four boxed ints in the same order that UpdateStatLookupViewAsync puts them in.
        /// </summary>
        private System.IAsyncResult OnBeginUpdateStatLookupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int viewId = ((int)(inValues[0]));
            int viewComponent = ((int)(inValues[1]));
            int statId = ((int)(inValues[2]));
            int sortOrder = ((int)(inValues[3]));
            return this.BeginUpdateStatLookupView(viewId, viewComponent, statId, sortOrder, callback, asyncState);
        }
        
        private object[] OnEndUpdateStatLookupView(System.IAsyncResult result) {
            ServiceResponseBase retVal = this.EndUpdateStatLookupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises updateStatLookupViewCompleted only when a handler is attached.
        /// </summary>
        private void OnUpdateStatLookupViewCompleted(object state) {
            if ((this.updateStatLookupViewCompleted != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateStatLookupViewCompleted(this, new UpdateStatLookupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the stat lookup update with a null userState.
        /// </summary>
        public void UpdateStatLookupViewAsync(int viewId, int viewComponent, int statId, int sortOrder) {
            this.UpdateStatLookupViewAsync(viewId, viewComponent, statId, sortOrder, null);
        }
        
        /// <summary>
        /// Starts the stat lookup update. The delegates are created on first use, and the four
        /// values are passed to InvokeAsync in positional order.
        /// </summary>
        public void UpdateStatLookupViewAsync(int viewId, int viewComponent, int statId, int sortOrder, object userState) {
            if ((this.onBeginUpdateStatLookupViewDelegate == null)) {
                this.onBeginUpdateStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateStatLookupView);
            }
            if ((this.onEndUpdateStatLookupViewDelegate == null)) {
                this.onEndUpdateStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateStatLookupView);
            }
            if ((this.onUpdateStatLookupViewCompletedDelegate == null)) {
                this.onUpdateStatLookupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateStatLookupViewCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateStatLookupViewDelegate, new object[] {
                        viewId,
                        viewComponent,
                        statId,
                        sortOrder}, this.onEndUpdateStatLookupViewDelegate, this.onUpdateStatLookupViewCompletedDelegate, userState);
        }
    }
}
#pragma warning restore 1591
