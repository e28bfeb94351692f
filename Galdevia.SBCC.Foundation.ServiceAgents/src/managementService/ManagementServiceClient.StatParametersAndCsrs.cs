/*
 * Wraps nine management-service operations as event-based asynchronous calls over the channel's
 * Begin/End pairs: deleting a stat lookup view, fetching the stat lookup list, creating, updating
 * and fetching stat parameters, listing all CSRs and queue CSRs, fetching the CSRs in a hunt
 * group, and starting the hunt-groups-for-CSR request. Each operation has three delegate fields,
 * created on first use, and one completed-handler field. These are the instance state these
 * methods read and write. Operations with arguments pass them by position in an object array, and
 * the parameterless ones pass null in its place. For any one call, InvokeAsync runs the begin step
 * first, the end step after the channel completes, and the posted completion step last.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Every operation here follows one chain. The public XxxAsync method queues OnBeginXxx and
        /// OnEndXxx through ClientBase.InvokeAsync. A private overload packs the arguments into the
        /// request message. The explicit interface member forwards that message to base.Channel.
        /// The result then comes back through OnXxxCompleted as an event.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginDeleteStatLookupView(DeleteStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
            // callback and asyncState are whatever InvokeAsync supplied through
            // OnBeginDeleteStatLookupView, so the channel signals ClientBase when the call
            // finishes and ClientBase then runs the end step.
            return base.Channel.BeginDeleteStatLookupView(request, callback, asyncState);
        }

        /// <summary>
        /// Packs the three ids into the wrapped request. Each value goes into the body field of the
        /// same name, and this overload is the only place where they are mapped.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginDeleteStatLookupView(int viewId, int viewComponent, int statId, System.AsyncCallback callback, object asyncState) {
            // The body is created and then filled field by field, so a field added to the request
            // body stays unset unless it is assigned here.
            DeleteStatLookupViewRequest inValue = new DeleteStatLookupViewRequest();
            // The body has to be in place before the three field assignments below, because each
            // of them writes through inValue.Body.
            inValue.Body = new DeleteStatLookupViewRequestBody();
            // The ids are copied exactly as given, with no range or sign check, so zero or
            // negative values reach the service unchanged.
            inValue.Body.viewId = viewId;
            inValue.Body.viewComponent = viewComponent;
            inValue.Body.statId = statId;
            // Explicit interface members can only be called through the interface type. The cast
            // is needed to reach the channel-forwarding member rather than this private overload.
            return ((ManagementService)(this)).BeginDeleteStatLookupView(inValue, callback, asyncState);
        }

        /// <summary>
        /// EditorBrowsableState.Advanced hides the member from default IntelliSense lists. It does
        /// not affect calling or visibility, so the member stays part of the ManagementService
        /// contract.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteStatLookupViewResponse ManagementService.EndDeleteStatLookupView(System.IAsyncResult result) {
            // End on the channel rethrows any fault or communication error from the call.
            // InvokeAsync catches it and hands it to the completed callback as Error, not as a
            // result.
            return base.Channel.EndDeleteStatLookupView(result);
        }
        
        /// <summary>
        /// Unwraps the response so callers see only the inner ServiceResponseBase, not the message
        /// wrapper.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndDeleteStatLookupView(System.IAsyncResult result) {
            // The interface cast is required because this private method has the same name and
            // parameter list. An unqualified call here would bind to itself and recurse until the
            // stack overflows.
            DeleteStatLookupViewResponse retVal = ((ManagementService)(this)).EndDeleteStatLookupView(result);
            // A response without a body makes this line throw. Because it runs inside
            // InvokeAsync's end step, the exception reaches handlers as the Error of the completed
            // event.
            return retVal.Body.DeleteStatLookupViewResult;
        }
        
        /// <summary>
        /// inValues is the array built in DeleteStatLookupViewAsync. Indices 0, 1 and 2 must stay
        /// in the same order as that array. All three values are int, so a mismatch would swap ids
        /// silently instead of failing.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteStatLookupView(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing needs the stored value to be exactly an int. A boxed long or short here
            // throws InvalidCastException.
            int viewId = ((int)(inValues[0]));
            int viewComponent = ((int)(inValues[1]));
            int statId = ((int)(inValues[2]));
            // callback and asyncState are passed through unchanged, so the IAsyncResult returned
            // here is the one ClientBase later hands to OnEndDeleteStatLookupView.
            return this.BeginDeleteStatLookupView(viewId, viewComponent, statId, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync reports results as object[], so the single result is wrapped in a
        /// one-element array. The completed event args receive it as the only element of e.Results.
        /// </summary>
        private object[] OnEndDeleteStatLookupView(System.IAsyncResult result) {
            // The ServiceResponseBase is wrapped exactly as the body carried it, even when it is
            // null, so the completed event can carry a null result with no Error set.
            ServiceResponseBase retVal = this.EndDeleteStatLookupView(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback to the synchronization context captured when the call
        /// started. A call started on the UI thread therefore raises its event on the UI thread.
        /// </summary>
        private void OnDeleteStatLookupViewCompleted(object state) {
            // With no subscriber the outcome is dropped without notice, including any error.
            if ((this.deleteStatLookupViewCompleted != null)) {
                // state is always the InvokeAsyncCompletedEventArgs that ClientBase builds for
                // this callback.
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Error and Cancelled are passed on unchanged, so handlers need to check Error
                // before using the result.
                this.deleteStatLookupViewCompleted(this, new DeleteStatLookupViewCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Use the other overload when several calls are in flight and
        /// their completions must be told apart.
        /// </summary>
        public void DeleteStatLookupViewAsync(int viewId, int viewComponent, int statId) {
            this.DeleteStatLookupViewAsync(viewId, viewComponent, statId, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and cached on the instance. They hold no
        /// per-call data, so overlapping calls can share them. Per-call values travel only in the
        /// argument array and userState.
        /// </summary>
        public void DeleteStatLookupViewAsync(int viewId, int viewComponent, int statId, object userState) {
            // Each null check is true only on the first call for this instance. Every later call,
            // including one started while an earlier call is still pending, reuses the same
            // delegate objects.
            if ((this.onBeginDeleteStatLookupViewDelegate == null)) {
                this.onBeginDeleteStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginDeleteStatLookupView);
            }
            if ((this.onEndDeleteStatLookupViewDelegate == null)) {
                this.onEndDeleteStatLookupViewDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndDeleteStatLookupView);
            }
            if ((this.onDeleteStatLookupViewCompletedDelegate == null)) {
                this.onDeleteStatLookupViewCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteStatLookupViewCompleted);
            }
            // The order viewId, viewComponent, statId in this array fixes the indices read back in
            // OnBeginDeleteStatLookupView.
            base.InvokeAsync(this.onBeginDeleteStatLookupViewDelegate, new object[] {
                        viewId,
                        viewComponent,
                        statId}, this.onEndDeleteStatLookupViewDelegate, this.onDeleteStatLookupViewCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is the first half of the GetStatLookup chain. The request arrives already built by
        /// the private overload, and this member only forwards it to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetStatLookup(GetStatLookupRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStatLookup(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStatLookup(System.AsyncCallback callback, object asyncState) {
            // The operation takes no arguments, yet an empty body object is still attached so the
            // request carries one.
            GetStatLookupRequest inValue = new GetStatLookupRequest();
            inValue.Body = new GetStatLookupRequestBody();
            // The interface cast selects the channel-forwarding member and not the private
            // overload, which has a different parameter list.
            return ((ManagementService)(this)).BeginGetStatLookup(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatLookupResponse ManagementService.EndGetStatLookup(System.IAsyncResult result) {
            // Faults and communication errors from the channel surface here as exceptions.
            // ClientBase routes them to Error in the completed event.
            return base.Channel.EndGetStatLookup(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<StatLookup> EndGetStatLookup(System.IAsyncResult result) {
            // The cast avoids binding to the private EndGetStatLookup, which takes the same
            // IAsyncResult parameter and would call itself.
            GetStatLookupResponse retVal = ((ManagementService)(this)).EndGetStatLookup(result);
            // The collection reference from the response body is returned as is.
            // ObservableCollection lets a bound list react to later additions or removals made by
            // the receiver.
            return retVal.Body.GetStatLookupResult;
        }
        
        /// <summary>
        /// inValues is null here because GetStatLookupAsync passes no argument array, so it must
        /// not be indexed.
        /// </summary>
        private System.IAsyncResult OnBeginGetStatLookup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Only callback and asyncState are used, so passing null for inValues is harmless.
            return this.BeginGetStatLookup(callback, asyncState);
        }
        
        private object[] OnEndGetStatLookup(System.IAsyncResult result) {
            // A missing response body makes EndGetStatLookup throw. That exception leaves this
            // method and becomes the Error of the completed event instead of a result.
            System.Collections.ObjectModel.ObservableCollection<StatLookup> retVal = this.EndGetStatLookup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the synchronization context captured at the start, so the handler reads the
        /// collection on that thread.
        /// </summary>
        private void OnGetStatLookupCompleted(object state) {
            // A null handler field means that results, cancellations and errors of this call are
            // all discarded.
            if ((this.getStatLookupCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // The single element of e.Results is the collection wrapped by OnEndGetStatLookup,
                // unless Error is set.
                this.getStatLookupCompletedHandler(this, new GetStatLookupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStatLookupAsync() {
            // With a null userState, completions of overlapping GetStatLookup calls cannot be told
            // apart in the handler.
            this.GetStatLookupAsync(null);
        }
        
        public void GetStatLookupAsync(object userState) {
            // These are the three cached delegates for GetStatLookup. They are separate from every
            // other operation's fields, so the operations never share delegate instances.
            if ((this.onBeginGetStatLookupDelegate == null)) {
                this.onBeginGetStatLookupDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetStatLookup);
            }
            if ((this.onEndGetStatLookupDelegate == null)) {
                this.onEndGetStatLookupDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetStatLookup);
            }
            if ((this.onGetStatLookupCompletedDelegate == null)) {
                this.onGetStatLookupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStatLookupCompleted);
            }
            // null stands in for the argument array because this call has no parameters.
            base.InvokeAsync(this.onBeginGetStatLookupDelegate, null, this.onEndGetStatLookupDelegate, this.onGetStatLookupCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginCreateStatParameter(CreateStatParameterRequest request, System.AsyncCallback callback, object asyncState) {
            // This begins the CreateStatParameter chain. The request body holds the StatParameter
            // set by the private overload.
            return base.Channel.BeginCreateStatParameter(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginCreateStatParameter(StatParameter parameter, System.AsyncCallback callback, object asyncState) {
            // The request wraps one StatParameter. Unlike the delete and get calls, no id fields
            // are set here.
            CreateStatParameterRequest inValue = new CreateStatParameterRequest();
            inValue.Body = new CreateStatParameterRequestBody();
            // The whole object goes into the request body, and nothing is validated before
            // sending, so any checks depend on the service.
            inValue.Body.parameter = parameter;
            return ((ManagementService)(this)).BeginCreateStatParameter(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateStatParameterResponse ManagementService.EndCreateStatParameter(System.IAsyncResult result) {
            // Any fault the service raises for the create comes back as an exception from this
            // call.
            return base.Channel.EndCreateStatParameter(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndCreateStatParameter(System.IAsyncResult result) {
            // The interface cast prevents the private EndCreateStatParameter, which has the same
            // signature, from calling itself.
            CreateStatParameterResponse retVal = ((ManagementService)(this)).EndCreateStatParameter(result);
            // The create outcome uses the same ServiceResponseBase type as the delete operation,
            // taken from CreateStatParameterResult.
            return retVal.Body.CreateStatParameterResult;
        }
        
        private System.IAsyncResult OnBeginCreateStatParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null parameter passes this cast without error and is placed in the request body as
            // null.
            StatParameter parameter = ((StatParameter)(inValues[0]));
            // The callback and state from InvokeAsync travel on unchanged so that ClientBase can
            // complete this specific call.
            return this.BeginCreateStatParameter(parameter, callback, asyncState);
        }
        
        private object[] OnEndCreateStatParameter(System.IAsyncResult result) {
            // The response is wrapped in a one-element array, so e.Results[0] holds it when no
            // error occurred.
            ServiceResponseBase retVal = this.EndCreateStatParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by ClientBase after OnEndCreateStatParameter has run, or after that step has
        /// thrown.
        /// </summary>
        private void OnCreateStatParameterCompleted(object state) {
            // With no handler attached, the create still reaches the service. Only the
            // notification of its outcome is lost.
            if ((this.createStatParameterCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState come straight from ClientBase's args. The handler
                // has to check Error before reading the result.
                this.createStatParameterCompletedHandler(this, new CreateStatParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateStatParameterAsync(StatParameter parameter) {
            // This is the convenience overload with a null userState. Both overloads end in the
            // same InvokeAsync call.
            this.CreateStatParameterAsync(parameter, null);
        }
        
        public void CreateStatParameterAsync(StatParameter parameter, object userState) {
            // These fields are initialised lazily, the same way as for the other operations, and
            // they hold no data about a particular call.
            if ((this.onBeginCreateStatParameterDelegate == null)) {
                this.onBeginCreateStatParameterDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginCreateStatParameter);
            }
            if ((this.onEndCreateStatParameterDelegate == null)) {
                this.onEndCreateStatParameterDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndCreateStatParameter);
            }
            if ((this.onCreateStatParameterCompletedDelegate == null)) {
                this.onCreateStatParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateStatParameterCompleted);
            }
            // The single element at index 0 is what OnBeginCreateStatParameter reads back.
            base.InvokeAsync(this.onBeginCreateStatParameterDelegate, new object[] {
                        parameter}, this.onEndCreateStatParameterDelegate, this.onCreateStatParameterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginUpdateStatParameter(UpdateStatParameterRequest request, System.AsyncCallback callback, object asyncState) {
            // This is the channel forwarder for the update operation. Its request shape matches
            // create: one StatParameter in the body.
            return base.Channel.BeginUpdateStatParameter(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginUpdateStatParameter(StatParameter parameter, System.AsyncCallback callback, object asyncState) {
            // Built the same way as the create request, but as an UpdateStatParameterRequest. The
            // two reach different channel operations.
            UpdateStatParameterRequest inValue = new UpdateStatParameterRequest();
            inValue.Body = new UpdateStatParameterRequestBody();
            // The caller's StatParameter is passed without checks. Which record it updates is
            // determined by the object's own contents.
            inValue.Body.parameter = parameter;
            return ((ManagementService)(this)).BeginUpdateStatParameter(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateStatParameterResponse ManagementService.EndUpdateStatParameter(System.IAsyncResult result) {
            // Exceptions from the update on the channel propagate from here into ClientBase's end
            // step.
            return base.Channel.EndUpdateStatParameter(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private ServiceResponseBase EndUpdateStatParameter(System.IAsyncResult result) {
            // The interface cast is needed because the private EndUpdateStatParameter has the same
            // signature and would otherwise recurse.
            UpdateStatParameterResponse retVal = ((ManagementService)(this)).EndUpdateStatParameter(result);
            // This returns UpdateStatParameterResult, a ServiceResponseBase shaped like the create
            // and delete outcomes.
            return retVal.Body.UpdateStatParameterResult;
        }
        
        private System.IAsyncResult OnBeginUpdateStatParameter(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the same index 0 as the create path. The array built in
            // UpdateStatParameterAsync has one element.
            StatParameter parameter = ((StatParameter)(inValues[0]));
            // Begins the update with the unpacked parameter and the callback and state from
            // ClientBase.
            return this.BeginUpdateStatParameter(parameter, callback, asyncState);
        }
        
        private object[] OnEndUpdateStatParameter(System.IAsyncResult result) {
            // The result is wrapped as a single element so the completed event args can expose it
            // through e.Results.
            ServiceResponseBase retVal = this.EndUpdateStatParameter(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context once the update's end step has run.
        /// </summary>
        private void OnUpdateStatParameterCompleted(object state) {
            // A null handler field discards the update's outcome, including an Error.
            if ((this.updateStatParameterCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.updateStatParameterCompletedHandler(this, new UpdateStatParameterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateStatParameterAsync(StatParameter parameter) {
            // Forwards to the full overload with a null userState.
            this.UpdateStatParameterAsync(parameter, null);
        }
        
        public void UpdateStatParameterAsync(StatParameter parameter, object userState) {
            // These are the cached delegates for the update chain. Each is created only when its
            // field is still null.
            if ((this.onBeginUpdateStatParameterDelegate == null)) {
                this.onBeginUpdateStatParameterDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginUpdateStatParameter);
            }
            if ((this.onEndUpdateStatParameterDelegate == null)) {
                this.onEndUpdateStatParameterDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndUpdateStatParameter);
            }
            if ((this.onUpdateStatParameterCompletedDelegate == null)) {
                this.onUpdateStatParameterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateStatParameterCompleted);
            }
            // The one-element array must stay in step with index 0, which
            // OnBeginUpdateStatParameter reads back.
            base.InvokeAsync(this.onBeginUpdateStatParameterDelegate, new object[] {
                        parameter}, this.onEndUpdateStatParameterDelegate, this.onUpdateStatParameterCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetStatParameters(GetStatParametersRequest request, System.AsyncCallback callback, object asyncState) {
            // This is the channel forwarder for GetStatParameters. The request carries the same
            // three ids as the delete-view request.
            return base.Channel.BeginGetStatParameters(request, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetStatParameters(int viewId, int viewComponent, int statId, System.AsyncCallback callback, object asyncState) {
            // The body fields are set one by one. Any body field not assigned below is left at its
            // default.
            GetStatParametersRequest inValue = new GetStatParametersRequest();
            inValue.Body = new GetStatParametersRequestBody();
            // viewId, viewComponent and statId are copied unchecked, in the same order as the
            // parameters.
            inValue.Body.viewId = viewId;
            inValue.Body.viewComponent = viewComponent;
            inValue.Body.statId = statId;
            return ((ManagementService)(this)).BeginGetStatParameters(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStatParametersResponse ManagementService.EndGetStatParameters(System.IAsyncResult result) {
            // Faults and errors from the channel come back here as exceptions and become Error in
            // the completed event.
            return base.Channel.EndGetStatParameters(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<StatParameter> EndGetStatParameters(System.IAsyncResult result) {
            // The interface cast reaches the channel-forwarding End. A plain call would bind to
            // this same private method.
            GetStatParametersResponse retVal = ((ManagementService)(this)).EndGetStatParameters(result);
            // The returned collection of StatParameter goes to the handler unchanged through a
            // one-element result array.
            return retVal.Body.GetStatParametersResult;
        }
        
        private System.IAsyncResult OnBeginGetStatParameters(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Indices 0 to 2 must match the array built in GetStatParametersAsync. A reordering
            // swaps ints silently.
            int viewId = ((int)(inValues[0]));
            int viewComponent = ((int)(inValues[1]));
            int statId = ((int)(inValues[2]));
            // callback and asyncState come from InvokeAsync and are forwarded without change.
            return this.BeginGetStatParameters(viewId, viewComponent, statId, callback, asyncState);
        }
        
        private object[] OnEndGetStatParameters(System.IAsyncResult result) {
            // An exception from a bodiless response is raised here and is reported as Error, with
            // no results.
            System.Collections.ObjectModel.ObservableCollection<StatParameter> retVal = this.EndGetStatParameters(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Called on the context captured when GetStatParametersAsync started.
        /// </summary>
        private void OnGetStatParametersCompleted(object state) {
            // With no handler attached, the fetched parameters are discarded.
            if ((this.getStatParametersCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getStatParametersCompletedHandler(this, new GetStatParametersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStatParametersAsync(int viewId, int viewComponent, int statId) {
            // Supplies a null userState. Use the four-argument overload to tell overlapping
            // fetches apart.
            this.GetStatParametersAsync(viewId, viewComponent, statId, null);
        }
        
        public void GetStatParametersAsync(int viewId, int viewComponent, int statId, object userState) {
            // The three delegates for this operation are built once per instance and reused by
            // every later call.
            if ((this.onBeginGetStatParametersDelegate == null)) {
                this.onBeginGetStatParametersDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetStatParameters);
            }
            if ((this.onEndGetStatParametersDelegate == null)) {
                this.onEndGetStatParametersDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetStatParameters);
            }
            if ((this.onGetStatParametersCompletedDelegate == null)) {
                this.onGetStatParametersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStatParametersCompleted);
            }
            // This order fixes the indices read in OnBeginGetStatParameters.
            base.InvokeAsync(this.onBeginGetStatParametersDelegate, new object[] {
                        viewId,
                        viewComponent,
                        statId}, this.onEndGetStatParametersDelegate, this.onGetStatParametersCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllCSRs(ListAllCSRsRequest request, System.AsyncCallback callback, object asyncState) {
            // This is the channel forwarder for ListAllCSRs. It takes an argument-free request
            // built by the private overload.
            return base.Channel.BeginListAllCSRs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllCSRs(System.AsyncCallback callback, object asyncState) {
            // An empty body is attached even though the call takes no arguments, so the request
            // still carries a body object.
            ListAllCSRsRequest inValue = new ListAllCSRsRequest();
            inValue.Body = new ListAllCSRsRequestBody();
            return ((ManagementService)(this)).BeginListAllCSRs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListAllCSRsResponse ManagementService.EndListAllCSRs(System.IAsyncResult result) {
            // Errors from listing CSRs surface here as exceptions.
            return base.Channel.EndListAllCSRs(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<CSR> EndListAllCSRs(System.IAsyncResult result) {
            // The interface cast avoids recursing into the private EndListAllCSRs, which has the
            // same signature.
            ListAllCSRsResponse retVal = ((ManagementService)(this)).EndListAllCSRs(result);
            // Returns the CSR collection from ListAllCSRsResult. The handler receives the same
            // reference in e.Results[0].
            return retVal.Body.ListAllCSRsResult;
        }
        
        /// <summary>
        /// inValues is null here, as for GetStatLookup, and is ignored.
        /// </summary>
        private System.IAsyncResult OnBeginListAllCSRs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Ignores inValues and forwards only the callback and state that ClientBase supplied.
            return this.BeginListAllCSRs(callback, asyncState);
        }
        
        private object[] OnEndListAllCSRs(System.IAsyncResult result) {
            // The collection of CSR is boxed into a one-element result array for ClientBase.
            System.Collections.ObjectModel.ObservableCollection<CSR> retVal = this.EndListAllCSRs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted on the captured synchronization context after the list call ends.
        /// </summary>
        private void OnListAllCSRsCompleted(object state) {
            // A null handler field means the CSR list and any error are dropped.
            if ((this.listAllCSRsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.listAllCSRsCompletedHandler(this, new ListAllCSRsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListAllCSRsAsync() {
            // Null userState, the same as the other parameterless convenience overloads.
            this.ListAllCSRsAsync(null);
        }
        
        public void ListAllCSRsAsync(object userState) {
            // These are the cached delegates for ListAllCSRs, separate from those for
            // ListAllQueueCSRs, although both return CSR collections.
            if ((this.onBeginListAllCSRsDelegate == null)) {
                this.onBeginListAllCSRsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginListAllCSRs);
            }
            if ((this.onEndListAllCSRsDelegate == null)) {
                this.onEndListAllCSRsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndListAllCSRs);
            }
            if ((this.onListAllCSRsCompletedDelegate == null)) {
                this.onListAllCSRsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllCSRsCompleted);
            }
            // null stands in for the argument array because the call has no parameters.
            base.InvokeAsync(this.onBeginListAllCSRsDelegate, null, this.onEndListAllCSRsDelegate, this.onListAllCSRsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginListAllQueueCSRs(ListAllQueueCSRsRequest request, System.AsyncCallback callback, object asyncState) {
            // This is the channel forwarder for ListAllQueueCSRs. Its request type differs from
            // ListAllCSRs even though both take no arguments.
            return base.Channel.BeginListAllQueueCSRs(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginListAllQueueCSRs(System.AsyncCallback callback, object asyncState) {
            // An empty body is attached because the request still needs one even with no
            // arguments.
            ListAllQueueCSRsRequest inValue = new ListAllQueueCSRsRequest();
            inValue.Body = new ListAllQueueCSRsRequestBody();
            return ((ManagementService)(this)).BeginListAllQueueCSRs(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ListAllQueueCSRsResponse ManagementService.EndListAllQueueCSRs(System.IAsyncResult result) {
            // Exceptions from the queue listing propagate from here into ClientBase's end step.
            return base.Channel.EndListAllQueueCSRs(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<CSR> EndListAllQueueCSRs(System.IAsyncResult result) {
            // The interface cast selects the explicit End. Calling the name directly would bind to
            // this method.
            ListAllQueueCSRsResponse retVal = ((ManagementService)(this)).EndListAllQueueCSRs(result);
            // Returns ListAllQueueCSRsResult, typed as the same CSR collection as ListAllCSRs.
            return retVal.Body.ListAllQueueCSRsResult;
        }
        
        private System.IAsyncResult OnBeginListAllQueueCSRs(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null here and is ignored.
            return this.BeginListAllQueueCSRs(callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the collection so that e.Results[0] holds it on success.
        /// </summary>
        private object[] OnEndListAllQueueCSRs(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<CSR> retVal = this.EndListAllQueueCSRs(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured when ListAllQueueCSRsAsync began.
        /// </summary>
        private void OnListAllQueueCSRsCompleted(object state) {
            // With no handler, both the results and any Error are discarded.
            if ((this.listAllQueueCSRsCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.listAllQueueCSRsCompletedHandler(this, new ListAllQueueCSRsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListAllQueueCSRsAsync() {
            // Delegates with a null userState.
            this.ListAllQueueCSRsAsync(null);
        }
        
        public void ListAllQueueCSRsAsync(object userState) {
            // These delegates are created on the first call and are reused afterwards for every
            // queue listing on this instance.
            if ((this.onBeginListAllQueueCSRsDelegate == null)) {
                this.onBeginListAllQueueCSRsDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginListAllQueueCSRs);
            }
            if ((this.onEndListAllQueueCSRsDelegate == null)) {
                this.onEndListAllQueueCSRsDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndListAllQueueCSRs);
            }
            if ((this.onListAllQueueCSRsCompletedDelegate == null)) {
                this.onListAllQueueCSRsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListAllQueueCSRsCompleted);
            }
            // null stands in for the argument array because the call has no parameters.
            base.InvokeAsync(this.onBeginListAllQueueCSRsDelegate, null, this.onEndListAllQueueCSRsDelegate, this.onListAllQueueCSRsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetCSRsInHuntGroup(GetCSRsInHuntGroupRequest request, System.AsyncCallback callback, object asyncState) {
            // This is the channel forwarder for GetCSRsInHuntGroup. The request body carries a
            // single huntGroupId.
            return base.Channel.BeginGetCSRsInHuntGroup(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetCSRsInHuntGroup(int huntGroupId, System.AsyncCallback callback, object asyncState) {
            // A one-field request. huntGroupId is the only value taken from the caller.
            GetCSRsInHuntGroupRequest inValue = new GetCSRsInHuntGroupRequest();
            inValue.Body = new GetCSRsInHuntGroupRequestBody();
            // The id is copied unchecked, so an id of zero or below is sent to the service as it
            // is.
            inValue.Body.huntGroupId = huntGroupId;
            return ((ManagementService)(this)).BeginGetCSRsInHuntGroup(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCSRsInHuntGroupResponse ManagementService.EndGetCSRsInHuntGroup(System.IAsyncResult result) {
            // Faults for this call come back as exceptions from this End call.
            return base.Channel.EndGetCSRsInHuntGroup(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Collections.ObjectModel.ObservableCollection<CSR> EndGetCSRsInHuntGroup(System.IAsyncResult result) {
            // The interface cast prevents the private EndGetCSRsInHuntGroup, which has the same
            // signature, from calling itself.
            GetCSRsInHuntGroupResponse retVal = ((ManagementService)(this)).EndGetCSRsInHuntGroup(result);
            // Returns the CSR collection from GetCSRsInHuntGroupResult, the same element type as
            // the list operations.
            return retVal.Body.GetCSRsInHuntGroupResult;
        }
        
        private System.IAsyncResult OnBeginGetCSRsInHuntGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 matches the one-element array built in GetCSRsInHuntGroupAsync.
            int huntGroupId = ((int)(inValues[0]));
            // Forwards the unboxed id along with the callback and state from ClientBase.
            return this.BeginGetCSRsInHuntGroup(huntGroupId, callback, asyncState);
        }
        
        private object[] OnEndGetCSRsInHuntGroup(System.IAsyncResult result) {
            // The single collection becomes the only element of the result array.
            System.Collections.ObjectModel.ObservableCollection<CSR> retVal = this.EndGetCSRsInHuntGroup(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted to the synchronization context captured at the start of the call.
        /// </summary>
        private void OnGetCSRsInHuntGroupCompleted(object state) {
            // With no subscriber, the hunt group's CSR list is lost without notice.
            if ((this.getCSRsInHuntGroupCompletedHandler != null)) {
                System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ManagementService>.InvokeAsyncCompletedEventArgs)(state));
                this.getCSRsInHuntGroupCompletedHandler(this, new GetCSRsInHuntGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCSRsInHuntGroupAsync(int huntGroupId) {
            // Passes a null userState to the full overload.
            this.GetCSRsInHuntGroupAsync(huntGroupId, null);
        }
        
        /// <summary>
        /// As with the other operations, the delegates are cached after the first call. Only
        /// huntGroupId and userState vary from one call to the next.
        /// </summary>
        public void GetCSRsInHuntGroupAsync(int huntGroupId, object userState) {
            if ((this.onBeginGetCSRsInHuntGroupDelegate == null)) {
                this.onBeginGetCSRsInHuntGroupDelegate = new System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate(this.OnBeginGetCSRsInHuntGroup);
            }
            if ((this.onEndGetCSRsInHuntGroupDelegate == null)) {
                this.onEndGetCSRsInHuntGroupDelegate = new System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate(this.OnEndGetCSRsInHuntGroup);
            }
            if ((this.onGetCSRsInHuntGroupCompletedDelegate == null)) {
                this.onGetCSRsInHuntGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCSRsInHuntGroupCompleted);
            }
            // huntGroupId is boxed as an int. The exact-int unboxing in OnBeginGetCSRsInHuntGroup
            // depends on that.
            base.InvokeAsync(this.onBeginGetCSRsInHuntGroupDelegate, new object[] {
                        huntGroupId}, this.onEndGetCSRsInHuntGroupDelegate, this.onGetCSRsInHuntGroupCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the prebuilt GetHuntGroupsForCSRRequest to the channel unchanged. callback and
        /// asyncState pass straight through to the channel's Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ManagementService.BeginGetHuntGroupsForCSR(GetHuntGroupsForCSRRequest request, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult is the channel's own. Under the Begin/End pattern it is
            // the value the matching End call takes to collect the response.
            return base.Channel.BeginGetHuntGroupsForCSR(request, callback, asyncState);
        }
    }
}
