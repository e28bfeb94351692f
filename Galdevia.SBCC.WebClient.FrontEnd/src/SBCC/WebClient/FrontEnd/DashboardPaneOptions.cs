using System;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    // The option enums of IDashboardPane. The panes name the same choice in several ways (e.g. SINGLEQUEUE in the
    // header, Single in the dashboards); those names are aliases of one value so every caller's test holds.

    /// <summary>How many queues (hunt groups) a pane lets the supervisor pick.</summary>
    public enum QueueSelectionOptions
    {
        None = 0,
        Single = 1,
        SINGLEQUEUE = Single,
        OneHuntGroup = Single,
        MultipleSelection = 2,
        MULTIPLEQUEUES = MultipleSelection,
        MultiQueue = MultipleSelection,
        SelectInGroupsOrIndividually = MultipleSelection,
        SingleQueueMultiSelect = MultipleSelection,
        QueueCountDefined = 3
    }

    /// <summary>How many statistics a pane lets the supervisor pick.</summary>
    public enum StatisticSelectionOptions
    {
        None = 0,
        NONE = None,
        NoStatistic = None,
        Single = 1,
        SINGLESELECTION = Single,
        SingleStat = Single,
        SingleStatistic = Single,
        Multiple = 2,
        MULTISELECTION = Multiple,
        MultipleSingleQueue = Multiple,
        MandatoryMultiple = 3,
        MultipleSingleStatistic = 4,
        TwoStatistics = 5,
        StatisticCountDefined = 6
    }

    /// <summary>Which kinds of statistic a pane shows.</summary>
    [Flags]
    public enum StatisticTypeOptions
    {
        None = 0,
        NoTypes = None,
        NoStatisticTypes = None,
        Integer = 1,
        Double = 2,
        Queue = 4,
        QueueStatistics = Queue,
        CallStats = Queue,
        Real = Queue,
        AgentState = 8,
        AgentStatistics = 16,
        System = 32,
        AgentSystemStatistics = AgentStatistics | System,
        Alarm = 64,
        AgentSystemAlarmStatistics = AgentSystemStatistics | Alarm,
        CurrentOnly = 128
    }

    /// <summary>Which queues a new pane starts with.</summary>
    public enum QueueDefaultOptions
    {
        None = 0,
        NoQueue = None,
        Supervisor = 1,
        Distinct = Supervisor,
        ThreeHuntGroups = Supervisor,
        SelectFirst = 2,
        Singleton = SelectFirst,
        AllQueues = 3
    }

    /// <summary>Real-time statistic ids (the engine's StatID, 069) that panes start with.</summary>
    public enum RtsStatistics
    {
        CurrentCallsWaiting = 13
    }
}
