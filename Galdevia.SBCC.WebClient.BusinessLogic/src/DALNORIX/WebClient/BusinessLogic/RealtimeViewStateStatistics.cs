    /*
     * Builds the text shown for an agent's or hunt group's current state in a realtime view. It
     * shows either the time since the state began or, when no start time is set, the name of the
     * current activity or hunt group state. The constructor used decides which source ToString
     * reads, and ToString does all the work. ToString also sets the values behind IncludesTimespan
     * and SecondsInState, so those read false and 0 until ToString has run on a state with a start
     * time.
     */
    using System;
using System.Globalization;
using System.Text;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class RealtimeViewStateStatistics
    {
        private readonly AgentState m_agentState;
        private readonly ActivityCollection m_agentActivities;
        private readonly HuntGroupState m_huntGroupState;
        private readonly HuntGroupStateCollection m_huntGroupStates;
        
        /// <summary>
        /// Set only by ToString, and only on the elapsed-time branches; nothing resets them.
        /// </summary>
        private bool m_includesTimespan; 
        private int m_timeSpanSecs;

        /// <summary>
        /// Agent form; agentActivities is used only when the state has no start date, to look up
        /// the activity name.
        /// </summary>
        public RealtimeViewStateStatistics(AgentState agentState, ActivityCollection agentActivities)
        {
            m_agentState = agentState;
            m_agentActivities = agentActivities;
        }

        /// <summary>
        /// Hunt-group form; huntGroupStates is used only when the state has no start date, to look
        /// up the state name.
        /// </summary>
        public RealtimeViewStateStatistics(HuntGroupState huntGroupState, HuntGroupStateCollection huntGroupStates)
        {
            m_huntGroupState = huntGroupState;
            m_huntGroupStates = huntGroupStates;
        }

        public bool IncludesTimespan
        {
            get { return m_includesTimespan; }
        }

        public int SecondsInState
        {
            get { return m_timeSpanSecs; }
        }
        
        /// <summary>
        /// Each call measures from DateTime.Now, so the text and SecondsInState change from one
        /// call to the next.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();

            try
            {
                if (m_agentState != null)
                {
                    // DateTime.MinValue marks a state with no start time. The activity name is
                    // shown only if ActivityId is positive and a collection was given; otherwise
                    // the result is an empty string.
                    if (DateTime.MinValue != m_agentState.StartDate)
                    {
                        TimeSpan state = DateTime.Now - m_agentState.StartDate;
                        String timeSpanSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

                        // Hours come from TotalHours and are not wrapped into days: 26 h 5 min 9.7
                        // s shows as 26:05:09 with a colon separator. Seconds are truncated here,
                        // while SecondsInState is rounded, giving 93910 for the same span.
                        sb.Append(String.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)state.TotalHours, timeSpanSeparator, state.Minutes, timeSpanSeparator, state.Seconds));
                        m_includesTimespan = true;
                        // ToEven rounds exact halves to the even number, so 10.5 s gives 10 and
                        // 11.5 s gives 12.
                        m_timeSpanSecs = (int)Math.Round(state.TotalSeconds, 0, MidpointRounding.ToEven);
                    }
                    else if ((m_agentState.ActivityId > 0) && (m_agentActivities != null))
                    {
                        Galdevia.SBCC.WebClient.ServiceAgents.managementService.Activity activity = m_agentActivities.Find(m_agentState.ActivityId);
                        if (null != activity)
                        {
                            sb.Append(activity.ActivityName);
                        }
                        else
                        {
                            // A missing activity is logged as a warning instead of thrown, and the
                            // result stays empty.
                            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Activity was not found in collection for realtime state statistics");
                        }
                    }
                }
                else if (m_huntGroupState != null)
                {
                    if (DateTime.MinValue != m_huntGroupState.StartDate)
                    {
                        TimeSpan state = DateTime.Now - m_huntGroupState.StartDate;
                        String timeSpanSeparator = System.Globalization.CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;

                        sb.Append(String.Format("{0:D2}{1}{2:D2}{3}{4:D2}", (int)state.TotalHours, timeSpanSeparator, state.Minutes, timeSpanSeparator, state.Seconds));
                        m_includesTimespan = true;
                        m_timeSpanSecs = (int)Math.Round(state.TotalSeconds, 0, MidpointRounding.ToEven);
                    }
                    else if ((m_huntGroupState.ActivityId > 0) && (m_huntGroupStates != null))
                    {
                        // The lookup key is the hunt group state's ActivityId, searched in the
                        // HuntGroupStateCollection.
                        Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroupState state = m_huntGroupStates.Find(m_huntGroupState.ActivityId);
                        if (null != state)
                        {
                            sb.Append(state.StateName);
                        }
                        else
                        {
                            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Hunt group state was not found in collection for realtime state statistics");
                        }
                    }
                }
                else
                {
                    // Reached when the state argument of whichever constructor ran was null; the
                    // catch below logs the exception and rethrows it.
                    throw new ApplicationException("Invalid arguments for state statistic");
                }
            }
            catch (Exception ex)
            {
                Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
            return sb.ToString();
        }
    }
}
