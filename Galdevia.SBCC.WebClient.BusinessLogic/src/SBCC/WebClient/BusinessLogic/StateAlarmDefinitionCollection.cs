/*
 * Stores time-in-state alarm requests under a seven-part key joined by underscores: stat id, stat
 * group, view id, agent id, agent state, hunt group id and hunt group state. The constructor keeps
 * only requests that have TimeInState with the agent or hunt group state not Available, while Add
 * accepts any request with TimeInState set. Find and the seven-argument Remove rebuild the same
 * key from their arguments. The three-argument Remove clears every alarm for a stat, group and
 * view and reports their alarm ids.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class StateAlarmDefinitionCollection : Dictionary<string, AddAlarmRequest>, ICloneable
    {
        public StateAlarmDefinitionCollection(IEnumerable<AddAlarmRequest> parameters)
        {   
            foreach(AddAlarmRequest param in parameters)
            {
                // only care about state alarms, not abandoned
                if (param.TimeInState != null)
                {
                    // A request whose agent and hunt group states are both Available is left out
                    // here; AlarmDefinitionCollection keeps that case instead.
                    if (!param.TimeInState.agentState.Equals(AgentStateDatabaseEnum.Available) || !param.TimeInState.huntGroupState.Equals(HGStateDatabaseEnum.Available))
                    {
                        // For example, stat 5, group text G, view 2, agent 7 with state text S,
                        // and hunt group 3 with state text H give "5_G_2_7_S_3_H". One stat and
                        // view can therefore hold several alarms that differ by agent or hunt
                        // group.
                        string key = param.StatID.ToString() + m_delimiter + param.StatGroupID.ToString() + m_delimiter + param.ViewID.ToString()
                            + m_delimiter + param.TimeInState.agentID.ToString() + m_delimiter + param.TimeInState.agentState.ToString()
                            + m_delimiter + param.TimeInState.huntGroupID.ToString() + m_delimiter + param.TimeInState.huntGroupState.ToString();

                        if (!ContainsKey(key))
                        {
                            Add(key, param);
                        }
                    }
                }
            }
            
        }

        public StateAlarmDefinitionCollection()
        {
        }

        /// <summary>
        /// Unlike the constructor, this does not reject requests whose states are both Available; a
        /// request without TimeInState, or with an existing key, is ignored silently.
        /// </summary>
        public void Add(AddAlarmRequest request)
        {
            // only care about state alarms, not abandoned
            if (request.TimeInState != null)
            {
                string key = request.StatID.ToString() + m_delimiter + request.StatGroupID.ToString() + m_delimiter + request.ViewID.ToString()
                + m_delimiter + request.TimeInState.agentID.ToString() + m_delimiter + request.TimeInState.agentState.ToString()
                + m_delimiter + request.TimeInState.huntGroupID.ToString() + m_delimiter + request.TimeInState.huntGroupState.ToString();

                if (!ContainsKey(key))
                {
                    Add(key, request);
                }
            }
        }

        /// <summary>
        /// Does nothing when no entry has the rebuilt key.
        /// </summary>
        public void Remove(int statId, StatGroup targetGroupId, int viewId, int agentID, AgentStateDatabaseEnum agentState, int huntGroupID, HGStateDatabaseEnum huntGroupState)
        {
            string key = statId.ToString() + m_delimiter + targetGroupId.ToString() + m_delimiter + viewId.ToString()
                + m_delimiter + agentID.ToString() + m_delimiter + agentState.ToString()
                + m_delimiter + huntGroupID.ToString() + m_delimiter + huntGroupState.ToString();

            if (ContainsKey(key))
            {
                Remove(key);
            }
        }

        /// <summary>
        /// Returns the alarmId of each removed request, in removal order, and an empty list when
        /// none match.
        /// </summary>
        public List<Int32> Remove(int statId, StatGroup targetGroupId, int viewId)
        {
            List<Int32> alarmIds = new List<Int32>();

            bool removed = true;

            // A dictionary cannot be changed while it is being enumerated, so after each removal
            // the loop breaks out of the foreach and starts a fresh pass. It ends only after a
            // pass that removes nothing, so n matches take n + 1 passes.
            while (removed)
            {
                removed = false;
                foreach (AddAlarmRequest alarm in Values)
                {
                    if (alarm.StatID == statId && alarm.StatGroupID == targetGroupId && alarm.ViewID == viewId)
                    {
                        // The full key is rebuilt from the stored alarm, which needs TimeInState
                        // to be set; the constructor and Add only store requests where it is.
                        string tmp = alarm.StatID.ToString() + m_delimiter + alarm.StatGroupID.ToString() + m_delimiter + alarm.ViewID.ToString()
                            + m_delimiter + alarm.TimeInState.agentID.ToString() + m_delimiter + alarm.TimeInState.agentState.ToString()
                            + m_delimiter + alarm.TimeInState.huntGroupID.ToString() + m_delimiter + alarm.TimeInState.huntGroupState.ToString();

                        Remove(tmp);
                        alarmIds.Add(alarm.alarmId);
                        removed = true;
                        break;
                    }
                }
            }
            return alarmIds;
        }

        /// <summary>
        /// Returns null when no entry has the rebuilt key.
        /// </summary>
        public AddAlarmRequest Find(int statId, StatGroup targetGroupId, int viewId, int agentID, AgentStateDatabaseEnum agentState, int huntGroupID, HGStateDatabaseEnum huntGroupState)
        {
            string key = statId.ToString() + m_delimiter + targetGroupId.ToString() + m_delimiter + viewId.ToString()
                + m_delimiter + agentID.ToString() + m_delimiter + agentState.ToString()
                + m_delimiter + huntGroupID.ToString() + m_delimiter + huntGroupState.ToString();

            if (ContainsKey(key))
            {
                return (this[key]);
            }
            else
            {
                return null;
            }
            
        }

        #region ICloneable Members

        public object Clone()
        {
            StateAlarmDefinitionCollection definitions = new StateAlarmDefinitionCollection();

            foreach (AddAlarmRequest value in Values)
            {
                AddAlarmRequest clone = Core.ObjectContractSerializer<AddAlarmRequest>.DeepClone(value);

                if (clone != null)
                {
                    // String concatenation calls ToString on the id and state parts, so this key
                    // matches the ones built elsewhere with explicit ToString calls.
                    string key = clone.StatID.ToString() + m_delimiter + clone.StatGroupID.ToString() + m_delimiter + clone.ViewID.ToString() 
                        + m_delimiter + clone.TimeInState.agentID + m_delimiter + clone.TimeInState.agentState 
                    + m_delimiter + clone.TimeInState.huntGroupID + m_delimiter + clone.TimeInState.huntGroupState;
                    
                    definitions.Add(key, clone);
                }
                else
                {
                    throw new ApplicationException("Unable to deep clone");
                }
            }

            return definitions;
        }



        #endregion

        #region Helpers
        public StateAlarmDefinitionCollection DeepClone()
        {
            return (StateAlarmDefinitionCollection)this.Clone();
        }
        #endregion

        private const Char m_delimiter = '_';
    }
}
