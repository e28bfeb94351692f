using System.Collections.Generic;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Defines the properties and methods for a Data Provider
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>
        /// Gets the data for call custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingCall)</returns>
        List<vwCustomReportingCall> GetCallData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for state custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingState)</returns>
        List<vwCustomReportingState> GetStateData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for agent custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingAgent)</returns>
        List<vwCustomReportingAgent> GetAgentData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for queue custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingQueue)</returns>
        List<vwCustomReportingQueue> GetQueueData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for alarm custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <param name="supervisorId">the id of the supervisor whose alarms thresholds are true</param>
        /// <returns>in instance of List(Of vwCustomReportingAlarm)</returns>
        List<vwCustomReportingAlarm> GetAlarmData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture, int supervisorId);

        /// <summary>
        /// Gets the data for systemDowntime custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingSystemDowntime)</returns>
        List<vwCustomReportingSystemDowntime> GetSystemDowntimeData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for system custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of CustomReportingSystem</returns>
        CustomReportingSystem GetSystemData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for voicemail custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of CustomReportingVoicemail</returns>
        CustomReportingVoicemail GetVoicemailData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);

        /// <summary>
        /// Gets the data for voicemailTag custom reporting
        /// </summary>
        /// <param name="context">a valid CCR context object</param>
        /// <param name="standardParameters">a valid StandardParameters object</param>
        /// <param name="statisticGroups">a valid StatisticGroups object</param>
        /// <param name="culture">a valid CultureInfo object</param>
        /// <returns>in instance of List(Of vwCustomReportingVoicemailTag)</returns>
        List<vwCustomReportingVoicemailTag> GetVoicemailTagData(CCREntities context, StandardParameters standardParameters, StatisticGroups statisticGroups, CultureInfo culture);
    }

}
