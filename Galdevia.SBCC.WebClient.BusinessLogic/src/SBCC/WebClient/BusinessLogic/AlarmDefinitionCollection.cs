/*
 * Stores alarm requests under a string key made of stat id, stat group and view id joined by
 * underscores, and offers add, remove and lookup by those three parts plus a deep copy. The
 * constructor keeps requests with no TimeInState, or with both agent and hunt group states
 * Available, which is the reverse of the filter in StateAlarmDefinitionCollection. Add accepts
 * only requests with no TimeInState. Every method builds the key with the same pattern, so Find
 * and Remove reach only entries whose three parts render to the same text.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class AlarmDefinitionCollection : Dictionary<string, AddAlarmRequest>, ICloneable
    {
        public AlarmDefinitionCollection(IEnumerable<AddAlarmRequest> parameters)
        {   
            foreach(AddAlarmRequest param in parameters)
            {
                // only care about abandoned, not state alarms
                if ((param.TimeInState == null) || 
                        ((param.TimeInState.agentState.Equals(AgentStateDatabaseEnum.Available)) && (param.TimeInState.huntGroupState.Equals(HGStateDatabaseEnum.Available))))
                {
                    // For example, StatID 5, a stat group whose text is G and ViewID 2 give the
                    // key "5_G_2"; a later request with the same three parts is dropped.
                    string key = param.StatID.ToString() + m_delimiter + param.StatGroupID.ToString() + m_delimiter + param.ViewID.ToString();

                    if (!ContainsKey(key))
                    {
                        Add(key, param);
                    }
                }
            }
            
        }

        public AlarmDefinitionCollection()
        {
        }

        /// <summary>
        /// Returns true only when a new entry was stored. A request that has TimeInState set, or
        /// whose key is already present, leaves the collection unchanged and returns false.
        /// </summary>
        public Boolean Add(AddAlarmRequest request)
        {
            bool added = false;

            // only care about abandoned, not state alarms
            if (request.TimeInState == null)
            {
                string key = request.StatID.ToString() + m_delimiter + request.StatGroupID.ToString() + m_delimiter + request.ViewID.ToString();

                if (!ContainsKey(key))
                {
                    Add(key, request);
                    added = true;
                }
                
            }

            return added;
        }

        /// <summary>
        /// Returns whether an entry with the matching key existed and was removed.
        /// </summary>
        public Boolean Remove(int statId, StatGroup targetGroupId, int viewId)
        {
            bool removed = false;

            string key = statId.ToString() + m_delimiter + targetGroupId.ToString() + m_delimiter + viewId.ToString();

            if (ContainsKey(key))
            {
                Remove(key);
                removed = true;
            }

            return removed;

        }

        /// <summary>
        /// Returns null for an absent key rather than throwing.
        /// </summary>
        public AddAlarmRequest Find(int statId, StatGroup targetGroupId, int viewId)
        {
            string key = statId.ToString() + m_delimiter + targetGroupId.ToString() + m_delimiter + viewId.ToString();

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
            AlarmDefinitionCollection definitions = new AlarmDefinitionCollection();

            foreach (AddAlarmRequest value in Values)
            {
                AddAlarmRequest clone = Core.ObjectContractSerializer<AddAlarmRequest>.DeepClone(value);

                if (clone != null)
                {
                    // The copy is keyed from its own fields with the same pattern the constructor
                    // uses.
                    string key = clone.StatID.ToString() + m_delimiter + clone.StatGroupID.ToString() + m_delimiter + clone.ViewID.ToString();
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
        public AlarmDefinitionCollection DeepClone()
        {
            return (AlarmDefinitionCollection)this.Clone();
        }
        #endregion

        private const Char m_delimiter = '_';
    }
}
