namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Dashboard pane plotting one statistic of one queue over time (PaneType.SinglePlot,
    /// ~/Supervisor/Dashboard/SinglePlot.ascx): the MultiPlot chart, with a single queue to choose.
    /// </summary>
    public class SinglePlot : MultiPlot, IDashboardPane
    {
        public new QueueSelectionOptions SupportedQueueSelectionOption
        {
            get { return QueueSelectionOptions.Single; }
        }
    }
}
