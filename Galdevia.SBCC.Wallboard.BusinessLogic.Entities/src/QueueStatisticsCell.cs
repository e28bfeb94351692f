/*
 * Groups several statistic cells under one queue with a shared title, font, colour scheme and grid
 * span. The converting constructor turns a single queue statistic cell into a group of one by
 * copying its statistic fields into a new StatisticCell.
 */
using System.Collections.Generic;
namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public sealed class QueueStatisticsCell
    {
        #region Public Properties
        public int QueueId { get; set; }
        public string QueueTitle { get; set; }
        public List<StatisticCell> StatisticCells { get; set; }

        public FontStyle ManualFontSize { get; set; }

        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }

        public ColourScheme ColourScheme { get; set; }
        #endregion
        #region Constructors

        public QueueStatisticsCell()
        {
            // Spans default to one grid cell; StatisticCells stays null here until the caller
            // assigns a list.
            RowSpan = 1;
            ColumnSpan = 1;
            QueueTitle = string.Empty;
        }

        public QueueStatisticsCell(QueueStatisticCell queueStatisticCell)
        { 
            RowSpan = 1;
            ColumnSpan = 1;
            QueueId = queueStatisticCell.QueueId;
            QueueTitle = queueStatisticCell.QueueTitle;
            // A fresh StatisticCell is built, but its ColourScheme, AlarmThresholds and
            // ManualFontSize are shared references with the source. The group's own ColourScheme
            // and ManualFontSize stay null.
            var statisticCell = new StatisticCell();
            statisticCell.StatisticId = queueStatisticCell.StatisticId;
            statisticCell.StatisticTitle = queueStatisticCell.StatisticTitle;
            statisticCell.ViewId = queueStatisticCell.ViewId;
            statisticCell.CallScope = queueStatisticCell.CallScope;
            statisticCell.Highlighted = queueStatisticCell.Highlighted;
            statisticCell.AlarmThresholds = queueStatisticCell.AlarmThresholds;
            statisticCell.ManualFontSize = queueStatisticCell.ManualFontSize;
            statisticCell.ColourScheme = queueStatisticCell.ColourScheme;

            StatisticCells = new List<StatisticCell>();
            StatisticCells.Add(statisticCell);
        }

        #endregion
    }
}
