/*
 * Supplies placeholder report data for previews. Every IDataProvider method here ignores its
 * context, parameters, statistic groups and culture, and returns newly built objects holding only
 * default values. Callers get a fixed shape with no database access and no state shared between
 * calls.
 */
using System.Collections.Generic;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService
{
    /// <summary>
    /// IDataProvider for preview runs: each data set gets one empty row of its type (the shape that
    /// the Get*Definition web methods return), so a template can be laid out without querying the
    /// database.
    /// </summary>
    public class PreviewHelperProvider : IDataProvider
    {
        /// <summary>
        /// None of the arguments are read, so a null context or null parameter object still yields
        /// the one-row list. That row's properties hold only their type defaults.
        /// </summary>
        public List<vwCustomReportingCall> GetCallData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingCall> { new vwCustomReportingCall() };
        }

        public List<vwCustomReportingState> GetStateData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingState> { new vwCustomReportingState() };
        }

        public List<vwCustomReportingAgent> GetAgentData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingAgent> { new vwCustomReportingAgent() };
        }

        public List<vwCustomReportingQueue> GetQueueData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingQueue> { new vwCustomReportingQueue() };
        }

        /// <summary>
        /// supervisorId is ignored as well, so every supervisor gets the same single placeholder
        /// alarm row.
        /// </summary>
        public List<vwCustomReportingAlarm> GetAlarmData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture, int supervisorId)
        {
            return new List<vwCustomReportingAlarm> { new vwCustomReportingAlarm() };
        }

        public List<vwCustomReportingSystemDowntime> GetSystemDowntimeData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingSystemDowntime> { new vwCustomReportingSystemDowntime() };
        }

        /// <summary>
        /// System data is one object rather than a list, so the preview returns a single new
        /// instance instead of a one-element list; voicemail below follows the same pattern.
        /// </summary>
        public CustomReportingSystem GetSystemData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new CustomReportingSystem();
        }

        public CustomReportingVoicemail GetVoicemailData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new CustomReportingVoicemail();
        }

        /// <summary>
        /// Each call builds a new list, so a caller that adds to or edits the returned rows does
        /// not affect later previews.
        /// </summary>
        public List<vwCustomReportingVoicemailTag> GetVoicemailTagData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return new List<vwCustomReportingVoicemailTag> { new vwCustomReportingVoicemailTag() };
        }
    }
}
