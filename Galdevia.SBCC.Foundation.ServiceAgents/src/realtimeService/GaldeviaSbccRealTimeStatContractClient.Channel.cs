#pragma warning disable 1591

namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract>, Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract {
        
        /// <summary>
        /// Closes the client without blocking the caller. ClientBase.InvokeAsync runs OnBeginClose,
        /// then OnEndClose, then posts OnCloseCompleted through the AsyncOperation it creates. So
        /// the completion callback runs on the synchronization context that was current when
        /// CloseAsync was called, not on the I/O thread.
        /// </summary>
        public void CloseAsync(object userState) {
            // Each delegate is built only on the first call and kept in its field, so repeated
            // CloseAsync calls reuse the same three instances instead of allocating new ones.
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            // The completion callback is a SendOrPostCallback rather than an EndOperationDelegate
            // because InvokeAsync posts it through the synchronization context instead of calling
            // it directly.
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            // Close takes no arguments, so the inValues slot is null. The userState value travels
            // with the operation to the completion callback, which lets a caller with several
            // closes in flight tell them apart.
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        /// <summary>
        /// ClientBase calls this whenever it needs a channel. Returning the nested class built on
        /// this client means contract calls go through the explicit Begin/End methods below, which
        /// use the client's own endpoint and binding.
        /// </summary>
        protected override Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract CreateChannel() {
            return new GaldeviaSbccRealTimeStatContractClientChannel(this);
        }
        
        private partial class GaldeviaSbccRealTimeStatContractClientChannel : System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract>.ChannelBase<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract>, Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract {
            
            /// <summary>
            /// Holds no state of its own; ChannelBase does all the message building, sending and
            /// result matching for the client passed in.
            /// </summary>
            public GaldeviaSbccRealTimeStatContractClientChannel(System.ServiceModel.ClientBase<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.GaldeviaSbccRealTimeStatContract> client) : 
                    base(client) {
            }

            /// <summary>
            /// The operation takes no parameters, so an empty array is sent. ChannelBase looks up
            /// the operation by the string name, so that name must equal the contract's operation
            /// name exactly.
            /// </summary>
            public System.IAsyncResult BeginGetDataAnalyzerRegistrations(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetDataAnalyzerRegistrations", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke needs the same operation name and the IAsyncResult from the matching Begin
            /// call. The empty array would receive out or ref values, and this operation has none.
            /// The reply is cast by reference, so a null reply comes back as null rather than as an
            /// empty collection.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.DataAnalyzerRegistration> EndGetDataAnalyzerRegistrations(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.DataAnalyzerRegistration> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.DataAnalyzerRegistration>)(base.EndInvoke("GetDataAnalyzerRegistrations", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The Guid is boxed into slot 0. The slot index is the parameter's position in the
            /// contract operation, so adding parameters means shifting indices to match.
            /// </summary>
            public System.IAsyncResult BeginUnRegisterDataAnalyzerInstance(System.Guid uniqueId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = uniqueId;
                System.IAsyncResult _result = base.BeginInvoke("UnRegisterDataAnalyzerInstance", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casting the reply object to bool unboxes it. A null reply throws
            /// NullReferenceException here rather than yielding false, and a reply boxed as any
            /// other type throws InvalidCastException.
            /// </summary>
            public bool EndUnRegisterDataAnalyzerInstance(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("UnRegisterDataAnalyzerInstance", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The update object goes into the array as the operation's sole argument; no copy or
            /// check is made on this side.
            /// </summary>
            public System.IAsyncResult BeginRefreshManagedSwitchList(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.DASwitchRegistrationListUpdate daRegistationSwitchUpdate, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = daRegistationSwitchUpdate;
                System.IAsyncResult _result = base.BeginInvoke("RefreshManagedSwitchList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Like every End method here, this must be called once for the IAsyncResult from its
            /// Begin. Any fault raised by the call comes out of EndInvoke at this point.
            /// </summary>
            public bool EndRefreshManagedSwitchList(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RefreshManagedSwitchList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends no input; only the bool that comes back through the matching End method
            /// carries information.
            /// </summary>
            public System.IAsyncResult BeginConfigurationInitialized(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("ConfigurationInitialized", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The unboxing cast ties this method to a bool reply; changing the contract's return
            /// type means changing this cast to match.
            /// </summary>
            public bool EndConfigurationInitialized(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ConfigurationInitialized", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes no input; the text result is only available after EndDiagnosticsGetUpTime
            /// completes the call.
            /// </summary>
            public System.IAsyncResult BeginDiagnosticsGetUpTime(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("DiagnosticsGetUpTime", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// A string reply is a reference cast, so null passes through unchanged to the caller.
            /// </summary>
            public string EndDiagnosticsGetUpTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("DiagnosticsGetUpTime", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same zero-argument shape as the other diagnostics calls; pair it with
            /// EndGetDiagnosticsRawAnsweredTotal.
            /// </summary>
            public System.IAsyncResult BeginGetDiagnosticsRawAnsweredTotal(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetDiagnosticsRawAnsweredTotal", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The result is returned as the raw string from the reply, with no parsing on this
            /// side.
            /// </summary>
            public string EndGetDiagnosticsRawAnsweredTotal(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDiagnosticsRawAnsweredTotal", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The bool flag is boxed into slot 0 and sent as is; the flag's effect is decided by
            /// the service, not here.
            /// </summary>
            public System.IAsyncResult BeginGetQueueManagementCounters(bool enableTableCounters, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = enableTableCounters;
                System.IAsyncResult _result = base.BeginInvoke("GetQueueManagementCounters", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the reply as a string, as sent; the channel does no formatting or splitting.
            /// </summary>
            public string EndGetQueueManagementCounters(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetQueueManagementCounters", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// No arguments; the count comes back through EndGetStackDumpCount as an int.
            /// </summary>
            public System.IAsyncResult BeginGetStackDumpCount(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetStackDumpCount", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxing to int needs the reply to be a boxed int exactly. For example, a boxed long
            /// 5 would throw InvalidCastException even though 5 fits in an int.
            /// </summary>
            public int EndGetStackDumpCount(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetStackDumpCount", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// indexNo is sent unchanged; nothing on this side compares it with the value from
            /// GetStackDumpCount. Which indices are valid, and what happens outside them, is
            /// decided by the service.
            /// </summary>
            public System.IAsyncResult BeginGetStackDumpItem(int indexNo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = indexNo;
                System.IAsyncResult _result = base.BeginInvoke("GetStackDumpItem", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns whatever string the service sent for the requested index; null stays null.
            /// </summary>
            public string EndGetStackDumpItem(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetStackDumpItem", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Zero-argument request; the reply is a single RealTimeCacheInfo object rather than a
            /// collection.
            /// </summary>
            public System.IAsyncResult BeginGetCacheStatus(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCacheStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reference cast of the reply to RealTimeCacheInfo; a reply of another type throws
            /// InvalidCastException here.
            /// </summary>
            public Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.RealTimeCacheInfo EndGetCacheStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.RealTimeCacheInfo _result = ((Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.RealTimeCacheInfo)(base.EndInvoke("GetCacheStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// timeToLive is sent without any range check, so zero or negative values reach the
            /// service as given.
            /// </summary>
            public System.IAsyncResult BeginSetCallPurgeTime(int timeToLive, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = timeToLive;
                System.IAsyncResult _result = base.BeginInvoke("SetCallPurgeTime", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Nothing is returned, but calling this still matters. EndInvoke completes the
            /// operation and surfaces any fault, and skipping it would leave errors unseen.
            /// </summary>
            public void EndSetCallPurgeTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetCallPurgeTime", _args, result);
            }
            
            /// <summary>
            /// The reset message travels as the single argument in slot 0.
            /// </summary>
            public System.IAsyncResult BeginResetVolatileStats(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ResetVolatileStatsMsg reset, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = reset;
                System.IAsyncResult _result = base.BeginInvoke("ResetVolatileStats", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the service's bool verdict, unboxed from the reply.
            /// </summary>
            public bool EndResetVolatileStats(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ResetVolatileStats", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Fills the six slots in parameter order: 0 switchIdentifier, 1 role, 2
            /// sessionIdentifier, 3 userName, 4 force, 5 manualInit. Because force and manualInit
            /// are both bool, swapping their indices would still compile but send each value to the
            /// other parameter.
            /// </summary>
            public System.IAsyncResult BeginReleaseLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = switchIdentifier;
                _args[1] = role;
                _args[2] = sessionIdentifier;
                _args[3] = userName;
                _args[4] = force;
                _args[5] = manualInit;
                System.IAsyncResult _result = base.BeginInvoke("ReleaseLicence", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply; callers get the service's answer only after this returns
            /// without throwing.
            /// </summary>
            public bool EndReleaseLicence(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ReleaseLicence", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same first four slots, in the same order, as BeginReleaseLicence, without
            /// the two bool flags.
            /// </summary>
            public System.IAsyncResult BeginConsumeLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = switchIdentifier;
                _args[1] = role;
                _args[2] = sessionIdentifier;
                _args[3] = userName;
                System.IAsyncResult _result = base.BeginInvoke("ConsumeLicence", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same bool unboxing as the release call; a null reply throws NullReferenceException
            /// rather than reading as false.
            /// </summary>
            public bool EndConsumeLicence(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ConsumeLicence", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// switchIdentifier and role are both int, so their slots 0 and 1 must keep this order;
            /// swapping them would compile and send wrong values.
            /// </summary>
            public System.IAsyncResult BeginLicenceCount(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = switchIdentifier;
                _args[1] = role;
                System.IAsyncResult _result = base.BeginInvoke("LicenceCount", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes an int reply; the count is whatever the service computed for the switch and
            /// role pair.
            /// </summary>
            public int EndLicenceCount(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("LicenceCount", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same two-int argument layout as BeginLicenceCount, sent under a different operation
            /// name.
            /// </summary>
            public System.IAsyncResult BeginLicenceTotal(int switchIdentifier, int role, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = switchIdentifier;
                _args[1] = role;
                System.IAsyncResult _result = base.BeginInvoke("LicenceTotal", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int total; the value must arrive boxed as int, not as another numeric
            /// type.
            /// </summary>
            public int EndLicenceTotal(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("LicenceTotal", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// No input; returns the switch list through EndGetSwitchCache.
            /// </summary>
            public System.IAsyncResult BeginGetSwitchCache(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetSwitchCache", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to an ObservableCollection of SwitchUnitMessage, the same type
            /// BeginAddSwitchUnit sends one item of.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchUnitMessage> EndGetSwitchCache(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchUnitMessage> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchUnitMessage>)(base.EndInvoke("GetSwitchCache", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// switchIdentifier selects which switch's agents are requested; it is the only
            /// argument, in slot 0.
            /// </summary>
            public System.IAsyncResult BeginGetAgentCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchIdentifier;
                System.IAsyncResult _result = base.BeginInvoke("GetAgentCache", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the Agent collection from the reply, or null if the reply carried none.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Agent> EndGetAgentCache(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Agent> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Agent>)(base.EndInvoke("GetAgentCache", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same single-int request shape as BeginGetAgentCache, sent under the hunt group
            /// operation name.
            /// </summary>
            public System.IAsyncResult BeginGetHuntGroupCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchIdentifier;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroupCache", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reference cast of the reply to a collection of HG items.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HG> EndGetHuntGroupCache(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HG> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HG>)(base.EndInvoke("GetHuntGroupCache", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes the switch identifier in slot 0, like the other per-switch cache requests.
            /// </summary>
            public System.IAsyncResult BeginGetHuntGroupMembershipCache(int switchIdentifier, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchIdentifier;
                System.IAsyncResult _result = base.BeginInvoke("GetHuntGroupMembershipCache", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the membership entries as AgentToHGSimple items, a different type from the
            /// AgentToHG sent by BeginAddAgentsToHG.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentToHGSimple> EndGetHuntGroupMembershipCache(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentToHGSimple> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentToHGSimple>)(base.EndInvoke("GetHuntGroupMembershipCache", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Zero-argument request for the view definitions.
            /// </summary>
            public System.IAsyncResult BeginGetViewDefinitions(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetViewDefinitions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to a collection of SupervisorViews.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SupervisorViews> EndGetViewDefinitions(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SupervisorViews> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SupervisorViews>)(base.EndInvoke("GetViewDefinitions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Zero-argument request; the operation name must keep the exact casing GetStatsROT.
            /// </summary>
            public System.IAsyncResult BeginGetStatsROT(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetStatsROT", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the StatDefinition collection as sent, with no sorting or filtering on this
            /// side.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatDefinition> EndGetStatsROT(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatDefinition> _result = ((System.Collections.ObjectModel.ObservableCollection<Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.StatDefinition>)(base.EndInvoke("GetStatsROT", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends one ThresholdSecondsValue, the same type that EndGetASAThreshold returns.
            /// </summary>
            public System.IAsyncResult BeginSetASAThreshold(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ThresholdSecondsValue secondsValue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = secondsValue;
                System.IAsyncResult _result = base.BeginInvoke("SetASAThreshold", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply from the set call.
            /// </summary>
            public bool EndSetASAThreshold(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("SetASAThreshold", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// viewId is sent as is in slot 0; nothing here checks that it matches a known view.
            /// </summary>
            public System.IAsyncResult BeginGetASAThreshold(int viewId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = viewId;
                System.IAsyncResult _result = base.BeginInvoke("GetASAThreshold", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reference cast of the reply to ThresholdSecondsValue; null passes through.
            /// </summary>
            public Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ThresholdSecondsValue EndGetASAThreshold(System.IAsyncResult result) {
                object[] _args = new object[0];
                Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ThresholdSecondsValue _result = ((Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ThresholdSecondsValue)(base.EndInvoke("GetASAThreshold", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// agentId goes in slot 0 and huntGroupId in slot 1. Both are int, so an order mistake
            /// would not be caught by the compiler.
            /// </summary>
            public System.IAsyncResult BeginGetAgentActivityStatus(int agentId, int huntGroupId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = agentId;
                _args[1] = huntGroupId;
                System.IAsyncResult _result = base.BeginInvoke("GetAgentActivityStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the status as a plain int, unboxed from the reply; its meaning is set by the
            /// service.
            /// </summary>
            public int EndGetAgentActivityStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("GetAgentActivityStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The request object is the sole argument in slot 0.
            /// </summary>
            public System.IAsyncResult BeginManageSwitchRegistration(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ModifySwitchManagementRequest switchManagementRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchManagementRequest;
                System.IAsyncResult _result = base.BeginInvoke("ManageSwitchRegistration", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result of the registration change.
            /// </summary>
            public bool EndManageSwitchRegistration(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("ManageSwitchRegistration", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the Guid in slot 0 and the filter in slot 1, matching the contract's parameter
            /// order.
            /// </summary>
            public System.IAsyncResult BeginRequestSwitchEndPointList(System.Guid daRegistration, Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchConfigurationStatus filter, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = daRegistration;
                _args[1] = filter;
                System.IAsyncResult _result = base.BeginInvoke("RequestSwitchEndPointList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// No return value; any reply data is not delivered through this method, but faults
            /// still surface from EndInvoke.
            /// </summary>
            public void EndRequestSwitchEndPointList(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RequestSwitchEndPointList", _args, result);
            }
            
            /// <summary>
            /// No input; the time reference comes back as a ServiceTimeReference.
            /// </summary>
            public System.IAsyncResult BeginGetServerTimeReference(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetServerTimeReference", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reference cast of the reply to ServiceTimeReference.
            /// </summary>
            public Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ServiceTimeReference EndGetServerTimeReference(System.IAsyncResult result) {
                object[] _args = new object[0];
                Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ServiceTimeReference _result = ((Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ServiceTimeReference)(base.EndInvoke("GetServerTimeReference", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The link status update goes in slot 0; the call has no result beyond completion.
            /// </summary>
            public System.IAsyncResult BeginSetDASwitchLinkStatus(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchConnectionStatusUpdate linkStatus, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = linkStatus;
                System.IAsyncResult _result = base.BeginInvoke("SetDASwitchLinkStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the call and rethrows any fault; EndInvoke's return value is discarded.
            /// </summary>
            public void EndSetDASwitchLinkStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SetDASwitchLinkStatus", _args, result);
            }
            
            /// <summary>
            /// Sends one SwitchUnitMessage and gets an int back through EndAddSwitchUnit.
            /// </summary>
            public System.IAsyncResult BeginAddSwitchUnit(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchUnitMessage switchUnit, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchUnit;
                System.IAsyncResult _result = base.BeginInvoke("AddSwitchUnit", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int reply; it needs a boxed int exactly.
            /// </summary>
            public int EndAddSwitchUnit(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("AddSwitchUnit", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Single update object in slot 0; completion is signalled only by EndUpdateSwitchInfo.
            /// </summary>
            public System.IAsyncResult BeginUpdateSwitchInfo(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.SwitchDetailsUpdate switchInfo, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = switchInfo;
                System.IAsyncResult _result = base.BeginInvoke("UpdateSwitchInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Must still be called to finish the operation, even though nothing is returned.
            /// </summary>
            public void EndUpdateSwitchInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateSwitchInfo", _args, result);
            }
            
            /// <summary>
            /// Sends the Agent object; the reply is an int, unlike BeginRemoveAgent's bool.
            /// </summary>
            public System.IAsyncResult BeginAddAgent(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Agent agent, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = agent;
                System.IAsyncResult _result = base.BeginInvoke("AddAgent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int reply from the add.
            /// </summary>
            public int EndAddAgent(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("AddAgent", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes the same Agent type as BeginAddAgent but returns a bool through its End
            /// method.
            /// </summary>
            public System.IAsyncResult BeginRemoveAgent(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Agent agent, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = agent;
                System.IAsyncResult _result = base.BeginInvoke("RemoveAgent", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result of the removal.
            /// </summary>
            public bool EndRemoveAgent(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveAgent", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// huntGroupId in slot 0 and viewId in slot 1; both are int, so the order must match
            /// the contract.
            /// </summary>
            public System.IAsyncResult BeginAddHuntGroupToAsa(int huntGroupId, int viewId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = huntGroupId;
                _args[1] = viewId;
                System.IAsyncResult _result = base.BeginInvoke("AddHuntGroupToAsa", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// No result; call it to complete the operation and surface faults.
            /// </summary>
            public void EndAddHuntGroupToAsa(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddHuntGroupToAsa", _args, result);
            }
            
            /// <summary>
            /// Sends the HGState object in slot 0.
            /// </summary>
            public System.IAsyncResult BeginAddHGState(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HGState hgs, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = hgs;
                System.IAsyncResult _result = base.BeginInvoke("AddHGState", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply.
            /// </summary>
            public bool EndAddHGState(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddHGState", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the AgentActivity object; BeginEndAgentActivity takes the same type under
            /// another operation.
            /// </summary>
            public System.IAsyncResult BeginAddAgentActivity(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentActivity aa, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aa;
                System.IAsyncResult _result = base.BeginInvoke("AddAgentActivity", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the add without a result value; faults surface here.
            /// </summary>
            public void EndAddAgentActivity(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddAgentActivity", _args, result);
            }
            
            /// <summary>
            /// The operation itself is named EndAgentActivity. With the Begin and End prefixes
            /// added, its pair of methods reads BeginEndAgentActivity and EndEndAgentActivity.
            /// </summary>
            public System.IAsyncResult BeginEndAgentActivity(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentActivity aa, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aa;
                System.IAsyncResult _result = base.BeginInvoke("EndAgentActivity", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes the EndAgentActivity operation; it has no result, but still rethrows any
            /// fault.
            /// </summary>
            public void EndEndAgentActivity(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("EndAgentActivity", _args, result);
            }
            
            /// <summary>
            /// Sends one HG object; the reply is an int.
            /// </summary>
            public System.IAsyncResult BeginAddHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HG hg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = hg;
                System.IAsyncResult _result = base.BeginInvoke("AddHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int reply from the add.
            /// </summary>
            public int EndAddHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("AddHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes the same HG type as BeginAddHG but completes with a bool.
            /// </summary>
            public System.IAsyncResult BeginRemoveHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.HG hg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = hg;
                System.IAsyncResult _result = base.BeginInvoke("RemoveHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result of the removal.
            /// </summary>
            public bool EndRemoveHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The AgentToHG object carries the whole request in slot 0; BeginRemoveAgentsFromHG
            /// takes the same type.
            /// </summary>
            public System.IAsyncResult BeginAddAgentsToHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentToHG aghg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aghg;
                System.IAsyncResult _result = base.BeginInvoke("AddAgentsToHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply.
            /// </summary>
            public bool EndAddAgentsToHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddAgentsToHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same argument type as the add, sent under the remove operation name.
            /// </summary>
            public System.IAsyncResult BeginRemoveAgentsFromHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.AgentToHG aghg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = aghg;
                System.IAsyncResult _result = base.BeginInvoke("RemoveAgentsFromHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result.
            /// </summary>
            public bool EndRemoveAgentsFromHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveAgentsFromHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends one Extension; the reply is an int.
            /// </summary>
            public System.IAsyncResult BeginAddExtension(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Extension ex, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = ex;
                System.IAsyncResult _result = base.BeginInvoke("AddExtension", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int reply; it must arrive as a boxed int.
            /// </summary>
            public int EndAddExtension(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("AddExtension", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes the same Extension type as the add and completes with a bool.
            /// </summary>
            public System.IAsyncResult BeginRemoveExtension(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.Extension extension, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = extension;
                System.IAsyncResult _result = base.BeginInvoke("RemoveExtension", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result of the removal.
            /// </summary>
            public bool EndRemoveExtension(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveExtension", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the ExtensionToHG object, the same type taken by BeginRemoveExtensiosFromHG.
            /// </summary>
            public System.IAsyncResult BeginAddExtensionsToHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ExtensionToHG exhg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = exhg;
                System.IAsyncResult _result = base.BeginInvoke("AddExtensionsToHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply.
            /// </summary>
            public bool EndAddExtensionsToHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("AddExtensionsToHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The operation string is RemoveExtensiosFromHG, spelled the same as the method. It
            /// must stay identical to the contract's operation name, since ChannelBase looks the
            /// operation up by this string.
            /// </summary>
            public System.IAsyncResult BeginRemoveExtensiosFromHG(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.ExtensionToHG exhg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = exhg;
                System.IAsyncResult _result = base.BeginInvoke("RemoveExtensiosFromHG", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// EndInvoke must be given the same name string as the Begin call,
            /// RemoveExtensiosFromHG.
            /// </summary>
            public bool EndRemoveExtensiosFromHG(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveExtensiosFromHG", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends one TrunkGroup; the reply is unboxed as a short, not an int.
            /// </summary>
            public System.IAsyncResult BeginAddTrunkGroup(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.TrunkGroup tg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tg;
                System.IAsyncResult _result = base.BeginInvoke("AddTrunkGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxing needs a boxed short exactly. For example, a boxed int 3 would throw
            /// InvalidCastException even though 3 fits in a short.
            /// </summary>
            public short EndAddTrunkGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                short _result = ((short)(base.EndInvoke("AddTrunkGroup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends one VMGroup; like the trunk group add, its result is a short.
            /// </summary>
            public System.IAsyncResult BeginAddVMGroup(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.VMGroup vg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = vg;
                System.IAsyncResult _result = base.BeginInvoke("AddVMGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same short unboxing rule as EndAddTrunkGroup applies to this reply.
            /// </summary>
            public short EndAddVMGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                short _result = ((short)(base.EndInvoke("AddVMGroup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The message status object goes in slot 0; the call returns nothing.
            /// </summary>
            public System.IAsyncResult BeginVoiceMailBoxMessageStatus(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.VoiceMessageBoxMsgStatus vmMsgStatus, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = vmMsgStatus;
                System.IAsyncResult _result = base.BeginInvoke("VoiceMailBoxMessageStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the call; EndInvoke's return value is discarded and only faults matter.
            /// </summary>
            public void EndVoiceMailBoxMessageStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("VoiceMailBoxMessageStatus", _args, result);
            }
            
            /// <summary>
            /// Sends one VMSelection; the reply is a short.
            /// </summary>
            public System.IAsyncResult BeginAddVMSelection(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.VMSelection vs, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = vs;
                System.IAsyncResult _result = base.BeginInvoke("AddVMSelection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the short reply; a boxed int or other numeric type would throw
            /// InvalidCastException.
            /// </summary>
            public short EndAddVMSelection(System.IAsyncResult result) {
                object[] _args = new object[0];
                short _result = ((short)(base.EndInvoke("AddVMSelection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends a LineCongestionStatus object; GetLineCongestionStatus reads back a list of
            /// ints instead of this type.
            /// </summary>
            public System.IAsyncResult BeginLineCongestionStatus(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.LineCongestionStatus lineCongestionStatus, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = lineCongestionStatus;
                System.IAsyncResult _result = base.BeginInvoke("LineCongestionStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// No result value; call it to finish the operation and surface faults.
            /// </summary>
            public void EndLineCongestionStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("LineCongestionStatus", _args, result);
            }
            
            /// <summary>
            /// Zero-argument request; the reply is a collection of ints.
            /// </summary>
            public System.IAsyncResult BeginGetLineCongestionStatus(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetLineCongestionStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reference cast of the reply to ObservableCollection of int; null passes through
            /// unchanged.
            /// </summary>
            public System.Collections.ObjectModel.ObservableCollection<int> EndGetLineCongestionStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<int> _result = ((System.Collections.ObjectModel.ObservableCollection<int>)(base.EndInvoke("GetLineCongestionStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the same TrunkGroup type as BeginAddTrunkGroup, but completes with a bool
            /// rather than a short.
            /// </summary>
            public System.IAsyncResult BeginRemoveTrunkGroup(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.TrunkGroup tg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tg;
                System.IAsyncResult _result = base.BeginInvoke("RemoveTrunkGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool result of the removal.
            /// </summary>
            public bool EndRemoveTrunkGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveTrunkGroup", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends the same VMGroup type as BeginAddVMGroup, completing with a bool.
            /// </summary>
            public System.IAsyncResult BeginRemoveVMGroup(Galdevia.SBCC.Foundation.ServiceAgents.realtimeService.VMGroup vg, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = vg;
                System.IAsyncResult _result = base.BeginInvoke("RemoveVMGroup", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the bool reply; as with the other bool results, a null reply throws
            /// NullReferenceException.
            /// </summary>
            public bool EndRemoveVMGroup(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("RemoveVMGroup", _args, result)));
                return _result;
            }
        }
    }
}
#pragma warning restore 1591
