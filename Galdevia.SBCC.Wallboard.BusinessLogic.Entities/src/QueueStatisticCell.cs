/*
 * Identifies one statistic for a queue, or for an agent within a queue, by adding queue and agent
 * ids to a statistic cell. Instances come from a configured cell, a copy, or a real-time
 * StatResult. Equality and hashing use QueueId, AgentId, StatisticId, ViewId and CallScope, so
 * titles, colours and thresholds do not count.
 */
using System;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class QueueStatisticCell : StatisticCell
    {
        #region Public Members

        public int QueueId { get; set; }
        public string QueueTitle { get; set; }
        public int AgentId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Makes a shallow copy: ColourScheme, AlarmThresholds and ManualFontSize become shared
        /// references with the source. They replace the fresh default thresholds the base
        /// constructor built. Row and Column are not copied and stay 0.
        /// </summary>
        public QueueStatisticCell(StatisticCell cell, int queueId, string queueTitle, int agentId)
        {
            if (cell == null)
                throw new ArgumentNullException("cell", "Statistic cell was null");

            QueueId = queueId;
            QueueTitle = queueTitle;
            AgentId = agentId;
            StatisticId = cell.StatisticId;
            StatisticTitle = cell.StatisticTitle;
            ViewId = cell.ViewId;
            CallScope = cell.CallScope;
            Highlighted = cell.Highlighted;
            ColourScheme = cell.ColourScheme;
            AlarmThresholds = cell.AlarmThresholds;
            ManualFontSize = cell.ManualFontSize;
        }

        public QueueStatisticCell(QueueStatisticCell cell)
            : this(cell as StatisticCell, cell.QueueId, cell.QueueTitle, cell.AgentId)
        {
        }

        /// <summary>
        /// Maps the service CallType to a CallScope and throws a plain Exception for any unmapped
        /// value. The base constructor has already set an empty title and default thresholds, and
        /// these stay in place.
        /// </summary>
        public QueueStatisticCell(StatResult result, int correctViewId)
        { 
            if (result == null)
                throw new ArgumentNullException("result", "Statistic result was null");

            switch (result.CallType)
            {
                case CallStatType.none:
                    CallScope = CallScope.None;
                    break;

                case CallStatType.internalcalls:
                    CallScope = CallScope.Internal;
                    break;

                case CallStatType.externalcalls:
                    CallScope = CallScope.External;
                    break;

                case CallStatType.both:
                    CallScope = CallScope.Both;
                    break;

                default:
                    throw new Exception("Invalid call type");
            }

            // In a queue-group result the parent is the queue and the target is the agent. For
            // example, parentId 7 and targetId 42 give QueueId 7 and AgentId 42. Otherwise
            // targetId 7 gives QueueId 7 and AgentId 0.
            if (result.StatGroupId == StatGroup.queuegroup)
            {
                QueueId = result.parentId;
                AgentId = result.targetId;
            }
            else
            {
                QueueId = result.targetId;
                AgentId = 0;
            }

            StatisticId = result.statid;
            ViewId = correctViewId;
            QueueTitle = string.Empty;
        }

        public QueueStatisticCell()
        {
            QueueTitle = string.Empty;
        }

        #endregion

        #region Public Hashing

        public override int GetHashCode()
        {
            // Builds text from the same five ids that Equals compares, so equal cells hash alike.
            // QueueId 5, AgentId 0, StatisticId 12 and ViewId 3 give "5:0:12:3:" followed by the
            // CallScope name.
            string hashString = string.Concat(QueueId.ToString(),
                                              ":",
                                              AgentId.ToString(),
                                              ":",
                                              StatisticId.ToString(),
                                              ":",
                                              ViewId.ToString(),
                                              ":",
                                              CallScope.ToString());
            return hashString.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            bool isEqual = false;

            if (obj != null)
            {
                // The as-cast also accepts subclasses such as TableCell and RankedAgentsCell, so a
                // subclass with the same five ids counts as equal.
                QueueStatisticCell comparisonObj = obj as QueueStatisticCell;
                if (comparisonObj != null &&
                    comparisonObj.QueueId == QueueId &&
                    comparisonObj.AgentId == AgentId &&
                    comparisonObj.StatisticId == StatisticId &&
                    comparisonObj.ViewId == ViewId &&
                    comparisonObj.CallScope == CallScope)
                {
                    isEqual = true;
                }
            }

            return isEqual;
        }

        #endregion
    }
}
