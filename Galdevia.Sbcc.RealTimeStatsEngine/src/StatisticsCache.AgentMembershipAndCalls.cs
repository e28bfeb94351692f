/*
 * Keeps the cache's agent records, the two-way agent and hunt-group membership maps, and the
 * per-agent call counters in step. AddAgentToCache stores each agent once in _agents and pairs it
 * with an AgentStat in _agentStats. AddAgentsHuntGroupMembership then records each agent's groups
 * in _agentHuntGroupMembership and builds a per-group list of AgentAvailability objects in
 * _huntGroupMembership, passing each new object to the agent's stat. That hand-off happens only if
 * the stat already exists, so an agent added after its memberships does not receive those objects
 * from this code. The marker, increment and get methods look the agent up in _agentStats and
 * forward to the stat through one of its interfaces; for an unknown agent they do nothing or
 * return a default. The snapshot methods copy cache contents, filtered by switch, into new lists.
 */
using System;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using System.Diagnostics;
using Galdevia.Sbcc.RTHelpers.Utilities;
using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Maintains a cache of key Agent Identities passed from the IcmCollectionEngine, these have been serialised into C# objects prior to transmission
        /// Each Agent will be maintained outside of its HuntGroups and the idenity only mapped into HuntGroups through its 'AgentHGList'
        /// Source of Update: 
        /// IcmCollectionEngine (Agent.cs.Process)
        /// 
        /// </summary>
        /// <param name="agent"></param>
        public void AddAgentToCache(Agent agent)
        {
            // When _agents is null the agent is dropped without a trace, and no AgentStat is
            // created either.
            if (_agents != null)
            {
                // _agents is itself the lock for agent records. _agentStatsLockObject is taken
                // inside it, so this method nests the stats lock inside the agents lock and adds
                // the agent and its stat as one step.
                lock (_agents)
                {
                    // Agents are keyed by AgentID. A repeat add keeps the first cached object and
                    // ignores every field of the new one except for the DestroyDate reset in the
                    // else branch.
                    if (!_agents.ContainsKey(agent.AgentID))
                    {
                        // Fall back to the short name when no Username attribute is supplied
                        if (string.IsNullOrEmpty(agent.Username))
                        {
                            agent.Username = agent.ShortName;
                        }

                        // Username is filled in before the agent is stored, so every cached agent
                        // added here has a non-empty Username whenever ShortName is non-empty.
                        _agents.Add(agent.AgentID, agent);

                        lock (_agentStatsLockObject)
                        {
                            // A stat already present for this ID is kept as it is, with whatever
                            // counters and markers it holds.
                            if (!_agentStats.ContainsKey(agent.AgentID))
                            {
                                AgentStat agentStat = new AgentStat(agent);
                                // Each new stat raises APFhandler into CalculateAPFParameters,
                                // elsewhere in this class. The subscription is made before the
                                // stat goes into _agentStats, where the other methods in this file
                                // can reach it.
                                agentStat.APFhandler += new EventHandler<TalkTimeDataEventArgs>(CalculateAPFParameters);
                                _agentStats.Add(agent.AgentID, agentStat);
                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose, (int)RealtimeUtilities.TraceLogEntry.AgentInitLogEntryID.AddAgentToCache,
                                    "AgentInit - (AddAgentToCache) Adding agent to _agents and creating AgentStat wrrapper for agentId = " + agent.AgentID);            
                            }
                        }
                    }
                    else
                    {
                        // A re-sent agent has DestroyDate set back to DateTime.MinValue, the value
                        // GetAgentCache treats as live, so an agent that had been given a destroy
                        // date is listed in snapshots again.
                        _agents[agent.AgentID].DestroyDate = DateTime.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// Provides complete list of agents from within all _agents dictionary for persistence or other publication use
        /// </summary>
        /// <returns></returns>
        public List<Agent> GetAgentCache(int switchIdentifier)
        {
            // Returns null, not an empty list, when _agents is null. An empty list means no live
            // agent on that switch.
            if (_agents != null)
            {
                // The list is new, but it holds the cached Agent objects themselves, so any change
                // a caller makes to an entry changes the cache.
                List<Agent> list = new List<Agent>();
                lock (_agents)
                {
                    foreach (Agent agent in _agents.Values)
                    {
                        // Example: three agents, two on switch 1 (one with a DestroyDate set) and
                        // one on switch 2. Asking for switch 1 returns only the switch-1 agent
                        // whose DestroyDate is still MinValue.
                        if(agent.SwitchID == switchIdentifier && agent.DestroyDate == DateTime.MinValue)
                        {
                            list.Add(agent);
                        }
                    }
                }
                return list;
            }
            return null;
        }


        /// <summary>
        /// Associates an Agent Identifier wit his/her Hunt Group assignment<p>
        /// 
        /// Source of Update: <br/>
        /// IcmCollectionEngine (Agent.cs.Process)
        /// </summary>
        /// <param name="agentHuntGroupMembership"></param>
        public bool AddAgentsHuntGroupMembership(AgentToHG agentHuntGroupMembership )
        {

            // Shared out target for the filter delegate and for the membership lookup in the loop
            // below.
            List<int> agentsHuntGroups;
            List<AgentAvailability> agentAvailabilityInHuntGroup; ;
            AgentAvailability agentHuntGroupAvailability;

            // Result flag. The filter sets it true when any entry is already known, and it is then
            // overwritten by the data tier's answer if entries remain. Examples: three entries all
            // known returns true without calling the data tier; three entries with one known
            // returns whatever AddAgentsToHG returns; an empty list returns false.
            bool bupdateSuccessful = false;

            // Filter to remove all existing membership entries
            if (agentHuntGroupMembership.AgentHGList != null)
            {
                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                    (int)RealtimeUtilities.TraceLogEntry.AgentHuntGroup.AddAgentsHuntGroupMembership,
                    "AddAgentsHuntGroupMembership " + agentHuntGroupMembership.AgentHGList.Count.ToString());
            }
            else
            {
                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                    (int)RealtimeUtilities.TraceLogEntry.AgentHuntGroup.AddAgentsHuntGroupMembership,
                    "AddAgentsHuntGroupMembership supplied with null AgentHGList");
            }
            // Any exception from here on ends in the catch and returns the flag as it stood. That
            // includes a null AgentHGList reaching RemoveAll, which returns false. A failure part
            // way through the loop leaves the entries already processed in the cache.
            try
            {
                // RemoveAll edits the caller's AgentHGList in place. Entries whose agent already
                // lists that hunt group are removed, so afterwards the caller's list, and what the
                // data tier receives, holds only new memberships. Each entry is checked against
                // the cache as it stood before this batch.
                agentHuntGroupMembership.AgentHGList.RemoveAll(
                delegate(AgentHG agentHuntGroup)
                {

                    if (_agentHuntGroupMembership.TryGetValue(agentHuntGroup.AgentID, out agentsHuntGroups))
                    {
                        if(agentsHuntGroups.Contains(agentHuntGroup.HGID))
                        {
                            bupdateSuccessful = true;
                            return true;
                        }
                    }
                    return false;
                });


                // A list that was empty, or held only known memberships, skips both the data tier
                // and every cache update below.
                if (agentHuntGroupMembership.AgentHGList.Count > 0)
                {
                    // The data tier is called before the cache is touched. The cache updates that
                    // follow run whatever value it returns.
                    bupdateSuccessful = _dataAnalyzerDataTier.AddAgentsToHG(agentHuntGroupMembership);

                    foreach (AgentHG huntGroup in agentHuntGroupMembership.AgentHGList)
                    {
                        // The agent already has a membership list, so the new group is appended to
                        // it.
                        if (_agentHuntGroupMembership.TryGetValue(huntGroup.AgentID, out agentsHuntGroups))
                        {
                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                (int)RealtimeUtilities.TraceLogEntry.AgentInitLogEntryID.AddAgentsHuntGroupMembership,
                                "AgentInit - Adding HGid = " + huntGroup.HGID + " to Agents memberof list AgentId = " + huntGroup.AgentID);
                            
                            agentsHuntGroups.Add(huntGroup.HGID);
                            // Every membership list built here also holds SYSTEM_HUNTGROUP.
                            // IsAgentMemberOfHuntGroup therefore answers true for it, and
                            // IncrementAgentAnswered has to skip it when choosing a fallback
                            // group.
                            if (!agentsHuntGroups.Contains(SYSTEM_HUNTGROUP))
                                agentsHuntGroups.Add(SYSTEM_HUNTGROUP);
                            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                1997,
                                "AddAgentsHuntGroupMembership - Adding HG id : " + huntGroup.HGID.ToString() + " to Agent ID: " + huntGroup.AgentID.ToString());
                        }
                        else
                        {
                            // First membership for this agent. The list starts as the new group
                            // followed by SYSTEM_HUNTGROUP, so the first real group is the one
                            // IncrementAgentAnswered falls back to.
                            agentsHuntGroups = new List<int>();
                            agentsHuntGroups.Add(huntGroup.HGID);
                            if (!agentsHuntGroups.Contains(SYSTEM_HUNTGROUP))
                                agentsHuntGroups.Add(SYSTEM_HUNTGROUP);

                            _agentHuntGroupMembership.Add(huntGroup.AgentID, agentsHuntGroups);

                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                1226,
                                "AgentInit - Creating agents hunt group memberof container and Adding HGid = " + huntGroup.HGID + " to Agents memberof list AgentId = " + huntGroup.AgentID);

                            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                1998,
                                "AddAgentsHuntGroupMembership - Creating List container and adding HG id : " + huntGroup.HGID.ToString() + " to Agent ID: " + huntGroup.AgentID.ToString());
                        }

                        // retrieves the list of hunt groups for an agent
                        int aId = huntGroup.AgentID;
                        // The lock covers only this foreach. The loop walks all of the agent's
                        // groups, not just the one added, and relies on the exists scan to skip
                        // groups that already hold the agent. Example: agent 7 is in [10, system]
                        // and gains 20. The list becomes [10, system, 20], and only group 20 gets
                        // a new AgentAvailability, provided 10 and system already had one.
                        lock (_huntGroupMembershipLockObject)
                        foreach (int hgId in _agentHuntGroupMembership[aId])
                        {
                            // retrieves the list of agents for a hungt group
                            if (_huntGroupMembership.TryGetValue(hgId, out agentAvailabilityInHuntGroup))
                            {
                                // Linear scan of the group's availability list by AgentId. It does
                                // not stop at the first match.
                                bool exists = false;
                                foreach (AgentAvailability aa in agentAvailabilityInHuntGroup)
                                {
                                    if (aa.AgentId == aId)
                                    {
                                        exists = true;
                                        RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                            1227,
                                            "AgentInit - (AddAgentsHuntGroupMembership) found Agent Availability in hunt group = " + hgId + " AgentId = " + aId);   
                                    }
                                }

                                if (!exists)
                                {
                                    // if the agent is not already in that list, add him/her
                                    agentHuntGroupAvailability = new AgentAvailability();
                                    // The new object is recorded with both its agent and its
                                    // group. This same instance is what the group list holds and
                                    // what is passed by ref to the agent's stat.
                                    agentHuntGroupAvailability.AgentId = aId;
                                    agentHuntGroupAvailability.MemberOfHuntGroup = hgId;
                                    agentAvailabilityInHuntGroup.Add(agentHuntGroupAvailability);

                                    RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                        1228,
                                        "AgentInit - (AddAgentsHuntGroupMembership) did not found Agent Availability in hunt group = " + hgId + " AgentId = " + aId + " Creating new Availability = " + agentHuntGroupAvailability.ToString());              
                                    
                                    RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                            (int)RealtimeUtilities.TraceLogEntry.AgentHuntGroup.AddAgentsHuntGroupMembership_NewHGMembershipMatched,
                                            "Hunt Group Membership exits, agent matched, created AgentAvailility for Agent: " + aId.ToString() + " HuntGroup: " + hgId);
                                    // If the agent has no stat yet, the availability stays only in
                                    // the group list. A later call finds it through the exists
                                    // scan and does not pass it to the stat then either.
                                    lock (_agentStatsLockObject)
                                    {
                                        if (_agentStats.ContainsKey(aId))
                                        {
                                            _agentStats[aId].SetAgentAvailabilityInstance(ref agentHuntGroupAvailability);

                                            RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                                (int)RealtimeUtilities.TraceLogEntry.AgentHuntGroup.AddAgentsHuntGroupMembership_AssignedAgentAvailabiltyToStats,
                                                "Setting Agent Stat AgentAvailabilityInstance ref: " + aId.ToString() + " HuntGroup: " + hgId);
                                        }
                                        else
                                        {
                                            RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                            1228,
                                            "AgentInit - (AddAgentsHuntGroupMembership) _agentStat does ot contain  AgentId = " + aId + " Created ref not set against agent stat Availability = " + agentHuntGroupAvailability.ToString());  
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // if the hunt group is not present, create the hunt group with the agent in it
                                agentAvailabilityInHuntGroup = new List<AgentAvailability>();
                                // New group. Its list starts with just this agent's availability
                                // and is put into _huntGroupMembership only after the stat has
                                // been handed the instance.
                                agentHuntGroupAvailability = new AgentAvailability();
                                agentHuntGroupAvailability.AgentId = aId;
                                agentHuntGroupAvailability.MemberOfHuntGroup = hgId;
                                // For agent Status
                                agentAvailabilityInHuntGroup.Add(agentHuntGroupAvailability);

                                RealtimeUtilities.AgentInitTraceSource.TraceEvent(TraceEventType.Verbose,
                                    1230,
                                    "AgentInit - (AddAgentsHuntGroupMembership) created new huntgroup availability list for AgentId = " + aId + " Created ref not set against agent stat Availability = " + agentHuntGroupAvailability.ToString()); 

                                RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                        (int)RealtimeUtilities.TraceLogEntry.AgentHuntGroup.AddAgentsHuntGroupMembership_NewHGMembershipCreated,
                                        "Hunt Group membership created and created AgentAvailility for Agent: " + aId.ToString() + " HuntGroup: " + hgId.ToString());
                                lock (_agentStatsLockObject)
                                {
                                    // Unlike the branch above, a missing stat is not traced here.
                                    if (_agentStats.ContainsKey(aId))
                                    {
                                        _agentStats[aId].SetAgentAvailabilityInstance(ref agentHuntGroupAvailability);
                                        RealtimeUtilities.AgentHuntGroupAvailabilityTraceSource.TraceEvent(TraceEventType.Verbose,
                                            1995,
                                            "Setting Agent Stat AgentAvailabilityInstance ref: " + aId.ToString() + " HuntGroup: " + hgId.ToString());
                                    }
                                }

                                // The key is new because TryGetValue for hgId failed earlier
                                // inside this same lock.
                                _huntGroupMembership.Add(hgId, agentAvailabilityInHuntGroup);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, at Critical level. The stack trace is not
                // recorded.
                RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Critical, 
                    (int)RealtimeUtilities.TraceLogEntry.CacheService.CacheService_Exception,
                    ex.Message);
            }

            return bupdateSuccessful;
        }

        /// <summary>
        /// Provides snapshot of hunt group membership
        ///
        /// 1. Crawls all known huntgroups and creates an export group
        /// 2. For each hunt group discovered, crawls all known agents and exports itno export group
        ///
        /// Returns:
        ///     List<AgentToHGSimple> AgentHGList : List of previously known hg and agents associated to it
        /// 
        /// </summary>
        /// <returns>A List<AgentToHGSimple></returns>
        public List<AgentToHGSimple> GetHuntGroupMembershipCache(int switchIdentfier)
        {
            // Returns null only when _agentHuntGroupMembership is null, although the loop below
            // reads _huntGroupMembership and _huntGroups.
            if (_agentHuntGroupMembership != null)
            {
                List<AgentToHGSimple> hgMembershipResults = new List<AgentToHGSimple>();
                HG hg;
                
                // This reads _huntGroupMembership under its lock, and _huntGroups without one. Hunt
                // groups with no HG record, or one on another switch, are skipped.
                lock (_huntGroupMembershipLockObject)
                foreach (int hgId in _huntGroupMembership.Keys)
                {
                    hg = null;
                    if (_huntGroups.TryGetValue(hgId, out hg))
                    {
                        if (hg.SwitchID == switchIdentfier)
                        {
                            List<AgentAvailability> agents;
                            // The key comes from the dictionary being enumerated under the same
                            // lock, so this lookup finds it unless another writer changes the map
                            // without that lock.
                            if (_huntGroupMembership.TryGetValue(hgId, out agents))
                            {
                                AgentToHGSimple agentToHGResult = new AgentToHGSimple();
                                agentToHGResult.HGID = hgId;
                                // A group with an empty availability list is still returned, with
                                // its AgentHGList left unassigned by this code.
                                if (agents.Count > 0)
                                {
                                    agentToHGResult.AgentHGList = new List<AgentToHGAvailabilty>();

                                    foreach (AgentAvailability ag in agents)
                                    {
                                        // Only AgentId and Available are copied, into new
                                        // AgentToHGAvailabilty objects, so the cached
                                        // AgentAvailability instances are not exposed to the
                                        // caller.
                                        AgentToHGAvailabilty atg = new AgentToHGAvailabilty();
                                        atg.AgentId = ag.AgentId;
                                        atg.Available = ag.Available;
                                        agentToHGResult.AgentHGList.Add(atg);
                                    }
                                }
                                hgMembershipResults.Add(agentToHGResult);
                            }
                        }
                    }
                }
                return hgMembershipResults;
            }
            return null;
        }

        /// <summary>
        /// Returns the cached availability list for the group itself, not a copy. Returns null when
        /// the group is unknown or _agentHuntGroupMembership is null. The lock covers only the
        /// lookup, not the caller's later use of the list.
        /// </summary>
        public List<AgentAvailability> GetAgentsForHuntGroup(int hgId)
        {
            List<AgentAvailability> agents = null;
            if (_agentHuntGroupMembership != null)
            {
                lock (_huntGroupMembershipLockObject)
                {
                    _huntGroupMembership.TryGetValue(hgId, out agents);
                }
            }

            return agents;
        }

        /// <summary>
        /// Returns the agent's ShortName, not Username. Returns an empty string when _agents is
        /// null or the agent is unknown.
        /// </summary>
        public string GetAgentName(int agentId)
        {
            string agentName = "";
            if (_agents != null)
            {
                lock (_agents)
                {
                    if (_agents.ContainsKey(agentId))
                    {
                        agentName = _agents[agentId].ShortName;
                    }
                }
            }
            return agentName;
        }

        /// <summary>
        /// Determines if the agent is a member of a specific hunt group
        /// </summary>
        /// <param name="agentId">The agent to check membership for</param>
        /// <param name="huntGroupId">The hunt group to ascertain memebership of</param>
        /// <returns>a flag to determine yes or no</returns>
        public bool IsAgentMemberOfHuntGroup(int agentId, int huntGroupId)
        {
            bool isMember = false;

            try
            {
                // Reads the membership map without taking any lock. Example: an agent listed as
                // [12, SYSTEM_HUNTGROUP] is a member of 12 and of SYSTEM_HUNTGROUP but not of 30.
                // An agent with no entry is a member of nothing.
                if (_agentHuntGroupMembership != null && _agentHuntGroupMembership.ContainsKey(agentId))
                {
                    isMember = _agentHuntGroupMembership[agentId].Contains(huntGroupId);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the answer stays false, so callers treat it as not a
                // member.
                RealtimeUtilities.AgentActivtyHuntGroupTraceSource.TraceEvent(TraceEventType.Error,
                    (int)RealtimeUtilities.TraceLogEntry.AgentActitivyHuntGroup.AgentActivtyHuntGroup_IsAgentMemberOfHG_Exception,
                    "IsAgentMemberOfHuntGroup - Exception =  " + ex.Message);
            }

            return isMember;
        }
        


        public void SetAgentMarkerBaseInfo(int agentId, Guid callListUID, bool active, string cli, CallTypeEnum callType, CallSourceEnum callDirection, int switchId)
        {
            // Only active markers are forwarded. A call with active false does nothing here and
            // leaves any existing marker in place; ClearAgentMarker is what removes one.
            if (active && _agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                copy.SetAgentMarkerBaseInfo(agentId,  callListUID,  active, cli, callType,  
                    callDirection,  switchId);
            }
        }

        public void SetAgentMarkerCLI(int agentId, Guid callListUID, bool active, string cli, int switchId)
        {
            // Same rule as SetAgentMarkerBaseInfo: the CLI is passed on only when active is true
            // and the agent has a stat.
            if (active && _agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                copy.SetAgentMarkerCLI(agentId, callListUID, active, cli, switchId);
            }
        }


        public void ClearAgentMarker(int agentId)
        {
            // Unlike the setters, clearing takes no active flag and runs for any agent with a
            // stat.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                copy.ClearAgentMarker(agentId);
            }
        }

        /// <summary>
        /// Clears only the marker CLI
        /// </summary>
        /// <param name="agentId"></param>
        public void ClearAgentMarkerCLI(int agentId)
        {
            // Forwards to the stat's CLI-only clear, leaving the rest of the marker in place as
            // far as this code is concerned.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                copy.ClearAgentMarkerCLI(agentId);
            }
        }

        /// <summary>
        /// Retrieve the currently active marker information for the supplied agent<p>
        /// Should be returned as a collection that clearly identifies the MarkerType against Information value
        /// </summary>
        /// <param name="agentId"></param>
        public Dictionary<MarkerInfoType, MarkerInfo> GetAgentMarkerInfo(int agentId, bool includeReason)
        {
            // Unknown agents get a new empty dictionary rather than null, so callers can enumerate
            // the result without a null check for that case.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                return copy.GetAgentMarkerInfo(agentId, includeReason);
             }
            return new Dictionary<MarkerInfoType, MarkerInfo>();
        }


        public Dictionary<MarkerInfoType, MarkerInfo> GetAgentMarkerReasonCodeInfo(int agentId)
        {
            // Reason-code entries come from the stat's GetAgentMarkerReasonCode. An unknown agent
            // again gets a new empty dictionary.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                SetAgentMarkerInfoInterface copy = _agentStats[agentId];
                return copy.GetAgentMarkerReasonCode(agentId);
            }
            return new Dictionary<MarkerInfoType, MarkerInfo>();
        }


        public void IncrementAgentCallInitiatedConnected(int agentId, CallSourceEnum callDirection)
        {
            // Nothing is counted or traced for an agent without a stat.
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                InitiatedCallStatInterface agentStat = _agentStats[agentId];
                // ContainsKey has already passed, so this check only catches a null value stored
                // under the key.
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentCallInitatedConnected,
                        "IncrementAgentCallInitatedConnected found stat item, calling IncrementCallMade: " + agentId.ToString() + " Call Direction = " + callDirection);

                    // The stat receives the whole _huntGroups map along with the call direction.
                    agentStat.IncrementCallMade(agentId, callDirection, _huntGroups);
                }
            }
        }


        public void IncrementAgentCallInitiatedOutboundConnected(int agentId, Guid callListUID,  CallSourceEnum callDirection)
        {
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                InitiatedCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentCallInitatedConnected,
                        "IncrementAgentCallInitatedConnected found stat item, calling IncrementCallMade: " + agentId.ToString() + " Call Direction = " + callDirection);

                    // Besides _huntGroups, the cache passes itself, so the stat can call back into
                    // StatisticsCache while counting the call against callListUID.
                    agentStat.IncrementOutBoundCallMade(agentId, callListUID, callDirection, _huntGroups, this);
                }
            }
        }


        //Increment Call stats
        public void IncrementAgentAnswered(CallEnd callEnd, int hgId, CallSourceEnum callDirection, bool isOverflowed)
        {
            
            // This trace is written for every call, including agents without a stat who are then
            // not counted.
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentAnswered begin: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);
            
            
            if (_agentStats != null && _agentStats.ContainsKey(callEnd.AgentID))
            {
                IncrementCallStatInterface agentStat = _agentStats[callEnd.AgentID];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "IncrementAgentAnswered found stat item, calling IncrementAnswered: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

                    // When the agent is not in hgId, the answer is counted against the first
                    // nonzero group in their membership list, in insertion order, with the last
                    // argument false. If 0 is the only group, nothing is counted. An agent with
                    // a stat but no membership entry is not counted either.
                    List<int> agentHuntGroups;
                    if (!IsAgentMemberOfHuntGroup(callEnd.AgentID, hgId))
                    {
                        // This happens when the agent is not a member of the currently processing HG. An example is enquiry calls.
                        // The call is attributed to the agent's first non-system hunt group.
                        if (_agentHuntGroupMembership.TryGetValue(callEnd.AgentID, out agentHuntGroups))
                        foreach (int memberHuntGroupId in agentHuntGroups)
                        {
                            // Example: membership [12, SYSTEM_HUNTGROUP, 30] and a call for group
                            // 40. The agent is not a member of 40, so the answer is counted under
                            // 12 with the last argument false. A call for group 30 goes to the
                            // else branch instead.
                            if (memberHuntGroupId != SYSTEM_HUNTGROUP)
                            {
                                agentStat.IncrementAnswered(callEnd.AgentID, memberHuntGroupId, callDirection, isOverflowed, callEnd.IsTransferSetup, false);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // The agent belongs to hgId, so the answer is counted there as given, and
                        // this is the only path that passes true as the last argument.
                        agentStat.IncrementAnswered(callEnd.AgentID, hgId, callDirection, isOverflowed, callEnd.IsTransferSetup, true);
                    }
                }
            }
        }

        public void IncrementAgentAnsweredOther(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isEnquiryCall)
        {

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentAnsweredOther begin: " + agentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);


            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                IncrementCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "IncrementAgentAnsweredOther found stat item, calling IncrementAnswered: " + agentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

                    // No membership check here. hgId is passed through unchanged with the enquiry
                    // flag, unlike the fallback in IncrementAgentAnswered.
                    agentStat.IncrementAnsweredOther(agentId, hgId, callDirection, isOverflowed, isEnquiryCall);
                }
            }
        }
        

        public void IncrementAgentAnsweredVoiceMail(CallEnd callEnd, int hgId, CallSourceEnum callDirection, bool isOverflowed)
        {

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentAnsweredOther begin: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

            if (_agentStats != null && _agentStats.ContainsKey(callEnd.AgentID))
            {
                IncrementCallStatInterface agentStat = _agentStats[callEnd.AgentID];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "IncrementAgentAnsweredOther found stat item, calling IncrementAnswered: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

                    // Uses callEnd.AgentID both to find the stat and as the ID passed on. There is
                    // no membership check, so hgId is counted as given.
                    agentStat.IncrementAnsweredVoiceMail(callEnd.AgentID, hgId, callDirection, isOverflowed);
                }
            }
        }

        public void IncrementAgentAnsweredVoiceMail(int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed)
        {

            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentAnsweredOther begin: " + agentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                IncrementCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "IncrementAgentAnsweredOther found stat item, calling IncrementAnswered: " + agentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);

                    // Same as the CallEnd overload, for callers that hold only the agent ID.
                    agentStat.IncrementAnsweredVoiceMail(agentId, hgId, callDirection, isOverflowed);
                }
            }
        }

        //Increment Call stats
        public void IncrementAnsweredOverflowedOrigin(CallEnd callEnd, int hgId, CallSourceEnum callDirection)
        {
            
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentAnswered begin: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);
            
            
            if (_agentStats != null && _agentStats.ContainsKey(callEnd.AgentID))
            { 
                IncrementCallStatInterface agentStat = _agentStats[callEnd.AgentID];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "IncrementAgentAnswered found stat item, calling IncrementAnswered: " + callEnd.AgentID.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);
                   
                    // Counted against the passed hgId as given, with no membership check and no
                    // isOverflowed or transfer flag.
                    agentStat.IncrementAnsweredOverflowedOrigin(callEnd.AgentID, hgId, callDirection);
                }
            }
        }

        /// <summary>
        /// Updates the Agent Cache for all Refused Events
        /// Source of Update:
        /// IcmCollectionEngine (serves the GTA class)
        /// </summary>
        /// <param name="agentId"></param>
        public void IncrementAgentRefusedCall(int agentId, int hgId, CallSourceEnum callDirection)
        {
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            { 

                IncrementCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    // Refusals are counted against the passed hgId with no membership check.
                    // Unknown agents are ignored.
                    agentStat.IncrementRefusedCall(agentId, hgId, callDirection);
                }
            }
        }


        /// <summary>
        /// Updates the Agent Cache for all Lost Calls
        /// Source of Update:
        /// IcmCollectionEngine (serves the GTA class)
        /// </summary>
        /// <param name="agentId"></param>
        public void IncrementAgentLostCall(CallEnd callEnd, int agentId, int hgId, CallSourceEnum callDirection, bool isOverflowed, bool isDirect)
        {
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                IncrementCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    // The stat is chosen by the agentId argument, and the overflow and direct
                    // flags are passed through unchanged.
                    agentStat.IncrementLostCall(agentId, hgId, callDirection, isOverflowed, isDirect);
                }
            }
        }

        /// <summary>
        /// Updates the Agent Cache for Lost Calls at the overflow origin
        /// Source of Update:
        /// IcmCollectionEngine (serves the GTA class)
        /// </summary>
        /// <param name="agentId"></param>
        public void IncrementAgentLostCallOrigin(int agentId, int hgId, CallSourceEnum callDirection)
        {
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                IncrementCallStatInterface agentStat = _agentStats[agentId];
                if (agentStat != null)
                {
                    // Counterpart of IncrementAnsweredOverflowedOrigin for lost calls. It is
                    // counted against hgId as given.
                    agentStat.IncrementLostOverflowedOrigin(agentId, hgId, callDirection);
                }
            }
        }

     
        //Increment Transfer calls
        public void IncrementAgentTransferCallFromOrigin(CallEnd callEnd, int hgId, CallSourceEnum callDirection, bool isDirect)
        {
            
            RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.CacheService.IncrementAgentAnswered,
                        "IncrementAgentTransferCallFromOrigin begin: " + callEnd.TransferFromAgentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);
            
            
            // The stat used is the transferring agent's, from callEnd.TransferFromAgentId, not
            // callEnd.AgentID. If the transferring agent has no stat, nothing is counted.
            if (_agentStats != null && _agentStats.ContainsKey(callEnd.TransferFromAgentId))
            {
                IncrementCallStatInterface agentStat = _agentStats[callEnd.TransferFromAgentId];
                if (agentStat != null)
                {
                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        9301,
                        "Calling IncrementTransferredOrigin: " + callEnd.TransferFromAgentId.ToString() + " HGId: " + hgId.ToString() + " Call Direction = " + callDirection);
                   
                    agentStat.IncrementTransferredOrigin(callEnd.TransferFromAgentId, hgId, callDirection, isDirect);
                }
            }
        }


        /// <summary>
        /// Provide an Export interface for Agents Answered calls
        /// This will only retrieve the HG stat for the passed agent and hg<p>
        /// 
        /// Call Direction indicates the type of call such as Inbound, OutboundDial, or Transferred/Extenal inbound/outbound
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <param name="isSystemQueue"></param>
        /// <returns></returns>
        public int GetAgentAnsweredCalls(int agentId, int hgId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            // Returns 0 both when the agent is unknown and when the stat reports 0, so callers
            // cannot tell these cases apart.
            int i = 0;
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                GetCallStatValuesInterface agentStats = _agentStats[agentId];
                if (agentStats != null)
                {
                    i = agentStats.GetAnswered(agentId, hgId, callDirection, isSystemQueue);

                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.StatisticsCacheLogEntryID.GetAgentAnsweredCallsPerHuntGroup,
                        "Get Answered for agent: " + agentId.ToString() + "HGId: " + hgId.ToString() +"Value = " + i.ToString());
                }
            }
            return i;
        }

        /// <summary>
        /// Provide an Export interface for Agents Answered calls
        /// for System Huntgroup only
        /// 
        /// Call Direction indicates the type of call such as Inbound, OutboundDial, or Transferred/Extenal inbound/outbound
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="callDirection"></param>
        /// <param name="isSystemQueue"></param>
        /// <returns></returns>
        public int GetAgentAnsweredCalls(int agentId, CallSourceEnum callDirection, bool isSystemQueue)
        {
            int i = 0;
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                GetCallStatValuesInterface agentStats = _agentStats[agentId];
                if (agentStats != null)
                {
                    // Reads the SYSTEM_HUNTGROUP bucket, the group AddAgentsHuntGroupMembership
                    // adds to every membership list it builds.
                    i = agentStats.GetAnswered(agentId, SYSTEM_HUNTGROUP, callDirection, isSystemQueue);
                }
            }
            return i;
        }


        /// <summary>
        /// Provide an Export interface for Agents Answered Other calls
        /// This will only retrieve the HG stat for the passed agent and hg<p>
        /// 
        /// Call Direction indicates the type of call such as Inbound, OutboundDial, or Transferred/Extenal inbound/outbound
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="hgId"></param>
        /// <param name="callDirection"></param>
        /// <returns></returns>
        public int GetAgentAnsweredCallOther(int agentId, int hgId, CallSourceEnum callDirection)
        {
            // Returns 0 for an unknown agent. Otherwise it returns the stat's answered-other count
            // for the given group and direction.
            int i = 0;
            if (_agentStats != null && _agentStats.ContainsKey(agentId))
            {
                GetCallStatValuesInterface agentStats = _agentStats[agentId];
                if (agentStats != null)
                {
                    i = agentStats.GetAnsweredOther(agentId, hgId, callDirection);

                    RealtimeUtilities.CacheTraceSource.TraceEvent(TraceEventType.Verbose,
                        (int)RealtimeUtilities.TraceLogEntry.StatisticsCacheLogEntryID.GetAgentAnsweredCallsPerHuntGroup,
                        "Get Answered Other for agent: " + agentId.ToString() + "HGId: " + hgId.ToString() + "Value = " + i.ToString());
                }
            }
            return i;
        }
    }
}
