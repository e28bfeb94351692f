/*
 * Defines the serializable data contracts exchanged with a real-time management service: command
 * requests with name/value parameters and their responses, counters and status values from several
 * server monitors, stat id/name lists, protect request/result strings, and call-waiting snapshots.
 * Most classes keep their state in private [DataMember] fields behind plain get/set properties, so
 * DataContractSerializer reads and writes the fields, not the properties. The call-waiting classes
 * instead expose public [DataMember] fields. Lists are created either in a constructor (CmdAction)
 * or on first add (StatIDNameCollection, CallWaitingSnapshot).
 */
namespace Galdevia.Sbcc.RealTimeManagement.DataContract
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Describes one command to run, by function name, with an ordered list of parameters plus
    /// fields for a success flag and an error message.
    /// </summary>
    [DataContract]
    public class CmdAction 
    {
        /// <summary>
        /// The wire names come from these field names, not from the property names below, so
        /// renaming a field changes the contract even when the property stays the same.
        /// </summary>
        [DataMember]
        string  _cmdFunction;        

        [DataMember]
        bool _success;

        [DataMember]
        string _errorMsg;

        [DataMember]
        List<CmdParameter> _parameterPairs;

        public string CmdFunction { get { return _cmdFunction; } set { _cmdFunction = value; } }

        public bool InvokeSuccessFlag { get { return _success; } set { _success = value; } }

        public List<CmdParameter> ParameterPairs { get { return _parameterPairs; } set { _parameterPairs = value; } }

        public string ErrorMsg { get { return _errorMsg; } set { _errorMsg = value; } }
       

        /// <summary>
        /// Creating the list here lets callers add parameters at once. DataContractSerializer does
        /// not run constructors when it deserializes, so a received instance's ParameterPairs is
        /// whatever the sender sent, which can be null.
        /// </summary>
        public CmdAction()
        {
            _parameterPairs = new List<CmdParameter>();
        }
    }

    /// <summary>
    /// Holds one command parameter as a name and a value, both strings; any conversion to other
    /// types is left to the reader.
    /// </summary>
    [DataContract]
    public class CmdParameter 
    {   
        [DataMember]
        string _cmdParameter;
        [DataMember]
        string _cmdValue;
        public string Parameter { get { return _cmdParameter; } set { _cmdParameter = value; } }
        public string ParameterValue { get { return _cmdValue; } set { _cmdValue = value; } }

        /// <summary>
        /// There is no parameterless constructor, so code must supply both parts. The serializer
        /// does not need one to rebuild the object.
        /// </summary>
        public CmdParameter( string parmName, string parmValue)
        {
            _cmdParameter = parmName;
            _cmdValue = parmValue;
        }
        /// <summary>
        /// Overwrites the name and the value together, which lets an existing instance be reused
        /// for another parameter.
        /// </summary>
        public void SetNameValueParameter(string parmName, string parmValue)
        {
            _cmdParameter = parmName;
            _cmdValue = parmValue;
        }
    }

    /// <summary>
    /// Mirrors CmdAction but carries a single ResultData string in place of the parameter list.
    /// </summary>
    [DataContract]
    public class CmdActionResponse
    {
        [DataMember]
        string _cmdFunction;

        [DataMember]
        bool _success;

        [DataMember]
        string _errorMsg;

        [DataMember]
        string _resultData;

        public string CmdFunction { get { return _cmdFunction; } set { _cmdFunction = value; } }

        public bool InvokeSuccessFlag { get { return _success; } set { _success = value; } }

        public string ErrorMsg { get { return _errorMsg; } set { _errorMsg = value; } }

        public string ResultData { get { return _resultData; } set { _resultData = value; } }
            
    }

    /// <summary>
    /// Holds enqueued and dequeued counts for three queues (call lists, call ends, call
    /// activities). The class only stores the values and derives nothing from them.
    /// </summary>
    [DataContract]
    public class ServerHealthQueueMonitor
    {
        [DataMember]
        long _callListEnqueued;
        [DataMember]
        long _callListDeQueued;
        [DataMember]
        long _callEndsEnqueued;
        [DataMember]
        long _callEndsDeQueued;
        [DataMember]
        long _callActivitiesEnQueued;
        [DataMember]
        long _callActivitiesDeQueued;


        public long CallListEnqueued { get { return _callListEnqueued; } set { _callListEnqueued = value; } }

        public long CallListDeQueued { get { return _callListDeQueued; } set { _callListDeQueued = value; } }

        public long CallEndsEnQueued { get { return _callEndsEnqueued; } set { _callEndsEnqueued = value; } }

        public long CallEndsDeQueued { get { return _callEndsDeQueued; } set { _callEndsDeQueued = value; } }

        public long CallActivitiesEnQueued { get { return _callActivitiesEnQueued; } set { _callActivitiesEnQueued = value; } }

        public long CallActivitiesDeQueued { get { return _callActivitiesDeQueued; } set { _callActivitiesDeQueued = value; } }
    }

    /// <summary>
    /// The two counters are longs, while ExecLoopPerf is a float.
    /// </summary>
    [DataContract]
    public class ServerSHealthMonitor
    {
        [DataMember]
        long   _currentStatsWaterMark;
        [DataMember]
        long   _totalStatsServed;
        [DataMember]
        float  _execLoopPerf;

        public long CurrentStatsWaterMark { get { return _currentStatsWaterMark; } set { _currentStatsWaterMark = value; } }

        public long TotalStatsServed { get { return _totalStatsServed; } set { _totalStatsServed = value; } }

        public float ExecLoopPerf { get { return _execLoopPerf; } set { _execLoopPerf = value; } }

    }

    /// <summary>
    /// Alarm counters, split into a total, per-agent and per-HG state instances, notifications and
    /// raised alarms.
    /// </summary>
    [DataContract]
    public class ServerAHealthMonitor
    {
        [DataMember]
        long _alarmInstances;
        [DataMember]
        long _alarmStateAgentIntances;
        [DataMember]
        long _alarmStateHGIntances;
        [DataMember]
        long _alarmNotifications;
        [DataMember]
        long _alarmRaised;

        public long AlarmInstancesTotal { get { return _alarmInstances; } set { _alarmInstances = value; } }
       
        public long AlarmStateAgentIntances { get { return _alarmStateAgentIntances; } set { _alarmStateAgentIntances = value; } }

        public long AlarmStateHGIntances { get { return _alarmStateHGIntances; } set { _alarmStateHGIntances = value; } }

        public long AlarmNotifications { get { return _alarmNotifications; } set { _alarmNotifications = value; } }

        public long AlarmRaised { get { return _alarmRaised; } set { _alarmRaised = value; } }

    }

    [DataContract]
    public class ServerCHealthMonitor
    {
        /// <summary>
        /// Counts of call masters created and purged.
        /// </summary>
        [DataMember]
        long _callMasterCreated;
        [DataMember]
        long _callMastersPurged;
        // this is pure load/throughput metrics
        [DataMember]
        long _totalCallListsAdded;
        public long CallMasterCreated { get { return _callMasterCreated; } set { _callMasterCreated = value; } }

        public long CallMastersPurged { get { return _callMastersPurged; } set { _callMastersPurged = value; } }

        public long TotalCallListsAdded { get { return _totalCallListsAdded; } set { _totalCallListsAdded = value; } }
    }

    /// <summary>
    /// ServerStatus is a plain int; no enum in this namespace maps its values.
    /// </summary>
    [DataContract]
    public class ServerStatusMonitor
    {
        [DataMember]
        int _serverStatus;
        [DataMember]
        long _serverRunningTime;

        public int ServerStatus { get { return _serverStatus; } set { _serverStatus = value; } }

        public long ServerRunningTime { get { return _serverRunningTime; } set { _serverRunningTime = value; } }
    
    }

    [DataContract]
    public class StatIDNameCollection
    {
        [DataMember]
        List<StatIDName> _statDbIdCollection;

        public List<StatIDName> StatDbIdCollection { get { return _statDbIdCollection; } set { _statDbIdCollection = value; } }

        /// <summary>
        /// The first call on a null list creates it, so an instance that was deserialized with a
        /// null list still accepts items. For example, two calls on a new instance leave a list of
        /// two items. A null statItem is added as is.
        /// </summary>
        public void AddStatItem( StatIDName statItem)
        {
            if (_statDbIdCollection == null)
            {
                _statDbIdCollection = new List<StatIDName>();
            }

            if (_statDbIdCollection != null)
            {
                _statDbIdCollection.Add(statItem);
            }

        }

    }

    [DataContract]
    public class StatIDName
    {
        [DataMember]
        int _statID;
        [DataMember]
        string _statDbName;

        public int StatID { get { return _statID; } set { _statID = value; } }

        public string StatDbName { get { return _statDbName; } set { _statDbName = value; } }
        
        /// <summary>
        /// Sets both parts at once; like CmdParameter, the class has no parameterless constructor.
        /// </summary>
        public StatIDName(int statId, string statName)
        {
            _statID = statId;
            _statDbName = statName;
        }
    } // CLS StatIDName

    /// <summary>
    /// Carries the plain string to protect; the protection itself is not done by this contract.
    /// </summary>
    [DataContract]
    public class ProtectRequest
    {
        [DataMember]
        string _dataToProtect;

        public string DataToProtect { get { return _dataToProtect; } set { _dataToProtect = value; } }
    }

    /// <summary>
    /// Carries the protected form of the string back to the caller.
    /// </summary>
    [DataContract]
    public class ProtectResult
    {
       [DataMember]
        string _protectedData;

       public string ProtectedData { get { return _protectedData; } set { _protectedData = value; } }

    }

    /// <summary>
    /// The history is a public field, so callers may replace it or set it to null directly, not
    /// only through the add method.
    /// </summary>
    [DataContract]
    public class CallWaitingSnapshot
    {
        [DataMember]
        public List<CallWaitingDetail> CallWaitingHistory;

        /// <summary>
        /// Creates the list when it is null, and each call appends exactly one entry. The first
        /// call on a new snapshot gives a list of length 1.
        /// </summary>
        public void AddCallWaitingDetail( CallWaitingDetail callWaitDetail )
        {
            if (CallWaitingHistory == null)
            {
                CallWaitingHistory = new List<CallWaitingDetail>();
                CallWaitingHistory.Add(callWaitDetail);
            }
            else
            {
                CallWaitingHistory.Add(callWaitDetail);
            }
        }
    }

    /// <summary>
    /// Public fields are serialized under their own names, including the lower-case callHgHistory.
    /// Unset DateTime fields default to DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class CallWaitingDetail
    {
        [DataMember]
        public int CallId;
        [DataMember]
        public int HuntGroup;
        [DataMember]
        public int QIncrementCount;
        [DataMember]
        public int QDecrementCount;
        [DataMember]
        public int QInternalIncrementCount;
        [DataMember]
        public int QInternalDecrementCount;
        [DataMember]
        public bool CallPurged;
        [DataMember]
        public bool CallQueueCleared;
        /// <summary>
        /// Never initialized in this class, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public List<int> callHgHistory;
        [DataMember]
        public DateTime FirstQueued;
        [DataMember]
        public DateTime DequeuedQueued;
        [DataMember]
        public int CurrentFocusHuntGroup;
        [DataMember]
        public DateTime CallPurgeTime;
        [DataMember]
        public CurrentCallState CallState;
    }

    /// <summary>
    /// With [EnumMember], the serializer writes member names rather than numbers, so renaming a
    /// member changes the wire form. The numeric values are not sequential (0 to 4, then 18 to 23).
    /// An int cast to this type outside the listed values cannot be serialized by
    /// DataContractSerializer.
    /// </summary>
    [DataContract]
    public enum CurrentCallState
    {
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Queuing = 18,
        [EnumMember]
        Connected = 1,
        [EnumMember]
        Alterting = 2,
        [EnumMember]
        Held = 3,
        [EnumMember]
        Disconnected = 4,
        [EnumMember]
        Abandoned = 19,
        [EnumMember]
        Answered = 20,
        [EnumMember]
        Queued = 21,
        [EnumMember]
        Lost = 22,
        [EnumMember]
        Active = 23,
    }

    [DataContract]
    public class StatisticsUsageAnalysis
    {
    }

    [DataContract]
    public class ActiveCallSnapshot
    {
    }


    
}
