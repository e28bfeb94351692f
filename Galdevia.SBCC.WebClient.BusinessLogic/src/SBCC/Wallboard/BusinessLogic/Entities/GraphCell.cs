namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Queue statistic drawn as a graph. Equality and hashing come from QueueStatisticCell, so
    /// graph settings play no part in them.
    /// </summary>
    public class GraphCell : QueueStatisticCell
    {
        /// <summary>
        /// Gets or sets the type of the graph.
        /// </summary>
        /// <value>The type of the graph.</value>
        public GraphType GraphType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the time frame.
        /// </summary>
        /// <value>The time frame.</value>
        public double TimeFrame
        {
            // Length of the period the graph covers.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the sample rate.
        /// </summary>
        /// <value>The sample rate.</value>
        public double SampleRate
        {
            // How often the graph takes a sample; it is read together with TimeFrame.
            get;
            set;
        }

        /// <summary>
        /// Whether the graph marks each sample point.
        /// </summary>
        public bool PointMarks
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphCell"/> class.
        /// </summary>
        public GraphCell()
        {
        }
    }
}
