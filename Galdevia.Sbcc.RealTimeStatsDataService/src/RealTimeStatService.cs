/*
 * Exposes one shared service object whose operations forward cache, call, alarm, stats and
 * diagnostics requests to a single stats engine host, and return fixed fallback values until that
 * host has been supplied. Licence operations are handled here instead: they go out to the licence
 * hosts named by each registered data analyzer that manages the requested switch, and they keep a
 * per-switch, per-role cache of counts and session licences. That cache lets a consume, release or
 * count request still be answered from the last known figures when a licence host cannot be
 * reached. SetRealtimeEngineInstance must be called before any operation does real work. Calls can
 * run concurrently on the one instance, so the licence cache is guarded by a single lock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.IO;
using System.Reflection;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Collections;
using System.Threading;
using Galdevia.Sbcc.RTHelpers;
using Galdevia.Sbcc.RTHelpers.Utilities;
using System.Diagnostics;
using Galdevia.SBCC.Core;
using Galdevia.Sbcc.RealTimeStatsEngine;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.Sbcc.Licences;
using Galdevia.Sbcc.Support;

namespace Galdevia.Sbcc.RealTimeStatsDataService.Engine
{
    /// <summary>
    /// Implementation of the RealTimeStat WCF Service.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, 
                    ConcurrencyMode = ConcurrencyMode.Multiple, 
                    Namespace = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01", 
                    Name = "GaldeviaSbccRealTimeService",
                    ConfigurationName = "GaldeviaSbccRealTimeServiceConfig",
                    UseSynchronizationContext = false)]

    public class RealTimeStatService : IRealTimeStatServiceInterface, ICrossDomainPolicyRetriever
    {
        /// <summary>
        /// Maps a switch identifier to the licence state cached for that switch. It is filled on
        /// demand by AddKnownLicence and SetKnownLicenceCounts and is read or changed only while
        /// knownLicencesLockObject is held, because the single service instance accepts concurrent
        /// calls.
        /// </summary>
        readonly Dictionary<int, LicenceValues> knownLicences = new Dictionary<int, LicenceValues>();

        /// <summary>
        /// Taken by every helper that touches knownLicences, for the length of that one helper call
        /// only.
        /// </summary>
        readonly object knownLicencesLockObject = new object();

        /// <summary>
        /// Selects which branch PerformLicenceActivity runs and what type it returns: consume and
        /// release produce a boxed bool, count and total a boxed int.
        /// </summary>
        private enum LicenceFacility { consume, release, count, total }


        /// <summary>
        /// Cached licence state for one role on one switch: the last known available and total
        /// counts, plus the sessions that currently hold a licence.
        /// </summary>
        private class LicenceValue
        {
            /// <summary>
            /// Session identifier to flag. The flag is true when a licence host confirmed the
            /// licence, and false when the licence was granted from the cached count while the host
            /// could not be reached.
            /// </summary>
            readonly Dictionary<string, bool> _licences = new Dictionary<string, bool>();

            /// <summary>
            /// Starts at 0 for a new entry. DecrementAvailableLicence never takes it below 0 and
            /// IncrementAvailableLicence never raises it above Total, but SetKnownLicenceCounts
            /// stores whatever the host reports.
            /// </summary>
            int _available;
            public int Available
            {
                get { return _available; }
                set { _available = value; }
            }

            /// <summary>
            /// Starts at 0, which means no host figure is known yet; while it is 0,
            /// IncrementAvailableLicence refuses to raise Available.
            /// </summary>
            int _total;
            public int Total
            {
                get { return _total; }
                set { _total = value; }
            }

            /// <summary>
            /// True for any recorded session, whether its licence was confirmed or granted
            /// temporarily.
            /// </summary>
            public bool ContainsLicence(string value)
            {
                return _licences.ContainsKey(value);
            }

            /// <summary>
            /// True only when the session is recorded and its flag is true, so a temporary licence
            /// gives false here.
            /// </summary>
            public bool ContainsAcquiredLicence(string value)
            {
                return _licences.ContainsKey(value) && _licences[value];
            }

            /// <summary>
            /// Returns true only when the session is new. For a session already present it
            /// overwrites the flag and returns false; for example, a temporary entry (false) that
            /// the host later confirms becomes true, and the call returns false.
            /// </summary>
            public bool AddLicence(string value, bool acquiredLicence)
            {
                if (!_licences.ContainsKey(value))
                {
                    _licences.Add(value, acquiredLicence);
                    return true;
                }

                _licences[value] = acquiredLicence;
                return false;
           }

            /// <summary>
            /// Returns false, and changes nothing, when the session was not recorded.
            /// </summary>
            public bool RemoveLicence(string value)
            {
                if (_licences.ContainsKey(value))
                {
                    _licences.Remove(value);
                    return true;
                }

                return false;
           }
        }

        /// <summary>
        /// All roles' licence state for one switch, keyed by role. AddLicence and
        /// SetKnownLicenceCounts create the role entry when it is missing; every other method
        /// returns false or -1 for an unknown role.
        /// </summary>
        private class LicenceValues
        {
            readonly Dictionary<int, LicenceValue> _licences = new Dictionary<int, LicenceValue>();

            /// <summary>
            /// Creates the role entry on first use. An available or total of -1 means leave the
            /// current figure as it is, so a brand-new entry keeps its defaults of 0. The result is
            /// that of LicenceValue.AddLicence, which is true only for a new session.
            /// </summary>
            public bool AddLicence(int role, int available, int total, string identifier, bool acquiredLicence)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];

                    // AddKnownLicence always passes -1 for both counts, so only real host figures
                    // overwrite the cache.
                    if (available != -1)
                    {
                        value.Available = available;
                    }

                    if (total != -1)
                    {
                        value.Total = total;
                    }

                    return value.AddLicence(identifier, acquiredLicence);
                }

                // Unknown role: a fresh entry is made so that the session can be recorded against
                // it.
                LicenceValue licenceValue = new LicenceValue();

                if (available != -1)
                {
                    licenceValue.Available = available;
                }

                if (total != -1)
                {
                    licenceValue.Total = total;
                }

                _licences.Add(role, licenceValue);
                return licenceValue.AddLicence(identifier, acquiredLicence);
            }

            /// <summary>
            /// Applies the same -1 rule as AddLicence but records no session. It returns true in
            /// both branches, so a caller cannot tell an update from a creation.
            /// </summary>
            public bool SetKnownLicenceCounts(int role, int available, int total)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];

                    if (available != -1)
                    {
                        value.Available = available;
                    }

                    if (total != -1)
                    {
                        value.Total = total;
                    }

                    return true;
                }
                else
                {
                    LicenceValue licenceValue = new LicenceValue();

                    if (available != -1)
                    {
                        licenceValue.Available = available;
                    }

                    if (total != -1)
                    {
                        licenceValue.Total = total;
                    }

                    _licences.Add(role, licenceValue);
                    return true;
                }
            }

            /// <summary>
            /// Takes one licence from the cached available count. It returns false when the role is
            /// unknown or Available is already 0, so the count never drops below 0. Example:
            /// Available 1 becomes 0 and the call returns true; a second call returns false.
            /// </summary>
            public bool DecrementAvailableLicence(int role)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];

                    if (value.Available > 0)
                    {
                        value.Available -= 1;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Returns one licence to the cached count, but only when a total is known and
            /// Available is below it. Example: with Total 5 and Available 4, Available becomes 5
            /// and the call returns true. A further call returns false, and so does any call while
            /// Total is 0.
            /// </summary>
            public bool IncrementAvailableLicence(int role)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];

                    if (value.Total > 0 && value.Available < value.Total)
                    {
                        value.Available += 1;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// An unknown role counts as no licence for the session.
            /// </summary>
            public bool ContainsLicence(int role, string identifier)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];
                    return value.ContainsLicence(identifier);
                }

                return false;
            }

            /// <summary>
            /// Both an unknown role and a temporary licence give false.
            /// </summary>
            public bool ContainsAquiredLicence(int role, string identifier)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];
                    return value.ContainsAcquiredLicence(identifier);
                }

                return false;
            }

            /// <summary>
            /// False when either the role or the session is not recorded.
            /// </summary>
            public bool RemoveLicence(int role, string identifier)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];
                    return value.RemoveLicence(identifier);
                }

                return false;
            }

            /// <summary>
            /// -1 marks an unknown role, which is distinct from a real count of 0.
            /// PerformLicenceActivity depends on this when it falls back to cached figures.
            /// </summary>
            public int AvailableLicences(int role)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];
                    return value.Available;
                }

                return -1;
            }

            /// <summary>
            /// -1 for an unknown role, as in AvailableLicences. A role created only through
            /// AddLicence with -1 counts reports 0.
            /// </summary>
            public int TotalLicences(int role)
            {
                if (_licences.ContainsKey(role))
                {
                    LicenceValue value = _licences[role];
                    return value.Total;
                }

                return -1;
            }
        }

        /// <summary>
        /// The reference to the engine containing the stats engine data. 
        /// </summary>
        RealTimeStatsEngineHost _realtimeStatsEngine = null;

        /// <summary>
        /// Store the engine in the service instance built.
        /// </summary>
        /// <param name="engine"></param>
        public void SetRealtimeEngineInstance(RealTimeStatsEngineHost engine)
        {
            // A null argument is ignored, so once an engine has been set this method cannot clear
            // it. Until the first non-null call, every forwarding operation below returns its
            // fallback value.
            if (engine != null)
            {
                _realtimeStatsEngine = engine;
            }
        }

        #region ISAGESRealtimeStat Members

        /// <summary>
        /// Add a switch to the cache.
        /// </summary>
        /// <param name="switchUnit"></param>
        /// <returns></returns>
        public Int32 AddSwitchUnit(SwitchUnit switchUnit)
        {
            // -1 is returned when no engine is set, which is distinct from any count the engine
            // reports.
            Int32 CountOfSwitches = -1;
            if (_realtimeStatsEngine != null)
            {
                CountOfSwitches = _realtimeStatsEngine.AddSwitchUnit(switchUnit);
            }
            return CountOfSwitches;
        }

        /// <summary>
        /// Add an Agent to the Cache.
        /// </summary>
        /// <param name="agent"></param>
        /// <returns></returns>
        public Int32 AddAgent(Agent agent)
        {
            // Same -1 fallback as AddSwitchUnit; otherwise the engine's result is returned
            // unchanged.
            Int32 CountOfAgents = -1;
            if (_realtimeStatsEngine != null)
            {
                CountOfAgents = _realtimeStatsEngine.AddAgent(agent);
            }
            return CountOfAgents;
        }

        /// <summary>
        /// Remove an Agent from the cache.
        /// </summary>
        /// <param name="agent"></param>
        /// <returns></returns>
        public Boolean RemoveAgent(Agent agent)
        {
            // False both when the engine does not remove the agent and when no engine is set.
            Boolean Removed = false;
            if (_realtimeStatsEngine != null)
            {
                Removed = _realtimeStatsEngine.RemoveAgent(agent);
            }
            return Removed;
        }

        public void AddHuntGroupToAsa(Int32 huntGroupId, Int32 viewId)
        {
            // Without an engine nothing happens, and there is no return value to signal that.
            if (_realtimeStatsEngine != null)
            {
                _realtimeStatsEngine.AddHuntGroupToAsaEngine(huntGroupId, viewId);
            }
        }

        public Boolean AddHGState(HGState hgs)
        {
            bool result = false;
            // False both when the engine rejects the state and when no engine is set.
            if (_realtimeStatsEngine != null)
                result = _realtimeStatsEngine.AddHuntGroupState(hgs);
            return result;
        }

        /// <summary>
        /// Receive a new Agent Activity and place it in the queue to be recorded.
        /// </summary>
        /// <param name="aa"></param>
        public void AddAgentActivity(AgentActivity aa)
        {
            if (_realtimeStatsEngine != null)
            {
                // isAdded tells a started activity apart from an ended one in the shared queue,
                // and hasBeenPersisted is cleared so the queued item counts as not yet recorded.
                // Both fields are set on the caller's own object before it is queued, and a null
                // activity throws only when an engine is set.
                aa.isAdded = true;
                aa.hasBeenPersisted = false;
                _realtimeStatsEngine.AddAgentActivityToQueue(aa);
            }
        }

        /// <summary>
        /// Receive an ended Agent Activity and place it in the queue to be recorded.
        /// </summary>
        /// <param name="aa"></param>
        public void EndAgentActivity(AgentActivity aa)
        {
            if (_realtimeStatsEngine != null)
            {
                // Uses the same queue as AddAgentActivity; isAdded set to false marks this item as
                // the end of the activity.
                aa.isAdded = false;
                aa.hasBeenPersisted = false;
                _realtimeStatsEngine.AddAgentActivityToQueue(aa);
            }
        }

        /// <summary>
        /// Add a hunt group to the Cache.
        /// </summary>
        /// <param name="hg"></param>
        /// <returns></returns>
        public Int32 AddHG(HG hg)
        {
            // -1 without an engine; otherwise the count returned by the engine.
            Int32 CountOfHuntGroups = -1;

            if (_realtimeStatsEngine != null)
            {
                CountOfHuntGroups = _realtimeStatsEngine.AddHuntGroup(hg);
            }

            return CountOfHuntGroups;
        }

        /// <summary>
        /// Remove a hunt group from the cache.
        /// </summary>
        /// <param name="hg"></param>
        /// <returns></returns>
        public Boolean RemoveHG(HG hg)
        {
            // False without an engine.
            Boolean Removed = false;
            if (_realtimeStatsEngine != null)
            {
                Removed = _realtimeStatsEngine.RemoveHuntGroup(hg);
            }
            return Removed;
        }

        /// <summary>
        /// Add Agents to the Hunt Group.
        /// </summary>
        /// <param name="aghg"></param>
        /// <returns></returns>
        public Boolean AddAgentsToHG(AgentToHG aghg)
        {
            // False without an engine; otherwise the engine decides how the membership entries are
            // applied.
            Boolean AgentsAdded = false;
            if (_realtimeStatsEngine != null)
            {
                AgentsAdded = _realtimeStatsEngine.AddAgentToHuntGroup(aghg);
            }
            return AgentsAdded;
        }

        /// <summary>
        /// Remove Agents from the Hunt Group.
        /// </summary>
        /// <param name="aghg"></param>
        /// <returns></returns>
        public Boolean RemoveAgentsFromHG(AgentToHG aghg)
        {
            // Same false fallback as AddAgentsToHG.
            Boolean AgentsRemoved = false;
            if (_realtimeStatsEngine != null)
            {
                AgentsRemoved = _realtimeStatsEngine.RemoveAgentsFromHuntGroup(aghg);
            }
            return AgentsRemoved;
        }

        /// <summary>
        /// Add Extension to the cache.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public Int32 AddExtension(Extension ex)
        {
            // -1 without an engine.
            Int32 countOfExtn = -1;
            if (_realtimeStatsEngine != null)
            {
                countOfExtn = _realtimeStatsEngine.AddExtension(ex);
            }
            return countOfExtn;
        }

        /// <summary>
        /// Remove an existing extension from the cache.
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public Boolean RemoveExtension(Extension extension)
        {
            // False without an engine.
            Boolean removed = false;
            if (_realtimeStatsEngine != null)
            {
                removed = _realtimeStatsEngine.RemoveExtension(extension);
            }
            return removed;
        }

        /// <summary>
        /// Add Extensions to a Hunt Group
        /// </summary>
        /// <param name="exhg"></param>
        /// <returns></returns>
        public Boolean AddExtensionsToHG(ExtensionToHG exhg)
        {
            // False without an engine.
            Boolean extnAdded = false;
            if (_realtimeStatsEngine != null)
            {
                extnAdded = _realtimeStatsEngine.AddExtensionToHuntGroup(exhg);
            }
            return extnAdded;
        }

        /// <summary>
        /// Remove an Extension from a Hunt Group.
        /// </summary>
        /// <param name="exhg"></param>
        /// <returns></returns>
        public Boolean RemoveExtensiosFromHG(ExtensionToHG exhg)
        {
            // False without an engine; the engine's RemoveExtensionFromHG result is passed back as
            // is.
            Boolean extnRemoved = false;
            if (_realtimeStatsEngine != null)
            {
                extnRemoved = _realtimeStatsEngine.RemoveExtensionFromHG(exhg);
            }
            return extnRemoved;
        }

        /// <summary>
        /// Add a TrunkGroup to the cache
        /// </summary>
        /// <param name="tg"></param>
        /// <returns></returns>
        public Int16 AddTrunkGroup(TrunkGroup tg)
        {
            // The engine's Int32 result is narrowed by an unchecked cast on return. The -1
            // fallback stays -1 after the cast.
            Int32 countOfTrunks = -1;
            if (_realtimeStatsEngine != null)
            {
                countOfTrunks = _realtimeStatsEngine.AddTrunkGroup(tg);
            }
            return (Int16)countOfTrunks;
        }

        /// <summary>
        /// Add a VM group to the cache.
        /// </summary>
        /// <param name="vg"></param>
        /// <returns></returns>
        public Int16 AddVMGroup(VMGroup vg)
        {
            // Narrowed to Int16 on return like AddTrunkGroup; the -1 fallback is kept.
            Int32 countOfVMGrps = -1;
            if (_realtimeStatsEngine != null)
            {
                countOfVMGrps = _realtimeStatsEngine.AddVMGroup(vg);
            }
            return (Int16)countOfVMGrps;
        }

        /// <summary>
        /// Add the VM selections.
        /// </summary>
        /// <param name="vs"></param>
        /// <returns></returns>
        public Int16 AddVMSelection(VMSelection vs)
        {
            // The engine already returns an Int16, so nothing is narrowed here.
            Int16 res = -1;
            if (_realtimeStatsEngine != null)
            {
                res = _realtimeStatsEngine.AddVMSelection(vs);
            }
            return res;
        }

        /// <summary>
        /// Remove a TrunkGroup from the cache.
        /// </summary>
        /// <param name="tg"></param>
        /// <returns></returns>
        public Boolean RemoveTrunkGroup(TrunkGroup tg)
        {
            // False without an engine.
            Boolean removed = false;
            if (_realtimeStatsEngine != null)
            {
                removed = _realtimeStatsEngine.RemoveTrunkGroup(tg);
            }
            return removed;
        }

        /// <summary>
        /// Remove a VM Group from the cache.
        /// </summary>
        /// <param name="vg"></param>
        /// <returns></returns>
        public Boolean RemoveVMGroup(VMGroup vg)
        {
            // False without an engine.
            Boolean removed = false;
            if (_realtimeStatsEngine != null)
            {
                removed = _realtimeStatsEngine.RemoveVMGroup(vg);
            }
            return removed;
        }

        /// <summary>
        /// Remove a Switch from the cache.
        /// </summary>
        /// <param name="sw"></param>
        /// <returns></returns>
        public Boolean RemoveSwitch(SwitchUnit sw)
        {
            Boolean removed = false; ;
            if (_realtimeStatsEngine != null)
            {
                // False without an engine; otherwise the engine's removal result.
                removed = _realtimeStatsEngine.RemoveSwitch(sw);
            }
            return removed;
        }

        /// <summary>
        /// Add a Call event to the host.
        /// </summary>
        /// <param name="cl"></param>
        public void AddCall(CallList cl)
        {
            if (_realtimeStatsEngine != null)
            {
                // Without an engine the call event is dropped without notice.
                _realtimeStatsEngine.AddCallListEvent(cl);
            }
        }

        /// <summary>
        /// Update the stats with call information from the call list.
        /// </summary>
        /// <param name="cl"></param>
        public void UpdateCall(CallList cl)
        {
            if (_realtimeStatsEngine != null)
            {
                // Like AddCall, the update is dropped without notice when no engine is set.
                _realtimeStatsEngine.UpdateCallListEvent(cl);
            }
        }

        /// <summary>
        /// Request a set of stats.
        /// </summary>
        /// <param name="statRequest"></param>
        /// <returns></returns>
        public List<StatResult> RequestStats(List<StatRequest> statRequest)
        {
            // An empty list, not null, is returned without an engine, so callers can iterate the
            // result either way.
            List<StatResult> responses = new List<StatResult>();
            if (_realtimeStatsEngine != null)
            {
                responses = _realtimeStatsEngine.AddStatRequest(statRequest);
            }
            return responses;
        }

        /// <summary>
        /// Reset all stats.
        /// </summary>
        public void ResetStats(Int32 userId)
        {
            if (_realtimeStatsEngine != null)
            {
                // The reset runs only when the cache reports Ready. In any other state, or without
                // an engine, the request is ignored and the caller is not told.
                if (_realtimeStatsEngine.CacheOperationStatus == CacheStatus.Ready)
                {
                    _realtimeStatsEngine.ClearAllStats(userId);
                }
            }
        }

        /// <summary>
        /// Get the time which the last reset was performed.
        /// </summary>
        /// <returns></returns>
        public LastStatsReset GetLastResetTime()
        {
            if (_realtimeStatsEngine != null)
            {
                // Outside the Ready state a default LastStatsReset is returned, the same value as
                // when no engine is set.
                if (_realtimeStatsEngine.CacheOperationStatus == CacheStatus.Ready)
                {
                    return _realtimeStatsEngine.GetLastResetTime();
                }
            }
            return new LastStatsReset();
        }

        /// <summary>
        /// Add an alarm to the cache
        /// </summary>
        /// <param name="alarmRequest"></param>
        /// <returns></returns>
        public Int32 AddAlarm(AddAlarmRequest alarmRequest)
        {
            // -1 means no alarm was created because no engine is set; otherwise the engine's
            // identifier for the new alarm is returned.
            Int32 newAlarmId = -1;
            if (_realtimeStatsEngine != null)
            {
                newAlarmId = _realtimeStatsEngine.AddAlarm(alarmRequest);
            }
            return newAlarmId;
        }

        /// <summary>
        /// Delete an alarm from the cache.
        /// </summary>
        /// <param name="alarmRequest"></param>
        public void DeleteAlarm(DeleteAlarmRequest alarmRequest)
        {
            if (_realtimeStatsEngine != null)
            {
                // Without an engine the deletion request is dropped.
                _realtimeStatsEngine.DeleteAlarm(alarmRequest);
            }
        }

        /// <summary>
        /// Return the alarm list from the cache.
        /// </summary>
        /// <returns></returns>
        public List<AddAlarmRequest> GetAlarms()
        {
            // Unlike RequestStats, this returns null rather than an empty list when no engine is
            // set.
            if (_realtimeStatsEngine != null)
            {
                return _realtimeStatsEngine.GetAlarms();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Get counters which might indicate a full queue status.
        /// </summary>
        /// <param name="enableTableCounters"></param>
        /// <returns></returns>
        public string GetQueueManagementCounters(bool enableTableCounters)
        {
            if (_realtimeStatsEngine != null)
            {
                // Without an engine the caller gets an explanatory message in place of the counter
                // text.
                return _realtimeStatsEngine.GetInputQueueCountersInfo(enableTableCounters);
            }
            else
            {
                return "Instance of realtime Stats Engine not instantiated";
            }
        }

        /// <summary>
        /// Get count of stack trace records. 
        /// </summary>
        /// <returns></returns>
        public int GetStackDumpCount()
        {
            if (_realtimeStatsEngine != null)
            {
                // -1 marks that no engine is set, which is distinct from an empty trace store
                // holding 0 items.
                return _realtimeStatsEngine.GetCountStackTraceItems();
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Return a stack trace item
        /// </summary>
        /// <param name="indexNo"></param>
        /// <returns></returns>
        public string GetStackDumpItem(int indexNo)
        {
            if (_realtimeStatsEngine != null)
            {
                // Checking the index is left to the engine; without an engine a fixed placeholder
                // text is returned.
                return _realtimeStatsEngine.GetStackTraceItem(indexNo);
            }
            else
            {
                return "Stack Trace Unavailable";
            }
        }

        #endregion

        #region ISAGESRealTimeServiceDiagnostics Members

        /// <summary>
        /// Return the running time of the engine.
        /// </summary>
        /// <returns></returns>
        public string DiagnosticsGetUpTime()
        {
            string upTime = "";

            if (_realtimeStatsEngine != null)
            {
                // An empty string is returned without an engine; otherwise the engine's running
                // time in its ToString form.
                upTime = _realtimeStatsEngine.EngineRunningTime().ToString();
            }

            return upTime;
        }

        public string GetDiagnosticsRawAnsweredTotal()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Boolean ConfigurationInitialized()
        {
            bool serverConfigured = false;

            if (_realtimeStatsEngine != null)
            {
                // The result is the return value of InitializeCache, so each call asks the engine
                // to initialise its cache rather than only reading a flag.
                serverConfigured = _realtimeStatsEngine.InitializeCache();
            }

            return serverConfigured;
        }
        /// <summary>
        /// Register the instance of data analyzer.
        /// </summary>
        /// <param name="regDetails"></param>
        /// <returns></returns>
        public long RegisterDataAnalyzer(DataAnalyzerRegistration regDetails)
        {
            long uniqueRegistrationId = -1;

            if (_realtimeStatsEngine != null)
            {
                // -1 means no registration was made because no engine is set.
                uniqueRegistrationId = _realtimeStatsEngine.AddDataAnalyzerRegistration(regDetails);
            }

            return uniqueRegistrationId;
        }

        /// <summary>
        /// Get the data analyzer instances which have been registered with this instance of data service.
        /// </summary>
        /// <returns></returns>
        public DataAnalyzerRegistration[] GetDataAnalyzerRegistrations()
        {
            DataAnalyzerRegistration[] registrations = null;

            if (_realtimeStatsEngine != null)
            {
                // Null without an engine. PerformLicenceActivity and RequestSwitchEndPointList
                // both treat null as having no registrations.
                registrations = _realtimeStatsEngine.GetDataAnalyzerRegistrations();
            }

            return registrations;
        }

        /// <summary>
        /// De-register the instance of the data analyzer
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <returns></returns>
        public Boolean UnRegisterDataAnalyzerInstance(Guid uniqueId)
        {
            Boolean res = false;

            if (_realtimeStatsEngine != null)
            {
                // False without an engine.
                res = _realtimeStatsEngine.UnRegisterDataAnalyzer(uniqueId); 
            }

            return res;
        }

        /// <summary>
        /// Refresh the list of switches managed by a registered data analyzer.
        /// </summary>
        /// <param name="daRegistationSwitchUpdate"></param>
        /// <returns></returns>
        public Boolean RefreshManagedSwitchList(DASwitchRegistrationListUpdate daRegistationSwitchUpdate)
        {
            Boolean res = false;

            if (_realtimeStatsEngine != null)
            {
                // False without an engine.
                res = _realtimeStatsEngine.RefreshManagedSwitchList(daRegistationSwitchUpdate);
            }

            return res;
        }

        public Boolean ConsumeLicence(Int32 switchIdentifier, Int32 role, string sessionIdentifier, String userName)
        {
            bool result;

            using ( new ThreadPrioritySetter( ThreadPriority.Highest ) )
            {
                // Runs the consume branch of PerformLicenceActivity inside a ThreadPrioritySetter
                // scope built with ThreadPriority.Highest. That branch always produces a boxed
                // bool, so the cast succeeds.
                result = (bool)PerformLicenceActivity( switchIdentifier, role, sessionIdentifier, userName, false, false, LicenceFacility.consume );
            }

            return result;
        }

        public Boolean ReleaseLicence(Int32 switchIdentifier, Int32 role, string sessionIdentifier, String userName, Boolean force, Boolean manualInit)
        {
            bool result;

            using ( new ThreadPrioritySetter( ThreadPriority.Highest ) )
            {
                // force is passed to each licence host's release call; manualInit appears only in
                // the trace output.
                result = (bool)PerformLicenceActivity( switchIdentifier, role, sessionIdentifier, userName, force, manualInit, LicenceFacility.release );
            }

            return result;
        }

        public Int32 LicenceCount(Int32 switchIdentifier, Int32 role)
        {
            int count;

            using ( new ThreadPrioritySetter( ThreadPriority.Highest ) )
            {
                // Session and user are empty because a count concerns the role, not a session. The
                // result is the sum of available licences reported by every associated licence
                // host, with cached figures used for hosts that fail, and 0 when no registration
                // applies.
                count = (int)PerformLicenceActivity( switchIdentifier, role, string.Empty, string.Empty, false, false, LicenceFacility.count );
            }

            return count;
        }

        public Int32 LicenceTotal(Int32 switchIdentifier, Int32 role)
        {
            int count;

            using ( new ThreadPrioritySetter( ThreadPriority.Highest ) )
            {
                // Same fan-out as LicenceCount, but it adds up totals instead of available counts.
                count = (int)PerformLicenceActivity( switchIdentifier, role, string.Empty, string.Empty, false, false, LicenceFacility.total );
            }

            return count;
        }

        /// <summary>
        /// Records a session licence for a switch and role and creates the switch entry on first
        /// use. Counts are passed as -1 so the cached figures stay as they are. consumedLicence
        /// true marks a host-confirmed licence, false a temporary one.
        /// </summary>
        bool AddKnownLicence(int switchId, int role, string identifier, bool consumedLicence)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.AddLicence(role, -1, -1, identifier, consumedLicence);
                    }
                    else
                    {
                        LicenceValues licenceValues = new LicenceValues();
                        knownLicences.Add(switchId, licenceValues);
                        return licenceValues.AddLicence(role, -1, -1, identifier, consumedLicence);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True for confirmed and temporary licences alike; false for an unknown switch.
        /// </summary>
        bool HaveKnownLicence(int switchId, int role, string identifier)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.ContainsLicence(role, identifier);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only for a host-confirmed licence; a temporary one or an unknown switch gives
        /// false.
        /// </summary>
        bool HaveKnownAcquiredLicence(int switchId, int role, string identifier)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.ContainsAquiredLicence(role, identifier);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// False when the switch, role or session is not recorded.
        /// </summary>
        bool RemoveKnownLicence(int switchId, int role, string identifier)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.RemoveLicence(role, identifier);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// -1 for an unknown switch as well as for an unknown role, so callers test for -1 before
        /// using the figure.
        /// </summary>
        int AvailableLicences(int switchId, int role)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.AvailableLicences(role);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// -1 for an unknown switch or role, as in AvailableLicences.
        /// </summary>
        int TotalLicences(int switchId, int role)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.TotalLicences(role);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Creates the switch entry if needed and stores the host's figures. The result is always
        /// true once the lock has been taken.
        /// </summary>
        bool SetKnownLicenceCounts(int switchId, int role, int available, int total)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.SetKnownLicenceCounts(role, available, total);
                    }
                    else
                    {
                        LicenceValues licenceValues = new LicenceValues();
                        knownLicences.Add(switchId, licenceValues);
                        return licenceValues.SetKnownLicenceCounts(role, available, total);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// False when the switch is unknown, the role is unknown or the cached count is already 0.
        /// </summary>
        bool DecrementAvailableLicence(int switchId, int role)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.DecrementAvailableLicence(role);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// False when the switch is unknown, no total is cached, or Available has already reached
        /// Total.
        /// </summary>
        bool IncrementAvailableLicence(int switchId, int role)
        {
            if (knownLicences != null)
            {
                lock (knownLicencesLockObject)
                {
                    if (knownLicences.ContainsKey(switchId))
                    {
                        LicenceValues values = knownLicences[switchId];
                        return values.IncrementAvailableLicence(role);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Walks every registered data analyzer whose managed switches include switchIdentifier and
        /// asks its licence host to carry out facility. For consume and release it returns at the
        /// first host that succeeds; count and total add up the figures of all associated hosts
        /// instead. When a host fails, its proxy is dropped from the engine and the cached counts
        /// answer in its place where they can. The result is boxed: a bool for consume and release,
        /// an int for count and total.
        /// </summary>
        object PerformLicenceActivity( int switchIdentifier, int role, string sessionIdentifier, String userName, bool force, bool manualInit, LicenceFacility facility )
        {
            // Running sum for count and total, added to by each associated host or by its cached
            // figure.
            int count = 0;
            // Set when a host answered the request, even with a refusal. The consume fallback at
            // the end uses it to decide whether a centre supervisor is let through.
            bool retainLicence = false;
   
            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8901, " LicenseActivity - SwitchId = " + switchIdentifier.ToString() + " Role = " + role.ToString() + " USerName = " + userName + " Session = " + sessionIdentifier + " LicFacility = " + facility.ToString() + " ManualInit = " + manualInit.ToString() + " Force = " + force.ToString() );

            // Null when no engine is set, and then the loop is skipped; inside the loop the engine
            // is therefore always present.
            Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.DataAnalyzerRegistration[] activeRegistrations = GetDataAnalyzerRegistrations();

            if ( activeRegistrations != null )
            {
                foreach ( Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.DataAnalyzerRegistration registration in activeRegistrations )
                {
                    // A registration applies by default. Only a positive switch identifier narrows
                    // this, so an identifier of 0 or below reaches every registration.
                    bool switchAssociated = true;

                    if ( switchIdentifier > 0 )
                    {
                        if ( registration.managedSwitchList != null )
                        {
                            // When the list is present, the registration applies only if one of
                            // its entries carries the requested switch ID. The scan continues
                            // after a match, which does not change the outcome.
                            switchAssociated = false;

                            foreach ( Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.SwitchConnectionDetails connectionDetails in registration.managedSwitchList )
                            {
                                if ( connectionDetails.switchID == switchIdentifier )
                                {
                                    switchAssociated = true;
                                    RealtimeUtilities.LicenseRequestTraceSource.TraceEvent(TraceEventType.Verbose, 8918, "PerformLicenceActivity - switch identifier found in regegistrations - switchId = " + switchIdentifier);
                                }
                            }
                        }

                        else
                        {
                            // A registration without a managed switch list never applies to a
                            // specific positive switch.
                            switchAssociated = false;
                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent(TraceEventType.Verbose, 8917, "PerformLicenceActivity - switch identifier not present in registrations - switchId = " + switchIdentifier);
                        }
                    }

                    if ( switchAssociated )
                    {
                        // Registrations with no licence host name are skipped.
                        if ( !String.IsNullOrEmpty( registration.licenceHost ) )
                        {
                            ISbccLicenceContract licenceHost = null;
                            // The engine supplies the proxy through the out parameter; a null
                            // proxy skips this registration and no call is made.
                            _realtimeStatsEngine.GetDAHostEndpointService(registration.licenceHost, out licenceHost);

                            try
                            {
                                if ( licenceHost != null )
                                {
                                    try
                                    {
                                        // The probe type tells the host which operation follows.
                                        // count and total keep the default probe.
                                        ProbeType probe = ProbeType.CanDataAnalyzerStillFunction;

                                        switch ( facility )
                                        {
                                            case LicenceFacility.consume:

                                                probe = ProbeType.AcquiringLicence;
                                                break;

                                            case LicenceFacility.release:

                                                probe = ProbeType.ReleasingLicence;
                                                break;
                                        }

                                        licenceHost.ProbeStatus( probe );
                                    }

                                    catch ( CommunicationException ce )
                                    {
                                        // A failed probe does not stop the request: the proxy is
                                        // fetched again from the engine, the failure is recorded,
                                        // and the facility call below is still attempted. Other
                                        // exception types thrown by the probe go to the outer
                                        // handlers and skip the facility call for this
                                        // registration.
                                        _realtimeStatsEngine.GetDAHostEndpointService( registration.licenceHost, out licenceHost );
                                        _realtimeStatsEngine.AddStackTrace( ce.ToString() );
                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Warning, 8921, " Probing failed Ex = " + ce.Message );
                                    }

                                    switch ( facility )
                                    {
                                        case LicenceFacility.consume:

                                            {
                                                // Filled by the host through ref but not read
                                                // afterwards; the cache takes its counts from a
                                                // separate LicenceCount call.
                                                int availableLicences = -1;

                                                // A session without a confirmed licence always goes
                                                // to the host, including one that was granted
                                                // temporarily earlier, so a temporary licence
                                                // becomes confirmed once the host can be reached
                                                // again.
                                                if ( !HaveKnownAcquiredLicence( switchIdentifier, role, sessionIdentifier ) )
                                                {
                                                    try
                                                    {
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8922, " Trying to acquire license" );

                                                        // On success the cache first takes the host's fresh
                                                        // available and total counts, then records the
                                                        // session as confirmed, and true is returned without
                                                        // asking any further registration.
                                                        if ( licenceHost.AcquireIdentifiedLicence( switchIdentifier, role, sessionIdentifier, userName, ref availableLicences ) )
                                                        {
                                                            LicenceCountData licenceCount = licenceHost.LicenceCount( role );
                                                            SetKnownLicenceCounts( switchIdentifier, role, licenceCount.Available, licenceCount.Total );
                                                            AddKnownLicence( switchIdentifier, role, sessionIdentifier, true );

                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8923, " Acquired license" );
                                                            return true;
                                                        }

                                                        // A refusal is a real answer: the next registration
                                                        // is tried, and the centre supervisor fallback at
                                                        // the end no longer applies.
                                                        retainLicence = true;
                                                    }

                                                    catch ( CommunicationException ce )
                                                    {
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8916, "AcquireIdentifiedLicence - Ex = " + ce.Message );

                                                        // Only CommunicationException is handled here. A
                                                        // timeout reaches the outer handler, grants nothing
                                                        // and moves on to the next registration.
                                                        _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                        // Temporary grant from the cache: a cached Available
                                                        // of 3 becomes 2 and the session is recorded with
                                                        // flag false, so a later consume retries the host. A
                                                        // cached Available of 0, or -1 for an unknown switch
                                                        // or role, grants nothing and the loop moves on.
                                                        if ( (AvailableLicences( switchIdentifier, role )) > 0 )
                                                        {
                                                            DecrementAvailableLicence( switchIdentifier, role );
                                                            AddKnownLicence( switchIdentifier, role, sessionIdentifier, false );
                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent(TraceEventType.Warning, 8931, "AcquireIdentifiedLicence - Allowing temporary license");
                                                            return true;
                                                        }
                                                    }
                                                }
                                                else if ( HaveKnownLicence( switchIdentifier, role, sessionIdentifier ) )
                                                {
                                                    // Reached when the session already holds a confirmed
                                                    // licence, because a confirmed entry is also a
                                                    // recorded one. The host is asked to acquire it
                                                    // again, with the same success, refusal and failure
                                                    // handling as the branch above.
                                                    try
                                                    {
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8924, " Trying to acquire known license" );

                                                        if ( licenceHost.AcquireIdentifiedLicence( switchIdentifier, role, sessionIdentifier, userName, ref availableLicences ) )
                                                        {
                                                            LicenceCountData licenceCount = licenceHost.LicenceCount( role );
                                                            SetKnownLicenceCounts( switchIdentifier, role, licenceCount.Available, licenceCount.Total );
                                                            AddKnownLicence( switchIdentifier, role, sessionIdentifier, true );

                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8925, " Acquired license" );

                                                            return true;
                                                        }

                                                        retainLicence = true;
                                                    }

                                                    catch ( CommunicationException ce )
                                                    {
                                                        _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8926, "AcquireIdentifiedLicence - Ex = " + ce.Message );

                                                        if ( (AvailableLicences( switchIdentifier, role )) > 0 )
                                                        {
                                                            DecrementAvailableLicence( switchIdentifier, role );
                                                            AddKnownLicence( switchIdentifier, role, sessionIdentifier, false );
                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Warning, 8915, "AcquireIdentifiedLicence - Allowing temporary license" );
                                                            return true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8927, " Already licensed" );

                                                    return true;
                                                }

                                            }

                                            break;

                                        case LicenceFacility.release:
                                            {
                                                // Filled by the host but not read afterwards, as in
                                                // the consume branch.
                                                int availableLicences = -1;

                                                // A session known to the cache is released at the
                                                // host and, on success, removed from the cache after
                                                // the counts are refreshed.
                                                if ( HaveKnownLicence( switchIdentifier, role, sessionIdentifier ) )
                                                {
                                                    try
                                                    {
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8928, " Trying to release license" );

                                                        // force is passed to the host unchanged; whether it
                                                        // overrides a refusal is up to the host.
                                                        if ( licenceHost.ReleaseIdentifiedLicence( switchIdentifier, role, sessionIdentifier, userName, force, ref availableLicences ) )
                                                        {
                                                            LicenceCountData licenceCount = licenceHost.LicenceCount( role );
                                                            SetKnownLicenceCounts( switchIdentifier, role, licenceCount.Available, licenceCount.Total );

                                                            RemoveKnownLicence( switchIdentifier, role, sessionIdentifier );

                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8902, " LicenseActivity ReleaseOK" );
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            // On a refusal the session stays in the cache and
                                                            // the next registration is tried; the release ends
                                                            // false unless another host accepts it.
                                                            retainLicence = true;
                                                        }
                                                    }

                                                    catch ( Exception e )
                                                    {
                                                        // Any failure here, not only a communication error,
                                                        // treats the licence as gone: the proxy is dropped,
                                                        // the session removed and one licence returned to
                                                        // the cached available count (capped at the cached
                                                        // total), and the loss is written to the event log.
                                                        _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                        RemoveKnownLicence( switchIdentifier, role, sessionIdentifier );
                                                        IncrementAvailableLicence( switchIdentifier, role );

                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8904, " LicenseActivity Release Ex = " + e.Message );

                                                        if ( null != _realtimeStatsEngine )
                                                        {
                                                            _realtimeStatsEngine.WriteEventLogEntry( "Connection with the Data Analyzer lost. Error Message = " + e.Message, EventLogEntryType.Error, 33700 );
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    try
                                                    {
                                                        // A session unknown to the cache is still sent to
                                                        // the host for release. On success only the counts
                                                        // are refreshed, because there is no cache entry to
                                                        // remove.
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8929, " Trying to release unknown license" );

                                                        if ( licenceHost.ReleaseIdentifiedLicence( switchIdentifier, role, sessionIdentifier, userName, force, ref availableLicences ) )
                                                        {
                                                            LicenceCountData licenceCount = licenceHost.LicenceCount( role );
                                                            SetKnownLicenceCounts( switchIdentifier, role, licenceCount.Available, licenceCount.Total );

                                                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8930, " Released unknown license" );
                                                            return true;
                                                        }
                                                        else
                                                        {
                                                            retainLicence = true;
                                                        }
                                                    }

                                                    catch ( Exception e )
                                                    {
                                                        // Unlike the known-session case, there is no cached
                                                        // entry to remove or count to return, so only the
                                                        // proxy is dropped and the failure logged.
                                                        _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8905, " LicenseActivity Release Ex = " + e.Message );

                                                        if ( null != _realtimeStatsEngine )
                                                        {
                                                            _realtimeStatsEngine.WriteEventLogEntry( "Connection with the Data Analyzer lost. Error Message = " + e.Message, EventLogEntryType.Error, 33701 );
                                                        }
                                                    }
                                                }
                                            }
                                            break;

                                        case LicenceFacility.count:
                                            {
                                                try
                                                {
                                                    // Every associated host adds its figure, so two
                                                    // hosts reporting 4 and 6 available give a count of
                                                    // 10.
                                                    LicenceCountData licencesCountData = licenceHost.LicenceCount( role );

                                                    // A null reply adds nothing and leaves the cache as
                                                    // it was.
                                                    if ( licencesCountData != null )
                                                    {
                                                        SetKnownLicenceCounts( switchIdentifier, role, licencesCountData.Available, licencesCountData.Total );

                                                        retainLicence = true;
                                                        count = count + licencesCountData.Available;
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8906, " LicenseActivity Count Role = " + role.ToString() + " Count = " + count.ToString() );
                                                    }
                                                }

                                                catch ( Exception e )
                                                {
                                                    // The failed host's proxy is dropped before falling
                                                    // back to the cache.
                                                    _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                    // The cached available figure stands in for the
                                                    // failed host. -1 means nothing is cached for this
                                                    // switch and role, and then nothing is added.
                                                    int availableLicenceCount = AvailableLicences( switchIdentifier, role );

                                                    if ( availableLicenceCount != -1 )
                                                    {
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8903, " LicenseActivity Count Error Ex = " + e.Message );
                                                        count = count + availableLicenceCount;
                                                    }
                                                }
                                            }
                                            break;

                                        case LicenceFacility.total:
                                            {
                                                try
                                                {
                                                    // The total is summed across hosts in the same way
                                                    // as the available count above.
                                                    LicenceCountData licencesCountData = licenceHost.LicenceCount( role );

                                                    if ( licencesCountData != null )
                                                    {
                                                        SetKnownLicenceCounts( switchIdentifier, role, licencesCountData.Available, licencesCountData.Total );

                                                        retainLicence = true;
                                                        count = count + licencesCountData.Total;
                                                        RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Verbose, 8932, " LicenseActivity Total Role = " + role.ToString() + " Count = " + count.ToString() );
                                                    }
                                                }

                                                catch ( Exception e )
                                                {
                                                    _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                                    RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8907, " LicenseActivity Total Error Ex = " + e.Message );

                                                    // Falls back to the cached total, which is 0 for a
                                                    // role created only by AddKnownLicence and -1 when
                                                    // nothing is cached at all.
                                                    int totalLicenceCount = TotalLicences( switchIdentifier, role );

                                                    if ( totalLicenceCount != -1 )
                                                    {
                                                        count = count + totalLicenceCount;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }

                            catch ( CommunicationException ce )
                            {
                                // Outer handler for communication failures not caught inside, such
                                // as one raised while fetching counts. The proxy is dropped from
                                // the engine, the failure is traced and written to the event log,
                                // and the loop goes on with the next registration.
                                _realtimeStatsEngine.RemoveDAHostEndpointServiceProxy( registration.licenceHost );

                                RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8908, " LicenseActivity Comms Error = " + ce.Message );

                                if ( null != _realtimeStatsEngine )
                                {
                                    _realtimeStatsEngine.WriteEventLogEntry( "Connection with the Data Analyzer lost. Error Message = " + ce.Message, EventLogEntryType.Error, 33702 );
                                }
                            }

                            catch ( TimeoutException te )
                            {
                                // A timeout leaves the proxy in the engine; only the trace and the
                                // event log record it.
                                RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8909, " LicenseActivity Comms Timeout Error = " + te.Message );

                                if ( null != _realtimeStatsEngine )
                                {
                                    _realtimeStatsEngine.WriteEventLogEntry( "Connection with the Data Analyzer lost, due to timeout. Error Message = " + te.Message, EventLogEntryType.Error, 33703 );
                                }
                            }

                            catch ( Exception e )
                            {
                                // Any other failure is logged the same way and the next
                                // registration is tried.
                                RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Error, 8910, " LicenseActivity Comms General Error = " + e.Message );

                                if ( null != _realtimeStatsEngine )
                                {
                                    _realtimeStatsEngine.WriteEventLogEntry( "Connection with the Data Analyzer lost. Error Message = " + e.Message, EventLogEntryType.Error, 33704 );
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when no host granted a consume or release. count and total return
            // whatever was summed, which is 0 when no registration applied.
            switch ( facility )
            {
                case LicenceFacility.count:
                    return count;
                case LicenceFacility.release:
                    // A release that no host accepted reports false, even when a failure above
                    // removed the session from the cache.
                    return false;
                case LicenceFacility.total:
                    return count;
                default:
                    // Consume fallback: a centre supervisor is let through without a host check
                    // only when no host gave an answer, for example when no registration applies
                    // or every host failed. A refusal from any host sets retainLicence, and the
                    // result is then false.
                    if ( role == (int)DataContracts.AccessRole.CentreSupervisor )
                    {
                        if ( !retainLicence )
                        {
                            RealtimeUtilities.LicenseRequestTraceSource.TraceEvent( TraceEventType.Information, 8920, " Allowing administrator license without validation" );
                            return true;
                        }
                    }

                    return false;
            }
        }

        #endregion

        #region ISAGESRealTimeServiceDiagnostics Members

        /// <summary>
        /// Request the current cache status. Used to determine the status and current state of the associated operation
        /// on the cache.
        /// </summary>
        /// <returns></returns>
        public RealTimeCacheInfo GetCacheStatus()
        {
            RealTimeCacheInfo statusInformation = new RealTimeCacheInfo();
            // NoOperationActive is what callers see when no engine is set.
            statusInformation.currentCacheStatus = CacheStatus.NoOperationActive;
            if (_realtimeStatsEngine != null)
            {
                statusInformation.currentCacheStatus = _realtimeStatsEngine.CacheOperationStatus;
            }
            return statusInformation;
        }

        /// <summary>
        /// Set the time to live for a call
        /// </summary>
        /// <param name="timeToLive"></param>
        public void SetCallPurgeTime(Int32 timeToLive)
        {
            if (_realtimeStatsEngine != null)
            {
                // The value is handed to the engine unchecked; without an engine it is dropped.
                _realtimeStatsEngine.SetCallPurgeTime(timeToLive);
            }
        }

        /// <summary>
        /// Return an instance of the switch cache.
        /// </summary>
        /// <returns></returns>
        public List<SwitchUnit> GetSwitchCache()
        {
            if (_realtimeStatsEngine != null)
            {
                // Null without an engine, as with the other cache getters below.
                return _realtimeStatsEngine.GetSwitchCache();
            }
            return null;
        }

        /// <summary>
        /// Return an Agent cache for the provided switch.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        public List<Agent> GetAgentCache(Int32 switchIdentifier)
        {
            if (_realtimeStatsEngine != null)
            {
                // Null without an engine; the switch identifier is passed to the engine unchecked.
                return _realtimeStatsEngine.GetAgentCache(switchIdentifier);
            }
            return null;
        }

        /// <summary>
        /// Return an hunt group cache for a particular switch.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        public List<HG> GetHuntGroupCache(Int32 switchIdentifier)
        {
            if (_realtimeStatsEngine != null)
            {
                // Null without an engine.
                return _realtimeStatsEngine.GetHuntGroupCache(switchIdentifier);
            }
            return null;
        }

        /// <summary>
        /// Return a membership cache for the switch provided.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <returns></returns>
        public List<AgentToHGSimple> GetHuntGroupMembershipCache(Int32 switchIdentifier)
        {
            if (_realtimeStatsEngine != null)
            {
                // Null without an engine.
                return _realtimeStatsEngine.GetHuntGroupMembershipCache(switchIdentifier);
            }
            return null;
        }

        #endregion

        #region IRealTimeStatServiceExInterface Members

        /// <summary>
        /// Set the ASA threshold.
        /// </summary>
        /// <param name="viewValues"></param>
        /// <returns></returns>
        public Boolean SetASAThreshold(ThresholdSecondsValue viewValues)
        {
            // False when no engine is set; otherwise the engine's update result.
            return _realtimeStatsEngine != null ? _realtimeStatsEngine.UpdateViewThreshold(viewValues) : false;
        }

        /// <summary>
        /// Return the ASA threshold values for a view.
        /// </summary>
        /// <param name="viewId"></param>
        /// <returns></returns>
        public ThresholdSecondsValue GetASAThreshold(Int32 viewId)
        {
            // Without an engine a new default ThresholdSecondsValue is returned instead of null.
            ThresholdSecondsValue thresholdValues = new ThresholdSecondsValue();
            if (_realtimeStatsEngine != null)
            {
                thresholdValues = _realtimeStatsEngine.GetViewThreshold(viewId);
            }
            return thresholdValues;
        }

        #endregion

        #region IRealTimeStatsEngineExApi Members

        /// <summary>
        /// Set the number of voice mail messages for a particular hunt group.
        /// </summary>
        /// <param name="vmMessageStatus"></param>
        public void VoiceMailBoxMessageStatus(VoiceMessageBoxMsgStatus vmMessageStatus)
        {
            if (_realtimeStatsEngine != null)
            {
                // Only the hunt group identifier and the new message count are passed on; a null
                // message throws once an engine is set.
                _realtimeStatsEngine.SetHuntGroupNewVoiceMessageCount(vmMessageStatus.HuntGroupId, vmMessageStatus.NewMessages);
            }
        }

        /// <summary>
        /// Setting a line congestion status for a single line.
        /// </summary>
        /// <param name="lineCongestionStatus"></param>
        public void LineCongestionStatus(LineCongestionStatus lineCongestionStatus)
        {
            if (_realtimeStatsEngine != null)
            {
                // Only the trunk identifier and the congestion flag are passed on; a null status
                // throws once an engine is set.
                _realtimeStatsEngine.SetLineCongestionStatus(lineCongestionStatus.trunkId, lineCongestionStatus.congested);
            }
        }

        /// <summary>
        /// Provide the line congestion status for the call center workspace.
        /// </summary>
        /// <returns></returns>
        public List<Int32> GetLineCongestionStatus()
        {
            // An empty list is returned without an engine.
            List<Int32> congestionStatus = new List<int>();
            if (_realtimeStatsEngine != null)
            {
                congestionStatus = _realtimeStatsEngine.GetLineCongestionStatus();
            }
            return congestionStatus;
        }

        /// <summary>
        /// Reset the volatile stats.
        /// </summary>
        /// <param name="resetMsg"></param>
        public Boolean ResetVolatileStats(ResetVolatileStatsMsg resetMsg)
        {
            Boolean statsClearedOk = false;
            if (_realtimeStatsEngine != null)
            {
                // False without an engine.
                statsClearedOk = _realtimeStatsEngine.ResetVolatileStats(resetMsg);
            }
            return statsClearedOk;
        }

        /// <summary>
        /// Provide the agent activity status for the provided agent and hunt group identifiers.
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="huntGroupId"></param>
        /// <returns></returns>
        public Int32 GetAgentActivityStatus(Int32 agentId, Int32 huntGroupId)
        {
            if (_realtimeStatsEngine != null)
            {
                // -1 signals that no engine is set.
                return _realtimeStatsEngine.GetAgentActivityStatus(agentId, huntGroupId);
            }
            return -1;
        }

        /// <summary>
        /// Delete an alarm in the cache.
        /// </summary>
        /// <param name="alarmDeletionRequest"></param>
        public void DeleteAlarmEx(RemoveAlarmRequestEx alarmDeletionRequest)
        {
            if (_realtimeStatsEngine != null)
            {
                // Without an engine the request is dropped.
                _realtimeStatsEngine.DeleteAlarmEx(alarmDeletionRequest);
            }
        }

        /// <summary>
        /// Refresh the alarm runline.
        /// </summary>
        /// <param name="alarmsRefreshList"></param>
        public void RefreshAlarmTriggerLevel(RefreshAlarmTriggerLevel alarmsRefreshList)
        {
            if (_realtimeStatsEngine != null)
            {
                // Without an engine the refresh is dropped.
                _realtimeStatsEngine.RefreshAlarmTriggerLevel(alarmsRefreshList);
            }
        }

        /// <summary>
        /// Get the supervisor views.
        /// </summary>
        /// <returns></returns>
        public List<SupervisorViews> GetViewDefinitions()
        {
            // Starts as an empty list so callers get an empty list rather than null when no engine
            // is set.
            List<SupervisorViews> views = new List<SupervisorViews>();
            if (_realtimeStatsEngine != null)
            {
                views = _realtimeStatsEngine.GetViewDefinitions();
            }
            return views;
        }

        /// <summary>
        /// Get the definition of each stat on the system.
        /// </summary>
        /// <returns></returns>
        public List<StatDefinition> GetStatsROT()
        {
            // Empty list without an engine.
            List<StatDefinition> stats = new List<StatDefinition>();
            if (_realtimeStatsEngine != null)
            {
                stats = _realtimeStatsEngine.GetStatsRot();
            }
            return stats;
        }

        #endregion

        #region ICrossDomainPolicyRetriever Members

        /// <summary>
        /// Provide the client with the cross domain policy it needs
        /// </summary>
        /// <returns></returns>
        public Stream GetCrossDomainPolicy()
        {
            // The resource name must match the embedded file's manifest name exactly; a name that
            // does not match yields null and the empty stream below.
            Stream policy = Assembly.GetExecutingAssembly().GetManifestResourceStream("RealTimeStatsDataService.CrossDomainPolicy.xml");
            if (policy != null)
            {
                // Outside a web request there is no WebOperationContext, so the content type is
                // set only when the policy is served over HTTP.
                if (WebOperationContext.Current != null)
                {
                    WebOperationContext.Current.OutgoingResponse.ContentType = "application/xml";
                }
                return policy;
            }
            // A zero-length stream, not null, is returned when the resource is missing; the caller
            // owns either stream.
            return new MemoryStream(0);
        }


        #endregion

        public Boolean ManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest)
        {
            bool result = false;

            // Runs at highest priority like the licence calls; false when no engine is set.
            using (new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                if ( null != _realtimeStatsEngine)
                {
                    result = _realtimeStatsEngine.ManageSwitchRegistration(switchManagementRequest);
                }
            }

            return result;
        }    
    

        /// <summary>
        /// Method returns the local and server time (in UTC)
        /// </summary>
        /// <returns></returns>
        public ServiceTimeReference GetServerTimeReference()
        {
            ServiceTimeReference timeReference = new ServiceTimeReference();

            // Both values come from one read of the clock, so they describe the same instant;
            // ToUniversalTime converts the local value using the server's time zone.
            DateTime currentServerTime = DateTime.Now;

            timeReference.ServerLocalTime = currentServerTime;
            timeReference.ServerUTCTime = currentServerTime.ToUniversalTime();

            return timeReference;
        }

        /// <summary>
        /// Method sends the list of switch connections managed by this DataService instance to the requesting data analyzer.
        /// </summary>
        public void RequestSwitchEndPointList(Guid daRegistration, SwitchConfigurationStatus filter)
        {
            using (new ThreadPrioritySetter(ThreadPriority.Highest))
            {
                if (_realtimeStatsEngine != null)
                {
                    // Null without registrations, and then nothing is sent.
                    DataAnalyzerRegistration[] activeRegistrations = GetDataAnalyzerRegistrations();
                    string hostName = string.Empty;

                    if (activeRegistrations != null)
                    {
                        ISbccLicenceContract licenceHost = null;

                        // Finds the registration whose unique ID equals daRegistration and fetches
                        // its licence host proxy. The loop does not stop at a match, so if several
                        // registrations matched, the last one with a host name decides the proxy
                        // and hostName.
                        foreach (DataAnalyzerRegistration registration in activeRegistrations)
                        {
                            // Guid.Empty never matches, so a caller passing an empty ID gets
                            // nothing sent.
                            if ((Guid.Empty != registration.uniqueID) && (registration.uniqueID == daRegistration))
                            {
                                if (!String.IsNullOrEmpty(registration.licenceHost))
                                {
                                    hostName = registration.licenceHost;
                                    _realtimeStatsEngine.GetDAHostEndpointService(registration.licenceHost, out licenceHost);
                                }
                            }
                        }

                        // No proxy means no matching registration or no host name, and the request
                        // ends without a reply.
                        if (null != licenceHost)
                        {
                            try
                            {
                                licenceHost.ProbeStatus(ProbeType.RequestSwitchConnections);
                            }
                            catch (CommunicationException ce)
                            {
                                // After a failed probe the proxy is fetched again by host name and
                                // the send below still runs.
                                _realtimeStatsEngine.GetDAHostEndpointService(hostName, out licenceHost);
                                _realtimeStatsEngine.AddStackTrace(ce.ToString());
                            }

                            try
                            {
                                // The filter is passed to the engine, which selects the persisted
                                // switch connections to send.
                                List<SwitchConnectionDetails> switchList = _realtimeStatsEngine.GetPersistedSwitchConfigurationList(filter);

                                // Nothing is sent when the filtered list is null or empty.
                                if ((null != switchList) && (switchList.Count > 0))
                                {
                                    licenceHost.SetSwitchConnectionList(switchList);
                                }
                            }

                            catch (Exception e)
                            {
                                // Send failures are only recorded in the engine's stack trace
                                // store; the caller is not told.
                                _realtimeStatsEngine.AddStackTrace(e.ToString());
                            } 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method used to set the status of a switch connection in the Datasvcs host.
        /// </summary>
        /// <param name="linkStatus"></param>
        public void SetDASwitchLinkStatus(SwitchConnectionStatus linkStatus)
        {
            // Exceptions from the engine are recorded in its stack trace store and not passed back
            // to the caller.
            try
            {
                using (new ThreadPrioritySetter(ThreadPriority.Highest))
                {
                    if (_realtimeStatsEngine != null)
                    {
                        _realtimeStatsEngine.SetDASwitchLinkStatus(linkStatus);
                    }
                }
            }

            catch (Exception e)
            {
                if (_realtimeStatsEngine != null)
                {
                    _realtimeStatsEngine.AddStackTrace(e.ToString());
                }
            }
        }

        /// <summary>
        /// Method used to update the switch information in the data svcs instance.
        /// </summary>
        /// <param name="switchInfo"></param>
        public void UpdateSwitchInfo(DataContracts.SwitchInformationUpdate switchInfo)
        {
            // Failures are recorded the same way as in SetDASwitchLinkStatus, but the thread
            // priority is not raised here.
            try
            {
                if (_realtimeStatsEngine != null)
                {
                    _realtimeStatsEngine.UpdateSwitchInfo(switchInfo);
                }
            }

            catch (Exception e)
            {
                if (_realtimeStatsEngine != null)
                {
                    _realtimeStatsEngine.AddStackTrace(e.ToString());
                }
            }
        }
    }
}
