/*
 * Maps a statistic value to an alarm level using the cell's thresholds. Ascending thresholds fire
 * as the value rises, descending ones fire as it falls, and state thresholds use a limit chosen by
 * the queue's state that can only raise Critical; any other behaviour type stays Normal.
 */
using System;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class Alarm
    {
        public const int InvalidAlarmValue = -1;

        public static AlarmStatus GetStatus(StatisticCell cell, float value, int queueStateID)
        {
            if (cell == null)
            {
                throw new ArgumentNullException("cell", "Statistic cell must be non-null");
            }

            AlarmStatus ret = AlarmStatus.Normal;

            switch (cell.AlarmThresholds.Type)
            {
                // Critical is checked first, so a value past both limits reports the stronger
                // level, and both limits are inclusive: with Warning 80 and Critical 95, value 90
                // gives Warning and 95 gives Critical.
                case AlarmBehaviour.Asc:
                    if (value >= cell.AlarmThresholds.Critical)
                    {
                        ret = AlarmStatus.Critical;
                    }
                    else if (value >= cell.AlarmThresholds.Warning)
                    {
                        ret = AlarmStatus.Warning;
                    }
                    break;
                // Mirror of the ascending case, for statistics where a low value is bad: with
                // Warning 20 and Critical 5, value 5 gives Critical and 12 gives Warning.
                case AlarmBehaviour.Desc:
                    if (value <= cell.AlarmThresholds.Critical)
                    {
                        ret = AlarmStatus.Critical;
                    }
                    else if (value <= cell.AlarmThresholds.Warning)
                    {
                        ret = AlarmStatus.Warning;
                    }
                    break;
                case AlarmBehaviour.State:
                    // queueStateID is 1-based, so state 1 reads StateThresholds[0]. A state past
                    // the end of the list leaves the level Normal, a threshold of -1 turns the
                    // check off for that state, and this branch has no Warning level.
                    if (queueStateID > 0)
                    {
                        if (cell.AlarmThresholds.StateThresholds.Count >= queueStateID)
                        {
                            if ((-1 != cell.AlarmThresholds.StateThresholds[queueStateID - 1].Threshold) &&
                                (value >= cell.AlarmThresholds.StateThresholds[queueStateID - 1].Threshold))
                            {
                                ret = AlarmStatus.Critical;
                            }
                        }
                    }
                    else
                    {
                        // Only the State behaviour needs a queue state, so a non-positive ID fails
                        // only on this branch.
                        throw (new WallboardException("Invalid queue state for alarm"));
                    }
                    break;
                default:
                    break;
            }

            return ret;
        }
    }
}
