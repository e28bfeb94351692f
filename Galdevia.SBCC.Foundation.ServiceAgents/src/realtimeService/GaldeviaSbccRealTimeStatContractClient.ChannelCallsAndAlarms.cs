/*
 * Gives the client's inner channel type typed asynchronous Begin/End pairs for switch removal,
 * call add and update, statistics, reset time, alarm and data-analyser operations. Each Begin
 * packs its arguments into an object array in the contract's parameter order and hands that array,
 * with the operation name, to ChannelBase.BeginInvoke. The matching End passes the same name and
 * the IAsyncResult from that Begin to EndInvoke, then casts the returned object to the operation's
 * result type. Every Begin must be finished by its own End, and errors from the service call
 * surface at End rather than at Begin.
 */
namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.ServiceModel;
    
    
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        
        private partial class GaldeviaSbccRealTimeStatContractClientChannel : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>.ChannelBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
            
            /// <summary>
            /// ChannelBase finds the contract operation by this name string, so the string has to
            /// match the contract's operation name exactly. The one-element array means
            /// RemoveSwitch takes a single input, sw.
            /// </summary>
            public System.IAsyncResult BeginRemoveSwitch(SwitchUnitMessage sw, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = sw;
                System.IAsyncResult _result = base.BeginInvoke("RemoveSwitch", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The empty array stands for the operation's out values. None of the operations in
            /// this type has out or ref parameters, so every End here passes zero elements.
            /// </summary>
            public bool EndRemoveSwitch(System.IAsyncResult result) {
                object[] _args = new object[0];
                // EndInvoke returns the reply as object, so the bool arrives boxed and this cast
                // unboxes it.
                bool _result = ((bool)(base.EndInvoke("RemoveSwitch", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddCall(CallList cl, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = cl;
                System.IAsyncResult _result = base.BeginInvoke("AddCall", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// AddCall has no result, so nothing is read from EndInvoke. The call still has to be
            /// made, because it completes the operation and throws any error the call produced.
            /// </summary>
            public void EndAddCall(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddCall", _args, result);
            }
            
            /// <summary>
            /// Same shape as AddCall: one CallList argument and no result, sent under the
            /// UpdateCall operation name.
            /// </summary>
            public System.IAsyncResult BeginUpdateCall(CallList cl, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = cl;
                System.IAsyncResult _result = base.BeginInvoke("UpdateCall", _args, callback, asyncState);
                return _result;
            }
            
            public void EndUpdateCall(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpdateCall", _args, result);
            }
            
            /// <summary>
            /// The whole ObservableCollection is passed as a single argument rather than one call
            /// per StatRequest.
            /// </summary>
            public System.IAsyncResult BeginRequestStats(System.Collections.ObjectModel.ObservableCollection<StatRequest> statRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = statRequest;
                System.IAsyncResult _result = base.BeginInvoke("RequestStats", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<StatResult> EndRequestStats(System.IAsyncResult result) {
                object[] _args = new object[0];
                // The reply is cast to ObservableCollection<StatResult>; a reply of any other type
                // would make this cast throw InvalidCastException.
                System.Collections.ObjectModel.ObservableCollection<StatResult> _result = ((System.Collections.ObjectModel.ObservableCollection<StatResult>)(base.EndInvoke("RequestStats", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginResetStats(int userId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                // Storing the int in the object array boxes it.
                _args[0] = userId;
                System.IAsyncResult _result = base.BeginInvoke("ResetStats", _args, callback, asyncState);
                return _result;
            }
            
            public void EndResetStats(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ResetStats", _args, result);
            }
            
            public System.IAsyncResult BeginGetLastResetTime(System.AsyncCallback callback, object asyncState) {
                // GetLastResetTime takes no inputs, so an empty array, not null, is passed.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetLastResetTime", _args, callback, asyncState);
                return _result;
            }
            
            public LastStatsReset EndGetLastResetTime(System.IAsyncResult result) {
                object[] _args = new object[0];
                // A reference cast, so a null reply passes through as null instead of throwing.
                LastStatsReset _result = ((LastStatsReset)(base.EndInvoke("GetLastResetTime", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAddAlarm(AddAlarmRequest alarmDef, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = alarmDef;
                System.IAsyncResult _result = base.BeginInvoke("AddAlarm", _args, callback, asyncState);
                return _result;
            }
            
            public int EndAddAlarm(System.IAsyncResult result) {
                object[] _args = new object[0];
                // AddAlarm's reply arrives boxed as object and is unboxed to int here.
                int _result = ((int)(base.EndInvoke("AddAlarm", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteAlarm(DeleteAlarmRequest alarmRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = alarmRequest;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAlarm", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteAlarm(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteAlarm", _args, result);
            }
            
            public System.IAsyncResult BeginGetAlarms(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAlarms", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> EndGetAlarms(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest> _result = ((System.Collections.ObjectModel.ObservableCollection<AddAlarmRequest>)(base.EndInvoke("GetAlarms", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// DeleteAlarmEx has its own operation name and a RemoveAlarmRequestEx argument, so it
            /// is a separate contract operation from DeleteAlarm rather than an overload.
            /// </summary>
            public System.IAsyncResult BeginDeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = alarmDeletionRequest;
                System.IAsyncResult _result = base.BeginInvoke("DeleteAlarmEx", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteAlarmEx(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteAlarmEx", _args, result);
            }
            
            /// <summary>
            /// The string is the operation name, which happens to match the argument's type name.
            /// </summary>
            public System.IAsyncResult BeginRefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = alarmsRefreshList;
                System.IAsyncResult _result = base.BeginInvoke("RefreshAlarmTriggerLevel", _args, callback, asyncState);
                return _result;
            }
            
            public void EndRefreshAlarmTriggerLevel(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RefreshAlarmTriggerLevel", _args, result);
            }
            
            public System.IAsyncResult BeginRegisterDataAnalyzer(DataAnalyzerRegistration regDetails, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = regDetails;
                System.IAsyncResult _result = base.BeginInvoke("RegisterDataAnalyzer", _args, callback, asyncState);
                return _result;
            }
            
            public long EndRegisterDataAnalyzer(System.IAsyncResult result) {
                object[] _args = new object[0];
                // Unboxing needs the boxed value to be exactly a long; a boxed int would throw
                // InvalidCastException here.
                long _result = ((long)(base.EndInvoke("RegisterDataAnalyzer", _args, result)));
                return _result;
            }
        }
    }
}
