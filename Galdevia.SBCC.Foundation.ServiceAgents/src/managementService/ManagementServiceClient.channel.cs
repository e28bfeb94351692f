// The channel members of the operations that the channel part in Reference.cs does not hold, in its pattern,
// the channel's constructor and the client's CloseAsync(userState) that CloseAsync() calls.
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    
    public partial class ManagementServiceClient {
        
        /// <summary>
        /// Starts closing the client without blocking the caller. The three delegates are built on
        /// first use and then kept in fields, so repeated calls reuse the same instances. The base
        /// InvokeAsync then runs OnBeginClose, finishes the close through OnEndClose, and hands the
        /// outcome to OnCloseCompleted. The caller's userState travels with that completion, so a
        /// caller that starts more than one close can tell the completions apart.
        /// </summary>
        public void CloseAsync(object userState) {
            // Each null check runs only until its field is first set, so the delegate objects are
            // allocated once per client rather than once per close request.
            if ((this.onBeginCloseDelegate == null)) {
                // The begin delegate starts the close; InvokeAsync calls it with the null argument
                // array passed below.
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                // The end delegate finishes the close once the begin side reports completion.
                // OnCloseCompleted then receives what it returns.
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            // The completion callback is a SendOrPostCallback because ClientBase posts completion
            // notifications through the synchronization context captured when InvokeAsync began,
            // for example a UI thread's context.
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // The inValues argument is null because closing takes no inputs. userState is passed
            // through untouched, so a caller that passes the same object to two overlapping closes
            // cannot tell their completions apart.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        private partial class ManagementServiceClientChannel {
            
            /// <summary>
            /// Binds this channel to the given client; all of the channel's BeginInvoke and
            /// EndInvoke calls go through it. The constructor itself does no other work.
            /// </summary>
            public ManagementServiceClientChannel(System.ServiceModel.ClientBase<ManagementService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// The argument array has one slot because the operation has one input parameter. The
            /// request must sit at index 0 to match that parameter's position. callback fires when
            /// the call completes, and asyncState is returned to the caller as the AsyncState of
            /// the result.
            /// </summary>
            public System.IAsyncResult BeginGetLoginRoles(GetLoginRolesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                // The string is the operation name that BeginInvoke uses to find the contract
                // operation, so it must match that name exactly. Renaming this method does not
                // rename the operation.
                System.IAsyncResult _result = base.BeginInvoke("GetLoginRoles", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The array is empty because the operation declares no out or ref parameters.
            /// EndInvoke would otherwise fill it with those values after the reply arrives.
            /// </summary>
            public GetLoginRolesResponse EndGetLoginRoles(System.IAsyncResult result) {
                object[] _args = new object[0];
                // EndInvoke returns object, and the cast gives the caller the typed reply. A
                // service fault or communication error is thrown from this call, not from the
                // matching Begin.
                GetLoginRolesResponse _result = ((GetLoginRolesResponse)(base.EndInvoke("GetLoginRoles", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Follows the same one-slot pattern as BeginGetLoginRoles. The caller has to keep the
            /// returned IAsyncResult, because EndRecoverSession needs that exact object.
            /// </summary>
            public System.IAsyncResult BeginRecoverSession(RecoverSessionRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RecoverSession", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// If the call has not finished yet, EndInvoke waits for it. Calling this method from
            /// inside the callback passed to BeginRecoverSession therefore returns without waiting.
            /// </summary>
            public RecoverSessionResponse EndRecoverSession(System.IAsyncResult result) {
                object[] _args = new object[0];
                RecoverSessionResponse _result = ((RecoverSessionResponse)(base.EndInvoke("RecoverSession", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// This operation takes no inputs, so the argument array has length zero and no request
            /// is passed. The callback and asyncState still work as in the other Begin methods.
            /// </summary>
            public System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The operation returns nothing, so the EndInvoke result is discarded. Calling this
            /// method is still how the caller learns that the call finished, and it rethrows any
            /// fault the call produced.
            /// </summary>
            public void EndLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Logout", _args, result);
            }
            
            /// <summary>
            /// Unlike BeginLogout, this operation sends a request object in slot 0 and returns a
            /// typed response from EndForceLogout.
            /// </summary>
            public System.IAsyncResult BeginForceLogout(ForceLogoutRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ForceLogout", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast to ForceLogoutResponse turns the untyped object from EndInvoke into the
            /// contract's reply type for this operation.
            /// </summary>
            public ForceLogoutResponse EndForceLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                ForceLogoutResponse _result = ((ForceLogoutResponse)(base.EndInvoke("ForceLogout", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The request object goes into the argument array as a reference. BeginInvoke receives
            /// that same object, not a copy made here.
            /// </summary>
            public System.IAsyncResult BeginCreateSuperAdmin(CreateSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateSuperAdmin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Pass the IAsyncResult returned by BeginCreateSuperAdmin. Each End call uses the same
            /// operation-name string as its Begin call.
            /// </summary>
            public CreateSuperAdminResponse EndCreateSuperAdmin(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateSuperAdminResponse _result = ((CreateSuperAdminResponse)(base.EndInvoke("CreateSuperAdmin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the one-input shape, with UpdateSuperAdminRequest as the operation's single
            /// parameter at index 0.
            /// </summary>
            public System.IAsyncResult BeginUpdateSuperAdmin(UpdateSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSuperAdmin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply cast to UpdateSuperAdminResponse; if the call failed, the failure
            /// is thrown here.
            /// </summary>
            public UpdateSuperAdminResponse EndUpdateSuperAdmin(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSuperAdminResponse _result = ((UpdateSuperAdminResponse)(base.EndInvoke("UpdateSuperAdmin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The request goes in the only argument slot, and the operation name must match the
            /// contract's GetSuperAdmin operation.
            /// </summary>
            public System.IAsyncResult BeginGetSuperAdmin(GetSuperAdminRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSuperAdmin", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Waits for the reply if it has not arrived, then casts it to GetSuperAdminResponse.
            /// </summary>
            public GetSuperAdminResponse EndGetSuperAdmin(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSuperAdminResponse _result = ((GetSuperAdminResponse)(base.EndInvoke("GetSuperAdmin", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The call starts under the name IsSuperAdminCreated; the callback runs once that call
            /// completes.
            /// </summary>
            public System.IAsyncResult BeginIsSuperAdminCreated(IsSuperAdminCreatedRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("IsSuperAdminCreated", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The array is empty because the operation has no out parameters, and the single reply
            /// object is cast to IsSuperAdminCreatedResponse.
            /// </summary>
            public IsSuperAdminCreatedResponse EndIsSuperAdminCreated(System.IAsyncResult result) {
                object[] _args = new object[0];
                IsSuperAdminCreatedResponse _result = ((IsSuperAdminCreatedResponse)(base.EndInvoke("IsSuperAdminCreated", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same one-request pattern; the asyncState given here comes back through the returned
            /// IAsyncResult.
            /// </summary>
            public System.IAsyncResult BeginListAllSupervisors(ListAllSupervisorsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllSupervisors", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ListAllSupervisorsResponse once EndInvoke has the completed
            /// result.
            /// </summary>
            public ListAllSupervisorsResponse EndListAllSupervisors(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllSupervisorsResponse _result = ((ListAllSupervisorsResponse)(base.EndInvoke("ListAllSupervisors", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The request is wrapped in a one-element array because BeginInvoke takes the
            /// operation's inputs as an object array in parameter order.
            /// </summary>
            public System.IAsyncResult BeginCreateSupervisor(CreateSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Pairs with BeginCreateSupervisor; the same operation-name string appears in both
            /// methods.
            /// </summary>
            public CreateSupervisorResponse EndCreateSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateSupervisorResponse _result = ((CreateSupervisorResponse)(base.EndInvoke("CreateSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Passes the request at index 0 and returns the pending call's IAsyncResult without
            /// waiting.
            /// </summary>
            public System.IAsyncResult BeginUpdateSupervisor(UpdateSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The caller gets the typed UpdateSupervisorResponse, or the exception from a failed
            /// call.
            /// </summary>
            public UpdateSupervisorResponse EndUpdateSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSupervisorResponse _result = ((UpdateSupervisorResponse)(base.EndInvoke("UpdateSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteSupervisor with its request as the operation's only input.
            /// </summary>
            public System.IAsyncResult BeginDeleteSupervisor(DeleteSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The caller has to call this even when the reply is not needed, because End is where
            /// a failed call surfaces.
            /// </summary>
            public DeleteSupervisorResponse EndDeleteSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteSupervisorResponse _result = ((DeleteSupervisorResponse)(base.EndInvoke("DeleteSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same one-slot argument array pattern, under the name GetSupervisor.
            /// </summary>
            public System.IAsyncResult BeginGetSupervisor(GetSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the untyped EndInvoke result to GetSupervisorResponse.
            /// </summary>
            public GetSupervisorResponse EndGetSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSupervisorResponse _result = ((GetSupervisorResponse)(base.EndInvoke("GetSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Like BeginLogout, this operation takes no input, so it sends a zero-length argument
            /// array.
            /// </summary>
            public System.IAsyncResult BeginSupervisorKeepAlive(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("SupervisorKeepAlive", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns nothing; EndInvoke's return value is ignored, but any fault from the call is
            /// still thrown here.
            /// </summary>
            public void EndSupervisorKeepAlive(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SupervisorKeepAlive", _args, result);
            }
            
            /// <summary>
            /// The ChangePasswordRequest goes into slot 0 as the operation's single parameter.
            /// </summary>
            public System.IAsyncResult BeginChangePassword(ChangePasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ChangePassword", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ChangePasswordResponse; call this once, with the IAsyncResult
            /// from BeginChangePassword.
            /// </summary>
            public ChangePasswordResponse EndChangePassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                ChangePasswordResponse _result = ((ChangePasswordResponse)(base.EndInvoke("ChangePassword", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ResetPassword; it differs from BeginChangePassword only in the operation name
            /// and request type.
            /// </summary>
            public System.IAsyncResult BeginResetPassword(ResetPasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ResetPassword", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply as ResetPasswordResponse once the call has finished.
            /// </summary>
            public ResetPasswordResponse EndResetPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                ResetPasswordResponse _result = ((ResetPasswordResponse)(base.EndInvoke("ResetPassword", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same one-request shape, under the name ListAllSwitches.
            /// </summary>
            public System.IAsyncResult BeginListAllSwitches(ListAllSwitchesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllSwitches", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the result of ListAllSwitches to its typed response.
            /// </summary>
            public ListAllSwitchesResponse EndListAllSwitches(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllSwitchesResponse _result = ((ListAllSwitchesResponse)(base.EndInvoke("ListAllSwitches", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// This is the only operation here whose input is a bare value rather than a request
            /// object. The int is boxed into slot 0, so a switchId of 42 is sent as the single
            /// argument object holding 42.
            /// </summary>
            public System.IAsyncResult BeginDeleteSwitch(int switchId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchId;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSwitch", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// DeleteSwitch returns no value, so this method returns void and discards EndInvoke's
            /// result, as EndLogout does.
            /// </summary>
            public void EndDeleteSwitch(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteSwitch", _args, result);
            }
            
            /// <summary>
            /// Starts UpdateSwitch with its request object as the only argument.
            /// </summary>
            public System.IAsyncResult BeginUpdateSwitch(UpdateSwitchRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSwitch", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UpdateSwitchResponse.
            /// </summary>
            public UpdateSwitchResponse EndUpdateSwitch(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSwitchResponse _result = ((UpdateSwitchResponse)(base.EndInvoke("UpdateSwitch", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Passes UpdateSwitchLocationRequest at index 0 under the operation name
            /// UpdateSwitchLocation.
            /// </summary>
            public System.IAsyncResult BeginUpdateSwitchLocation(UpdateSwitchLocationRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSwitchLocation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The returned UpdateSwitchLocationResponse comes from the same call the matching
            /// Begin started.
            /// </summary>
            public UpdateSwitchLocationResponse EndUpdateSwitchLocation(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSwitchLocationResponse _result = ((UpdateSwitchLocationResponse)(base.EndInvoke("UpdateSwitchLocation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same pattern, under the name GetHuntGroups.
            /// </summary>
            public System.IAsyncResult BeginGetHuntGroups(GetHuntGroupsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroups", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Waits for GetHuntGroups to finish if needed, then casts its reply.
            /// </summary>
            public GetHuntGroupsResponse EndGetHuntGroups(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetHuntGroupsResponse _result = ((GetHuntGroupsResponse)(base.EndInvoke("GetHuntGroups", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ListAllHuntGroupStates with its single request argument.
            /// </summary>
            public System.IAsyncResult BeginListAllHuntGroupStates(ListAllHuntGroupStatesRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllHuntGroupStates", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ListAllHuntGroupStatesResponse.
            /// </summary>
            public ListAllHuntGroupStatesResponse EndListAllHuntGroupStates(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllHuntGroupStatesResponse _result = ((ListAllHuntGroupStatesResponse)(base.EndInvoke("ListAllHuntGroupStates", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetTrunkGroups under that operation name with its request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetTrunkGroups(GetTrunkGroupsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTrunkGroups", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetTrunkGroupsResponse.
            /// </summary>
            public GetTrunkGroupsResponse EndGetTrunkGroups(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetTrunkGroupsResponse _result = ((GetTrunkGroupsResponse)(base.EndInvoke("GetTrunkGroups", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// This operation name differs from GetTrunkGroups only by its suffix, so each string
            /// must stay paired with its own request type.
            /// </summary>
            public System.IAsyncResult BeginGetTrunkGroupsSupervisor(GetTrunkGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetTrunkGroupsSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetTrunkGroupsSupervisorResponse.
            /// </summary>
            public GetTrunkGroupsSupervisorResponse EndGetTrunkGroupsSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetTrunkGroupsSupervisorResponse _result = ((GetTrunkGroupsSupervisorResponse)(base.EndInvoke("GetTrunkGroupsSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateTrunkGroupSupervisor; the caller keeps the result for the End call.
            /// </summary>
            public System.IAsyncResult BeginCreateTrunkGroupSupervisor(CreateTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateTrunkGroupSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the typed reply of CreateTrunkGroupSupervisor.
            /// </summary>
            public CreateTrunkGroupSupervisorResponse EndCreateTrunkGroupSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateTrunkGroupSupervisorResponse _result = ((CreateTrunkGroupSupervisorResponse)(base.EndInvoke("CreateTrunkGroupSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteTrunkGroupSupervisor with its request as the one input.
            /// </summary>
            public System.IAsyncResult BeginDeleteTrunkGroupSupervisor(DeleteTrunkGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteTrunkGroupSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns DeleteTrunkGroupSupervisorResponse, or throws the call's fault.
            /// </summary>
            public DeleteTrunkGroupSupervisorResponse EndDeleteTrunkGroupSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteTrunkGroupSupervisorResponse _result = ((DeleteTrunkGroupSupervisorResponse)(base.EndInvoke("DeleteTrunkGroupSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same one-slot pattern, under the name GetHuntGroupsSupervisor.
            /// </summary>
            public System.IAsyncResult BeginGetHuntGroupsSupervisor(GetHuntGroupsSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroupsSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetHuntGroupsSupervisorResponse.
            /// </summary>
            public GetHuntGroupsSupervisorResponse EndGetHuntGroupsSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetHuntGroupsSupervisorResponse _result = ((GetHuntGroupsSupervisorResponse)(base.EndInvoke("GetHuntGroupsSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateHuntGroupSupervisor with its request at index 0.
            /// </summary>
            public System.IAsyncResult BeginCreateHuntGroupSupervisor(CreateHuntGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateHuntGroupSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply cast to CreateHuntGroupSupervisorResponse.
            /// </summary>
            public CreateHuntGroupSupervisorResponse EndCreateHuntGroupSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateHuntGroupSupervisorResponse _result = ((CreateHuntGroupSupervisorResponse)(base.EndInvoke("CreateHuntGroupSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteHuntGroupSupervisor; the callback fires when it completes.
            /// </summary>
            public System.IAsyncResult BeginDeleteHuntGroupSupervisor(DeleteHuntGroupSupervisorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteHuntGroupSupervisor", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to DeleteHuntGroupSupervisorResponse.
            /// </summary>
            public DeleteHuntGroupSupervisorResponse EndDeleteHuntGroupSupervisor(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteHuntGroupSupervisorResponse _result = ((DeleteHuntGroupSupervisorResponse)(base.EndInvoke("DeleteHuntGroupSupervisor", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetHuntGroupsView with its single request argument.
            /// </summary>
            public System.IAsyncResult BeginGetHuntGroupsView(GetHuntGroupsViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroupsView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns GetHuntGroupsViewResponse once the reply is in.
            /// </summary>
            public GetHuntGroupsViewResponse EndGetHuntGroupsView(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetHuntGroupsViewResponse _result = ((GetHuntGroupsViewResponse)(base.EndInvoke("GetHuntGroupsView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateSupervisorView under that operation name.
            /// </summary>
            public System.IAsyncResult BeginCreateSupervisorView(CreateSupervisorViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateSupervisorView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to CreateSupervisorViewResponse.
            /// </summary>
            public CreateSupervisorViewResponse EndCreateSupervisorView(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateSupervisorViewResponse _result = ((CreateSupervisorViewResponse)(base.EndInvoke("CreateSupervisorView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateSupervisorView with its request in the only slot.
            /// </summary>
            public System.IAsyncResult BeginUpdateSupervisorView(UpdateSupervisorViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSupervisorView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the typed reply of UpdateSupervisorView.
            /// </summary>
            public UpdateSupervisorViewResponse EndUpdateSupervisorView(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSupervisorViewResponse _result = ((UpdateSupervisorViewResponse)(base.EndInvoke("UpdateSupervisorView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetSupervisorViews; the plural name is the string the call is matched on.
            /// </summary>
            public System.IAsyncResult BeginGetSupervisorViews(GetSupervisorViewsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSupervisorViews", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetSupervisorViewsResponse.
            /// </summary>
            public GetSupervisorViewsResponse EndGetSupervisorViews(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSupervisorViewsResponse _result = ((GetSupervisorViewsResponse)(base.EndInvoke("GetSupervisorViews", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetSupervisorViewSettings with its request.
            /// </summary>
            public System.IAsyncResult BeginGetSupervisorViewSettings(GetSupervisorViewSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSupervisorViewSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns GetSupervisorViewSettingsResponse from the completed call.
            /// </summary>
            public GetSupervisorViewSettingsResponse EndGetSupervisorViewSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSupervisorViewSettingsResponse _result = ((GetSupervisorViewSettingsResponse)(base.EndInvoke("GetSupervisorViewSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateSupervisorViewSettings with its request at index 0.
            /// </summary>
            public System.IAsyncResult BeginUpdateSupervisorViewSettings(UpdateSupervisorViewSettingsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSupervisorViewSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UpdateSupervisorViewSettingsResponse.
            /// </summary>
            public UpdateSupervisorViewSettingsResponse EndUpdateSupervisorViewSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateSupervisorViewSettingsResponse _result = ((UpdateSupervisorViewSettingsResponse)(base.EndInvoke("UpdateSupervisorViewSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateHuntGroupView under that operation name.
            /// </summary>
            public System.IAsyncResult BeginCreateHuntGroupView(CreateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateHuntGroupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply as CreateHuntGroupViewResponse.
            /// </summary>
            public CreateHuntGroupViewResponse EndCreateHuntGroupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateHuntGroupViewResponse _result = ((CreateHuntGroupViewResponse)(base.EndInvoke("CreateHuntGroupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateHuntGroupView with its request object.
            /// </summary>
            public System.IAsyncResult BeginUpdateHuntGroupView(UpdateHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateHuntGroupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UpdateHuntGroupViewResponse.
            /// </summary>
            public UpdateHuntGroupViewResponse EndUpdateHuntGroupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateHuntGroupViewResponse _result = ((UpdateHuntGroupViewResponse)(base.EndInvoke("UpdateHuntGroupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteHuntGroupView with its single request argument.
            /// </summary>
            public System.IAsyncResult BeginDeleteHuntGroupView(DeleteHuntGroupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteHuntGroupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns DeleteHuntGroupViewResponse, or throws the call's fault.
            /// </summary>
            public DeleteHuntGroupViewResponse EndDeleteHuntGroupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteHuntGroupViewResponse _result = ((DeleteHuntGroupViewResponse)(base.EndInvoke("DeleteHuntGroupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetStatLookupView; this name differs from GetStatLookup below only by its
            /// suffix.
            /// </summary>
            public System.IAsyncResult BeginGetStatLookupView(GetStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStatLookupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetStatLookupViewResponse.
            /// </summary>
            public GetStatLookupViewResponse EndGetStatLookupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetStatLookupViewResponse _result = ((GetStatLookupViewResponse)(base.EndInvoke("GetStatLookupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateStatLookupView with its request in slot 0.
            /// </summary>
            public System.IAsyncResult BeginCreateStatLookupView(CreateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateStatLookupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the typed reply of CreateStatLookupView.
            /// </summary>
            public CreateStatLookupViewResponse EndCreateStatLookupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateStatLookupViewResponse _result = ((CreateStatLookupViewResponse)(base.EndInvoke("CreateStatLookupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateStatLookupView under that operation name.
            /// </summary>
            public System.IAsyncResult BeginUpdateStatLookupView(UpdateStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateStatLookupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UpdateStatLookupViewResponse.
            /// </summary>
            public UpdateStatLookupViewResponse EndUpdateStatLookupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateStatLookupViewResponse _result = ((UpdateStatLookupViewResponse)(base.EndInvoke("UpdateStatLookupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts DeleteStatLookupView with its single request argument.
            /// </summary>
            public System.IAsyncResult BeginDeleteStatLookupView(DeleteStatLookupViewRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("DeleteStatLookupView", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns DeleteStatLookupViewResponse from the completed call.
            /// </summary>
            public DeleteStatLookupViewResponse EndDeleteStatLookupView(System.IAsyncResult result) {
                object[] _args = new object[0];
                DeleteStatLookupViewResponse _result = ((DeleteStatLookupViewResponse)(base.EndInvoke("DeleteStatLookupView", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetStatLookup; keep this string separate from GetStatLookupView above.
            /// </summary>
            public System.IAsyncResult BeginGetStatLookup(GetStatLookupRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStatLookup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to GetStatLookupResponse.
            /// </summary>
            public GetStatLookupResponse EndGetStatLookup(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetStatLookupResponse _result = ((GetStatLookupResponse)(base.EndInvoke("GetStatLookup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts CreateStatParameter with its request at index 0.
            /// </summary>
            public System.IAsyncResult BeginCreateStatParameter(CreateStatParameterRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("CreateStatParameter", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply cast to CreateStatParameterResponse.
            /// </summary>
            public CreateStatParameterResponse EndCreateStatParameter(System.IAsyncResult result) {
                object[] _args = new object[0];
                CreateStatParameterResponse _result = ((CreateStatParameterResponse)(base.EndInvoke("CreateStatParameter", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts UpdateStatParameter under that operation name.
            /// </summary>
            public System.IAsyncResult BeginUpdateStatParameter(UpdateStatParameterRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("UpdateStatParameter", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UpdateStatParameterResponse.
            /// </summary>
            public UpdateStatParameterResponse EndUpdateStatParameter(System.IAsyncResult result) {
                object[] _args = new object[0];
                UpdateStatParameterResponse _result = ((UpdateStatParameterResponse)(base.EndInvoke("UpdateStatParameter", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetStatParameters with its request object.
            /// </summary>
            public System.IAsyncResult BeginGetStatParameters(GetStatParametersRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetStatParameters", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns GetStatParametersResponse once the reply has arrived.
            /// </summary>
            public GetStatParametersResponse EndGetStatParameters(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetStatParametersResponse _result = ((GetStatParametersResponse)(base.EndInvoke("GetStatParameters", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ListAllCSRs with its request as the one input.
            /// </summary>
            public System.IAsyncResult BeginListAllCSRs(ListAllCSRsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllCSRs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to ListAllCSRsResponse.
            /// </summary>
            public ListAllCSRsResponse EndListAllCSRs(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllCSRsResponse _result = ((ListAllCSRsResponse)(base.EndInvoke("ListAllCSRs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts ListAllQueueCSRs; it differs from ListAllCSRs only in name and request type.
            /// </summary>
            public System.IAsyncResult BeginListAllQueueCSRs(ListAllQueueCSRsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ListAllQueueCSRs", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the typed reply of ListAllQueueCSRs.
            /// </summary>
            public ListAllQueueCSRsResponse EndListAllQueueCSRs(System.IAsyncResult result) {
                object[] _args = new object[0];
                ListAllQueueCSRsResponse _result = ((ListAllQueueCSRsResponse)(base.EndInvoke("ListAllQueueCSRs", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts GetCSRsInHuntGroup with its request in the only argument slot.
            /// </summary>
            public System.IAsyncResult BeginGetCSRsInHuntGroup(GetCSRsInHuntGroupRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetCSRsInHuntGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The last End method works like the others: pass the IAsyncResult from
            /// BeginGetCSRsInHuntGroup, and EndInvoke's reply is returned as
            /// GetCSRsInHuntGroupResponse.
            /// </summary>
            public GetCSRsInHuntGroupResponse EndGetCSRsInHuntGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetCSRsInHuntGroupResponse _result = ((GetCSRsInHuntGroupResponse)(base.EndInvoke("GetCSRsInHuntGroup", _args, result)));
                return _result;
            }
        }
    }
}
