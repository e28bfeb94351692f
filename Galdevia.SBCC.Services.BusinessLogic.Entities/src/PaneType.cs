namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Pane Type functions.
    /// </summary>
    public enum PaneType
    {
        /// <summary>
        /// Alarm Cube.
        /// </summary>
        AlarmsCube = 1,
        /// <summary>
        /// Statistics Cube.
        /// </summary>
        StatisticsCube = 2,
        /// <summary>
        /// Statistics Table.
        /// </summary>
        StatisticsTable = 3,
        /// <summary>
        /// Pie Chart.
        /// </summary>
        PieChart = 4,
        /// <summary>
        /// Multi-Chart.
        /// </summary>
        MultiChart = 5,
        /// <summary>
        /// Single-Chart.
        /// </summary>
        SingleChart = 6,
        /// <summary>
        /// Scatter Plot.
        /// </summary>
        ScatterPlot = 7,
        /// <summary>
        /// Single Pie.
        /// </summary>
        SinglePie = 8,
        /// <summary>
        /// Ticker.
        /// </summary>
        Ticker = 9
    };
}
