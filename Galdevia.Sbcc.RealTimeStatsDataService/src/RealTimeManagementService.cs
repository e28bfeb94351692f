/*
 * Exposes management and monitoring operations for one shared realtime stats engine over WCF. The
 * service behaviour makes a single instance serve every client, one call at a time, so the engine
 * reference held here is shared by all callers. SetRealtimeEngineInstance must supply the engine
 * first; until then, commands report failure and the health getters return contracts with default
 * values. InvokeCmdAction maps a command name to one engine call, reads named parameters where the
 * command needs them, and returns the result as text in a CmdActionResponse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Galdevia.Sbcc.RealTimeManagement;
// Data contract namespace holds the values used to build the service contract
using Galdevia.Sbcc.RealTimeManagement.DataContract;
using Galdevia.Sbcc.RealTimeManagement.RealTimeManagementInterface;
using Galdevia.Sbcc.RealTimeStatsEngine;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;


// the namespace refers to the correct XML namespace to be used for business services

namespace Galdevia.Sbcc.RealTimeManagement.Service
{
    /// The class provides the business service implementation
    [ServiceBehaviorAttribute(
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Single,
        Namespace ="http://services.example/Dalnorix/RealTimeManagement/2008/01",
        Name = "GaldeviaDalnorixRealTimeManagementService", 
        ConfigurationName = "GaldeviaDalnorixRealTimeManagementConfig"
        )
    ]
    public class RealTimeManagementService : IRealTimeManagementSvcInterface
    {
        
        /// <summary>
        /// Engine that every operation forwards to. It is null until SetRealtimeEngineInstance
        /// supplies one, and each public method checks it before use. Because the instance mode is
        /// Single, the same reference serves all clients.
        /// </summary>
        private RealTimeStatsEngineHost _realtimeStatsEngine;
        
        /// Method handles the setting of the realtimeengine instance this management server will depend on
        public void SetRealtimeEngineInstance(RealTimeStatsEngineHost engine)
        {
            // A null argument is ignored and any engine already set stays in place, so this method
            // can replace the engine but never clear it.
            if (engine != null)
            {
                // only update if the instance value is valid
                _realtimeStatsEngine = engine;
            }
        }
        
        /// The method handles a generic command request, the operation invoked is selected by the command function name
        public CmdActionResponse InvokeCmdAction(CmdAction cmdAction)
        {
            // create response object
            CmdActionResponse actionResponse = new CmdActionResponse();
            // The requested function name is echoed back in every response, including failures and
            // unrecognised commands, so the caller can tell which request a response answers.
            actionResponse.CmdFunction = cmdAction.CmdFunction;

            // When no engine is set, no command is examined, so even an unknown command name gets
            // the error branch at the end.
            if (_realtimeStatsEngine != null)
            {
                // Lowercasing makes command names case-insensitive, so "GetCacheStatus" and
                // "getcachestatus" select the same case. Parameter names read inside the cases are
                // compared exactly as written, so those stay case-sensitive. A name that matches
                // no case leaves the response holding only the echoed function name.
                switch (cmdAction.CmdFunction.ToLower())
                {
                        // get the count of persisted call records
                        case "getcallrecordspersistedcount":
                            actionResponse.InvokeSuccessFlag = true;
                            // ResultData carries text, so numeric counts from the engine are
                            // turned into strings with ToString.
                            actionResponse.ResultData = _realtimeStatsEngine.MgtGetCallRecordsPersistedCount().ToString();
                            break;
                        // get the cache ready status
                        case "getcachestatus":
                            actionResponse.InvokeSuccessFlag = true;
                            // The cache status is reported by its ToString form, not by a numeric
                            // code.
                            CacheStatus status = _realtimeStatsEngine.CacheOperationStatus;
                            actionResponse.ResultData = status.ToString();
                        break;
                        // generate chekpoint status
                        case "getcheckpoint":
                            actionResponse.InvokeSuccessFlag = true;
                            // The checkpoint text from the engine is passed through unchanged.
                            actionResponse.ResultData = _realtimeStatsEngine.CheckPoint();
                        break;
                        case "getcallrecordspersistedfailedcount":
                            actionResponse.InvokeSuccessFlag = true;
                            actionResponse.ResultData = _realtimeStatsEngine.MgtGetCallRecordsPersistedFailedCount().ToString();
                        break;
                        case "getagentstatealarmscount":
                            actionResponse.InvokeSuccessFlag = true;
                            actionResponse.ResultData = _realtimeStatsEngine.MgtGetTimeInStateAgentAlarmsCount().ToString();
                        break;
                        case "gethuntgroupstatealarmscount":
                            actionResponse.InvokeSuccessFlag = true;
                            actionResponse.ResultData = _realtimeStatsEngine.MgtGetTimeInStateHuntGroupAlarmsCount().ToString();
                        break;
                        // initiate a refresh of the trace settings
                        case "refreshtrace":
                            actionResponse.InvokeSuccessFlag = true;
                            actionResponse.ResultData = _realtimeStatsEngine.RefreshTraceSettings();
                        break;
                        case "getrunningtime":
                            actionResponse.InvokeSuccessFlag = true;
                            // TotalMinutes is fractional. For example, an engine that has run for
                            // 90 seconds reports "1.5", not "1".
                            actionResponse.ResultData = _realtimeStatsEngine.EngineRunningTime().TotalMinutes.ToString();
                        break;
                        case "stopfulfilmentthread":
                            // The stop command calls StopStartStatFulfilmentThread, and the start
                            // command below calls StartStatFulfilmentThread.
                            _realtimeStatsEngine.StopStartStatFulfilmentThread();
                            // In these thread-control cases, the success flag is set only after
                            // the engine call returns. If the engine throws, the exception leaves
                            // this method and no response is built.
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "startfulfilmentthread":
                            _realtimeStatsEngine.StartStatFulfilmentThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "startbackgroundthread":
                            _realtimeStatsEngine.StartBackgroundTasksThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "stopbackgroundthread":
                            _realtimeStatsEngine.StopBackgroundTasksThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "startalarmsysthread":
                            _realtimeStatsEngine.StartAlarmsEngineThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "stopalarmsysthread":
                            _realtimeStatsEngine.StopAlarmsEngineThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "startasaenginethread":
                            // initiate a start ASA engine thread
                            _realtimeStatsEngine.StartAsaEngineThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "stopasaenginethread":
                            // initiate a stop ASA engine thread
                            _realtimeStatsEngine.StopAsaEngineThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "startcallendsthread":
                            // initiate a start Call ends processing thread
                            _realtimeStatsEngine.StartCallEndsProcessingThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "stopcallendsthread":
                            // initiate a stop Call ends processing thread
                            _realtimeStatsEngine.StopCallEndsEventThread();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "addagentactivityqueued":
                            break;
                        case "getconnectiondirect":
                            // The engine's connection-string check result is returned as-is in
                            // ResultData.
                            actionResponse.ResultData = _realtimeStatsEngine.ValidateConnectionStringData();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "daregistrationscount":
                            // The registration count is returned as text, like the other counters.
                            actionResponse.ResultData = _realtimeStatsEngine.GetDARegistrationsCount().ToString();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "dadevmodeproxy":
                            {
                                if (cmdAction.ParameterPairs.Count >= 1)
                                {
                                    // The default of 10 is neither 0 nor 1, so a missing or empty
                                    // requestId leaves useProxy false.
                                    int invokeVal = 10;
                                    bool useProxy = false;
                                    if (cmdAction.ParameterPairs != null)
                                    {
                                        foreach (CmdParameter parm in cmdAction.ParameterPairs)
                                        {
                                            switch (parm.Parameter)
                                            {
                                                case "requestId":
                                                    // Empty or null values are skipped, so they keep the
                                                    // default rather than being parsed.
                                                    if ((parm.ParameterValue != null) && (parm.ParameterValue != ""))
                                                        invokeVal = Convert.ToInt32(parm.ParameterValue, 10);
                                                    break;
                                            }
                                        }
                                        // only 0 or 1 select a setting, anything else leaves the proxy off
                                        if ((invokeVal == 0) || (invokeVal == 1))
                                            useProxy = Convert.ToBoolean(invokeVal);
                                        // Worked example: requestId "1" gives invokeVal 1, and
                                        // Convert.ToBoolean(1) is true, so the engine is asked to
                                        // use the simple proxy. Requesting "0" passes false.
                                        // Requesting "7" keeps useProxy at false. The engine's
                                        // reply is returned as text.
                                        actionResponse.ResultData = _realtimeStatsEngine.UtiliseSimpleDAProxy(useProxy).ToString();
                                        actionResponse.InvokeSuccessFlag = true;
                                    }
                                }
                            }
                        break;
                        case "cleardaproxycache":
                            // The engine's result from clearing the proxy cache is returned as
                            // text.
                            actionResponse.ResultData = _realtimeStatsEngine.ClearDAProxyCache().ToString();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "openconnectionsection":
                            // These two commands expose the engine's open and seal calls
                            // separately. Nothing here ties a seal to an earlier open, so the
                            // caller decides the order.
                            _realtimeStatsEngine.OpenConnectionSectionData();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "sealconnectionsection":
                            _realtimeStatsEngine.SealConnectionSectionData();
                            actionResponse.InvokeSuccessFlag = true;
                        break;
                        case "addagentactivitydirect":
                            // At least three pairs must be present, but the loop matches
                            // parameters by name and not by position. Unrecognised names are
                            // ignored, and a name that appears twice keeps its last value.
                            if (cmdAction.ParameterPairs.Count >= 3)
                            {
                                int agentID = 0;
                                int reqHG = 0;
                                int originalHG = 0;
                                int activityId = 0;
                                // Any field with no matching parameter keeps its initial value: 0
                                // for ids, empty text for reasons.
                                string reasonCode = "";
                                string reasonDesc = "";
                                if (cmdAction.ParameterPairs != null)
                                {
                                    foreach (CmdParameter parm in cmdAction.ParameterPairs)
                                    {
                                        switch (parm.Parameter)
                                        {
                                            case "agentId":
                                                // Convert.ToInt32 with a null value yields 0.
                                                // Non-numeric text throws and ends the call.
                                                agentID = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                            case "hgId":
                                                reqHG = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                            // The parameter name "orignalhgId" must be sent with
                                            // exactly this spelling to fill originalHG.
                                            case "orignalhgId":
                                                originalHG = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                            case "activityId":
                                                activityId = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                            case "reasonCode":
                                                reasonCode = parm.ParameterValue;
                                                break;
                                            case "reason":
                                                reasonDesc = parm.ParameterValue;
                                                break;
                                        }
                                    }
                                }
                                // Worked example: pairs agentId=12, hgId=3, activityId=5 call
                                // SetAgentActivityStatus(12, 3, 5, "", "", 0). The success flag is
                                // the engine's own boolean result, so a refused change is reported
                                // as false without an error message.
                                actionResponse.InvokeSuccessFlag = _realtimeStatsEngine.SetAgentActivityStatus(agentID, reqHG, activityId, reasonCode, reasonDesc, originalHG);
                            }
                            else
                            {
                                // A short parameter list is reported through ErrorMsg and no
                                // engine call is made.
                                actionResponse.ErrorMsg = "3 or more parameters required to invoke SetAgentActivtyStatus";
                            }
                            break;
                        // This case name must be sent with this exact spelling after lowercasing;
                        // the command name is what selects the branch.
                        case "getcliettierstatus":
                            if (cmdAction.ParameterPairs.Count >= 1)
                            {
                                // With no usable requestId, the lookup below uses key 0.
                                int invokeVal = 0;
                                if (cmdAction.ParameterPairs != null)
                                {
                                    foreach (CmdParameter parm in cmdAction.ParameterPairs)
                                    {
                                        switch (parm.Parameter)
                                        {
                                            case "requestId":
                                                if ((parm.ParameterValue != null) && (parm.ParameterValue != ""))
                                                    invokeVal = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                        }
                                    }
                                }
                                // ask the realtime engine for the client data tier status messages
                                Dictionary<int, string> statusMessages = _realtimeStatsEngine.CheckClientOperationDataTier();
                                if (statusMessages != null)
                                {
                                    // When the key is absent, ResultData is left unset and no
                                    // error is set either. This branch never sets the success flag
                                    // itself.
                                    if (statusMessages.ContainsKey(invokeVal))
                                    {
                                        actionResponse.ResultData = statusMessages[invokeVal];
                                    }
                                    // if the value was incorrect -- dont set resultdata, it wont exist anyway..
                                }
                                else
                                {
                                    // A null dictionary from the engine is the only case here that
                                    // fills ErrorMsg.
                                    actionResponse.ErrorMsg = "Invalid parameter";
                                }
                            }
                            else
                            {
                                actionResponse.ErrorMsg = "1 parameter required to invoke";
                            }
                        break;
                        
                        // Only one pair is required, so a missing agentId or hgId falls back to 0
                        // and is still sent to the engine.
                        case "getagentactivitydirect":
                            if (cmdAction.ParameterPairs.Count >= 1)
                            {
                                int agentID = 0;
                                int reqHG = 0;
                                if (cmdAction.ParameterPairs != null)
                                {
                                    foreach (CmdParameter parm in cmdAction.ParameterPairs)
                                    {
                                        switch (parm.Parameter)
                                        {
                                            case "agentId":
                                                agentID = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                            case "hgId":
                                                reqHG = Convert.ToInt32(parm.ParameterValue, 10);
                                                break;
                                        }
                                    }
                                }
                                // ask the realtime engine for the activity status of the requested agent
                                actionResponse.ResultData = _realtimeStatsEngine.GetAgentActivityStatus(agentID, reqHG).ToString();
                            }
                            else
                            {
                                actionResponse.ErrorMsg = "2 parameters required to invoke GetAgentActivtyStatus";
                            }
                        break;
                }                
            }
            else
            {
                // in this instance, the monitoring instance was not populated
                actionResponse.InvokeSuccessFlag = false;
                // The failure flag and message are set together, so the caller sees the reason
                // along with the failed result.
                actionResponse.ErrorMsg = "Realtime instance not set";
            }
            return actionResponse;
        }

        /// <returns>Data contract object populated with perfmon data</returns>
        public ServerHealthQueueMonitor GetQueuePerfMonitor()
        {
            // When no engine is set, the contract is returned with its default values instead of
            // null, so callers always receive an object.
            ServerHealthQueueMonitor data = new ServerHealthQueueMonitor();
            // retrieve queue information
            if (_realtimeStatsEngine != null)
            {
                // Each queue reports an enqueued and a dequeued count. These are read by separate
                // engine calls one after another, not taken together in one call.
                data.CallEndsEnQueued = _realtimeStatsEngine.GetCallEndsEnQueuedCount();
                data.CallEndsDeQueued= _realtimeStatsEngine.GetCallEndsDeQueuedCount();
                data.CallListEnqueued = _realtimeStatsEngine.GetCallListEnQueuedCount();
                data.CallListDeQueued= _realtimeStatsEngine.GetCallListDeQueuedCount();
                data.CallActivitiesDeQueued = _realtimeStatsEngine.GetActivitiesDeQueuedCount();
                data.CallActivitiesEnQueued = _realtimeStatsEngine.GetActivitiesEnQueuedCount();
            }
            return data;
        }
        
        /// <returns>Data contract object populated with perfmon data</returns>
        public ServerSHealthMonitor GetStatsPerfMonitor()
        {
            // When no engine is set, an unfilled contract is returned rather than null, as with
            // the queue monitor.
            ServerSHealthMonitor data = new ServerSHealthMonitor();
            // retrieve statistics information
            if (_realtimeStatsEngine != null)
            {
                // The watermark, total served and execution-loop timing each come from their own
                // engine getter.
                data.CurrentStatsWaterMark = _realtimeStatsEngine.GetCurrentStatsWaterMark();
                data.TotalStatsServed = _realtimeStatsEngine.GetTotalsStatsServedCounter();
                data.ExecLoopPerf = _realtimeStatsEngine.PerformanceStatFulfilmentExecutionLoopTime();
            }
            return data;
        }
        
        /// <returns>Data contract object populated with perfmon data</returns>
        public ServerAHealthMonitor GetAlarmPerfMonitor()
        {
            // When no engine is set, the alarm contract keeps its default values.
            ServerAHealthMonitor data = new ServerAHealthMonitor();
            // retrieve alarm information
            if (_realtimeStatsEngine != null)
            {
                // Overall alarm totals and the per-agent and per-hunt-group state alarm counts are
                // copied field by field.
                data.AlarmInstancesTotal = _realtimeStatsEngine.GetAlarmsCount();
                data.AlarmNotifications = _realtimeStatsEngine.GetAlarmsNotificationsCount();
                data.AlarmRaised = _realtimeStatsEngine.GetTotalAlarmsRaisedCount();
                data.AlarmStateAgentIntances = _realtimeStatsEngine.GetAgentStateAlarmsCount();
                data.AlarmStateHGIntances = _realtimeStatsEngine.GetHGStateAlarmsCount();
            }
            return data;
        }

        /// <returns>IDName collection of data contract objects</returns>
        public StatIDNameCollection GetStatDatabaseID()
        {
            // The collection is created before the engine check, so a missing engine yields an
            // empty collection rather than null.
            StatIDNameCollection StatidNameList = new StatIDNameCollection();
            // retrieve statistic id and name information
            if (_realtimeStatsEngine != null)
            {
                // Each short key is widened to int for the data contract and paired with its name.
                // Entries are added in the dictionary's enumeration order.
                Dictionary<short, string> statIdNames = _realtimeStatsEngine.GetStatIDName();
                foreach (short key in statIdNames.Keys)
                {
                    StatIDName statItem = new StatIDName((int)key, statIdNames[key]);
                    StatidNameList.AddStatItem(statItem);
                }
            }
            return StatidNameList;
        }
        

        /// <returns>Protected data item containing the protected data</returns>
        public ProtectResult EncryptData(ProtectRequest dataItem)
        {
            return null;
        }

        public CallWaitingSnapshot GetCallWaitingSnapshot(int callId)
        {
            // create a container for the return data
            CallWaitingSnapshot callWaitingContainer = null;
            if (_realtimeStatsEngine != null)
            {
                // This returns whatever the engine gives for this call id, null included. When no
                // engine is set, the result is null rather than an empty snapshot.
                callWaitingContainer = _realtimeStatsEngine.GetCallWaitingSnapshot(callId);
            }
            return callWaitingContainer;
        }

        public StatisticsUsageAnalysis GetStatisticUsage(int statId)
        {
            return null;
        }
        
        public ActiveCallSnapshot GetActiveCallsSnapshot()
        {
            return null;
        }
    }
}
