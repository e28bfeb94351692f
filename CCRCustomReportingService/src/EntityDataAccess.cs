using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System;
using System.Collections;
using System.Data.Objects;
using System.Threading.Tasks;

namespace CCRCustomReportingService
{
    public static class EntityDataAccess
    {
        const int VOICEMAIL_ID = 0;

        const int INTERVAL_STATISTICS_INTERVAL_1 = 10;
        const int INTERVAL_STATISTICS_INTERVAL_2 = 20;
        const int INTERVAL_STATISTICS_INTERVAL_3 = 30;
        const int INTERVAL_STATISTICS_INTERVAL_4 = 60;
        const int INTERVAL_STATISTICS_INTERVAL_5 = 120;
        const int INTERVAL_STATISTICS_INTERVAL_6 = 999;

        static readonly Boolean m_debugMode = false;  //this turns on generation of dummy data for testing
        static readonly TraceSource m_trace = new TraceSource("CustomReportingService", SourceLevels.All);

        static EntityDataAccess()
        {
            if (System.Configuration.ConfigurationManager.AppSettings["DebugModeComplexDataAccess"] != null)
            {
                m_debugMode = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["DebugModeComplexDataAccess"]);
            }  
        }

        public static IEnumerable<ICallDurationStatistics> GetCallDurationStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallDurationStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallDurationResult> results = context.ExecuteFunction<spCustomReportsCallDurationResult>("spCustomReports" + group.ToString(), parms.ToArray());
 
                Parallel.ForEach(results, statisticsResult =>
                    {
                        var statistic = new CallDurationStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);
                            
                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 317, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 318, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        lock (statisticsLockObj)
                        {
                            statistics.Add(statistic);   
                        }
                    });
            }

            return statistics;
        }

        public static IEnumerable<ICallHeldTimeStatistics> GetCallHeldTimeStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallHeldTimeStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallHeldTimeResult> results = context.ExecuteFunction<spCustomReportsCallHeldTimeResult>("spCustomReports" + group.ToString(), parms.ToArray());

                Parallel.ForEach(results, statisticsResult =>
                {
                    var statistic = new CallHeldTimeStatistics();

                    try
                    {
                        List<string> unmappedProperties;
                        Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                        if (unmappedProperties.Count > 0)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 319, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                        }
                    }
                    catch (Exception ex)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 320, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                        if (Debugger.IsAttached)
                            Debugger.Break();
#endif
                    }

                    lock (statisticsLockObj)
                    {
                        statistics.Add(statistic);
                    }
                });
            }

            return statistics;
        }

        public static IEnumerable<ICallQueueTimeStatistics> GetCallQueueTimeStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallQueueTimeStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallQueueTimeResult> results = context.ExecuteFunction<spCustomReportsCallQueueTimeResult>("spCustomReports" + group.ToString(), parms.ToArray());

                Parallel.ForEach(results, statisticsResult =>
                {
                    var statistic = new CallQueueTimeStatistics();

                    try
                    {
                        List<string> unmappedProperties;
                        Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                        if (unmappedProperties.Count > 0)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 321, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                        }
                    }
                    catch (Exception ex)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 322, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                        if (Debugger.IsAttached)
                            Debugger.Break();
#endif
                    }

                    lock (statisticsLockObj)
                    {
                        statistics.Add(statistic);
                    }
                });
            }

            return statistics;
        }

        public static IEnumerable<ICallOverflowStatistics> GetCallOverflowStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallOverflowStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallOverflowResult> results = context.ExecuteFunction<spCustomReportsCallOverflowResult>("spCustomReports" + group.ToString(), parms.ToArray());

                Parallel.ForEach(results, statisticsResult =>
                {
                    var statistic = new CallOverflowStatistics();

                    try
                    {
                        List<string> unmappedProperties;
                        Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                        if (unmappedProperties.Count > 0)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 323, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                        }
                    }
                    catch (Exception ex)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 324, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                        if (Debugger.IsAttached)
                            Debugger.Break();
#endif
                    }

                    lock (statisticsLockObj)
                    {
                        statistics.Add(statistic);
                    }
                });
            }

            return statistics;
        }

        public static IEnumerable<ICallTransferStatistics> GetCallTransferStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallTransferStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallTransferResult> results = context.ExecuteFunction<spCustomReportsCallTransferResult>("spCustomReports" + group.ToString(), parms.ToArray());

                Parallel.ForEach(results, statisticsResult =>
                {
                    var statistic = new CallTransferStatistics();

                    try
                    {
                        List<string> unmappedProperties;
                        Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                        if (unmappedProperties.Count > 0)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 325, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                        }
                    }
                    catch (Exception ex)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 326, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                        if (Debugger.IsAttached)
                            Debugger.Break();
#endif
                    }

                    lock (statisticsLockObj)
                    {
                        statistics.Add(statistic);
                    }
                });
            }

            return statistics;
        }

        public static IEnumerable<ICallAnsweredDurationStatistics> GetCallAnsweredDurationStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            var statistics = new List<ICallAnsweredDurationStatistics>();
            var statisticsLockObj = new Object();  //lock object to protect shared statistics resource

            if (!m_debugMode)
            {
                IList<ObjectParameter> parms = parameters.ToObjectParameters();
                ObjectResult<spCustomReportsCallAnsweredDurationResult> results = context.ExecuteFunction<spCustomReportsCallAnsweredDurationResult>("spCustomReports" + group.ToString(), parms.ToArray());

                Parallel.ForEach(results, statisticsResult =>
                {
                    var statistic = new CallAnsweredDurationStatistics();

                    try
                    {
                        List<string> unmappedProperties;
                        Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                        if (unmappedProperties.Count > 0)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 319, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                        }
                    }
                    catch (Exception ex)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 320, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                        if (Debugger.IsAttached)
                            Debugger.Break();
#endif
                    }

                    lock (statisticsLockObj)
                    {
                        statistics.Add(statistic);
                    }
                });
            }

            return statistics;
        }

        public static List<IBasicStatistics> GetBasicStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<IBasicStatistics>();

            if (!m_debugMode)
            {
                statistics = BasicStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<IBasicStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet(StatisticGroups.SystemBasic))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }
                    
                    ObjectResult<spCustomReportsBasicResult> results = context.ExecuteFunction<spCustomReportsBasicResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new BasicStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 327, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 328, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        BasicStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "BasicStatistics cache size=" + BasicStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "BasicStatistics cache hits=" + BasicStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static List<IThresholdDependantStatistics> GetThresholdDependantStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<IThresholdDependantStatistics>();

            if (!m_debugMode)
            {
                statistics = ThresholdDependantStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<IThresholdDependantStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet(StatisticGroups.SystemThresholdDependent))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }
                    
                    ObjectResult<spCustomReportsThresholdDependentResult> results = context.ExecuteFunction<spCustomReportsThresholdDependentResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new ThresholdDependantStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 329, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 330, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        ThresholdDependantStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "ThresholdDependantStatistics cache size=" + ThresholdDependantStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "ThresholdDependantStatistics cache hits=" + ThresholdDependantStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static List<ITimeStatistics> GetTimeStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<ITimeStatistics>();

            if (!m_debugMode)
            {
                statistics = TimeStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<ITimeStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet(StatisticGroups.SystemTimes))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }
                    
                    ObjectResult<spCustomReportsTimesResult> results = context.ExecuteFunction<spCustomReportsTimesResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new TimeStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 331, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 332, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        TimeStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache size=" + TimeStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache hits=" + TimeStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static List<ITimecardStatistics> GetTimecardStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<ITimecardStatistics>();

            if (!m_debugMode)
            {
                statistics = TimecardStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<ITimecardStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet( StatisticGroups.SystemTimecard))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }

                    ObjectResult<spCustomReportsTimecardResult> results = context.ExecuteFunction<spCustomReportsTimecardResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new TimecardStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 337, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 341, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        TimecardStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache size=" + TimeStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache hits=" + TimeStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static List<IIntervalStatistics> GetIntervalStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<IIntervalStatistics>();

            if (!m_debugMode)
            {
                statistics = IntervalStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<IIntervalStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet(StatisticGroups.SystemIntervals))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }

                    var interval1ValueParameter = new ObjectParameter("interval1", typeof(int));
                    interval1ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_1;
                    parms.Add(interval1ValueParameter);

                    var interval2ValueParameter = new ObjectParameter("interval2", typeof(int));
                    interval2ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_2;
                    parms.Add(interval2ValueParameter);

                    var interval3ValueParameter = new ObjectParameter("interval3", typeof(int));
                    interval3ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_3;
                    parms.Add(interval3ValueParameter);

                    var interval4ValueParameter = new ObjectParameter("interval4", typeof(int));
                    interval4ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_4;
                    parms.Add(interval4ValueParameter);

                    var interval5ValueParameter = new ObjectParameter("interval5", typeof(int));
                    interval5ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_5;
                    parms.Add(interval5ValueParameter);

                    var interval6ValueParameter = new ObjectParameter("interval6", typeof(int));
                    interval6ValueParameter.Value = INTERVAL_STATISTICS_INTERVAL_6;
                    parms.Add(interval6ValueParameter);

                    ObjectResult<spCustomReportsIntervalResult> results = context.ExecuteFunction<spCustomReportsIntervalResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new IntervalStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 340, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 342, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        IntervalStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache size=" + TimeStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache hits=" + TimeStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static List<IOutgoingStatistics> GetOutgoingStatistics(StandardParameters parameters, StatisticGroups group, string target, CCREntities context)
        {
            var statistics = new List<IOutgoingStatistics>();

            if (!m_debugMode)
            {
                statistics = OutgoingStatistics.Cache.Get(parameters, group, target);
                if (statistics == null)
                {
                    statistics = new List<IOutgoingStatistics>();

                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    if (!group.IsSet( StatisticGroups.SystemOutgoing))
                    {
                        var targetValueParameter = new ObjectParameter("targetValue", typeof(string));
                        targetValueParameter.Value = target;
                        parms.Add(targetValueParameter);
                    }

                    ObjectResult<spCustomReportsOutgoingResult> results = context.ExecuteFunction<spCustomReportsOutgoingResult>("spCustomReports" + group.ToString(), parms.ToArray());

                    foreach (var statisticsResult in results)
                    {
                        var statistic = new OutgoingStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 339, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 343, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        statistics.Add(statistic);
                    }
                    if (!parameters.SuppressCache)
                    {
                        OutgoingStatistics.Cache.Add(parameters, group, target, statistics);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache size=" + TimeStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics cache hits=" + TimeStatistics.Cache.HitCount);
                }
            }

            return statistics;
        }

        public static IVoicemailStatistics GetVoicemailStatistics(StandardParameters parameters, StatisticGroups group, CCREntities context)
        {
            IVoicemailStatistics statistic;

            if (!m_debugMode)
            {
                statistic = VoicemailStatistics.Cache.Get(parameters, group, VOICEMAIL_ID.ToString());
                if (statistic == null)
                {
                    IList<ObjectParameter> parms = parameters.ToObjectParameters();
                    ObjectResult<spCustomReportsVoicemailResult> results = context.ExecuteFunction<spCustomReportsVoicemailResult>("spCustomReports" + group.ToString(), parms.ToArray());
        
                    foreach (var statisticsResult in results)
                    {
                        statistic = new VoicemailStatistics();

                        try
                        {
                            List<string> unmappedProperties;
                            Utility.MapProperties(statisticsResult, statistic, out unmappedProperties);

                            if (unmappedProperties.Count > 0)
                            {
                                m_trace.TraceEvent(TraceEventType.Warning, 333, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
                            }
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Warning, 334, "Exception in MapProperties: " + ex.ToString());
#if TRACE
                            if (Debugger.IsAttached)
                                Debugger.Break();
#endif
                        }

                        break;  //only one iteration required - expecting only a single result back from sproc
                    }
                    if (!parameters.SuppressCache)
                    {
                        VoicemailStatistics.Cache.Add(parameters, group, VOICEMAIL_ID.ToString(), statistic);
                        m_trace.TraceEvent(TraceEventType.Verbose, 0, "VoicemailStatistics cache size=" + VoicemailStatistics.Cache.Count);
                    }
                }
                else
                {
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "VoicemailStatistics cache hits=" + VoicemailStatistics.Cache.HitCount);
                }
            }
            else
            {
                //just return some random data
                statistic = new VoicemailStatistics();
                Utility.SetRandomValues(statistic);            
            }

            return statistic;
        }
    }
}
