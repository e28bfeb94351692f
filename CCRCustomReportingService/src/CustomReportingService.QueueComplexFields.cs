/*
 * Fills queue report rows with statistics: each row's queue id is turned into a queue name through
 * a shared, time-limited name cache backed by the hunt-group lookup, and that name is the key
 * under which statistics are fetched and matched. GetAllQueuesComplexFields serves a whole list of
 * rows: it fetches each statistic group once for all targets and left-joins it onto the rows by
 * name. GetQueueComplexFields serves one row and fetches each group for that row's name alone. In
 * both, only groups whose flags are set are fetched, in the order basic, threshold-dependent,
 * time, interval, and progress is traced against the caller's stopwatch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.Caching;
using Galdevia.CCR.CustomReporting.BusinessLogic;
namespace CCRCustomReportingService
{
    static partial class CustomReportingService
    {
        /// <summary>
        /// Changes each row in results in place and returns nothing. Apart from the lookup load,
        /// each enabled group costs one data-access call made with the wildcard target, so the
        /// number of calls here does not grow with the row count.
        /// </summary>
        private static void GetAllQueuesComplexFields(
            CCREntities context,
            StandardParameters standardParameters,
            StatisticGroups groups,
            List<vwCustomReportingQueue> results,
            Stopwatch watch,
            CultureInfo culture
            )
        {
            List<tblUser> agents; List<tblHuntGroup> queues;
            // The lookup is loaded on every call, even when every row's name is already cached;
            // only the queue list is read below.
            GetLookup(context, out agents, out queues);
            // Warms the name cache for every row before the joins, and records each row's name in
            // queueNames, on which the joins key. Entries already present are kept until their own
            // expiry.
            var queueNames = new Dictionary<string, object>();
            results.ForEach(
                x =>
                {
                    // A null check cannot tell "never cached" from "cached as no name", because
                    // MemoryCache.Set with a null value throws; so a queue id absent from the
                    // lookup is cached with an empty name.
                    object name = m_lookupCache[LOOKUP_CACHE_QUEUE_NAME + x.i2];
                    if (null == name)
                    {
                        // SingleOrDefault throws if two hunt groups carry the same id.
                        name = queues.Where(p => p.HGID == x.i2).Select(p => p.Name).SingleOrDefault() ?? String.Empty;
                        // The expiry is absolute, so the entry lapses m_cacheTimeToLiveMins
                        // minutes after this Set however often it is read.
                        m_lookupCache.Set(LOOKUP_CACHE_QUEUE_NAME + x.i2, name, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                    }
                    // Rows that share a queue id write the same key, so the dictionary holds one
                    // entry per distinct id. Every row has its entry before any join runs, so the
                    // dictionary indexer inside the join keys cannot miss.
                    queueNames[LOOKUP_CACHE_QUEUE_NAME + x.i2] = name;
                });
            if (groups.IsSet(StatisticGroups.QueueBasic))
            {
                var basicStats = EntityDataAccess.GetBasicStatistics(standardParameters, StatisticGroups.QueueBasic, WILDCARD_TARGET_NAME, context);

                // The group join acts as a left outer join, so each row appears exactly once with
                // its matches gathered in leftJoined. Example: rows with ids 5, 5 and 7, where
                // queue 5 is named Sales and the statistics hold one Sales entry, give both id-5
                // rows that entry and the id-7 row none. SingleOrDefault throws
                // InvalidOperationException if two statistics entries share a target name.
                var x = from result in results
                        join basicStatistics in basicStats
                        on queueNames[LOOKUP_CACHE_QUEUE_NAME + result.i2] equals basicStatistics.TargetName 
                        into leftJoined
                        select new { result, basicStatistics = leftJoined.SingleOrDefault() };

                foreach (var el in x)
                {
                    // A row with no match is still assigned, with default-constructed statistics,
                    // so every row has this group filled when the loop ends.
                    if (null != el.basicStatistics)
                        el.result.AssignQueueBasicStatistics(el.basicStatistics);
                    else
                        el.result.AssignQueueBasicStatistics(new BasicStatistics());
                }
                // The stopwatch is only read, never reset, so each traced time is cumulative since
                // the caller started it.
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "BasicStatistics assigned to queues, time=" + watch.ElapsedMilliseconds);
            }
            if (groups.IsSet(StatisticGroups.QueueThresholdDependent))
            {
                // This group uses the same join pattern as the basic group; it, the time group and
                // the interval group also pass culture to their assign methods.
                var thresholdDependantStats = EntityDataAccess.GetThresholdDependantStatistics(standardParameters, StatisticGroups.QueueThresholdDependent, WILDCARD_TARGET_NAME, context);
                var y = from result in results
                        join thresholdDependantStatistics in thresholdDependantStats on
                            queueNames[LOOKUP_CACHE_QUEUE_NAME + result.i2] equals thresholdDependantStatistics.TargetName
                        into leftJoined
                        select new { result, thresholdDependantStatistics = leftJoined.SingleOrDefault() };

                foreach (var el in y)
                {
                    if (null != el.thresholdDependantStatistics)
                        el.result.AssignQueueThresholdDependantStatistics(el.thresholdDependantStatistics, culture);
                    else
                        el.result.AssignQueueThresholdDependantStatistics(new ThresholdDependantStatistics(), culture);
                }
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "ThresholdDependantStatistics assigned to queues, time=" + watch.ElapsedMilliseconds);
            }
            if (groups.IsSet(StatisticGroups.QueueTimes))
            {
                var timeStats = EntityDataAccess.GetTimeStatistics(standardParameters, StatisticGroups.QueueTimes, WILDCARD_TARGET_NAME, context);

                // The join and fallback are the same as for the basic group.
                var x = from result in results
                        join timeStatistics in timeStats on
                            queueNames[LOOKUP_CACHE_QUEUE_NAME + result.i2] equals timeStatistics.TargetName
                        into leftJoined
                        select new { result, timeStatistics = leftJoined.SingleOrDefault() };

                foreach (var el in x)
                {
                    if (null != el.timeStatistics)
                        el.result.AssignQueueTimeStatistics(el.timeStatistics, culture);
                    else
                        el.result.AssignQueueTimeStatistics(new TimeStatistics(), culture);
                }
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics assigned to queues, time=" + watch.ElapsedMilliseconds);
            }
            if (groups.IsSet(StatisticGroups.QueueIntervals))
            {
                var intervalStats = EntityDataAccess.GetIntervalStatistics(standardParameters, StatisticGroups.QueueIntervals, WILDCARD_TARGET_NAME, context);

                // The join and fallback are the same as for the basic group.
                var x = from result in results
                        join intervalStatistics in intervalStats on
                            queueNames[LOOKUP_CACHE_QUEUE_NAME + result.i2] equals intervalStatistics.TargetName
                        into leftJoined
                        select new { result, intervalStatistics = leftJoined.SingleOrDefault() };

                foreach (var el in x)
                {
                    if (null != el.intervalStatistics)
                        el.result.AssignQueueIntervalStatistics(el.intervalStatistics, culture);
                    else
                        el.result.AssignQueueIntervalStatistics(new IntervalStatistics(), culture);
                }
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "IntervalStatistics assigned to queues, time=" + watch.ElapsedMilliseconds);
            }
            // Traced whether or not any group flag was set.
            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingQueue post join time=" + watch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Single-row counterpart that takes the queue id explicitly and writes into any
        /// ICustomReportingQueue. Each enabled group is queried with this queue's own name rather
        /// than the wildcard, so each set group costs one data-access call.
        /// </summary>
        private static void GetQueueComplexFields(
            CCREntities context,
            StandardParameters standardParameters,
            StatisticGroups groups,
            int id,
            ICustomReportingQueue result,
            Stopwatch watch,
            CultureInfo culture            
            )
        {
            String name;
            // Unlike the list method, the lookup is loaded only when the name is not cached.
            if (null == m_lookupCache[LOOKUP_CACHE_QUEUE_NAME + id])
            {
                List<tblUser> agents; List<tblHuntGroup> queues;
                GetLookup(context, out agents, out queues);
                // SingleOrDefault throws if two hunt groups share this id; an unknown id yields an
                // empty name, since the cache Set below throws on null.
                name = queues.Where(p => p.HGID == id).Select(p => p.Name).SingleOrDefault() ?? String.Empty;
                m_lookupCache.Set(LOOKUP_CACHE_QUEUE_NAME + id, name, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
            }
            else
            {
                // A name that was cached as an empty string comes back as an empty string here.
                name = m_lookupCache[LOOKUP_CACHE_QUEUE_NAME + id].ToString();
            }
            if (groups.IsSet(StatisticGroups.QueueBasic))
            {
                var basicStatistics = EntityDataAccess.GetBasicStatistics(standardParameters, StatisticGroups.QueueBasic, name, context);
                // Exactly one row is taken as this queue's statistics, and zero rows gives an
                // empty object. A null result or two or more rows throws, which also skips the
                // groups after this one; for example, a count of 2 ends in the exception.
                if (null != basicStatistics && 1 == basicStatistics.Count)
                {
                    result.AssignQueueBasicStatistics(basicStatistics[0]);
                    // Only the one-row path is traced.
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "BasicStatistics assigned to queue=" + id + ", time=" + watch.ElapsedMilliseconds);
                }
                else if (null != basicStatistics && basicStatistics.Count == 0)
                {
                    result.AssignQueueBasicStatistics(new BasicStatistics());
                }
                else
                {
                    throw new ApplicationException("Unable to calculate queue basic statistics");
                }
            }
            if (groups.IsSet(StatisticGroups.QueueThresholdDependent))
            {
                // Same one, zero or throw rule as the basic group.
                var thresholdDependantStatistics = EntityDataAccess.GetThresholdDependantStatistics(standardParameters, StatisticGroups.QueueThresholdDependent, name, context);
                if (null != thresholdDependantStatistics && 1 == thresholdDependantStatistics.Count)
                {
                    result.AssignQueueThresholdDependantStatistics(thresholdDependantStatistics[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "ThresholdDependantStatistics assigned to queue=" + id + ", time=" + watch.ElapsedMilliseconds);
                }
                else if (null != thresholdDependantStatistics && thresholdDependantStatistics.Count == 0)
                {
                    result.AssignQueueThresholdDependantStatistics(new ThresholdDependantStatistics(), culture);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate queue threshold dependent statistics");
                }
            }
            if (groups.IsSet(StatisticGroups.QueueTimes))
            {
                // Same one, zero or throw rule as the basic group.
                var timeStatistics = EntityDataAccess.GetTimeStatistics(standardParameters, StatisticGroups.QueueTimes, name, context);
                if (null != timeStatistics && 1 == timeStatistics.Count)
                {
                    result.AssignQueueTimeStatistics(timeStatistics[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics assigned to queue=" + id + ", time=" + watch.ElapsedMilliseconds);
                }
                else if (null != timeStatistics && timeStatistics.Count == 0)
                {
                    result.AssignQueueTimeStatistics(new TimeStatistics(), culture);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate queue time statistics");
                }
            }
            if (groups.IsSet(StatisticGroups.QueueIntervals))
            {
                // Same one, zero or throw rule as the basic group.
                var intervalStatistics = EntityDataAccess.GetIntervalStatistics(standardParameters, StatisticGroups.QueueIntervals, name, context);
                if (null != intervalStatistics && 1 == intervalStatistics.Count)
                {
                    result.AssignQueueIntervalStatistics(intervalStatistics[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "IntervalStatistics assigned to queue=" + id + ", time=" + watch.ElapsedMilliseconds);
                }
                else if (null != intervalStatistics && intervalStatistics.Count == 0)
                {
                    result.AssignQueueIntervalStatistics(new IntervalStatistics(), culture);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate queue interval statistics");
                }
            }
        }
    }
}
