using System;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public partial class StatisticsCache
    {
        /// <summary>
        /// Takes the agent activity records of the input queue, batch after batch until it is empty, into
        /// the per-agent lists that GetCompletedAgentActivities hands out from. A started activity is added
        /// to its agent's list. An ended one (isAdded false: the DataAnalyser sends the agent, the activity,
        /// its start and its end) closes the agent's open activity with that activity id and start; with
        /// none open there (stored and removed before its end came, or never sent) it is added with its
        /// start and end.
        /// </summary>
        public void MoveAgentActivityRecordsToAgentLists()
        {
            int batchCount;
            while ((batchCount = GetAgentActivityBatchCount()) > 0)
            {
                for (int i = 0; i < batchCount; i++)
                {
                    AgentActivity agentActivity = GetNextAgentActivityRecordFromInputQueue();
                    if (agentActivity == null)
                    {
                        return;
                    }
                    lock (_agentActivityRecordListLockObject)
                    {
                        List<AgentActivity> agentActivityList;
                        if (!_agentActivities.TryGetValue(agentActivity.AgentID, out agentActivityList))
                        {
                            agentActivityList = new List<AgentActivity>();
                            _agentActivities.Add(agentActivity.AgentID, agentActivityList);
                        }
                        AgentActivity openActivity = null;
                        if (!agentActivity.isAdded)
                        {
                            openActivity = agentActivityList.Find(delegate(AgentActivity lookupActivity)
                            {
                                return lookupActivity.ActivityID == agentActivity.ActivityID && lookupActivity.StartDate == agentActivity.StartDate
                                    && lookupActivity.EndDate == DateTime.MinValue && !lookupActivity.hasBeenPersisted;
                            });
                        }
                        if (openActivity != null)
                        {
                            openActivity.EndDate = agentActivity.EndDate;
                        }
                        else
                        {
                            agentActivityList.Add(agentActivity);
                        }
                    }
                }
            }
        }
    }
}
