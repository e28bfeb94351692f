using System.Collections.Generic;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// A pane of the real-time dashboard (a user control under ~/Supervisor/Dashboard/): what it lets the
    /// supervisor choose, its defaults, and the definition the dashboard pages hand it.
    /// </summary>
    public interface IDashboardPane
    {
        QueueSelectionOptions SupportedQueueSelectionOption { get; }
        StatisticSelectionOptions SupportedStatisticSelectionOption { get; }
        StatisticTypeOptions SupportedStatisticTypes { get; }
        DashboardTimePeriods SupportedTimePeriods { get; }
        List<int> DefaultStatistics { get; }
        DashboardTimePeriods DefaultTimePeriod { get; }
        QueueDefaultOptions DefaultQueuesOption { get; }
        bool TallRenderingAvailable { get; }
        bool DuplicatesPermitted { get; }
        bool RequiresRefreshOnLoad { get; }
        int ViewID { get; set; }
        DashboardTimePeriods TimePeriod { get; set; }
        HuntGroupCollection SupervisorHuntGroups { get; set; }
        AgentCollection SystemAgents { get; set; }
        DashboardPane DashboardPane { get; set; }
        DashboardPaneDefinition PaneDefinition { get; set; }
        bool PaneDefinitionUpdated { get; set; }
        bool PaneRefreshed { get; set; }
    }
}
