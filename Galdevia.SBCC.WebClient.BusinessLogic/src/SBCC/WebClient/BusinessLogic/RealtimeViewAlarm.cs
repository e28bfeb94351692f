using System;
using System.Net;
using System.Text;
using RealtimeStats = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// Creates a displayable string for a alarm for use on the realtime view
    /// </summary>
    public class RealtimeViewAlarm
    {
        /// <summary>
        /// Hunt group collection
        /// </summary>
        private readonly HuntGroupCollection m_huntGroups;

        /// <summary>
        /// Agents collection
        /// </summary>
        private readonly AgentCollection m_agents;

        /// <summary>
        /// Statistics collection
        /// </summary>
        private readonly StatisticsCollection m_statistics;

        /// <summary>
        /// Agent activity collection
        /// </summary>
        private readonly ActivityCollection m_agentActivities;

        /// <summary>
        /// Hunt group states collection
        /// </summary>
        private readonly HuntGroupStateCollection m_huntGroupStates;

        /// <summary>
        /// Alarm status object, read only
        /// </summary>
        private readonly RealtimeAlarmsManager.RealtimeAlarm m_alarm;

        /// <summary>
        /// Trunk group
        /// </summary>
        private readonly TrunkGroup m_trunkGroup;

        /// <summary>
        /// Display link to target object in view?
        /// </summary>
        private readonly bool m_displayLink;

        /// <summary>
        /// View address URL for view targets
        /// </summary>
        private readonly Uri m_viewerUrl;

        /// <summary>
        /// Trunk related alarm
        /// </summary>
        private readonly bool m_trunkAlarm;

        /// <summary>
        /// Value formatter
        /// </summary>
        private readonly string m_valueFormatter;

        /// <summary>
        /// Value rounding
        /// </summary>
        private readonly int m_valueRounding;

        /// <summary>
        /// Built string
        /// </summary>
        private readonly StringBuilder m_builder;

        //
        // Constructor
        //
        /// <summary>
        /// Initializes a new instance of RealtimeViewAlarm class
        /// </summary>
        /// <param name="alarm">Alarm object</param>
        /// <param name="huntGroups">Hunt group collection</param>
        /// <param name="statistics">Statistics collection</param>
        /// <param name="states">Hunt group states collection</param>
        /// <param name="displayLink">Display link to target object in view?</param>
        /// <param name="viewerUrl">View address URL for view targets</param>
        /// <param name="valueFormatter">Value formatter</param>
        /// <param name="valueRounding">Value rounding</param>
        /// <param name="builder">String builder or null to return a string instead</param>
        public RealtimeViewAlarm(RealtimeAlarmsManager.RealtimeAlarm alarm,
                                 HuntGroupCollection huntGroups,
                                 StatisticsCollection statistics,
                                 HuntGroupStateCollection states,
                                 bool displayLink,
                                 Uri viewerUrl,
                                 string valueFormatter,
                                 int valueRounding,
                                 StringBuilder builder)
        {
            // Fields are stored before the builder check because ToString reads them to fill the
            // builder.
            m_alarm = alarm;
            m_huntGroups = huntGroups;
            m_statistics = statistics;
            m_huntGroupStates = states;
            m_displayLink = displayLink;
            m_viewerUrl = viewerUrl;
            m_valueFormatter = valueFormatter;
            m_valueRounding = valueRounding;
            m_builder = builder;

            // With a caller-supplied builder the text is appended right away, so the caller reads
            // it from the builder; a later ToString call would append the same text again.
            if (builder != null)
            {
                this.ToString();
            }
        }

        /// <summary>
        /// Initializes a new instance of RealtimeViewAlarm class
        /// </summary>
        /// <param name="alarm">Alarm object</param>
        /// <param name="agents">Agents collection</param>
        /// <param name="huntGroups">Hunt group collection</param>
        /// <param name="statistics">Statistics collection</param>
        /// <param name="activities">Agent activities collection</param>
        /// <param name="displayLink">Display link to target object in view?</param>
        /// <param name="viewerUrl">View address URL for view targets</param>
        /// <param name="valueFormatter">Value formatter</param>
        /// <param name="valueRounding">Value rounding</param>
        /// <param name="builder">String builder or null to return a string instead</param>
        public RealtimeViewAlarm(RealtimeAlarmsManager.RealtimeAlarm alarm,
                                 AgentCollection agents,
                                 HuntGroupCollection huntGroups,
                                 StatisticsCollection statistics,
                                 ActivityCollection activities,
                                 bool displayLink,
                                 Uri viewerUrl,
                                 string valueFormatter,
                                 int valueRounding,
                                 StringBuilder builder)
        {
            m_alarm = alarm;
            m_agents = agents;
            m_huntGroups = huntGroups;
            m_statistics = statistics;
            m_agentActivities = activities;
            m_displayLink = displayLink;
            m_viewerUrl = viewerUrl;
            m_valueFormatter = valueFormatter;
            m_valueRounding = valueRounding;
            m_builder = builder;

            if (builder != null)
            {
                this.ToString();
            }
        }

        /// <summary>
        /// Initializes a new instance of RealtimeViewAlarm class
        /// </summary>
        /// <param name="trunkGroup">Trunk group</param>
        /// <param name="builder">String builder or null to return a string instead</param>
        public RealtimeViewAlarm(TrunkGroup trunkGroup,
                                 StringBuilder builder)
        {
            // Only the trunk group name is kept; with no statistics the text follows the trunk
            // branch and shows an "out of service" line.
            m_trunkGroup = trunkGroup;
            m_displayLink = false;
            m_builder = builder;

            // Marks this as a trunk alarm so ToString takes the trunk wording instead of the
            // statistic wording.
            m_trunkAlarm = true;

            if (builder != null)
            {
                this.ToString();
            }
        }
        
         /// <summary>
        /// Initializes a new instance of RealtimeViewAlarm class
        /// </summary>
        /// <param name="builder">String builder or null to return a string instead</param>
        public RealtimeViewAlarm(StringBuilder builder)
        {
            // No entity is set, so ToString falls through to the trunk "all lines busy" line.
            m_displayLink = false;
            m_builder = builder;

            m_trunkAlarm = true;

            if (builder != null)
            {
                this.ToString();
            }
        }

        //
        // Methods
        //

        /// <summary>
        /// Creates a source title object as a formatted string
        /// </summary>
        /// <returns>Formatted string if the builder argument was not set in the contructor otherwise null, builder will contain the formatted string contents in this case</returns>
        public override string ToString()
        {
            // Either appends to the caller's builder or to a private one whose text is returned.
            StringBuilder outputText;
            if (m_builder != null) outputText = m_builder;
            else outputText = new StringBuilder();

            try
            {
                string entityName = null;
                string parentName = null;
                // -2 means "no link target"; it stays -2 for trunk alarms and for any entity not
                // found, which suppresses the link below.
                int entityId = -2 /* Invalid hint for UI */;

                // Agents are checked first: the agent constructor also passes hunt groups, so
                // testing hunt groups first would treat agent alarms as queue alarms.
                if (m_agents != null)
                {
                    // Agent stat
                    CSR entity = m_agents.Find(m_alarm.StatisticResult.TargetId);
                    if (entity != null)
                    {
                        entityName = entity.Username;
                        // For agent alarms the link target is the parent hunt group, not the
                        // agent, because the link opens a hunt group in the view.
                        entityId = m_alarm.StatisticResult.ParentId;
                        if (m_huntGroups != null)
                        {
                            HuntGroup parent = m_huntGroups.Find(m_alarm.StatisticResult.ParentId);
                            if (parent != null)
                            {
                                parentName = parent.Name;
                            }
                        }
                    }
                }
                else if (m_huntGroups != null)
                {
                    // Queue stat
                    HuntGroup entity = m_huntGroups.Find(m_alarm.StatisticResult.TargetId);
                    if (entity != null)
                    {
                        entityName = entity.Name;
                        entityId = m_alarm.StatisticResult.TargetId;
                    }
                }
                else if (m_trunkGroup != null)
                {
                    entityName = m_trunkGroup.Name;
                }

                // With no entity name nothing is appended for queue or agent alarms, so an unknown
                // target gives empty text rather than an error.
                if (!string.IsNullOrEmpty(entityName))
                {
                    // Trunk alarms have neither statistics nor alarm set and drop to the trunk
                    // branch below.
                    if (m_statistics != null && m_alarm != null)
                    {
                        StatLookup statistic = m_statistics.Find(m_alarm.StatisticResult.StatID);

                        if (statistic != null)
                        {
                            // Formatted alarm source
                            outputText.Append(m_alarm.StatusResult.timeEnteredStatus.ToShortTimeString());
                            outputText.Append(" ");
                            // All three critical statuses share one label; the warning statuses
                            // (the low warning and the service's Warning) share the warning label.
                            if (m_alarm.StatusResult.currentStatus == RealtimeStats.AlarmStatus.CRITICAL_HIGH || m_alarm.StatusResult.currentStatus == RealtimeStats.AlarmStatus.CRITICAL_LOW || m_alarm.StatusResult.currentStatus == RealtimeStats.AlarmStatus.CRITICAL_NODELTA)
                            {
                                outputText.Append("<span class='statistic_criticalalarm'>");
                                outputText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_CRITICAL"));
                                outputText.Append("</span>");
                            }
                            else if (m_alarm.StatusResult.currentStatus == RealtimeStats.AlarmStatus.WARNING_LOW || m_alarm.StatusResult.currentStatus == RealtimeStats.AlarmStatus.Warning)
                            {
                                outputText.Append("<span class='statistic_warningalarm'>");
                                outputText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_WARNING"));
                                outputText.Append("</span>");
                            }
                            outputText.Append(" ");
                            if (!string.IsNullOrEmpty(parentName))
                            {
                                // Names come from configuration data and are HTML-encoded because
                                // the text is rendered as markup.
                                outputText.Append(WebUtility.HtmlEncode(parentName));
                                outputText.Append(" ");
                            }
                            // The link is only built when an entity id was resolved, so a missing
                            // target is shown as plain text.
                            if (m_displayLink && -2 != entityId)
                            {
                                // The query string carries the view index and hunt group id the
                                // viewer page needs to open the same view on that group.
                                string viewerUrl = m_viewerUrl.ToString() + "?viewIndex=" + m_alarm.ViewIndex.ToString();
                                viewerUrl += "&huntGroupId=" + entityId.ToString();
                                outputText.Append("<a class=\"link_text3\" href=\"" + viewerUrl + "\">" + WebUtility.HtmlEncode(entityName) + "</a> ");
                            }
                            else
                            {
                                outputText.Append(WebUtility.HtmlEncode(entityName));
                            }
                            outputText.Append(" ");

                            // A preformatted value from the alarm replaces all rounding and
                            // formatting below, including the timespan layout.
                            if (!string.IsNullOrEmpty(m_alarm.FormattedCurrentValue))
                            {
                                // Override the normal formatting for the value
                                outputText.Append(m_alarm.FormattedCurrentValue);
                            }
                            else
                            {
                                // Round to specified DP
                                float statValue = (float)System.Math.Round(m_alarm.StatisticResult.StatValue, m_valueRounding, MidpointRounding.ToEven);

                                // Timespan - hh:mm:ss, strip all decimal places for timespans
                                if (statistic.IsTimespan)
                                {
                                    // Timespans always round to whole seconds, ignoring the
                                    // configured rounding; midpoints go to even, so 2.5 becomes 2.
                                    statValue = (float)System.Math.Round(m_alarm.StatisticResult.StatValue, 0, MidpointRounding.ToEven);

                                    string timeSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                                    TimeSpan time = TimeSpan.FromSeconds(statValue);
                                    // TotalHours is used so durations over a day keep counting
                                    // hours: 90000 seconds gives "25:00:00", and 3725 seconds
                                    // gives "01:02:05".
                                    outputText.Append(String.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)time.TotalHours, timeSeparator, time.Minutes, timeSeparator, time.Seconds));
                                }
                                else if (statistic.IsFloatingPoint)
                                {
                                    outputText.Append(statValue.ToString(m_valueFormatter));
                                }
                                else
                                {
                                    // Whole-number statistics show no decimals, whatever the
                                    // configured formatter.
                                    outputText.Append(statValue.ToString("F0"));
                                }
                            }
                            // The percent sign is added after either value path, including a
                            // preformatted value.
                            if (statistic.IsPercentage)
                            {
                                outputText.Append("%");
                            }
                            outputText.Append(" ");
                            // Statistic names may contain line breaks for grid headings; they are
                            // flattened to spaces for a single-line alarm.
                            outputText.Append(statistic.StatName.Replace("<br/>", " "));

                            // Agent state text is added only when both the statistic and the
                            // status carry agent state.
                            if (m_alarm.StatisticResult.agState != null && m_alarm.StatusResult.agentTimeInState != null)
                            {
                                // Attempt to find agent state (activity)
                                Activity activity = m_agentActivities.Find(m_alarm.StatisticResult.agState.ActivityId);
                                if (activity != null)
                                {
                                    outputText.Append(" ");
                                    outputText.Append(WebUtility.HtmlEncode(activity.ActivityName));

                                    // The forced availability reason is shown only for agents
                                    // available on another skillset, and only when that marker
                                    // exists and has a value.
                                    if (m_alarm.StatusResult.agentTimeInState.agentState == Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.AgentStateDatabaseEnum.AVAILABLE_ON_OTHER_SKILLSET
                                        && m_alarm.StatisticResult.MarkerInfo != null
                                        && m_alarm.StatisticResult.MarkerInfo.ContainsKey(Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.MarkerInfoType.FORCED_AVAILABILITY_REASON)
                                        && m_alarm.StatisticResult.MarkerInfo[Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.MarkerInfoType.FORCED_AVAILABILITY_REASON].MarkerValue != null)
                                    {
                                        outputText.Append(" (");
                                        outputText.Append(WebUtility.HtmlEncode(m_alarm.StatisticResult.MarkerInfo[Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.MarkerInfoType.FORCED_AVAILABILITY_REASON].MarkerValue.ToString()));
                                        outputText.Append(")");
                                    }
                                }
                                else
                                {
                                    // A missing activity is logged as a warning and the alarm is
                                    // still shown without the state text.
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Activity was not found in collection for realtime agent state statistics");
                                }
                            }
                            else if (m_alarm.StatisticResult.hgState != null)
                            {
                                // Attempt to find queue state
                                HuntGroupState state = m_huntGroupStates.Find(m_alarm.StatisticResult.hgState.ActivityId);
                                if (state != null)
                                {
                                    outputText.Append(" ");
                                    outputText.Append(WebUtility.HtmlEncode(state.StateName));
                                }
                                else
                                {
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "State was not found in collection for realtime queue state statistics");
                                }
                            }
                        }
                        else
                        {
                            // An alarm whose statistic id is not in the statistics collection is
                            // treated as an error and rethrown after logging.
                            throw new ApplicationException("Invalid statistic Id");
                        }
                    }
                    else if (m_trunkAlarm)
                    {
                        // Trunk alarms have no entered-status time, so the current time is used.
                        outputText.Append(System.DateTime.Now.ToShortTimeString());
                        outputText.Append(" ");
                        outputText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_CRITICAL"));
                        outputText.Append(" ");
                        outputText.Append(WebUtility.HtmlEncode(entityName));
                        outputText.Append(" ");
                        outputText.Append(LocalizationHelper.GetStringResource("OUT_OF_SERVICE"));
                    }
                }
                else if (m_trunkAlarm)
                {
                    // This line is reached only when no trunk group name exists, and reports all
                    // lines busy.
                    outputText.Append(System.DateTime.Now.ToShortTimeString());
                    outputText.Append(" ");
                    outputText.Append(LocalizationHelper.GetStringResource("ALARM_TYPE_CRITICAL"));
                    outputText.Append(" ");
                    outputText.Append(LocalizationHelper.GetStringResource("ALL_LINES_BUSY"));
                }

            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                // The error is logged here and then rethrown, so callers still see the failure.
                throw;
            }

            // Null signals that the text went into the caller's builder.
            return (m_builder != null ? null : outputText.ToString());
        }
    }
}
