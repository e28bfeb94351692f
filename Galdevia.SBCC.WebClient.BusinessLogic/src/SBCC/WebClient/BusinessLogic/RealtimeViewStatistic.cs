/*
 * Turns a drop position on a realtime statistics grid into a column index, and renders one
 * statistic result as a line of text. The static constructor reads the column limit from app
 * settings once. Create uses that limit when adding a statistic, while Reorder does not. Both turn
 * the drop offset past the heading column into a fraction of the data area and pass it to
 * RealtimeViewOrdering.GetInsertIndex. Special outcomes come back as the negative index constants,
 * so callers must check for them before using the result as a position. Render is separate and
 * only reads the collections passed to it.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using HuntGroupState = Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroupState;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// This code is a copy of RealtimeView and RealtimeViewOrdering from Windows Library factored to
    /// remove references to certain controls so that they are usable from WebClient.
    /// </summary>
    public static class RealtimeViewStatistic
    {
        /// <summary>
        /// In agent statistics view itStatIndexemToInsert = iItemToReorder = -1 is returned when a state is already included
        /// </summary>
        public const int AlreadyExistsIndex = -1;

        /// <summary>
        /// In agent statistics view itStatIndexemToInsert = iItemToReorder = -2 is returned when exceeded maximum agent states in view
        /// </summary>
        public const int ExceededMaximumIndex = -2;

        /// <summary>
        /// In agent statistics view itStatIndexemToInsert = iItemToReorder = -3 is returned when state to reorder would not be reordered in view
        /// </summary>
        public const int NoReorderingIndex = -3;

        public const string QueuesColumnName = "Queues";
        public const string AgentColumnName = "Agents";
        private const int m_defaultMaximumStatisticsInView = 30;
        private const int m_totalHuntGroupId = 0; // 0 is the id of the equivalent 'total' hunt group

        /// <summary>
        /// Set only in the static constructor; defaults to 30 unless the app setting is present.
        /// </summary>
        private static readonly int m_maximumStatisticsInView;

        static RealtimeViewStatistic()
        {
            m_maximumStatisticsInView = m_defaultMaximumStatisticsInView;
            try
            {
                // A missing key keeps the default, but a present value that int.Parse rejects is
                // logged and rethrown. Because this runs in a static constructor, the class then
                // fails type initialization on every later use.
                if (ConfigurationManager.AppSettings["StatisticsViewerMaximumStatistics"] != null)
                {
                    m_maximumStatisticsInView = int.Parse(ConfigurationManager.AppSettings["StatisticsViewerMaximumStatistics"]);
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Read-only view of the configured limit; Create compares the current column count against
        /// it.
        /// </summary>
        public static int MaximumStatisticsInView
        {
            get
            {
                return m_maximumStatisticsInView;
            }
        }

        /// <summary>
        /// Returns ExceededMaximumIndex when the view is full, AlreadyExistsIndex when statisticId
        /// is already in the collection, and otherwise a column index of zero or more. Only the
        /// fractional drop position depends on the width arguments.
        /// </summary>
        public static int Create(int statisticId, StatisticsCollection statistics, float gridWidth, float gridLeft, float droppedWidth, int headingWidth)
        {
            // Starting at AlreadyExistsIndex means the found-statistic branch needs no assignment
            // of its own.
            int insertitemIndex = AlreadyExistsIndex;

            try
            {
                if (statistics == null)
                {
                    throw new ArgumentNullException("statistics", "Statistics in view list must not be null");
                }

                // The check is strictly less than, so with the default limit of 30 a collection
                // holding 30 items gives ExceededMaximumIndex.
                if (statistics.Count < m_maximumStatisticsInView)
                {
                    StatLookup statistic = statistics.Find(statisticId);

                    if (statistic == null)
                    {
                        // A drop left of gridLeft or a grid of zero width cannot be mapped to a
                        // column, so the statistic goes first.
                        if (((droppedWidth - gridLeft) >= 0) && (gridWidth > 0))
                        {
                            // A drop that lands inside the heading column inserts before every
                            // data column.
                            if ((droppedWidth - gridLeft) < headingWidth)
                            {
                                insertitemIndex = 0;
                            }
                            else
                            {
                                // Shifts the origin past the heading so the fraction covers only
                                // the data columns. For example, with gridLeft 100, gridWidth 600,
                                // headingWidth 100 and droppedWidth 400, the origin becomes 200,
                                // the width 500 and the fraction (400 - 200) / 500 = 0.4.
                                gridLeft = gridLeft + headingWidth;
                                gridWidth = gridWidth - headingWidth;
                                // The fraction is not clamped here; a drop beyond the right edge
                                // gives a value above 1.
                                float droppedColumnIndex = ((droppedWidth - gridLeft) / gridWidth);
                                insertitemIndex = RealtimeViewOrdering.GetInsertIndex(statistics.Count, droppedColumnIndex);
                            }
                        }
                        else
                        {
                            insertitemIndex = 0;  // When the view is not visible.
                        }
                    }
                }
                else
                {
                    // Returned without looking up statisticId, so a full view reports this even
                    // for a statistic already present.
                    insertitemIndex = ExceededMaximumIndex;
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }

            return insertitemIndex;
        }

        /// <summary>
        /// Uses the same position-to-index mapping as Create but ignores the column limit. It
        /// returns NoReorderingIndex when the computed target equals the item's current index.
        /// </summary>
        public static int Reorder(int itemIndex, StatisticsCollection statistics, float gridWidth, float gridLeft, float droppedWidth, int headingWidth)
        {
            int insertItemIndex;

            try
            {
                if (statistics == null)
                {
                    throw new ArgumentNullException("statistics", "Statistics list must not be null");
                }

                // Rejects only indexes above Count; negative values are not checked here.
                if (itemIndex > statistics.Count)
                {
                    throw new ArgumentOutOfRangeException("itemIndex", "Item index must not be greater or equal to table column count");
                }

                // Same edge handling as in Create: a negative offset, a non-positive grid width,
                // or a drop inside the heading all map to index 0.
                if (((droppedWidth - gridLeft) >= 0) && (gridWidth > 0))
                {
                    if ((droppedWidth - gridLeft) < headingWidth)
                    {
                        insertItemIndex = 0;
                    }
                    else
                    {
                        gridLeft = gridLeft + headingWidth;
                        gridWidth = gridWidth - headingWidth;
                        float droppedColumnIndex = ((droppedWidth - gridLeft) / gridWidth);
                        insertItemIndex = RealtimeViewOrdering.GetInsertIndex(statistics.Count, droppedColumnIndex);
                    }
                }
                else
                {
                    insertItemIndex = 0;  // When the view is not visible.
                }

                // Dropping a column onto its own position is reported as no move rather than as an
                // index equal to itemIndex.
                if (itemIndex == insertItemIndex)
                {
                    insertItemIndex = NoReorderingIndex;
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }

            return insertItemIndex;
        }

        /// <summary>
        /// Builds one line of text: time, alarm marker, target name, value, optional percent sign,
        /// statistic name and, for states with a start time, the state name. Alarm markers are HTML
        /// spans and targetName is HTML-encoded, while names from the lookups are added without encoding.
        /// </summary>
        public static string Render(StatResult result, string targetName, StatLookup statistic, ActivityCollection agentActivities,
            HuntGroupStateCollection huntGroupStates, int valueRounding, string valueFormatter)
        {
            // All output goes into this builder, and it is returned only if no exception escapes.
            StringBuilder statisticText = new StringBuilder();

            try
            {
                // Both lookup collections are required even when the result has no state, because
                // the checks run before any branching.
                if (agentActivities == null)
                {
                    throw new ArgumentNullException("agentActivities", "Agent activities list must not be null");
                }

                if (huntGroupStates == null)
                {
                    throw new ArgumentNullException("huntGroupStates", "Hunt group states list must not be null");
                }

                // Each line starts with the current server time, so two renders of the same result
                // can differ.
                statisticText.Append(DateTime.Now.ToShortTimeString());
                statisticText.Append(" ");

                // the 'no result' case uses the value set from the statistic lookup
                if ((result.aList != null) && (result.aList.Count > 0))
                {
                    // Skips alarms tied to a state other than the one in this result. The first
                    // remaining alarm whose statistic group bit is set in statistic.AlarmGroup
                    // ends the loop. Agent rows use TargetId and hunt group rows use ParentId, and
                    // zero selects the total bit instead of the per-item bit. An alarm status
                    // other than critical, warning or ok still ends the loop without adding a
                    // marker.
                    foreach (AlarmStatusResult alarmStatusResult in result.aList)
                    {
                        // if agent or hunt group state we're only interested in that if it is the state we've been sent
                        if (alarmStatusResult.agentTimeInState != null)
                        {
                            // An agent state takes precedence; the hunt group state is compared
                            // only when there is no agent state.
                            if (result.agState != null)
                            {
                                if (result.agState.ActivityId != (short)alarmStatusResult.agentTimeInState.agentState)
                                {
                                    continue;
                                }
                            }
                            else if (result.hgState != null)
                            {
                                if (result.hgState.ActivityId != (short)alarmStatusResult.agentTimeInState.huntGroupState)
                                {
                                    continue;
                                }
                            }
                        }

                        // add the appropriate icon
                        if ((result.StatGroupId == StatGroup.Agent && result.TargetId != 0 && ((int)StatGroup.Agent & ((int)statistic.AlarmGroup))>0) ||
                             (result.StatGroupId == StatGroup.HuntGroup && result.ParentId != 0 && ((int)StatGroup.HuntGroup & ((int)statistic.AlarmGroup))>0) ||
                             (result.StatGroupId == StatGroup.Agent && result.TargetId == 0 && ((int)StatGroup.AgentTotal & ((int)statistic.AlarmGroup))>0) ||
                             (result.StatGroupId == StatGroup.HuntGroup && result.ParentId == 0 && ((int)StatGroup.HuntGroupTotal & ((int)statistic.AlarmGroup))>0))
                        {
                            // All three critical variants, including both overrides, share one
                            // marker.
                            if (alarmStatusResult.currentStatus == AlarmStatus.Critical ||
                                alarmStatusResult.currentStatus == AlarmStatus.OverrideCritical ||
                                alarmStatusResult.currentStatus == AlarmStatus.OverrideCriticalDownpath)
                            {
                                statisticText.Append("<span class='statistic_criticalalarm'>");
                                statisticText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_CRITICAL"));
                                statisticText.Append("</span>");
                            }
                            else if (alarmStatusResult.currentStatus == AlarmStatus.Warning)
                            {
                                statisticText.Append("<span class='statistic_warningalarm'>");
                                statisticText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_WARNING"));
                                statisticText.Append("</span>");
                            }
                            else if (alarmStatusResult.currentStatus == AlarmStatus.Ok)
                            {
                                statisticText.Append("<span class='statistic_okalarm'>");
                                statisticText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_OK"));
                                statisticText.Append("</span>");
                            }
                            break;
                        }
                    }
                }
                // Written even when no alarm marker was added, so the target name is always
                // preceded by a space.
                statisticText.Append(" ");

                statisticText.Append(System.Net.WebUtility.HtmlEncode(targetName));
                statisticText.Append(" ");

                // get the appropriate value
                if (result.agState != null || result.hgState != null)
                {
                    // When both states are set, only the agent state is used for the value.
                    if (result.agState != null)
                    {
                        // With a start time, the value is the time spent in the state. Hours come
                        // from TotalHours and are not wrapped at a day: 26 h 5 min 3 s prints as
                        // 26:05:03 when the separator is a colon.
                        if (DateTime.MinValue != result.agState.StartDate)
                        {
                            TimeSpan duration = DateTime.Now - result.agState.StartDate;
                            
                            string timeSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                            
                            statisticText.Append(
                                string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)duration.TotalHours, timeSeparator, duration.Minutes, timeSeparator, duration.Seconds));   
                        }
                        else
                        {
                            // No start time, so get the task name from the state
                            if (result.agState.ActivityId > 0)
                            {
                                // Without a start time, the state name takes the value position
                                // instead. The trailing state section below is then skipped, so
                                // the name appears only once.
                                Activity activity = agentActivities.Find(result.agState.ActivityId);

                                if (activity != null)
                                {
                                    statisticText.Append(activity.ActivityName);
                                }
                                else
                                {
                                    Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                                 "Activity was not found in collection for realtime state statistics");
                                }
                            }
                        }
                    }
                    else
                    {
                        if (DateTime.MinValue != result.hgState.StartDate)
                        {
                            TimeSpan duration = DateTime.Now - result.hgState.StartDate;
                            
                            string timeSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                            
                            statisticText.Append(
                                string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)duration.TotalHours, timeSeparator, duration.Minutes, timeSeparator, duration.Seconds));
                        }
                        else
                        {
                            // No start time, so get the task name from the state
                            if (result.hgState.ActivityId > 0)
                            {
                                HuntGroupState huntGroupState = huntGroupStates.Find(result.hgState.ActivityId);

                                if (huntGroupState != null)
                                {
                                    statisticText.Append(huntGroupState.StateName);
                                }
                                else
                                {
                                    Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                                 "Hunt group state was not found in collection for realtime state statistics");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Rounds with banker's rounding to valueRounding places. With valueRounding 1,
                    // 2.25 becomes 2.2, and 2.5 at zero places becomes 2.
                    float statValue = (float)Math.Round(result.StatValue, valueRounding, MidpointRounding.ToEven);
                    if (statistic.IsTimespan)
                    {
                        // Time-based statistics ignore valueRounding and use whole seconds. For
                        // example, 3725.4 becomes 3725, which prints as 01:02:05.
                        statValue = (float)Math.Round(result.StatValue, 0, MidpointRounding.ToEven);

                        string timeSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

                        TimeSpan duration = TimeSpan.FromSeconds(statValue);
                        statisticText.Append(
                            string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)duration.TotalHours, timeSeparator, duration.Minutes, timeSeparator, duration.Seconds));
                    }
                    else if (statistic.IsFloatingPoint)
                    {
                        // valueFormatter is applied to the value already rounded to valueRounding
                        // places.
                        statisticText.Append(statValue.ToString(valueFormatter));
                    }
                    else
                    {
                        // Integer statistics print with no decimals, after the valueRounding step
                        // above.
                        statisticText.Append(statValue.ToString("F0"));
                    }
                }
                // Applied after every value path, including state durations and state names.
                if (statistic.IsPercentage)
                {
                    statisticText.Append("%");
                }
                statisticText.Append(" ");
                // The lookup name can contain line breaks for the grid heading; they become spaces
                // here because this is a single line of text.
                statisticText.Append(statistic.StatName.Replace("<br/>", " "));

                // Check to see if we know anything about the state e.g in LoggedIn (WAITING) we need to know what this means
                if (result.agState != null || (result.hgState != null && DateTime.MinValue != result.hgState.StartDate))
                {
                    // Reached only for states that have a start time, where the value position
                    // showed a duration. The state name is appended here, after the statistic
                    // name.
                    if (result.agState != null)
                    {
                        if (DateTime.MinValue != result.agState.StartDate)
                        {
                            Activity activity = agentActivities.Find(result.agState.ActivityId);
                            if (activity != null)
                            {
                                statisticText.Append(" ");
                                statisticText.Append(activity.ActivityName);
                                // Hold details are added only when the mapped state is hold and
                                // the result carries a non-null hold marker value.
                                if (RealtimeViewHuntGroupAgent.MapAgentState(result.agState.ActivityId) == AgentStateDatabaseEnum.AGENT_STATE_HOLD
                                    && result.MarkerInfo != null && result.MarkerInfo.ContainsKey(MarkerInfoType.HoldInfo) &&
                                    result.MarkerInfo[MarkerInfoType.HoldInfo].MarkerValue != null)
                                {
                                    statisticText.Append(" (");
                                    statisticText.Append(result.MarkerInfo[MarkerInfoType.HoldInfo].MarkerValue.ToString());
                                    statisticText.Append(")");
                                }
                            }
                            else
                            {
                                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                             "Activity was not found in collection for realtime agent state statistics");
                            }
                        }
                    }
                    else
                    {
                        // Hunt Group
                        if (DateTime.MinValue != result.hgState.StartDate)
                        {
                            // A hunt group state missing from the lookup only logs a warning, so
                            // the line simply ends after the statistic name.
                            HuntGroupState huntGroupState = huntGroupStates.Find(result.hgState.ActivityId);
                            if (huntGroupState != null)
                            {
                                statisticText.Append(" ");
                                statisticText.Append(huntGroupState.StateName);
                            }
                            else
                            {
                                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Warning,
                                                                             "Hunt group state was not found in collection for realtime state statistics");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Diagnostics.LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }

            return statisticText.ToString();
        }
    }
}
