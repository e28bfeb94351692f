using System;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Realtime view queues helper
    /// </summary>
    public static class RealtimeViewHuntGroupAgent
    {
        //
        // Constants
        //

        /// <summary>
        /// Already exists index
        /// </summary>
        public const int AlreadyExistsIndex = -1;

        /// <summary>
        /// No reordering index
        /// </summary>
        public const int NoReorderingIndex = -3;

        //
        // Methods
        //

        /// <summary>
        /// Creates a hunt group
        /// </summary>
        /// <param name="huntGroupId">Hunt group Id</param>
        /// <param name="huntGroups">Hunt group collection</param>
        /// <param name="gridHeight">Grid height</param>
        /// <param name="gridTop">Grid top (y)</param>
        /// <param name="droppedHeight">Dropping top (y)</param>
        /// <param name="headingHeight">Heading height</param>
        /// <param name="fixedGroupCount">Fixed group count</param>
        /// <returns>Insert index, -1 if already exists or an index value that can be inserted directly into collections</returns>
        public static int Create(
            int huntGroupId,
            HuntGroupCollection huntGroups,
            float gridHeight, float gridTop, float droppedHeight, int headingHeight, int fixedGroupCount)
        {
            // -1 is returned when the hunt group already exists in the view.
            int index = AlreadyExistsIndex;

            try
            {
                if (huntGroups == null)
                {
                    throw new ArgumentNullException("huntGroups", "Hunt group in view list must not be null");
                }

                // Only a hunt group not already in the view gets an insert index.
                if (huntGroups.Find(huntGroupId) == null)
                {
                    // Must be at least the same pass or after the grid start (floating point errors can cause issues here)
                    if (droppedHeight - gridTop >= 0f && gridHeight > 0f)
                    {
                        // Less than heading - place at index zero
                        if (droppedHeight - gridTop < headingHeight)
                        {
                            index = 0;
                        }
                        else
                        {
                            // The heading band is removed so the ratio covers only the rows.
                            gridTop += headingHeight;
                            gridHeight -= headingHeight;

                            // Fixed group count reduction
                            if (fixedGroupCount > 0 && (huntGroups.Count + 1) > fixedGroupCount)
                            {
                                gridHeight = (float)(gridHeight * (1d - (float)((float)fixedGroupCount / ((float)huntGroups.Count + 1d))));
                            }

                            // Ratio of the drop point within the rows; above 1 means below the
                            // last row.
                            float heightRatio = (droppedHeight - gridTop) / gridHeight;
                            index = RealtimeViewOrdering.GetInsertIndex(huntGroups.Count, heightRatio);
                        }
                    }
                    else
                    {
                        index = 0;
                    }
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }

            return index;
        }

        /// <summary>
        /// Places a hunt group
        /// </summary>
        /// <param name="itemIndex">The item index to move the item to</param>
        /// <param name="huntGroups">Hunt group collection</param>
        /// <param name="gridHeight">Grid height</param>
        /// <param name="gridTop">Grid top (y)</param>
        /// <param name="droppedHeight">Dropping top (y)</param>
        /// <param name="headingHeight">Heading height</param>
        /// <returns>New index, -1 if did not change or an index value that can be inserted directly into collections</returns>
        public static int Reorder(
            int itemIndex,
            HuntGroupCollection huntGroups,
            float gridHeight, float gridTop, float droppedHeight, int headingHeight)
        {
            // Starts at -1, but every completed path below overwrites it.
            int index = AlreadyExistsIndex;

            try
            {
                if (huntGroups == null)
                {
                    throw new ArgumentNullException("huntGroups", "Statistics data table must not be null");
                }

                // Negative item indexes are not checked here.
                if (itemIndex >= huntGroups.Count)
                {
                    throw new ArgumentOutOfRangeException("itemIndex", "Item index must not be greater or equal to table row count");
                }

                // Must be at least the same pass or after the grid start (floating point errors can cause issues here)
                if (droppedHeight - gridTop >= 0f && gridHeight > 0f)
                {
                    // Less than heading - place at index zero
                    if (droppedHeight - gridTop < headingHeight)
                    {
                        index = 0;
                    }
                    else
                    {
                        gridTop += headingHeight;
                        gridHeight -= headingHeight;

                        float heightRatio = (droppedHeight - gridTop) / gridHeight;
                        index = RealtimeViewOrdering.GetInsertIndex(huntGroups.Count, heightRatio);
                    }
                }
                else
                {
                    index = 0;
                }

                // Same position as start, stop moving
                if (itemIndex == index)
                {
                    index = RealtimeViewHuntGroupAgent.NoReorderingIndex;
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }

            return index;
        }

        /// <summary>
        /// Converts hunt group state to realtime shared type
        /// </summary>
        /// <param name="state">Hunt group state</param>
        /// <returns>Realtime hunt group state</returns>
        public static RealtimeStats.HGStateDatabaseEnum MapHuntGroupState(int state)
        {
            RealtimeStats.HGStateDatabaseEnum mappedState;

            // Converts a hunt group state number to the shared realtime type; only these five
            // states are mapped and any other value throws.
            switch (state)
            {
                case (int)eHuntGroupState.RINGING_STALLED:
                    mappedState = RealtimeStats.HGStateDatabaseEnum.CALL_OFFERED_RINGING_STALLED;
                    break;
                case (int)eHuntGroupState.QUEUED_BUSY:
                    mappedState = RealtimeStats.HGStateDatabaseEnum.CALL_QUEUED_BUSY_STALLED;
                    break;
                case (int)eHuntGroupState.QUEUED_NO_AGENTS:
                    mappedState = RealtimeStats.HGStateDatabaseEnum.CALL_QUEUED_NO_AGENTS;
                    break;
                case (int)eHuntGroupState.AGENT_ANSWERED:
                    mappedState = RealtimeStats.HGStateDatabaseEnum.AGENT_ANSWERED;
                    break;
                case (int)eHuntGroupState.CALL_CONNECTED:
                    mappedState = RealtimeStats.HGStateDatabaseEnum.CALL_CONNECTED;
                    break;
                default:
                    throw new ApplicationException("Unhandled hunt group state supplied to converter");
            }

            return mappedState;
        }
        
        /// <summary>
        /// Converts agent state to realtime shared type
        /// </summary>
        /// <param name="state">Agent state</param>
        /// <returns>Realtime agent state</returns>
        public static RealtimeStats.AgentStateDatabaseEnum MapAgentState(int state)
        {
            RealtimeStats.AgentStateDatabaseEnum mappedState;

            // Converts an agent state number to the shared realtime type; names match one to one
            // and any unmapped value throws.
            switch (state)
            {
                case (int)eAgentState.AVAILABLE:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.AVAILABLE;
                    break;
                case (int)eAgentState.AVAILABLE_ON_OTHER_SKILLSET:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.AVAILABLE_ON_OTHER_SKILLSET;
                    break;
                case (int)eAgentState.RINGING:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.RINGING;
                    break;
                case (int)eAgentState.WORK_NOT_READY:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.WORK_NOT_READY;
                    break;
                case (int)eAgentState.WORK_READY:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.WORK_READY;
                    break;
                case (int)eAgentState.TALKING:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.TALKING;
                    break;
                case (int)eAgentState.NOT_AVAILABLE:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.NOT_AVAILABLE;
                    break;
                case (int)eAgentState.OVERRIDDEN_BY_SUPERVISOR:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.OVERRIDDEN_BY_SUPERVISOR;
                    break;
                case (int)eAgentState.TALKING_OTHER_SKILLSET:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.TALKING_OTHER_SKILLSET;
                    break;
                case (int)eAgentState.RINGING_OTHER_SKILLSET:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.RINGING_OTHER_SKILLSET;
                    break;
                case (int)eAgentState.WORK_NOT_READY_OTHER_SKILLSET:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.WORK_NOT_READY_OTHER_SKILLSET;
                    break;
                case (int)eAgentState.WORK_READY_OTHER_SKILLSET:
                    mappedState = RealtimeStats.AgentStateDatabaseEnum.WORK_READY_OTHER_SKILLSET;
                    break;
                default:
                    throw new ApplicationException("Unhandled agent state supplied to converter");
            }

            return mappedState;
        }
    }
}
