/*
 * Extends a queue statistic cell with graph type, time frame, sample rate and point-mark settings.
 */
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class GraphCell : QueueStatisticCell
    {
        public GraphType GraphType { get; set; }
        public double TimeFrame { get; set; }
        public double SampleRate { get; set; }
        public bool PointMarks { get; set; }
    }
}
