// The client members of the statistics request, reset, alarm and data-analyser registration operations and
// of the asynchronous open and close, in the
// pattern of the other generated parts of this client (their delegate and event fields are in Reference.g.cs).
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    public partial class GaldeviaSbccRealTimeStatContractClient {
        
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through a
        /// GaldeviaSbccRealTimeStatContract reference. The EditorBrowsable Advanced setting hides
        /// it from default IntelliSense listings, which leaves ResetStatsAsync as the visible entry
        /// point.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginResetStats(int userId, System.AsyncCallback callback, object asyncState) {
            // base.Channel is the channel object ClientBase holds for this contract; its
            // BeginResetStats packs userId and calls BeginInvoke.
            return base.Channel.BeginResetStats(userId, callback, asyncState);
        }
        
        /// <summary>
        /// Any error from the reset is thrown here, coming out of the channel's EndInvoke.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndResetStats(System.IAsyncResult result) {
            base.Channel.EndResetStats(result);
        }
        
        /// <summary>
        /// This adapter serves ClientBase.InvokeAsync, which hands over its inputs as the object
        /// array built in ResetStatsAsync. Index 0 holds the boxed userId, and the cast unboxes it.
        /// Casting this to the contract interface is needed because BeginResetStats is implemented
        /// explicitly above and cannot be called on the class directly.
        /// </summary>
        private System.IAsyncResult OnBeginResetStats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int userId = ((int)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginResetStats(userId, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because ResetStats has no result. InvokeAsync carries this value as the
        /// Results of the completion arguments, and OnResetStatsCompleted never reads it.
        /// </summary>
        private object[] OnEndResetStats(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndResetStats(result);
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts this SendOrPostCallback to the synchronization context it captured
        /// when ResetStatsAsync was called, so handlers run on the caller's context, such as a UI
        /// thread. With no handler subscribed, the completion is dropped without notice, including
        /// any error it carries.
        /// </summary>
        private void OnResetStatsCompleted(object state) {
            if ((this.resetStatsCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. It is
                // repackaged as a plain AsyncCompletedEventArgs because there is no result to
                // expose.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.resetStatsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The event is backed by the private resetStatsCompleted field, which
        /// OnResetStatsCompleted checks and invokes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ResetStatsCompleted {
            add { this.resetStatsCompleted += value; }
            remove { this.resetStatsCompleted -= value; }
        }
        
        /// <summary>
        /// Starts the reset with a null user state, so handlers see UserState as null.
        /// </summary>
        public void ResetStatsAsync(int userId) {
            this.ResetStatsAsync(userId, null);
        }
        
        /// <summary>
        /// The three delegates are created on first use and cached in fields, so later calls reuse
        /// them instead of allocating new ones. InvokeAsync runs OnBeginResetStats, then
        /// OnEndResetStats when the reply arrives, and then posts OnResetStatsCompleted. An
        /// exception thrown in the End step is caught by InvokeAsync and handed to handlers as
        /// Error instead of being thrown to this caller.
        /// </summary>
        public void ResetStatsAsync(int userId, object userState) {
            if ((this.onBeginResetStatsDelegate == null)) {
                this.onBeginResetStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginResetStats);
            }
            if ((this.onEndResetStatsDelegate == null)) {
                this.onEndResetStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndResetStats);
            }
            if ((this.onResetStatsCompletedDelegate == null)) {
                this.onResetStatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetStatsCompleted);
            }
            // userState travels unchanged to the completion's UserState. A caller with several
            // resets in flight can use it to tell their completions apart.
            base.InvokeAsync(this.onBeginResetStatsDelegate, new object[] {userId}, this.onEndResetStatsDelegate, this.onResetStatsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetLastResetTime(System.AsyncCallback callback, object asyncState) {
            // GetLastResetTime sends no arguments, so only the callback and state are forwarded.
            return base.Channel.BeginGetLastResetTime(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LastStatsReset GaldeviaSbccRealTimeStatContract.EndGetLastResetTime(System.IAsyncResult result) {
            return base.Channel.EndGetLastResetTime(result);
        }
        
        /// <summary>
        /// inValues is null here because GetLastResetTimeAsync passes null to InvokeAsync; this
        /// adapter never reads it.
        /// </summary>
        private System.IAsyncResult OnBeginGetLastResetTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetLastResetTime(callback, asyncState);
        }
        
        /// <summary>
        /// The LastStatsReset reply is wrapped as the single element of the results array, which
        /// reaches GetLastResetTimeCompletedEventArgs through e.Results.
        /// </summary>
        private object[] OnEndGetLastResetTime(System.IAsyncResult result) {
            LastStatsReset retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetLastResetTime(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the operations with no result, this passes e.Results on, so
        /// GetLastResetTimeCompleted handlers can reach the returned LastStatsReset.
        /// </summary>
        private void OnGetLastResetTimeCompleted(object state) {
            if ((this.getLastResetTimeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.getLastResetTimeCompleted(this, new GetLastResetTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Backed by getLastResetTimeCompleted, the field that OnGetLastResetTimeCompleted checks
        /// before raising.
        /// </summary>
        public event System.EventHandler<GetLastResetTimeCompletedEventArgs> GetLastResetTimeCompleted {
            add { this.getLastResetTimeCompleted += value; }
            remove { this.getLastResetTimeCompleted -= value; }
        }
        
        public void GetLastResetTimeAsync() {
            this.GetLastResetTimeAsync(null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup as ResetStatsAsync. The null input array matches an
        /// operation that takes no parameters.
        /// </summary>
        public void GetLastResetTimeAsync(object userState) {
            if ((this.onBeginGetLastResetTimeDelegate == null)) {
                this.onBeginGetLastResetTimeDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetLastResetTime);
            }
            if ((this.onEndGetLastResetTimeDelegate == null)) {
                this.onEndGetLastResetTimeDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetLastResetTime);
            }
            if ((this.onGetLastResetTimeCompletedDelegate == null)) {
                this.onGetLastResetTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLastResetTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetLastResetTimeDelegate, null, this.onEndGetLastResetTimeDelegate, this.onGetLastResetTimeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginAddAlarm(AddAlarmRequest alarmDef, System.AsyncCallback callback, object asyncState) {
            // The channel packs alarmDef as the AddAlarm operation's only argument.
            return base.Channel.BeginAddAlarm(alarmDef, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int GaldeviaSbccRealTimeStatContract.EndAddAlarm(System.IAsyncResult result) {
            // Returns the int the service sends back for AddAlarm, or throws the call's error.
            return base.Channel.EndAddAlarm(result);
        }
        
        /// <summary>
        /// Unpacks the AddAlarmRequest that AddAlarmAsync placed at index 0; any other type there
        /// would make the cast throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginAddAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AddAlarmRequest alarmDef = ((AddAlarmRequest)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginAddAlarm(alarmDef, callback, asyncState);
        }
        
        /// <summary>
        /// The int is boxed into a one-element array so InvokeAsync can carry it to
        /// AddAlarmCompletedEventArgs through e.Results.
        /// </summary>
        private object[] OnEndAddAlarm(System.IAsyncResult result) {
            int retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndAddAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAlarmCompleted(object state) {
            if ((this.addAlarmCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Builds AddAlarmCompletedEventArgs from the results, error, cancellation flag and
                // user state that InvokeAsync collected.
                this.addAlarmCompleted(this, new AddAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<AddAlarmCompletedEventArgs> AddAlarmCompleted {
            add { this.addAlarmCompleted += value; }
            remove { this.addAlarmCompleted -= value; }
        }
        
        /// <summary>
        /// Convenience overload with a null user state.
        /// </summary>
        public void AddAlarmAsync(AddAlarmRequest alarmDef) {
            this.AddAlarmAsync(alarmDef, null);
        }
        
        /// <summary>
        /// Each call starts its own AddAlarm exchange through InvokeAsync. All calls share the
        /// cached delegates, and nothing here stops several calls from being in flight at once.
        /// </summary>
        public void AddAlarmAsync(AddAlarmRequest alarmDef, object userState) {
            if ((this.onBeginAddAlarmDelegate == null)) {
                this.onBeginAddAlarmDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginAddAlarm);
            }
            if ((this.onEndAddAlarmDelegate == null)) {
                this.onEndAddAlarmDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndAddAlarm);
            }
            if ((this.onAddAlarmCompletedDelegate == null)) {
                this.onAddAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAlarmCompleted);
            }
            // Each call builds a fresh input array, so concurrent calls never share one.
            base.InvokeAsync(this.onBeginAddAlarmDelegate, new object[] {alarmDef}, this.onEndAddAlarmDelegate, this.onAddAlarmCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginDeleteAlarm(DeleteAlarmRequest alarmRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlarm(alarmRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndDeleteAlarm(System.IAsyncResult result) {
            base.Channel.EndDeleteAlarm(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks the DeleteAlarmRequest from index 0 of the array built by DeleteAlarmAsync.
            DeleteAlarmRequest alarmRequest = ((DeleteAlarmRequest)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginDeleteAlarm(alarmRequest, callback, asyncState);
        }
        
        /// <summary>
        /// DeleteAlarm returns nothing, so null is returned as the results, and only the error,
        /// cancellation flag and user state reach DeleteAlarmCompleted.
        /// </summary>
        private object[] OnEndDeleteAlarm(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndDeleteAlarm(result);
            return null;
        }
        
        private void OnDeleteAlarmCompleted(object state) {
            // With no DeleteAlarmCompleted handler, the completion is dropped silently.
            if ((this.deleteAlarmCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.deleteAlarmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteAlarmCompleted {
            add { this.deleteAlarmCompleted += value; }
            remove { this.deleteAlarmCompleted -= value; }
        }
        
        public void DeleteAlarmAsync(DeleteAlarmRequest alarmRequest) {
            this.DeleteAlarmAsync(alarmRequest, null);
        }
        
        /// <summary>
        /// A null alarmRequest is not rejected here; it travels through the array to the channel as
        /// it is.
        /// </summary>
        public void DeleteAlarmAsync(DeleteAlarmRequest alarmRequest, object userState) {
            if ((this.onBeginDeleteAlarmDelegate == null)) {
                this.onBeginDeleteAlarmDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginDeleteAlarm);
            }
            if ((this.onEndDeleteAlarmDelegate == null)) {
                this.onEndDeleteAlarmDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndDeleteAlarm);
            }
            if ((this.onDeleteAlarmCompletedDelegate == null)) {
                this.onDeleteAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAlarmDelegate, new object[] {alarmRequest}, this.onEndDeleteAlarmDelegate, this.onDeleteAlarmCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginGetAlarms(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarms(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> GaldeviaSbccRealTimeStatContract.EndGetAlarms(System.IAsyncResult result) {
            return base.Channel.EndGetAlarms(result);
        }
        
        /// <summary>
        /// Ignores inValues, which GetAlarmsAsync sets to null.
        /// </summary>
        private System.IAsyncResult OnBeginGetAlarms(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginGetAlarms(callback, asyncState);
        }
        
        private object[] OnEndGetAlarms(System.IAsyncResult result) {
            // The whole ObservableCollection of AddAlarmRequest becomes the single results
            // element.
            System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndGetAlarms(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlarmsCompleted(object state) {
            if ((this.getAlarmsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // GetAlarmsCompletedEventArgs receives the results array from InvokeAsync, whose
                // only element is the alarm collection.
                this.getAlarmsCompleted(this, new GetAlarmsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<GetAlarmsCompletedEventArgs> GetAlarmsCompleted {
            add { this.getAlarmsCompleted += value; }
            remove { this.getAlarmsCompleted -= value; }
        }
        
        public void GetAlarmsAsync() {
            this.GetAlarmsAsync(null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup as the other Async methods, with a null input array
        /// for this parameterless operation.
        /// </summary>
        public void GetAlarmsAsync(object userState) {
            if ((this.onBeginGetAlarmsDelegate == null)) {
                this.onBeginGetAlarmsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginGetAlarms);
            }
            if ((this.onEndGetAlarmsDelegate == null)) {
                this.onEndGetAlarmsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndGetAlarms);
            }
            if ((this.onGetAlarmsCompletedDelegate == null)) {
                this.onGetAlarmsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlarmsDelegate, null, this.onEndGetAlarmsDelegate, this.onGetAlarmsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginDeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest, System.AsyncCallback callback, object asyncState) {
            // Kept apart from DeleteAlarm: this goes to the DeleteAlarmEx operation with a
            // RemoveAlarmRequestEx argument.
            return base.Channel.BeginDeleteAlarmEx(alarmDeletionRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndDeleteAlarmEx(System.IAsyncResult result) {
            base.Channel.EndDeleteAlarmEx(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAlarmEx(object[] inValues, System.AsyncCallback callback, object asyncState) {
            RemoveAlarmRequestEx alarmDeletionRequest = ((RemoveAlarmRequestEx)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginDeleteAlarmEx(alarmDeletionRequest, callback, asyncState);
        }
        
        /// <summary>
        /// No result, so null is returned, as in the other operations without a return value.
        /// </summary>
        private object[] OnEndDeleteAlarmEx(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndDeleteAlarmEx(result);
            return null;
        }
        
        private void OnDeleteAlarmExCompleted(object state) {
            if ((this.deleteAlarmExCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are filled, since the operation has nothing
                // to return.
                this.deleteAlarmExCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteAlarmExCompleted {
            add { this.deleteAlarmExCompleted += value; }
            remove { this.deleteAlarmExCompleted -= value; }
        }
        
        public void DeleteAlarmExAsync(RemoveAlarmRequestEx alarmDeletionRequest) {
            this.DeleteAlarmExAsync(alarmDeletionRequest, null);
        }
        
        /// <summary>
        /// Caches its delegates in the DeleteAlarmEx fields, so they never mix with those of
        /// DeleteAlarmAsync.
        /// </summary>
        public void DeleteAlarmExAsync(RemoveAlarmRequestEx alarmDeletionRequest, object userState) {
            if ((this.onBeginDeleteAlarmExDelegate == null)) {
                this.onBeginDeleteAlarmExDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginDeleteAlarmEx);
            }
            if ((this.onEndDeleteAlarmExDelegate == null)) {
                this.onEndDeleteAlarmExDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndDeleteAlarmEx);
            }
            if ((this.onDeleteAlarmExCompletedDelegate == null)) {
                this.onDeleteAlarmExCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlarmExCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAlarmExDelegate, new object[] {alarmDeletionRequest}, this.onEndDeleteAlarmExDelegate, this.onDeleteAlarmExCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRefreshAlarmTriggerLevel(alarmsRefreshList, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void GaldeviaSbccRealTimeStatContract.EndRefreshAlarmTriggerLevel(System.IAsyncResult result) {
            base.Channel.EndRefreshAlarmTriggerLevel(result);
        }
        
        private System.IAsyncResult OnBeginRefreshAlarmTriggerLevel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unpacks the RefreshAlarmTriggerLevel argument from index 0 of the array built in
            // RefreshAlarmTriggerLevelAsync.
            RefreshAlarmTriggerLevel alarmsRefreshList = ((RefreshAlarmTriggerLevel)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRefreshAlarmTriggerLevel(alarmsRefreshList, callback, asyncState);
        }
        
        /// <summary>
        /// A trigger-level refresh returns nothing, so the results are null.
        /// </summary>
        private object[] OnEndRefreshAlarmTriggerLevel(System.IAsyncResult result) {
            ((GaldeviaSbccRealTimeStatContract)(this)).EndRefreshAlarmTriggerLevel(result);
            return null;
        }
        
        private void OnRefreshAlarmTriggerLevelCompleted(object state) {
            if ((this.refreshAlarmTriggerLevelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.refreshAlarmTriggerLevelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RefreshAlarmTriggerLevelCompleted {
            add { this.refreshAlarmTriggerLevelCompleted += value; }
            remove { this.refreshAlarmTriggerLevelCompleted -= value; }
        }
        
        public void RefreshAlarmTriggerLevelAsync(RefreshAlarmTriggerLevel alarmsRefreshList) {
            this.RefreshAlarmTriggerLevelAsync(alarmsRefreshList, null);
        }
        
        /// <summary>
        /// Starts the refresh. Its completion, and any error from it, arrive only through
        /// RefreshAlarmTriggerLevelCompleted.
        /// </summary>
        public void RefreshAlarmTriggerLevelAsync(RefreshAlarmTriggerLevel alarmsRefreshList, object userState) {
            if ((this.onBeginRefreshAlarmTriggerLevelDelegate == null)) {
                this.onBeginRefreshAlarmTriggerLevelDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRefreshAlarmTriggerLevel);
            }
            if ((this.onEndRefreshAlarmTriggerLevelDelegate == null)) {
                this.onEndRefreshAlarmTriggerLevelDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRefreshAlarmTriggerLevel);
            }
            if ((this.onRefreshAlarmTriggerLevelCompletedDelegate == null)) {
                this.onRefreshAlarmTriggerLevelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRefreshAlarmTriggerLevelCompleted);
            }
            base.InvokeAsync(this.onBeginRefreshAlarmTriggerLevelDelegate, new object[] {alarmsRefreshList}, this.onEndRefreshAlarmTriggerLevelDelegate, this.onRefreshAlarmTriggerLevelCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult GaldeviaSbccRealTimeStatContract.BeginRegisterDataAnalyzer(DataAnalyzerRegistration regDetails, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterDataAnalyzer(regDetails, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        long GaldeviaSbccRealTimeStatContract.EndRegisterDataAnalyzer(System.IAsyncResult result) {
            return base.Channel.EndRegisterDataAnalyzer(result);
        }
        
        private System.IAsyncResult OnBeginRegisterDataAnalyzer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DataAnalyzerRegistration regDetails = ((DataAnalyzerRegistration)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRegisterDataAnalyzer(regDetails, callback, asyncState);
        }
        
        private object[] OnEndRegisterDataAnalyzer(System.IAsyncResult result) {
            // The long is boxed into the one-element results array that
            // RegisterDataAnalyzerCompletedEventArgs receives.
            long retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRegisterDataAnalyzer(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Unlike the other completion methods, this reads RegisterDataAnalyzerCompleted by that
        /// name rather than through a lower-case field. The null check still means that with no
        /// handlers there is no notification.
        /// </summary>
        private void OnRegisterDataAnalyzerCompleted(object state) {
            if ((this.RegisterDataAnalyzerCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterDataAnalyzerCompleted(this, new RegisterDataAnalyzerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterDataAnalyzerAsync(DataAnalyzerRegistration regDetails) {
            this.RegisterDataAnalyzerAsync(regDetails, null);
        }
        
        /// <summary>
        /// Uses the same lazy delegate setup as the other Async methods, with regDetails as the
        /// only input.
        /// </summary>
        public void RegisterDataAnalyzerAsync(DataAnalyzerRegistration regDetails, object userState) {
            if ((this.onBeginRegisterDataAnalyzerDelegate == null)) {
                this.onBeginRegisterDataAnalyzerDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRegisterDataAnalyzer);
            }
            if ((this.onEndRegisterDataAnalyzerDelegate == null)) {
                this.onEndRegisterDataAnalyzerDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRegisterDataAnalyzer);
            }
            if ((this.onRegisterDataAnalyzerCompletedDelegate == null)) {
                this.onRegisterDataAnalyzerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterDataAnalyzerCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterDataAnalyzerDelegate, new object[] {regDetails}, this.onEndRegisterDataAnalyzerDelegate, this.onRegisterDataAnalyzerCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Casts index 0 back to ObservableCollection&lt;StatRequest&gt; and calls
        /// BeginRequestStats through the contract interface, the same route the other adapters
        /// take.
        /// </summary>
        private System.IAsyncResult OnBeginRequestStats(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest = ((System.Collections.ObjectModel.ObservableCollection<StatRequest>)(inValues[0]));
            return ((GaldeviaSbccRealTimeStatContract)(this)).BeginRequestStats(statRequest, callback, asyncState);
        }
        
        private object[] OnEndRequestStats(System.IAsyncResult result) {
            // The returned ObservableCollection<StatResult> becomes the single results element.
            System.Collections.ObjectModel.ObservableCollection<StatResult> retVal = ((GaldeviaSbccRealTimeStatContract)(this)).EndRequestStats(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRequestStatsCompleted(object state) {
            if ((this.requestStatsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Handlers reach the StatResult collection through RequestStatsCompletedEventArgs,
                // which is built from e.Results.
                this.requestStatsCompleted(this, new RequestStatsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Backed by requestStatsCompleted, the field that OnRequestStatsCompleted checks before
        /// raising.
        /// </summary>
        public event System.EventHandler<RequestStatsCompletedEventArgs> RequestStatsCompleted {
            add { this.requestStatsCompleted += value; }
            remove { this.requestStatsCompleted -= value; }
        }
        
        public void RequestStatsAsync(System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest) {
            this.RequestStatsAsync(statRequest, null);
        }
        
        /// <summary>
        /// The request collection goes into the input array as one element, so the service sees it
        /// as a single argument.
        /// </summary>
        public void RequestStatsAsync(System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest, object userState) {
            if ((this.onBeginRequestStatsDelegate == null)) {
                this.onBeginRequestStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.BeginOperationDelegate(this.OnBeginRequestStats);
            }
            if ((this.onEndRequestStatsDelegate == null)) {
                this.onEndRequestStatsDelegate = new System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.EndOperationDelegate(this.OnEndRequestStats);
            }
            if ((this.onRequestStatsCompletedDelegate == null)) {
                this.onRequestStatsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRequestStatsCompleted);
            }
            base.InvokeAsync(this.onBeginRequestStatsDelegate, new object[] {
                        statRequest}, this.onEndRequestStatsDelegate, this.onRequestStatsCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Opening runs through the same InvokeAsync machinery as the service operations. The cast
        /// reaches BeginOpen on the client's ICommunicationObject implementation.
        /// </summary>
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        /// <summary>
        /// Opening has no result, so null is returned and OpenCompleted gets only the error,
        /// cancellation flag and user state.
        /// </summary>
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        /// <summary>
        /// OpenCompleted is read by that name here. With no handlers, the outcome of the open is
        /// not reported, even when the open fails.
        /// </summary>
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <summary>
        /// BeginOperationDelegate and EndOperationDelegate are the nested ClientBase types spelled
        /// out in full elsewhere; here they are reached through inheritance. This method returns
        /// before the channel is open, so a caller that must wait for the open should use
        /// OpenCompleted.
        /// </summary>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            // The null input array matches OnBeginOpen, which reads no inputs; userState reaches
            // OpenCompleted unchanged.
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Closes with a null user state through the CloseAsync overload that takes one.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
    }
}
