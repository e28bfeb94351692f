/*
 * Exposes the reporting data sources through the IDataProvider interface by forwarding each call
 * to the static method of the same name on CustomReportingService, adding no logic of its own. The
 * call, state, agent, queue and system methods pass the entity context, standard parameters,
 * statistic groups and culture through unchanged, while the alarm, downtime and voicemail methods
 * forward a narrower set of arguments.
 */
using System.Collections.Generic;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Globalization;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Holds no state, so one instance can serve any number of callers and the results come
    /// entirely from CustomReportingService.
    /// </summary>
    public class CustomReportingServiceProvider : IDataProvider
    {
    
        public List<vwCustomReportingCall> GetCallData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetCallData(context, standardParameters, statisticGroups, culture);
        }

        public List<vwCustomReportingState> GetStateData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetStateData(context, standardParameters, statisticGroups, culture);
        }

        public System.Collections.Generic.List<vwCustomReportingAgent> GetAgentData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetAgentData(context, standardParameters, statisticGroups, culture);
        }

        public System.Collections.Generic.List<vwCustomReportingQueue> GetQueueData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetQueueData(context, standardParameters, statisticGroups, culture);
        }

        /// <summary>
        /// The statisticGroups argument is accepted only to match the interface and is not
        /// forwarded; alarms are filtered by supervisorId instead.
        /// </summary>
        public System.Collections.Generic.List<vwCustomReportingAlarm> GetAlarmData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture, int supervisorId)
        {
            return CustomReportingService.GetAlarmData(context, standardParameters, supervisorId, culture);            
        }

        /// <summary>
        /// Downtime data depends only on the context, standard parameters and culture, so
        /// statisticGroups is dropped here.
        /// </summary>
        public System.Collections.Generic.List<vwCustomReportingSystemDowntime> GetSystemDowntimeData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetSystemDowntimeData(context, standardParameters, culture);
        }

        public CustomReportingSystem GetSystemData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetSystemData(context, standardParameters, statisticGroups, culture);
        }

        /// <summary>
        /// Returns a single CustomReportingVoicemail object rather than a list, and ignores
        /// statisticGroups like the voicemail tag query below.
        /// </summary>
        public CustomReportingVoicemail GetVoicemailData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetVoicemailData(context, standardParameters, culture);
        }

        public List<vwCustomReportingVoicemailTag> GetVoicemailTagData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture)
        {
            return CustomReportingService.GetVoicemailTagData(context, standardParameters, culture);
        }

    }
}
