/*
 * Decodes switch-level data updates into session times, configuration-merge detection and
 * extension totals. It also turns call deletions into end-specific delete events and feeds queued
 * asynchronous events to a single processing thread. UpdateSwitchData derives start and current
 * switch times through GetSwitchTimes, compares the switch's last configuration merge with the
 * per-address time kept in _lastMergeTime, and may then call DecodeMerge. Event items of type
 * ASyncCallStateManagement are put on _queuedEvents under _queueCheckLockObj and counted in
 * _currentQueueCount. ProcessSSIEventQueue picks them up, sleeping on _queueCheckResetEvent until
 * ReviveQueue signals it. Merge and delta-server work runs separately through delegate BeginInvoke
 * on the thread pool, each run tracked by an ASyncStateMergeManagement counter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Messaging;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.RealTimeStatsDataService;
using Galdevia.Sbcc.Sessions;
using Galdevia.Sbcc.Support;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc;
using Galdevia.Sbcc.Notification;
using data;
using data.objects;
using Galdevia.Sbcc.Database;
using data.basictypes;
using comm;
using java.util;
using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.IPOffice.Sessions;

namespace Galdevia.Sbcc.IPOffice.Decoding
{
    public partial class SSIDecoder : DataObjectListener, comm.ConnectionListener
    {
        #region Internal Classes
        /// <summary>
        /// Queue item for one asynchronous event; which fields carry data depends on EventType:
        /// Call uses Call and CallDestroying, Extension the user and extension fields, Directory
        /// Members and AgentHuntGroup, Licence only SwitchIdentifier. Call, Extension and Directory
        /// items are added to the enclosing class's static per-type active counters when built, and
        /// Complete takes them back out once.
        /// </summary>
        private class ASyncCallStateManagement
        {
            #region Fields
            /// <summary>
            /// Delegate reference carried with the item; Assign copies it across together with the
            /// event data.
            /// </summary>
            public WaitCallback CallBack;
            private DateTime _eventTime;
            private bool _markedForDeletion;
            private bool _dataAvailable;
            /// <summary>
            /// Set by the first Complete call so the active counters are decremented at most once
            /// per item, including the call made by the finalizer.
            /// </summary>
            private bool _complete;
            private bool _callDestroying;
            /// <summary>
            /// Environment.TickCount when the item was built or last given data, in milliseconds
            /// since system start; the int value wraps to negative after roughly 24.9 days of
            /// uptime.
            /// </summary>
            private int _addedToQueue;
            private AsynchType _eventType;
            #endregion
            #region Public Properties
            public CallNotification Call;
            public int SwitchIdentifier;
            public string HuntgroupName;
            public IUserNotification UserObject;
            public UserChangeType UserChange;
            public DateTime EventTime { get { return _eventTime; } }
            public AsynchType EventType { get { return _eventType; } }
            public long EventIndex;
            public bool CallDestroying { get { return _callDestroying; } set { _callDestroying = value; } }
            /// <summary>
            /// Sequence number taken from the shared _uniqueIdentifier counter by the Call,
            /// Directory, Licence and placeholder constructors.
            /// </summary>
            public int Identifier;
            public int DefaultExtension;
            public int ExtensionModule;
            public int ExtensionPort;
            public string ExtensionIPAddress;
            public string ExtensionMacAddress;
            public bool ACWOn;
            public bool IsACWDueToBusyWrapup;
            public bool DNDOn;
            public bool IsIdle;
            public int DoNotDisturbReasonCode;
            public bool BusyOn;
            public bool DataAvailable { get { return _dataAvailable; } set { _dataAvailable = value; } }
            public bool MarkedForDeletion { get { return _markedForDeletion; } set { _markedForDeletion = value; } }
            public string CurrentUserName;
            public string CurrentUserExtension;
            public string CurrentUserDevice;
            public AgentHuntGroupState AgentHuntGroup;
            public int AddedToQueue { get { return _addedToQueue; } }
            public MembershipNotification Members;
            #endregion
            #region Constructors
            /// <summary>
            /// Builds a Call item with its data already present: counts one active call event,
            /// takes the next unique Identifier, then fills the call fields through AssignCall.
            /// </summary>
            public ASyncCallStateManagement(CallNotification acall, DateTime eventTime, long eventIndex, bool destroying)
            {
                _activeCallEvents++;
                Identifier = _uniqueIdentifier++;
                AssignCall(acall, eventTime, eventIndex, destroying);
            }
            /// <summary>
            /// Fills or refills the item as a Call event and marks DataAvailable; it restamps
            /// AddedToQueue but leaves Identifier and the active counters as they are, so using it
            /// on an existing item does not count that item again.
            /// </summary>
            public void AssignCall(CallNotification acall,DateTime eventTime, long eventIndex, bool destroying)
            {
                _eventType = AsynchType.Call;
                Call = acall;
                _eventTime = eventTime;
                EventIndex = eventIndex;
                _callDestroying = destroying;
                _addedToQueue = Environment.TickCount;
                _dataAvailable = true;
            }
            /// <summary>
            /// Builds a placeholder that holds a place in the queue before its data exists:
            /// DataAvailable starts false and only the type, EventIndex and Identifier are set.
            /// Call, Extension and Directory types are counted here; Merge and Licence are not.
            /// </summary>
            public ASyncCallStateManagement(long eventIndex,AsynchType eventType)
            {
                _eventType = eventType;
                switch (_eventType)
                {
                    case AsynchType.Call:
                        _activeCallEvents++;
                        break;
                    case AsynchType.Extension:
                        _activeExtensionEvents++;
                        break;
                    case AsynchType.Directory:
                        _activeDirectoryEvents++;
                        break;
                }
                Identifier = _uniqueIdentifier++;
                EventIndex = eventIndex;
                _addedToQueue = Environment.TickCount;

                _dataAvailable = false;
            }
            /// <summary>
            /// Builds an Extension item with its data: counts one active extension event and fills
            /// every field through AssignExtension; Identifier is not assigned here and keeps its
            /// default of 0.
            /// </summary>
            public ASyncCallStateManagement(int switchIdentifier, string huntgroupName, IUserNotification userObject, UserChangeType userChange, DateTime eventTime, uint transactionValue,
                int defaultExtension, int extensionModule, int extensionPort, string extensionIPAddress, string extensionMacAddress,bool acwOn,bool isACWDueToBusyWrapup,
                bool dndOn,bool busyOn,int doNotDisturbReasonCode,string currentUserName,string currentUserExtension,string currentUserDevice,bool isIdle)
            {
                _activeExtensionEvents++;
                AssignExtension(switchIdentifier, huntgroupName, userObject, userChange, eventTime, transactionValue, defaultExtension, extensionModule, extensionPort,
                    extensionIPAddress, extensionMacAddress, acwOn, isACWDueToBusyWrapup, dndOn, busyOn, doNotDisturbReasonCode, currentUserName, currentUserExtension, currentUserDevice,isIdle);
            }
            /// <summary>
            /// Fills or refills the item as an Extension event, copying every user and extension
            /// field and marking DataAvailable; the uint transaction value widens without loss into
            /// the long EventIndex.
            /// </summary>
            public void AssignExtension(int switchIdentifier, string huntgroupName, IUserNotification userObject, UserChangeType userChange, DateTime eventTime, uint transactionValue,
                int defaultExtension, int extensionModule, int extensionPort, string extensionIPAddress, string extensionMacAddress,bool acwOn,bool isACWDueToBusyWrapup,
                bool dndOn,bool busyOn,int doNotDisturbReasonCode,string currentUserName,string currentUserExtension,string currentUserDevice,bool isIdle)
            {
                _eventType = AsynchType.Extension;
                SwitchIdentifier = switchIdentifier;
                HuntgroupName = huntgroupName;
                UserObject = userObject;
                UserChange = userChange;
                _eventTime = eventTime;
                EventIndex = transactionValue; // Same value as Call Event Index
                DefaultExtension = defaultExtension;
                ExtensionModule = extensionModule;
                ExtensionPort = extensionPort;
                ExtensionIPAddress = extensionIPAddress;
                ExtensionMacAddress = extensionMacAddress;
                ACWOn = acwOn;
                IsACWDueToBusyWrapup = isACWDueToBusyWrapup;
                DNDOn = dndOn;
                IsIdle = isIdle;
                BusyOn = busyOn;
                DoNotDisturbReasonCode = doNotDisturbReasonCode;
                CurrentUserName = currentUserName;
                CurrentUserExtension = currentUserExtension;
                CurrentUserDevice = currentUserDevice;
                _addedToQueue = Environment.TickCount;
                _dataAvailable = true;
            }
            /// <summary>
            /// Builds a Directory item carrying hunt-group membership and agent state, counted
            /// among the active directory events.
            /// </summary>
            public ASyncCallStateManagement(MembershipNotification members,AgentHuntGroupState agentHuntGroup, DateTime eventTime, uint transactionValue)
            {
                _eventType = AsynchType.Directory;
                _activeDirectoryEvents++;
                Identifier = _uniqueIdentifier++;
                EventIndex = transactionValue; // Same value as Call Event Index
                Members = members;
                AgentHuntGroup = agentHuntGroup;
                _eventTime = eventTime;
                _addedToQueue = Environment.TickCount;
                _dataAvailable = true;
            }
            /// <summary>
            /// Builds a Licence item holding only the switch identifier, time and transaction
            /// value; Licence items are in no active counter, and Complete leaves the counters
            /// unchanged for them.
            /// </summary>
            public ASyncCallStateManagement(int switchIdentifier,DateTime eventTime,uint transactionValue)
            {
                _eventType = AsynchType.Licence;
                Identifier = _uniqueIdentifier++;
                EventIndex = transactionValue; // Same value as Call Event Index
                _eventTime = eventTime;
                _addedToQueue = Environment.TickCount;

                _dataAvailable = true;
                SwitchIdentifier = switchIdentifier;
            }
            /// <summary>
            /// Copies another item's event data into this one, including its completion, deletion,
            /// destroying and data-available flags. _eventType, Identifier and AddedToQueue are not
            /// copied, so a placeholder keeps its own type, identity and queue timestamp. Because
            /// _complete is copied, a filled item whose source was already completed will not
            /// decrement the counters when its own Complete runs.
            /// </summary>
            public void Assign(ASyncCallStateManagement value)
            {
                Call = value.Call;
                SwitchIdentifier = value.SwitchIdentifier;
                HuntgroupName = value.HuntgroupName ;
                UserObject = value.UserObject ;
                UserChange = value.UserChange;
                DefaultExtension = value.DefaultExtension ;
                ExtensionModule = value.ExtensionModule ;
                ExtensionPort = value.ExtensionPort;
                ExtensionIPAddress = value.ExtensionIPAddress;
                ExtensionMacAddress = value.ExtensionMacAddress;
                ACWOn = value.ACWOn;
                IsACWDueToBusyWrapup = value.IsACWDueToBusyWrapup;
                DNDOn = value.DNDOn;
                IsIdle = value.IsIdle;
                BusyOn = value.BusyOn;
                DoNotDisturbReasonCode = value.DoNotDisturbReasonCode;
                CurrentUserName = value.CurrentUserName;
                CurrentUserExtension = value.CurrentUserExtension;
                CurrentUserDevice = value.CurrentUserDevice;
                Members = value.Members;
                AgentHuntGroup = value.AgentHuntGroup;
                CallBack = value.CallBack;
                _eventTime =  value.EventTime;
                EventIndex =  value.EventIndex;
                MarkedForDeletion =  value.MarkedForDeletion;
                _complete = value._complete;
                _callDestroying = value._callDestroying;
                _dataAvailable = value._dataAvailable;
            }
            #endregion
            /// <summary>
            /// Decrements the active counter matching EventType the first time it runs and returns
            /// true; later calls return false and change nothing. Merge and Licence items touch no
            /// counter but are still marked complete.
            /// </summary>
            public bool Complete()
            {
                if(!_complete)
                {
                    switch (_eventType)
                    {

                        case AsynchType.Call:
                            _activeCallEvents--;
                            break;
                        case AsynchType.Extension:
                            _activeExtensionEvents--;
                            break;
                        case AsynchType.Directory:
                            _activeDirectoryEvents--;
                            break;

                    }
                    _complete = true;
                    return  true;
                }else return false;
            }
            /// <summary>
            /// Finalizer runs Complete so an item dropped without being completed still leaves the
            /// active counters; on an already completed item it does nothing.
            /// </summary>
            ~ASyncCallStateManagement()
            {
                Complete();
            }
        }
        /// <summary>
        /// Plain holder for paired switch and local times plus reconnection state; it has no
        /// behaviour of its own.
        /// </summary>
        public class SwitchTimeHolder
        {
            public DateTime firstSwitchTime;
            public DateTime firstLocalTime;
            public DateTime lastSwitchTime;
            public DateTime lastLocalTime;
            public DateTime lastReconnectionTime;
            public bool reconnecting ;
        }

        /// <summary>
        /// Tracks one running merge or delta-server task by adding to _activeMergeEvents when
        /// built. Unlike ASyncCallStateManagement, Complete has no guard, so each call decrements
        /// the counter again.
        /// </summary>
        private class ASyncStateMergeManagement
        {
            #region Fields
            /// <summary>
            /// The WaitCallback whose BeginInvoke runs the task; the completion callbacks get the
            /// same delegate back from the AsyncResult to call EndInvoke.
            /// </summary>
            public WaitCallback CallBack;
            #endregion
            #region Constructors
            public ASyncStateMergeManagement()
            {
                _activeMergeEvents++;
            }
            #endregion
            public bool Complete()
            {
                _activeMergeEvents--;
                return true;
            }
            
        }
        #endregion
        #region Callback Delegates
        /// <summary>
        /// Delegate signatures for call, trunk and user updates, a deferred call callback, and a
        /// reconnection check.
        /// </summary>
        public delegate bool DecoderUpdateCallEvent(object sender, long EventType, string callId, CallNotification notification, DateTime eventTime,bool destroying);
        public delegate void DecoderUpdateTrunkEvent(object sender, int EventType, TrunkNotification notification, string direction, string initiator, string callId, DateTime eventTime);
        public delegate void DecoderUpdateUserEvent(object sender, UserChangeType EventType, Galdevia.Sbcc.Notification.IUserNotification notification, string huntgroupName, int donotdisturbreasoncode, string direction, string initiator, string callId, DateTime eventTime, long transactionValue);
        public delegate void PerformCallBackEvent(CallNotification acall, DateTime eventTime, bool destroying,long transactionNumber);
        public delegate bool ReconnectionEvent();
        #endregion
        #region Enumerations
        /// <summary>
        /// Kind of queued event; only Call, Extension and Directory have active counters.
        /// </summary>
        private enum AsynchType {Call,Extension,Directory,Merge,Licence}
        #endregion
        #region Field Level Update
        /// <summary>
        /// Update Switch Information
        /// </summary>
        /// <param name="transactionNumber"></param>
        /// <param name="updates"></param>
        /// <param name="calculatedTimes"></param>
        /// <param name="SwitchStartTime"></param>
        /// <param name="SwitchCurrentTime"></param>
        /// <param name="doneUpdate"></param>
        /// <param name="ipAddress"></param>
        /// <param name="obtainedSwitch"></param>
        private bool UpdateSwitchData(DataObjectUpdates updates,ref bool calculatedTimes,ref DateTime SwitchStartTime,ref DateTime SwitchCurrentTime,ref bool doneUpdate,string ipAddress,data.objects.Switch obtainedSwitch,uint transactionNumber)
        {
            // Returns true only when GetSwitchTimes produced switch times and stored them on the
            // session; the merge check and extension counting below run whether or not that
            // happened.
            bool retVal=false; // default
            if (CurrentSession != null)
            {
                // While the session is offline, the switch's address and name are copied onto the
                // session's switch once, guarded by setupOffline, but its start and up times are
                // refreshed on every update.
                if (!CurrentSession.IsOnline)
                {
                    if (!setupOffline)
                    {
                        CurrentSession.SetIpAddress(obtainedSwitch.switchAddress.ToString());
                        if (CurrentSession.CurrentSwitch != null)
                        {
                            CurrentSession.CurrentSwitch.switchAddress = new data.basictypes.IPAddress(obtainedSwitch.switchAddress.ToString());
                            CurrentSession.CurrentSwitch.switchName = new SSIString(obtainedSwitch.switchName.ToString());
                            setupOffline = true;
                        }
                    }
                    try
                    {
                        if (CurrentSession.CurrentSwitch != null)
                        {
                            // MemberwiseClone makes shallow copies, so the session's switch gets
                            // its own AbsoluteTime and SwitchTime objects rather than sharing the
                            // ones held by obtainedSwitch.
                            CurrentSession.CurrentSwitch.startTime = (AbsoluteTime)obtainedSwitch.startTime.MemberwiseClone();
                            CurrentSession.CurrentSwitch.switchUpTime = (SwitchTime)obtainedSwitch.switchUpTime.MemberwiseClone();
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                        TraceLogger.DataConnectorTrace("Switch Start and up times invalid");
                    }
                }
            }
            
            {
                if (CurrentSession != null)
                {
                    // Runs for every update: the session's switch name and firmware version are
                    // reset to empty and the switch is written to the database before the times
                    // are recomputed.
                    CurrentSession.SetSwitchName(string.Empty);
                    CurrentSession.SetSwitchFirmwareVersion(string.Empty);
                    CurrentSession.AddSwitchToDatabase();
                }


                // The derived current switch time is also pushed into the device handler's
                // configuration, which PerformMergeEvent later passes to ExtractSwitchData.
                if (GetSwitchTimes(ref calculatedTimes, ref SwitchStartTime, ref SwitchCurrentTime, ipAddress, obtainedSwitch))
                {
                    retVal = true;
                    if (CurrentDeviceHandler != null)
                    {
                        CurrentDeviceHandler.CurrentConfiguration.CurrentTime = SwitchCurrentTime;
                    }
                }

                // If cloning fails, mergeTime stays null, the add below throws and is caught, and
                // lastMergeTime remains DateTime.MinValue, so no merge is decoded; storing
                // MinValue leaves the address treated as having no recorded merge.
                AbsoluteTime mergeTime = null;
                try
                {
                    mergeTime = (AbsoluteTime)obtainedSwitch.startTime.MemberwiseClone(); // need to clone as we're modifying value
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.DataConnectorTrace(string.Format("{0} merge time initialisation failed", ipAddress));
                }

                if (obtainedSwitch.lastConfigMerge != null)
                {
                    // The last configuration merge is added to a copy of the switch start time to
                    // give the absolute merge time.
                    DateTime lastMergeTime = DateTime.MinValue;
                    try
                    {
                        mergeTime.add(obtainedSwitch.lastConfigMerge);
                        lastMergeTime = Galdevia.Sbcc.Support.SSADateTimeHelpers.AbsoluteTimeToDateTime(mergeTime);
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                        TraceLogger.DataConnectorTrace(string.Format("{0} merge time to date time failed", ipAddress));
                    }
                    // The first merge time seen for an address is only recorded; a merge is
                    // decoded only when a later update reports a newer merge time than the stored
                    // one.
                    if (GetLastMergeTime(ipAddress) != DateTime.MinValue)
                    {
                        if (GetLastMergeTime(ipAddress) < lastMergeTime)
                        {
                            // spanDiff is how far the switch clock has moved past the merge: with
                            // current time 10:00:30 and merge 10:00:00 it is 0.5 minutes and
                            // DecodeMerge runs; at -0.7 minutes it also runs; at 5 minutes nothing
                            // is decoded and the stored time stays as it was, so later updates
                            // keep comparing against the older time.
                            TimeSpan spanDiff = SwitchCurrentTime.Subtract(lastMergeTime);

                            // No merge is decoded while the device handler is absent or
                            // discovering, and the stored merge time is then not updated either.
                            if (CurrentDeviceHandler != null && !CurrentDeviceHandler.Discovering)
                            {
                                if (spanDiff.TotalMinutes < 1)
                                {
                                    if (spanDiff.TotalMinutes >= -1) // to one minute less which can happen when device restart and it sends a update merge of 1:00AM
                                    {
                                        DecodeMerge(SwitchIdentifier,SwitchCurrentTime, transactionNumber);
                                        SetLastMergeTime(ipAddress, lastMergeTime);
                                    }
                                }
                                else
                                {
                                    if(spanDiff.TotalMinutes == 0) // to handle an edge case scenario in reboot and merge
                                    {
                                        DecodeMerge(SwitchIdentifier,SwitchCurrentTime, transactionNumber);
                                        SetLastMergeTime(ipAddress, lastMergeTime);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        SetLastMergeTime(ipAddress, lastMergeTime);                      
                    }
                }

                // A lone update is classified by field: only ID_SWITCH_UP_TIME sets doneUpdate and
                // only ID_TOTAL_EXTENSIONS has an effect; the other listed fields leave doneUpdate
                // as passed in.
                if (updates.Count() == 1)
                {
                    switch (updates.getUpdate(0).field)
                    {
                        case "ID_SWITCH_UP_TIME":
                            doneUpdate = true;
                            break;
                        case "ID_SYSTEM_INFO":
                            break;
                        case "ID_PORT_GROUPS":
                            break;
                        case "ID_CALL_PROCESSING_EPOCHS":
                            break;
                        case "ID_LAST_CONFIG_MERGE":
                            break;
                        case "ID_TOTAL_EXTENSIONS":
                            SetTotalExtensions(ipAddress, SwitchIdentifier, updates.getUpdate(0).value); // this results in a system status update if its changed
                            break;
                    }
                }
                else
                {
                    // Any other count, including zero, sets doneUpdate and scans every update for
                    // ID_TOTAL_EXTENSIONS.
                    doneUpdate = true;
                    for (int i = 0; i < updates.Count(); i++)
                    {
                        switch (updates.getUpdate(i).field)
                        {
                            case "ID_TOTAL_EXTENSIONS":
                                 SetTotalExtensions(ipAddress,SwitchIdentifier, updates.getUpdate(i).value); // this results in a system status update if its changed
                                break;
                            default:

                                break;
                        }
                    }
                }
                
            }
            return retVal;
        }
        private bool UpdateDeleteCalls(DateTime SwitchStartTime, DateTime SwitchCurrentTime, DataObjectUpdates updates, DataObject updated, bool doneUpdate,string ipAddress,uint transactionNumber)
        {
            // Only Call objects are handled; for anything else doneUpdate is returned as passed.
            // Since doneUpdate is not a ref parameter, the caller sees the change only through the
            // return value.
            if (updated is data.objects.Call)
            {
                doneUpdate = true;
                data.objects.Call oldCall = (data.objects.Call)updated;
                bool doneDelete = false;
                // Every update is scanned, so a set holding both ID_I_END and ID_R_END decodes
                // both end-specific deletes; the generic DecodeCallDelete runs only when neither
                // field appears.
                for (int i = 0; i < updates.Count(); i++)
                {
                    UpdateItem ui = updates.getUpdate(i);
                    if (ui.field.Equals("ID_I_END"))
                    {
                        DecodeCallDeleteIEnd(SwitchIdentifier,SwitchCurrentTime , oldCall, transactionNumber);
                        doneDelete = true;
                    }
                    else
                    {
                        if (ui.field.Equals("ID_R_END"))
                        {
                            DecodeCallDeleteREnd(SwitchIdentifier,SwitchCurrentTime , oldCall, transactionNumber);
                            doneDelete = true;
                        }
                    }
                }
                if (!doneDelete)
                {
                    DecodeCallDelete(SwitchIdentifier,SwitchCurrentTime , oldCall, transactionNumber);
                }
            }
            else
            {
                
            }
            return doneUpdate;
        }
        #endregion
        #region Protected Methods
        private bool GetSwitchTimes(ref bool calculatedTimes,ref DateTime SwitchStartTime,ref DateTime SwitchCurrentTime,string ipAddress,data.objects.Switch obtainedSwitch)
        {
            // Works only when UseSwitchTime is set; otherwise it returns false and leaves every
            // ref argument unchanged. Current switch time is start time plus up time, so with a
            // missing up time the current time equals the start time.
            if (UseSwitchTime)
            {
                AbsoluteTime SwitchStart = null;
                AbsoluteTime CurrentSwitchTime = null;
                try
                {
                    // If startTime is missing, both AbsoluteTime values stay null and the
                    // conversion below is still attempted; whether that throws decides if
                    // calculatedTimes is set.
                    if (obtainedSwitch.startTime != null)
                    {
                        SwitchStart = (AbsoluteTime)obtainedSwitch.startTime.MemberwiseClone();
                        CurrentSwitchTime = (AbsoluteTime)obtainedSwitch.startTime.MemberwiseClone();
                        if (obtainedSwitch.switchUpTime != null)
                        {
                            CurrentSwitchTime.add(obtainedSwitch.switchUpTime);
                        }
                        else
                        {
                            TraceLogger.DataConnectorTrace(string.Format("{0} Switch Up Time invalid / unavailable", ipAddress));
                        }
                    }
                    else 
                    {
                        TraceLogger.DataConnectorTrace(string.Format("{0} Switch Start invalid / unavailable", ipAddress));
                    }
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.DataConnectorTrace(string.Format("{0} Switch Start and up times invalid", ipAddress));
                }

                try
                {
                    SwitchStartTime = Galdevia.Sbcc.Support.SSADateTimeHelpers.AbsoluteTimeToDateTime(SwitchStart);
                    SwitchCurrentTime = Galdevia.Sbcc.Support.SSADateTimeHelpers.AbsoluteTimeToDateTime(CurrentSwitchTime);
                    // calculatedTimes is only ever set to true here, never cleared, so a true
                    // value passed in stays true after a failed conversion, and the incoming
                    // SwitchStartTime and SwitchCurrentTime are then stored on the session.
                    calculatedTimes = true;
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.DataConnectorTrace(string.Format("{0} AbsoluteTimeToDateTime failed", ipAddress));
                }
 
                try
                {
                    if (calculatedTimes)
                    {
                        // True is returned only when times are flagged and a session exists to
                        // receive them.
                        if (CurrentSession != null)
                        {
                            CurrentSession.StartSwitchTime = SwitchStartTime;
                            CurrentSession.CurrentSwitchTime = SwitchCurrentTime;
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.DataConnectorTrace(string.Format("{0} set current switch time failed", ipAddress));
                }                
            }
            return false;
        }
        private DateTime GetLastMergeTime(string ipAddress)
        {
            // DateTime.MinValue means no merge recorded for the address, both when the key is
            // absent and when MinValue itself was stored.
            if (_lastMergeTime.ContainsKey(ipAddress))
            {
                DateTime dtReturn;

                if (_lastMergeTime.TryGetValue(ipAddress, out dtReturn))
                {
                    return dtReturn;
                }
            }
            return DateTime.MinValue;
        }
        private void SetLastMergeTime(string ipAddress,DateTime dateValue)
        {
            // Remove-then-add under mergeTimeLock overwrites any earlier time for the address,
            // with the same effect as an indexer assignment.
            lock (mergeTimeLock)
            {
                if (_lastMergeTime.ContainsKey(ipAddress))
                {
                    _lastMergeTime.Remove(ipAddress);
                }

                _lastMergeTime.Add(ipAddress, dateValue);

            }
        }
        private void SetTotalExtensions(string ipAddress,int switchIdentifier,string extensionsValue)
        {
            // The first total seen for an address is stored without decoding anything; only a
            // later, different value updates the entry and calls DecodeTotalExtensions. Values
            // compare as strings, so for example "100" followed by "0100" counts as a change.
            // DecodeTotalExtensions runs while totalExtensionsLock is held.
            string oldTotal;

            lock (totalExtensionsLock)
            {

                if (_totalExtensions.ContainsKey(ipAddress))
                {
                    oldTotal = string.Empty;
                    if (_totalExtensions.TryGetValue(ipAddress, out oldTotal))
                    {
                        if (!oldTotal.Equals(extensionsValue))
                        {
                            _totalExtensions[ipAddress] = extensionsValue;
                            DecodeTotalExtensions(switchIdentifier);
                        }
                    }
                }
                else
                {
                    _totalExtensions.Add(ipAddress, extensionsValue);
                }
            }
        }
        private static string TransactionMarkerInfo(string switchAddress, uint transactionNumber)
        {
            // Builds a log prefix; for example "switchA" with transaction 42 gives "switchA [42]
            // >>".
            return string.Format("{0} [{1}] >>", switchAddress, transactionNumber);
        }
        #endregion
        #region Event Handlers
        #region Data Object Listener
        /// <summary>
        /// Data object events are accepted and ignored.
        /// </summary>
        public void dataUpdated(DataObjectEvent e)
        {
        }

        #endregion
        #region ConnectionListener
        /// <summary>
        /// connected and reconnected do nothing; the other ConnectionListener callbacks below only
        /// write their own event name to the trace log, as string.Format with no placeholders
        /// returns the text unchanged.
        /// </summary>
        public void connected(comm.ConnectionEvent e)
        {
        }
        public void connectionFailed(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("connectionFailed", new object[0]));
        }
        public void closed(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("closed", new object[0]));
        }
        public void refused(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("refused", new object[0]));
        }
        public void resumed(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("resumed", new object[0]));
        }
        public void connectionLost(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("connectionLost", new object[0]));
        }
        public void readyToReconnect(comm.ConnectionEvent e)
        {
            TraceLogger.DataConnectorTrace(string.Format("Ready to reconnect", new object[0]));
        }
        public void reconnected(comm.ConnectionEvent e)
        {
        }
        #endregion

        #region Merge related Calls
        private void PerformMergeEvent(Object state)
        {
            // Runs on a pool thread started by PerformMergeEvent(). It does nothing without a data
            // pump, and inMerge makes a request that arrives while a merge is running skip the
            // work. Within a merge the steps run in a fixed order: connecting flag on, online
            // session initialised, connection initialised, switch data extracted at the device
            // handler's current time, initial information populated, initialisation reported
            // complete, connecting flag off.
            ASyncStateMergeManagement myState = (ASyncStateMergeManagement)state;
            try
            {
                if(CurrentDataPump != null)
                {
                    if(!inMerge)
                    {
                        inMerge = true;
                        try
                        {
                            try
                            {
                                TraceLogger.DataConnectorTrace(string.Format(" {0} Merge Initialised", this.HostIpAddress));

                                if (myState != null)
                                {
                                    if (CurrentSession != null)
                                    {
                                        TraceLogger.DataConnectorTrace(string.Format("PerformMergeEvent - connecting true for {0}", this.HostIpAddress));
                                        CurrentSession.CurrentDecoder.SetConnecting(true);
                                        try
                                        {
                                            CurrentSession.InitialiseOnlineSession(true, true);
                                            CurrentSession.InitializeConnection(true);
                                            _parentConnector.ExtractSwitchData(true, CurrentDeviceHandler.CurrentConfiguration.CurrentTime);
                                            CurrentSession.PopulateInitialInformation(true);
                                            _parentConnector.InitialisationComplete(true);
                                        }
                                        finally
                                        {
                                            // The connecting flag is cleared even when a step
                                            // throws, so the decoder is not left in the connecting
                                            // state.
                                            TraceLogger.DataConnectorTrace(string.Format("PerformMergeEvent - connecting false for {0}", this.HostIpAddress));
                                            CurrentSession.CurrentDecoder.SetConnecting(false);

                                        }
                                    }
                                }
                                TraceLogger.DataConnectorTrace(string.Format(" {0} Merge Completed", this.HostIpAddress));
                            }
                            catch (Exception e)
                            {
                                // Exceptions from the merge steps are logged here and do not reach
                                // EndInvoke.
                                TraceLogger.LogException(e);
                            }
                        }
                        finally
                        {
                            // inMerge is cleared whatever happened so the next merge request can
                            // run.
                            inMerge = false;
                        }
                    }
                }
            }
            finally
            {
                // Complete runs even when no merge was attempted, so each request started by
                // PerformMergeEvent() removes its count from _activeMergeEvents.
                myState.Complete();
                myState.CallBack = null;
                myState = null;
            }
        }
        public void PerformMergeEventComplete(IAsyncResult result)
        {
            // Ends the asynchronous delegate call; EndInvoke pairs with BeginInvoke and rethrows
            // any exception the call let escape, on the thread running this callback.
            WaitCallback Call = (WaitCallback)((AsyncResult)result).AsyncDelegate;
            Call.EndInvoke(result);
        }
        #endregion
        #region DeltaServer related Calls
        private void PerformDSEvent(Object state)
        {
            // Runs the session's delta-server check on a pool thread; unlike the merge, exceptions
            // are not caught here and reach EndInvoke in PerformDSEventComplete.
            ASyncStateMergeManagement myState = (ASyncStateMergeManagement)state;
            try
            {
                CurrentSession.PerformDeltaServerCheckAction();
            }
            finally
            {
                myState.Complete();
                myState.CallBack = null;
                myState = null;
            }
        }
        public void PerformDSEventComplete(IAsyncResult result)
        {
            WaitCallback Call = (WaitCallback)((AsyncResult)result).AsyncDelegate;
            Call.EndInvoke(result);
        }
        #endregion
        #endregion
        #region Event Ordering Queues
        private bool PerformMergeEvent() // Called From SessionHandler
        {
            // Starts a merge on a pool thread only when the session's settings allow merging;
            // returns true in every case, whether or not a merge was started.
            if (CurrentSession != null && CurrentSession.CurrentSettings != null && CurrentSession.CurrentSettings.AllowPerformMerge)
            {
                ASyncStateMergeManagement myState = new ASyncStateMergeManagement();
                myState.CallBack = new WaitCallback(PerformMergeEvent);
                myState.CallBack.BeginInvoke(myState, new AsyncCallback(PerformMergeEventComplete), this);
            }
            return true;
        }
        public bool PerformDeltaServerCheckEvent() // Called From SessionHandler
        {
            // Starts the delta-server check on a pool thread only when a session exists; returns
            // true in every case.
            if (CurrentSession != null)
            {
                ASyncStateMergeManagement myState = new ASyncStateMergeManagement();
                myState.CallBack = new WaitCallback(PerformDSEvent);
                myState.CallBack.BeginInvoke(myState, new AsyncCallback(PerformDSEventComplete), this);
            }
            return true;
        }

        public void PerformEventComplete(IAsyncResult result)
        {
            // Completion callback for any WaitCallback started with BeginInvoke; it finishes the
            // call through EndInvoke.
            WaitCallback Call = (WaitCallback)((AsyncResult)result).AsyncDelegate;
            Call.EndInvoke(result);
        }

        private bool EnqueueEventItem(ASyncCallStateManagement stateInfo)
        {
            // Null items are ignored. The item is enqueued under _queueCheckLockObj before
            // _currentQueueCount is raised atomically, so a nonzero count never runs ahead of the
            // queue contents; ReviveQueue then wakes or starts the processing thread. Always
            // returns false.
            if (stateInfo != null)
            {
                lock (_queueCheckLockObj)
                {
                    _queuedEvents.Enqueue(stateInfo);
                }
                Interlocked.Increment(ref _currentQueueCount);
                ReviveQueue();
            }
            return false;
        }
        private ASyncCallStateManagement EnqueueMarkerItem(long transaction, AsynchType eventType)
        {
            // Queues a placeholder without data and returns it so it can be filled later through
            // AssignCall, AssignExtension or Assign while keeping its place. ReviveQueue is not
            // called, so a running processing thread finds it on its next poll, which the 100 ms
            // wait in WaitOnQueue bounds.
            ASyncCallStateManagement retVal = new ASyncCallStateManagement(transaction, eventType);
            lock (_queueCheckLockObj)
            {
                _queuedEvents.Enqueue(retVal);
            }
            Interlocked.Increment(ref _currentQueueCount);
            return retVal;
        }

        // The main event function, called from the MainEventThread 
        private void ProcessSSIEventQueue()
        {
            // Loops until shutdown or until _queueCheckResetEventFlag is set, handling one event
            // per pass; an exception from one event is logged and the loop carries on, so a
            // failing event does not stop the queue.
            while (true)
            {
                if (_shuttingDown) return;
                _processingSSIEventQueue = true;
                try
	            {
                    // CompareExchange with equal value and comparand is an atomic read of the
                    // count; when it is zero the thread waits up to 100 ms in WaitOnQueue and then
                    // checks again.
                    if (Interlocked.CompareExchange(ref _currentQueueCount, 0, 0) == 0)
                    {
                        WaitOnQueue();

                        if (_queueCheckResetEventFlag)
                        {
                             break;
                        }
                    }
                    else
                    {
                        try
	                    {
                            ProcessSSIEvent(GetNextSSIEvent());
                        }
	                    catch (Exception e)
	                    {
		                    TraceLogger.LogException(e);
                            TraceLogger.DataConnectorTrace(string.Format("ProcessSSIEventQueue - Exception {0}\nStack: {1}", e.Message, e.StackTrace));
	                    }
                    }
                    if (_queueCheckResetEventFlag)
                    {
                        break;
                    }
	            }
	            catch (Exception e)
	            {
		            TraceLogger.LogException(e);
                    TraceLogger.DataConnectorTrace(string.Format("ProcessSSIEventQueue - Exception {0}\nStack: {1}", e.Message, e.StackTrace));
	            }
            }
            // Reached only through the reset-flag breaks; returning on _shuttingDown leaves
            // _processingSSIEventQueue true.
            _processingSSIEventQueue = false;
        }
        private void ReviveQueue()
        {
            // Set signals the event so a thread waiting in WaitOnQueue returns at once instead of
            // at the timeout.
            if (!_queueCheckResetEvent.Set())
            {
                TraceLogger.DataConnectorTrace("ReviveQueue _queueCheckResetEvent.Set() failed");
            }
            // When no loop is marked as running, the thread is started; Thread.Start throws
            // ThreadStateException on a thread that was started before, and such exceptions are
            // logged and ignored.
            if (!_shuttingDown && !_processingSSIEventQueue)
            {
                try
                {
                    _mainEventThread.Start();
                }
                catch (Exception e)
                {
                    TraceLogger.LogException(e);
                }
            }
        }
        private void WaitOnQueue()
        {
            // During shutdown the calling thread is aborted with ThreadAbortException instead of
            // waiting.
            if (_shuttingDown) 
                Thread.CurrentThread.Abort();
            // Resetting before waiting means only a Set after this point wakes the thread; a Set
            // that came between the caller's count check and this Reset is cleared, and the 100 ms
            // timeout bounds how long the new item then waits.
            if (!_queueCheckResetEvent.Reset())
            {
                TraceLogger.DataConnectorTrace("WaitOnQueue _queueCheckResetEvent.Reset() failed");
            }
            // The wait result is ignored: a signal and a timeout both return to the loop, which
            // rechecks the count.
            if (!_queueCheckResetEvent.WaitOne(100, false))
            {
            }
            return;
        }
        #endregion

    }

    /// <summary>
    /// Holder pairing an event time with a destroy time; both start at DateTime.MinValue, the
    /// default for DateTime.
    /// </summary>
    public class DateTimePair
    {
        public DateTime EventTime { get { return _eventTime; } set { _eventTime = value; } }
        public DateTime DestroyTime { get { return _destroyTime; } set { _destroyTime = value; } }
        private DateTime _eventTime;
        private DateTime _destroyTime;
        public DateTimePair() {}
    }

    /// <summary>
    /// Holder for initiating and receiving end strings, both empty rather than null until set.
    /// </summary>
    public class DestinationAssistant
    {
        public string InitiatingEnd {get {return  _intitiatingEnd;} set{_intitiatingEnd = value;}}
        public string ReceivingEnd { get { return _receivingEnd; } set { _receivingEnd = value; } }
        private string _intitiatingEnd = string.Empty;
        private string _receivingEnd = string.Empty;
        public DestinationAssistant() {}
    }
}
