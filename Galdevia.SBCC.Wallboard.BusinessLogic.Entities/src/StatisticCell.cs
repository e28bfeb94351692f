/*
 * Describes one statistic placed at a grid row and column, keyed by statistic, view and call
 * scope. Every constructor starts from a non-null AlarmThresholds whose levels are -1. Equality
 * and hashing use only the three key fields.
 */
using System;
using System.Collections.Generic;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    public class StatisticCell
    {
        #region Fields

        /// <summary>
        /// The constructor stores this as both Warning and Critical, so code that reads thresholds
        /// sees -1 until a level is assigned.
        /// </summary>
        private const int invalidAlarmValue = -1;

        #endregion

        #region Public Members

        public int Row { get; set; }
        public int Column { get; set; }
        public int StatisticId { get; set; }
        public string StatisticTitle { get; set; }
        public CallScope CallScope { get; set; }
        public int ViewId { get; set; }
        public bool Highlighted { get; set; }

        public ColourScheme ColourScheme { get; set; }
        public AlarmThresholds AlarmThresholds { get; set; }

        public FontStyle ManualFontSize { get; set; }

        public StatisticCell()
        {
            StatisticTitle = string.Empty;
            CallScope = CallScope.None;
            
            // Defaults give a zero-valued AlarmBehaviour and an empty StateThresholds list, so
            // callers can add states without a null check.
            AlarmThresholds = new AlarmThresholds();
            AlarmThresholds.Type = default(AlarmBehaviour);
            AlarmThresholds.Critical = invalidAlarmValue;
            AlarmThresholds.Warning = invalidAlarmValue;
            AlarmThresholds.StateThresholds = new List<StateAlarmThreshold>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the default title, scope and thresholds are
        /// set before row and column.
        /// </summary>
        public StatisticCell(int row, int column)
            : this()
        {
            Row = row;
            Column = column;
        }

        public override int GetHashCode()
        {
            // Uses the same fields as Equals, so StatisticId 12 and ViewId 3 give "12:3:" plus the
            // CallScope name. Row, Column and display settings do not affect the hash.
            string hashString = string.Concat(StatisticId.ToString(),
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
                StatisticCell comparisonObj = obj as StatisticCell;
                if (comparisonObj != null &&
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
