/*
 * Holds the private per-operation state for a WCF client proxy built on
 * ClientBase<ManagementService> that also implements ManagementService, covering each service
 * operation plus Open and Close. Each operation gets three fields: a BeginOperationDelegate and an
 * EndOperationDelegate, the two delegate types ClientBase.InvokeAsync takes to start and finish a
 * call, and a SendOrPostCallback, which InvokeAsync posts back through the SynchronizationContext
 * captured when the call starts. After the triples come EventHandler fields, one per operation and
 * in the same order. Their argument type is either an operation's own CompletedEventArgs class or
 * the plain AsyncCompletedEventArgs, which carries only error, cancellation and user state. None
 * of these fields is assigned here, so all start null, and a new operation needs its three
 * delegates and its handler field added together to keep the layout aligned.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System;

    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// Start step of the GetLoginRoles call. A BeginOperationDelegate takes the packed input
        /// array, the AsyncCallback to fire when the call finishes and a state object. It returns
        /// the IAsyncResult that the matching end step later consumes, and InvokeAsync calls it
        /// directly on the caller's thread.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetLoginRolesDelegate;
        
        /// <summary>
        /// Finish step for GetLoginRoles: given the IAsyncResult from the begin step, it returns
        /// the outputs as an object array. Reading is positional, so whatever the completed
        /// callback takes from index 0 must be what this step puts at index 0.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetLoginRolesDelegate;
        
        /// <summary>
        /// Completion callback for GetLoginRoles. InvokeAsync posts it through the
        /// SynchronizationContext captured when the call started, so with a UI context it runs on
        /// the UI thread. Its single object argument is ClientBase's InvokeAsyncCompletedEventArgs,
        /// carrying Results, Error, Cancelled and UserState.
        /// </summary>
        private System.Threading.SendOrPostCallback onGetLoginRolesCompletedDelegate;

        /// <summary>
        /// Begin step for RecoverSession. The begin step runs synchronously inside InvokeAsync, so
        /// any blocking work placed in it stalls the caller before the asynchronous part even
        /// starts.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginRecoverSessionDelegate;
        
        /// <summary>
        /// End step for RecoverSession. It may run on whichever thread completes the IAsyncResult,
        /// usually not the caller's, so it should only collect outputs; touching UI state belongs
        /// in the completed callback, which is marshalled back.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndRecoverSessionDelegate;
        
        /// <summary>
        /// Completion callback for RecoverSession. InvokeAsync catches an exception thrown by the
        /// end step and hands it to this callback as Error, so failures arrive here rather than at
        /// the code that started the call.
        /// </summary>
        private System.Threading.SendOrPostCallback onRecoverSessionCompletedDelegate;

        /// <summary>
        /// Begin step for Logout. Logout's handler field uses plain AsyncCompletedEventArgs, so
        /// this triple serves an operation whose completion hands no result value to handlers.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginLogoutDelegate;
        
        /// <summary>
        /// End step for Logout. Even with no result to return, the Begin/End pattern requires the
        /// end step to run, because that is where a failed call raises its exception.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndLogoutDelegate;
        
        /// <summary>
        /// Completion callback for Logout; InvokeAsync posts it once per call, whether the call
        /// succeeded or failed.
        /// </summary>
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;

        /// <summary>
        /// ForceLogout repeats Logout's shape: the same three delegate types and a plain
        /// AsyncCompletedEventArgs handler field, so helpers written for one fit the other.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginForceLogoutDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndForceLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onForceLogoutCompletedDelegate;

        /// <summary>
        /// CreateSuperAdmin, UpdateSuperAdmin, GetSuperAdmin and IsSuperAdminCreated each pair
        /// their triple with a handler of their own args class instead of the plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateSuperAdminDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateSuperAdminDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSuperAdminCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSuperAdminDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSuperAdminDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSuperAdminCompletedDelegate;

        /// <summary>
        /// GetSuperAdmin's triple is independent of UpdateSuperAdmin's, so a read started during an
        /// update completes through its own callback and handler.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSuperAdminDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSuperAdminDelegate;
        
        private System.Threading.SendOrPostCallback onGetSuperAdminCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginIsSuperAdminCreatedDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndIsSuperAdminCreatedDelegate;
        
        private System.Threading.SendOrPostCallback onIsSuperAdminCreatedCompletedDelegate;

        /// <summary>
        /// Begin step for ListAllSupervisors. A delegate kept in a field can be created once and
        /// reused by every later call of the operation, and it lives as long as this client
        /// instance.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllSupervisorsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllSupervisorsDelegate;
        
        private System.Threading.SendOrPostCallback onListAllSupervisorsCompletedDelegate;

        /// <summary>
        /// The CreateSupervisor, UpdateSupervisor, DeleteSupervisor and GetSupervisor triples
        /// follow one pattern. Each delegate must be assigned before use, since invoking a null
        /// delegate throws NullReferenceException.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSupervisorCompletedDelegate;

        /// <summary>
        /// End step for UpdateSupervisor; the array it returns becomes the Results of the
        /// InvokeAsyncCompletedEventArgs passed to the completed callback.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupervisorCompletedDelegate;

        /// <summary>
        /// SupervisorKeepAlive completes with plain AsyncCompletedEventArgs, so whoever starts a
        /// keep-alive learns only whether the call failed or was cancelled, not any value from the
        /// service.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginSupervisorKeepAliveDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndSupervisorKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onSupervisorKeepAliveCompletedDelegate;

        /// <summary>
        /// Begin step for ChangePassword. Inputs travel through the object array by position, so
        /// the order they are packed in must match the order this delegate reads them; a swap still
        /// compiles but feeds values to the wrong parameters.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginChangePasswordDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordCompletedDelegate;

        /// <summary>
        /// ResetPassword uses the same three delegate types as ChangePassword but is a separate
        /// triple, so the two calls can be in flight at once without sharing callbacks.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginResetPasswordDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndResetPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onResetPasswordCompletedDelegate;

        /// <summary>
        /// Of the switch operations only ListAllSwitches completes with a typed args class;
        /// DeleteSwitch, UpdateSwitch and UpdateSwitchLocation use plain AsyncCompletedEventArgs.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllSwitchesDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllSwitchesDelegate;
        
        private System.Threading.SendOrPostCallback onListAllSwitchesCompletedDelegate;

        /// <summary>
        /// DeleteSwitch's begin step still receives the AsyncCallback and state even though its
        /// completion carries no result, because these are what bring the call back to its end
        /// step.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteSwitchDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteSwitchDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSwitchCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSwitchDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSwitchDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSwitchCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSwitchLocationDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSwitchLocationDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSwitchLocationCompletedDelegate;

        /// <summary>
        /// Begin step for GetHuntGroups. Each operation gets its own begin, end and completed
        /// fields, so changing one operation's delegates never affects another's.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetHuntGroupsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetHuntGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllHuntGroupStatesDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllHuntGroupStatesDelegate;
        
        private System.Threading.SendOrPostCallback onListAllHuntGroupStatesCompletedDelegate;

        /// <summary>
        /// Begin step for GetTrunkGroups, a separate operation from GetTrunkGroupsSupervisor below,
        /// with its own fields and its own args class.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetTrunkGroupsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetTrunkGroupsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTrunkGroupsCompletedDelegate;

        /// <summary>
        /// The trunk-group and hunt-group supervisor operations come in Get, Create and Delete
        /// sets. All use the same three delegate types and differ only in the fields and args
        /// classes they are tied to.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetTrunkGroupsSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetTrunkGroupsSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onGetTrunkGroupsSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateTrunkGroupSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateTrunkGroupSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onCreateTrunkGroupSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteTrunkGroupSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteTrunkGroupSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTrunkGroupSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetHuntGroupsSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetHuntGroupsSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupsSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateHuntGroupSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateHuntGroupSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onCreateHuntGroupSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteHuntGroupSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteHuntGroupSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteHuntGroupSupervisorCompletedDelegate;

        /// <summary>
        /// The view operations for hunt groups, supervisors and supervisor view settings start
        /// here, and every one of them completes with its own typed args class rather than plain
        /// AsyncCompletedEventArgs.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetHuntGroupsViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetHuntGroupsViewDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupsViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateSupervisorViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateSupervisorViewDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSupervisorViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSupervisorViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSupervisorViewDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSupervisorViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSupervisorViewsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSupervisorViewsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupervisorViewsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSupervisorViewSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSupervisorViewSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSupervisorViewSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateSupervisorViewSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateSupervisorViewSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateSupervisorViewSettingsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateHuntGroupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateHuntGroupViewDelegate;
        
        private System.Threading.SendOrPostCallback onCreateHuntGroupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateHuntGroupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateHuntGroupViewDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateHuntGroupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteHuntGroupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteHuntGroupViewDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteHuntGroupViewCompletedDelegate;

        /// <summary>
        /// The stat lookup view operations mirror the hunt-group view set with Get, Create, Update
        /// and Delete, each completing through a typed args class.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetStatLookupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetStatLookupViewDelegate;
        
        private System.Threading.SendOrPostCallback onGetStatLookupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateStatLookupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateStatLookupViewDelegate;
        
        private System.Threading.SendOrPostCallback onCreateStatLookupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateStatLookupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateStatLookupViewDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateStatLookupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteStatLookupViewDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteStatLookupViewDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteStatLookupViewCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetStatLookupDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetStatLookupDelegate;
        
        private System.Threading.SendOrPostCallback onGetStatLookupCompletedDelegate;

        /// <summary>
        /// CreateStatParameter, UpdateStatParameter and GetStatParameters each have a typed
        /// completion, so even the create and update calls deliver their outcome through their own
        /// args class.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateStatParameterDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateStatParameterDelegate;
        
        private System.Threading.SendOrPostCallback onCreateStatParameterCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateStatParameterDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateStatParameterDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateStatParameterCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetStatParametersDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetStatParametersDelegate;
        
        private System.Threading.SendOrPostCallback onGetStatParametersCompletedDelegate;

        /// <summary>
        /// The CSR operations, from ListAllCSRs through UpdateCSR, all complete with typed args,
        /// and none of them uses the plain AsyncCompletedEventArgs handler type.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllCSRsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllCSRsDelegate;
        
        private System.Threading.SendOrPostCallback onListAllCSRsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllQueueCSRsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllQueueCSRsDelegate;
        
        private System.Threading.SendOrPostCallback onListAllQueueCSRsCompletedDelegate;

        /// <summary>
        /// GetCSRsInHuntGroup and GetHuntGroupsForCSR are distinct triples. Results of one never
        /// land in the other's callback, because InvokeAsync posts each completion to the callback
        /// that was passed with that call.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetCSRsInHuntGroupDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetCSRsInHuntGroupDelegate;
        
        private System.Threading.SendOrPostCallback onGetCSRsInHuntGroupCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetHuntGroupsForCSRDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetHuntGroupsForCSRDelegate;
        
        private System.Threading.SendOrPostCallback onGetHuntGroupsForCSRCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllCSRActivitiesDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllCSRActivitiesDelegate;
        
        private System.Threading.SendOrPostCallback onListAllCSRActivitiesCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetCSRDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetCSRDelegate;
        
        private System.Threading.SendOrPostCallback onGetCSRCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateCSRDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateCSRDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateCSRCompletedDelegate;

        /// <summary>
        /// Begin step for GetMonitoringAlarms. A begin step must arrange for the AsyncCallback it
        /// is given to be invoked when the call finishes; if it is not, neither the end step nor
        /// the completed callback ever runs.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetMonitoringAlarmsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetMonitoringAlarmsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMonitoringAlarmsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSchemaVersionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSchemaVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetSchemaVersionCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetDatabaseVersionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetDatabaseVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDatabaseVersionCompletedDelegate;

        /// <summary>
        /// Among the system-setting operations, SetSystemSetting alone completes with plain
        /// AsyncCompletedEventArgs, while GetSystemSetting and GetSystemSettings each have typed
        /// args.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSystemSettingDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSystemSettingDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemSettingCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginSetSystemSettingDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndSetSystemSettingDelegate;
        
        private System.Threading.SendOrPostCallback onSetSystemSettingCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetSystemSettingsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetSystemSettingsDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemSettingsCompletedDelegate;

        /// <summary>
        /// The wallboard operations start here. UpdateWallboardDefinition and WallboardKeepAlive
        /// complete with plain args, while ListAllWallboards, GetWallboardsForSupervisor,
        /// GetWallboardDefinition, CreateWallboardDefinition and IsWallboardLocked have typed ones.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllWallboardsDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllWallboardsDelegate;
        
        private System.Threading.SendOrPostCallback onListAllWallboardsCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetWallboardsForSupervisorDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetWallboardsForSupervisorDelegate;
        
        private System.Threading.SendOrPostCallback onGetWallboardsForSupervisorCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetWallboardDefinitionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetWallboardDefinitionDelegate;
        
        private System.Threading.SendOrPostCallback onGetWallboardDefinitionCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateWallboardDefinitionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateWallboardDefinitionDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateWallboardDefinitionCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateWallboardDefinitionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateWallboardDefinitionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateWallboardDefinitionCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginIsWallboardLockedDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndIsWallboardLockedDelegate;
        
        private System.Threading.SendOrPostCallback onIsWallboardLockedCompletedDelegate;

        /// <summary>
        /// Begin step for WallboardKeepAlive. Repeated calls reuse these same three fields, so
        /// concurrent keep-alives are told apart only by the user state passed to InvokeAsync.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardKeepAliveDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardKeepAliveDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardKeepAliveCompletedDelegate;

        /// <summary>
        /// The wallboard user operations all complete with typed args, DeleteWallboardUser
        /// included.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCreateWallboardUserDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCreateWallboardUserDelegate;
        
        private System.Threading.SendOrPostCallback onCreateWallboardUserCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginIsWallboardUserCreatedDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndIsWallboardUserCreatedDelegate;
        
        private System.Threading.SendOrPostCallback onIsWallboardUserCreatedCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginDeleteWallboardUserDelegate;
        
        /// <summary>
        /// End step for DeleteWallboardUser; unlike the plain-args deletes, its outputs have a
        /// typed args class to carry them to handlers.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndDeleteWallboardUserDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteWallboardUserCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginListAllWallboardUsersDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndListAllWallboardUsersDelegate;
        
        private System.Threading.SendOrPostCallback onListAllWallboardUsersCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetWallboardUserByUniqueIDDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetWallboardUserByUniqueIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetWallboardUserByUniqueIDCompletedDelegate;

        /// <summary>
        /// Among the wallboard message operations, WallboardMessageUpdate and
        /// WallboardMessageDelete complete with plain AsyncCompletedEventArgs, while
        /// WallboardMessageAdd, WallboardMessageGet and WallboardMessageGetAll have typed ones.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardMessageAddDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardMessageAddDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardMessageAddCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardMessageUpdateDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardMessageUpdateDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardMessageUpdateCompletedDelegate;

        /// <summary>
        /// WallboardMessageGet and WallboardMessageGetAll are separate triples, so fetching one
        /// message and fetching all of them can run at the same time.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardMessageGetDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardMessageGetDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardMessageGetCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardMessageGetAllDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardMessageGetAllDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardMessageGetAllCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginWallboardMessageDeleteDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndWallboardMessageDeleteDelegate;
        
        private System.Threading.SendOrPostCallback onWallboardMessageDeleteCompletedDelegate;

        /// <summary>
        /// The dashboard operations split by verb: GetDashboardPanes and GetDashboardGoal have
        /// typed completions, while UpdateDashboardPane and UpdateDashboardGoal have plain ones.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetDashboardPanesDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetDashboardPanesDelegate;
        
        private System.Threading.SendOrPostCallback onGetDashboardPanesCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateDashboardPaneDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateDashboardPaneDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateDashboardPaneCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetDashboardGoalDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetDashboardGoalDelegate;
        
        private System.Threading.SendOrPostCallback onGetDashboardGoalCompletedDelegate;

        /// <summary>
        /// Begin step for UpdateDashboardGoal, whose completion reports only success, failure or
        /// cancellation.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginUpdateDashboardGoalDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndUpdateDashboardGoalDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateDashboardGoalCompletedDelegate;

        /// <summary>
        /// Begin step for GetLastException; its completion is typed, unlike Restart's below, which
        /// reports only error, cancellation and user state.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginGetLastExceptionDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndGetLastExceptionDelegate;
        
        private System.Threading.SendOrPostCallback onGetLastExceptionCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginRestartDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndRestartDelegate;
        
        private System.Threading.SendOrPostCallback onRestartCompletedDelegate;

        /// <summary>
        /// Open and Close get the same triple as the service operations, so opening and closing the
        /// client can follow the same begin, end and posted-completion path.
        /// </summary>
        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;

        private System.ServiceModel.ClientBase<ManagementService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ManagementService>.EndOperationDelegate onEndCloseDelegate;
        
        /// <summary>
        /// Close's completed callback, like the others, runs on the captured synchronization
        /// context, so a UI that closes the client asynchronously sees the completion on its own
        /// thread.
        /// </summary>
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        /// <summary>
        /// Store for GetLoginRoles completion handlers. An EventHandler field holds one delegate or
        /// a multicast chain; += and -= each produce a new delegate, and invoking the chain runs
        /// subscribers in the order they were added.
        /// </summary>
        private System.EventHandler<GetLoginRolesCompletedEventArgs> getLoginRolesCompletedHandler;

        /// <summary>
        /// Null until a handler is combined in. Invoking a null delegate throws
        /// NullReferenceException, so raising it needs a null check. Doing that check on a local
        /// copy stops a concurrent -= from clearing the field between the check and the call.
        /// </summary>
        private System.EventHandler<RecoverSessionCompletedEventArgs> recoverSessionCompletedHandler;

        /// <summary>
        /// Logout completion uses the framework's AsyncCompletedEventArgs with Error, Cancelled and
        /// UserState only, so a handler tells success by Error being null and Cancelled false.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logoutCompletedHandler;

        /// <summary>
        /// ForceLogout and Logout share this args type, so one method with signature (object,
        /// AsyncCompletedEventArgs) can be attached to both fields.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> forceLogoutCompletedHandler;

        /// <summary>
        /// A handler stored here must fit EventHandler&lt;CreateSuperAdminCompletedEventArgs&gt;'s
        /// (object sender, args) shape. Because EventHandler is contravariant in its args type, a
        /// method whose args parameter is another type fits only if that type is assignable from
        /// this one.
        /// </summary>
        private System.EventHandler<CreateSuperAdminCompletedEventArgs> createSuperAdminCompletedHandler;

        private System.EventHandler<UpdateSuperAdminCompletedEventArgs> updateSuperAdminCompletedHandler;

        private System.EventHandler<GetSuperAdminCompletedEventArgs> getSuperAdminCompletedHandler;

        /// <summary>
        /// IsSuperAdminCreated's handler field, like every field here, is private, so only this
        /// class can combine into, clear or invoke it.
        /// </summary>
        private System.EventHandler<IsSuperAdminCreatedCompletedEventArgs> isSuperAdminCreatedCompletedHandler;

        private System.EventHandler<ListAllSupervisorsCompletedEventArgs> listAllSupervisorsCompletedHandler;

        private System.EventHandler<CreateSupervisorCompletedEventArgs> createSupervisorCompletedHandler;

        private System.EventHandler<UpdateSupervisorCompletedEventArgs> updateSupervisorCompletedHandler;

        /// <summary>
        /// DeleteSupervisor completes with its own args class, as do DeleteTrunkGroupSupervisor,
        /// DeleteHuntGroupSupervisor, DeleteHuntGroupView, DeleteStatLookupView and
        /// DeleteWallboardUser. DeleteSwitch and WallboardMessageDelete use plain args instead, so
        /// the verb alone does not predict the handler type.
        /// </summary>
        private System.EventHandler<DeleteSupervisorCompletedEventArgs> deleteSupervisorCompletedHandler;

        private System.EventHandler<GetSupervisorCompletedEventArgs> getSupervisorCompletedHandler;

        /// <summary>
        /// SupervisorKeepAlive's handler gets plain args, so it cannot read any value returned by
        /// the keep-alive call.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> supervisorKeepAliveCompletedHandler;

        private System.EventHandler<ChangePasswordCompletedEventArgs> changePasswordCompletedHandler;

        private System.EventHandler<ResetPasswordCompletedEventArgs> resetPasswordCompletedHandler;

        private System.EventHandler<ListAllSwitchesCompletedEventArgs> listAllSwitchesCompletedHandler;

        /// <summary>
        /// DeleteSwitch, UpdateSwitch and UpdateSwitchLocation all report through plain args. One
        /// method attached to all three fields can only tell which call finished through UserState,
        /// not through the args type.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> deleteSwitchCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateSwitchCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateSwitchLocationCompletedHandler;

        /// <summary>
        /// Every call of GetHuntGroups reports into this one field, so when several calls are in
        /// flight a handler matches each completion to its call through UserState.
        /// </summary>
        private System.EventHandler<GetHuntGroupsCompletedEventArgs> getHuntGroupsCompletedHandler;

        private System.EventHandler<ListAllHuntGroupStatesCompletedEventArgs> listAllHuntGroupStatesCompletedHandler;

        private System.EventHandler<GetTrunkGroupsCompletedEventArgs> getTrunkGroupsCompletedHandler;

        private System.EventHandler<GetTrunkGroupsSupervisorCompletedEventArgs> getTrunkGroupsSupervisorCompletedHandler;

        private System.EventHandler<CreateTrunkGroupSupervisorCompletedEventArgs> createTrunkGroupSupervisorCompletedHandler;

        private System.EventHandler<DeleteTrunkGroupSupervisorCompletedEventArgs> deleteTrunkGroupSupervisorCompletedHandler;

        private System.EventHandler<GetHuntGroupsSupervisorCompletedEventArgs> getHuntGroupsSupervisorCompletedHandler;

        private System.EventHandler<CreateHuntGroupSupervisorCompletedEventArgs> createHuntGroupSupervisorCompletedHandler;

        private System.EventHandler<DeleteHuntGroupSupervisorCompletedEventArgs> deleteHuntGroupSupervisorCompletedHandler;

        /// <summary>
        /// GetHuntGroupsView's handler field sits in the same order as its triple above, as does
        /// every handler field, which lets each handler field be checked against its triple at a
        /// glance.
        /// </summary>
        private System.EventHandler<GetHuntGroupsViewCompletedEventArgs> getHuntGroupsViewCompletedHandler;

        private System.EventHandler<CreateSupervisorViewCompletedEventArgs> createSupervisorViewCompletedHandler;

        private System.EventHandler<UpdateSupervisorViewCompletedEventArgs> updateSupervisorViewCompletedHandler;

        private System.EventHandler<GetSupervisorViewsCompletedEventArgs> getSupervisorViewsCompletedHandler;

        private System.EventHandler<GetSupervisorViewSettingsCompletedEventArgs> getSupervisorViewSettingsCompletedHandler;

        private System.EventHandler<UpdateSupervisorViewSettingsCompletedEventArgs> updateSupervisorViewSettingsCompletedHandler;

        private System.EventHandler<CreateHuntGroupViewCompletedEventArgs> createHuntGroupViewCompletedHandler;

        private System.EventHandler<UpdateHuntGroupViewCompletedEventArgs> updateHuntGroupViewCompletedHandler;

        private System.EventHandler<DeleteHuntGroupViewCompletedEventArgs> deleteHuntGroupViewCompletedHandler;

        private System.EventHandler<GetStatLookupViewCompletedEventArgs> getStatLookupViewCompletedHandler;

        private System.EventHandler<CreateStatLookupViewCompletedEventArgs> createStatLookupViewCompletedHandler;

        private System.EventHandler<UpdateStatLookupViewCompletedEventArgs> updateStatLookupViewCompletedHandler;

        private System.EventHandler<DeleteStatLookupViewCompletedEventArgs> deleteStatLookupViewCompletedHandler;

        private System.EventHandler<GetStatLookupCompletedEventArgs> getStatLookupCompletedHandler;

        private System.EventHandler<CreateStatParameterCompletedEventArgs> createStatParameterCompletedHandler;

        private System.EventHandler<UpdateStatParameterCompletedEventArgs> updateStatParameterCompletedHandler;

        private System.EventHandler<GetStatParametersCompletedEventArgs> getStatParametersCompletedHandler;

        /// <summary>
        /// A handler invoked from within the posted completed callback runs on that callback's
        /// synchronization context, so it may update UI controls directly only when the call was
        /// started on the UI thread.
        /// </summary>
        private System.EventHandler<ListAllCSRsCompletedEventArgs> listAllCSRsCompletedHandler;

        private System.EventHandler<ListAllQueueCSRsCompletedEventArgs> listAllQueueCSRsCompletedHandler;

        private System.EventHandler<GetCSRsInHuntGroupCompletedEventArgs> getCSRsInHuntGroupCompletedHandler;

        private System.EventHandler<GetHuntGroupsForCSRCompletedEventArgs> getHuntGroupsForCSRCompletedHandler;

        private System.EventHandler<ListAllCSRActivitiesCompletedEventArgs> listAllCSRActivitiesCompletedHandler;

        private System.EventHandler<GetCSRCompletedEventArgs> getCSRCompletedHandler;

        private System.EventHandler<UpdateCSRCompletedEventArgs> updateCSRCompletedHandler;

        private System.EventHandler<GetMonitoringAlarmsCompletedEventArgs> getMonitoringAlarmsCompletedHandler;

        /// <summary>
        /// GetSchemaVersion and GetDatabaseVersion have separate handler fields and args classes,
        /// so a handler expecting one version never receives the other's completion.
        /// </summary>
        private System.EventHandler<GetSchemaVersionCompletedEventArgs> getSchemaVersionCompletedHandler;

        private System.EventHandler<GetDatabaseVersionCompletedEventArgs> getDatabaseVersionCompletedHandler;

        private System.EventHandler<GetSystemSettingCompletedEventArgs> getSystemSettingCompletedHandler;

        /// <summary>
        /// SetSystemSetting alone among the system-setting operations reports through plain args,
        /// so a setter's handler sees no returned value.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> setSystemSettingCompletedHandler;

        private System.EventHandler<GetSystemSettingsCompletedEventArgs> getSystemSettingsCompletedHandler;

        private System.EventHandler<ListAllWallboardsCompletedEventArgs> listAllWallboardsCompletedHandler;

        private System.EventHandler<GetWallboardsForSupervisorCompletedEventArgs> getWallboardsForSupervisorCompletedHandler;

        private System.EventHandler<GetWallboardDefinitionCompletedEventArgs> getWallboardDefinitionCompletedHandler;

        /// <summary>
        /// UpdateWallboardDefinition uses plain args while CreateWallboardDefinition below is
        /// typed. Update operations across this class split the same way: UpdateSupervisor and
        /// UpdateCSR are typed, while UpdateSwitch and UpdateDashboardGoal are plain.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateWallboardDefinitionCompletedHandler;

        private System.EventHandler<CreateWallboardDefinitionCompletedEventArgs> createWallboardDefinitionCompletedHandler;

        private System.EventHandler<IsWallboardLockedCompletedEventArgs> isWallboardLockedCompletedHandler;

        /// <summary>
        /// WallboardKeepAlive, like SupervisorKeepAlive, reports through plain args.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wallboardKeepAliveCompletedHandler;

        private System.EventHandler<CreateWallboardUserCompletedEventArgs> createWallboardUserCompletedHandler;

        private System.EventHandler<IsWallboardUserCreatedCompletedEventArgs> isWallboardUserCreatedCompletedHandler;

        private System.EventHandler<DeleteWallboardUserCompletedEventArgs> deleteWallboardUserCompletedHandler;

        private System.EventHandler<ListAllWallboardUsersCompletedEventArgs> listAllWallboardUsersCompletedHandler;

        private System.EventHandler<GetWallboardUserByUniqueIDCompletedEventArgs> getWallboardUserByUniqueIDCompletedHandler;

        private System.EventHandler<WallboardMessageAddCompletedEventArgs> wallboardMessageAddCompletedHandler;

        /// <summary>
        /// A single method with the plain-args signature can be attached to both
        /// WallboardMessageUpdate and WallboardMessageDelete, since the two fields share this args
        /// type.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wallboardMessageUpdateCompletedHandler;

        private System.EventHandler<WallboardMessageGetCompletedEventArgs> wallboardMessageGetCompletedHandler;

        private System.EventHandler<WallboardMessageGetAllCompletedEventArgs> wallboardMessageGetAllCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> wallboardMessageDeleteCompletedHandler;

        private System.EventHandler<GetDashboardPanesCompletedEventArgs> getDashboardPanesCompletedHandler;

        /// <summary>
        /// UpdateDashboardPane and UpdateDashboardGoal share plain args with the other completions
        /// that have no typed result, unlike their Get counterparts above.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateDashboardPaneCompletedHandler;

        private System.EventHandler<GetDashboardGoalCompletedEventArgs> getDashboardGoalCompletedHandler;

        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> updateDashboardGoalCompletedHandler;

        private System.EventHandler<GetLastExceptionCompletedEventArgs> getLastExceptionCompletedHandler;

        /// <summary>
        /// Restart reports only Error, Cancelled and UserState; nothing else about the restart
        /// reaches its handlers through these args.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> restartCompletedHandler;

        /// <summary>
        /// Open's completion uses plain args, so its handlers learn only whether opening failed or
        /// was cancelled.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> openCompletedHandler;

        /// <summary>
        /// Close's handler field ends the list; a new operation needs its handler field added here
        /// alongside its triple above.
        /// </summary>
        private System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> closeCompletedHandler;
    }
}
