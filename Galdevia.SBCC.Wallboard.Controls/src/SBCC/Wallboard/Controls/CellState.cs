namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// Where a cell control is in its life: Empty (nothing dropped yet), Assigned (its statistic is set), Dialog (its
    /// settings window is open), Waiting (for a queue/agent to be dropped), Attached/Ready (its data source is set up),
    /// Running (updating), Error (it can't show its data).
    /// </summary>
    public enum CellState
    {
        Empty,
        Assigned,
        Dialog,
        Waiting,
        Attached,
        Ready,
        Running,
        Error
    }
}
