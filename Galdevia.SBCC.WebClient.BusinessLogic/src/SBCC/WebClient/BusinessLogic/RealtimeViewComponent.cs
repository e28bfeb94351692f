using System;
using Galdevia.SBCC.Diagnostics;
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Realtime view components
    /// </summary>
    public static class RealtimeViewComponent
    {
        //
        // Enums
        //

        /// <summary>
        /// Realtime view component enums
        /// </summary>
        public enum ViewComponent
        {
            /// <summary>
            /// Hunt groups
            /// </summary>
            HuntGroups,

            /// <summary>
            /// Agents
            /// </summary>
            Agents,

            /// <summary>
            /// Any component (statistics not bound to a grid)
            /// </summary>
            Generic,

            /// <summary>
            /// The main grid of a view
            /// </summary>
            Main,

            /// <summary>
            /// The hunt group grid of the dashboard
            /// </summary>
            DPTHuntGroup,

            /// <summary>
            /// Agent states
            /// </summary>
            AgentState,

            /// <summary>
            /// Agents as resources of a hunt group
            /// </summary>
            ResourceCSR,

            /// <summary>
            /// A statistics grid
            /// </summary>
            Grid,

            /// <summary>
            /// No grid (the statistics of a dashboard as a whole)
            /// </summary>
            None,

            /// <summary>
            /// The panes of a dashboard
            /// </summary>
            Dashboard,

            /// <summary>
            /// A wallboard
            /// </summary>
            Wallboard,

            /// <summary>
            /// A pane of a wallboard
            /// </summary>
            WallboardPane,

            /// <summary>
            /// The queue summary of the master page
            /// </summary>
            QueueSummary,

            /// <summary>
            /// The agent summary of the master page
            /// </summary>
            AgentSummary,

            /// <summary>
            /// Names the views use for the agent and hunt group grids
            /// </summary>
            Agent = Agents,
            AGENT = Agents,
            HUNTGROUP = HuntGroups,
            HuntGroup = HuntGroups,
            ViewComponentHGroups = HuntGroups,
            AGENT_GRID = Agents,
            AGENT_STATISTICS = Agents,
            MAIN_GRID = Main,
            ViewComponentMain = Main,
            Statistics = Main,

            /// <summary>
            /// Names the pie charts use for their statistics, bound to no grid
            /// </summary>
            RealtimeViewer = Generic,
            RealtimeStatisticsManager = Generic
        }

        //
        // Methods
        //
        
        /// <summary>
        /// Converts view component to stat group
        /// </summary>
        /// <param name="component">View component</param>
        /// <returns>Stat group</returns>
        public static RealtimeStats.StatGroup ComponentToStatGroup(ViewComponent component)
        {
            RealtimeStats.StatGroup statGroup;

            // Only hunt groups and agents map to a statistic group; any new view component must be
            // added here and in StatGroupToComponent.
            switch (component)
            {
                case ViewComponent.HuntGroups:
                    statGroup = RealtimeStats.StatGroup.HUNTGROUP;
                    break;
                case ViewComponent.Agents:
                    statGroup = RealtimeStats.StatGroup.AGENT;
                    break;
                default:
                    // Unmapped values throw instead of falling back, so a wrong group is never
                    // chosen silently.
                    throw new ApplicationException("Unhandled view component supplied to component to statistic group converter");
            }

            return statGroup;
        }

        /// <summary>
        /// Converts stat group to view component
        /// </summary>
        /// <param name="group">Stat group</param>
        /// <returns>View component</returns>
        public static ViewComponent StatGroupToComponent(RealtimeStats.StatGroup group)
        {
            ViewComponent component;

            // This is the inverse of ComponentToStatGroup; any other statistic group throws.
            switch (group)
            {
                case RealtimeStats.StatGroup.HUNTGROUP:
                    component = ViewComponent.HuntGroups;
                    break;
                case RealtimeStats.StatGroup.AGENT:
                    component = ViewComponent.Agents;
                    break;
                default:
                    throw new ApplicationException("Unhandled statistic group supplied to statistic group to view component converter");
            }

            return component;
        }
    }
}
