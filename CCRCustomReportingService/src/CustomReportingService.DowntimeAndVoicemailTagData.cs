/*
 * Loads report rows for system downtime and voicemail tags from entity views, and fills a system
 * result with grouped statistics. Both loaders read the row limit into the shared static
 * MaxDatasetSize, build a date-range, time-of-day and weekend filter on one timestamp column, and
 * run the query under m_reportConnectionLimit without change tracking. They then set derived
 * display fields on each returned row in memory. A failed query is traced and yields an empty list
 * rather than an exception. GetSystemComplexFields instead fetches one statistic group per flag
 * set in groups, and throws unless exactly one row comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    internal static partial class CustomReportingService
    {
        /// <summary>
        /// Returns downtime rows whose s38 timestamp falls in the report's date range, hour window
        /// and allowed weekdays, ordered by s38. At most MaxDatasetSize + 1 rows are returned, and
        /// each row gets a formatted duration in d15.
        /// </summary>
        internal static List<vwCustomReportingSystemDowntime> GetSystemDowntimeData(
            CCREntities context,
            StandardParameters standardParameters,
            CultureInfo culture)
        {
            // Times the whole method; the trace lines report elapsed milliseconds at each stage.
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            var hours = standardParameters.GetHoursBreakdown();

            int rows;
            // MaxDatasetSize is static and shared, so every call overwrites it with the current
            // setting before using it as the row limit.
            GetMaximumRows(out rows);
            MaxDatasetSize = rows;

            // 7 January 1900 was a Sunday, so whole days since it modulo 7 give 0 for Sunday and
            // 6 for Saturday.
            DateTime weekReference = new DateTime(1900, 1, 7);

            // The filter matches everything unless weekend days are excluded; only the restricting
            // variants also require s38 to have a value.
            Expression<Func<vwCustomReportingSystemDowntime, bool>> dayOfWeekExpr = x => true;
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays)
            {
                // Example: 13 January 1900 is 6 days after the reference, 6 % 7 = 6, so it is
                // dropped as a Saturday; 14 January gives 7 % 7 = 0, a Sunday.
                dayOfWeekExpr = x => x.s38.HasValue && EntityFunctions.DiffDays(weekReference, x.s38) % 7 != 6 && EntityFunctions.DiffDays(weekReference, x.s38) % 7 != 0;
            }
            else if (!standardParameters.IncludeSaturdays)
            {
                dayOfWeekExpr = x => x.s38.HasValue && EntityFunctions.DiffDays(weekReference, x.s38) % 7 != 6;
            }
            else if (!standardParameters.IncludeSundays)
            {
                dayOfWeekExpr = x => x.s38.HasValue && EntityFunctions.DiffDays(weekReference, x.s38) % 7 != 0;
            }

            var collection = new List<vwCustomReportingSystemDowntime>();
            try
            {
                // Asks for a slot of the shared connection limiter, waiting at most one
                // millisecond; the finally block releases it whether the query succeeds or throws.
                m_reportConnectionLimit.WaitOne(1);
                // Rows come back detached from the context, so the later writes to d15 are not
                // tracked as entity changes.
                context.vwCustomReportingSystemDowntimes.MergeOption = MergeOption.NoTracking;

                IEnumerable<vwCustomReportingSystemDowntime> downtimes;
                // When the hour window wraps past midnight, a row qualifies if it is after the
                // start OR before the end; otherwise it must be after the start AND before the
                // end.
                if (standardParameters.IsMidnightSpanned)
                {
                    // Example for a 22:00–06:00 window: 23:15 passes through Hour >= StartHour +
                    // 1, and 03:00 passes through Hour <= EndHour - 1. Everything before
                    // AsEnumerable becomes SQL, so the database query has no row limit. Take is
                    // applied in memory, and AsOrdered keeps the s38 order through the parallel
                    // stage.
                    downtimes = context.vwCustomReportingSystemDowntimes.Where(
                        x => x.s38.HasValue && x.s38 >= standardParameters.StartDate && x.s38 <= standardParameters.EndDate)
                       .Where(
                            x => x.s38.HasValue && (x.s38.Value.Hour >= hours.StartHour && x.s38.Value.Minute >= hours.StartMinute || x.s38.Value.Hour >= hours.StartHour + 1 || x.s38.Value.Hour <= hours.EndHour && x.s38.Value.Minute <= hours.EndMinute || x.s38.Value.Hour <= hours.EndHour - 1))
                       .Where(dayOfWeekExpr)
                       .OrderBy(x => x.s38)
                       .AsEnumerable()
                       .AsParallel()
                       .AsOrdered()
                       .Take(MaxDatasetSize + 1);
                }
                else
                {
                    // Example for a 09:30–17:00 window: 09:45 passes through hour 9 with minute 45
                    // >= 30, 10:05 through hour >= 10, and 17:00 through hour 17 with minute 0 <=
                    // 0; 17:01 is rejected.
                    downtimes = context.vwCustomReportingSystemDowntimes.Where(
                        x => x.s38.HasValue && x.s38 >= standardParameters.StartDate && x.s38 <= standardParameters.EndDate)
                       .Where(
                            x => x.s38.HasValue && ((x.s38.Value.Hour >= hours.StartHour && x.s38.Value.Minute >= hours.StartMinute || x.s38.Value.Hour >= hours.StartHour + 1) && (x.s38.Value.Hour <= hours.EndHour && x.s38.Value.Minute <= hours.EndMinute || x.s38.Value.Hour <= hours.EndHour - 1)))
                       .Where(dayOfWeekExpr)
                       .OrderBy(x => x.s38)
                       .AsEnumerable()
                       .AsParallel()
                       .AsOrdered()
                       .Take(MaxDatasetSize + 1);
                }

                // The query is deferred until ToList, so the gap between this trace and the next
                // is the time spent executing it.
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingSystemDowntime pre-enumerated time=" + stopWatch.ElapsedMilliseconds);
                collection = downtimes.ToList();
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingSystemDowntime post-enumerated time=" + stopWatch.ElapsedMilliseconds);
            }
            catch (Exception ex)
            {
                // Errors are traced with event id 520 and swallowed; collection keeps its empty
                // initial list, so the caller receives no rows instead of an exception.
                m_trace.TraceEvent(TraceEventType.Error, 520, "Exception in GetSystemDowntimeData: " + ex.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                // Runs even when the query throws, so the limiter slot is given back on every
                // path.
                m_reportConnectionLimit.Release();
            }

            var list = new List<vwCustomReportingSystemDowntime>();
            foreach (var row in collection)
            {
                if (row.s38 != null)
                {
                    // GetDuration gets s38, s37 and the report end date; the cast to long drops
                    // fractional seconds, so 90.7 seconds is formatted as 90 seconds in the
                    // caller's culture.
                    row.d15 = TimespanFormatter.Format(TimeSpan.FromSeconds((long)DerivedStatistics.GetDuration((DateTime)row.s38, row.s37, standardParameters.EndDate).TotalSeconds), culture);
                }
                else
                {
                    // A row with no s38 gets a formatted zero duration instead of a blank d15.
                    row.d15 = TimespanFormatter.Format(TimeSpan.Zero, culture);
                }

                list.Add(row);
            }

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingSystemDowntime returning=" + list.Count + ", time=" + stopWatch.ElapsedMilliseconds);
            return list;
        }

        /// <summary>
        /// Returns voicemail tag rows filtered on the s101 timestamp in the same way as downtime
        /// rows, optionally without internal calls, ordered by s101 and capped at MaxDatasetSize +
        /// 1. Each row then gets a call direction, a six-digit id string and a flag.
        /// </summary>
        internal static List<vwCustomReportingVoicemailTag> GetVoicemailTagData(
            CCREntities context,
            StandardParameters standardParameters,
            CultureInfo culture)
        {
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            var hours = standardParameters.GetHoursBreakdown();

            int rows;
            GetMaximumRows(out rows);
            MaxDatasetSize = rows;

            // Assigned before the try block so that a failed query still leaves an empty list to
            // process and return.
            List<vwCustomReportingVoicemailTag> list = new List<vwCustomReportingVoicemailTag>();

            // 7 January 1900 was a Sunday, so whole days since it modulo 7 give 0 for Sunday and
            // 6 for Saturday.
            DateTime weekReference = new DateTime(1900, 1, 7);

            // Same weekday test as the downtime query, applied to s101.
            Expression<Func<vwCustomReportingVoicemailTag, bool>> dayOfWeekExpr = x => true;
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays)
            {
                dayOfWeekExpr = x => x.s101.HasValue && EntityFunctions.DiffDays(weekReference, x.s101) % 7 != 6 && EntityFunctions.DiffDays(weekReference, x.s101) % 7 != 0;
            }
            else if (!standardParameters.IncludeSaturdays)
            {
                dayOfWeekExpr = x => x.s101.HasValue && EntityFunctions.DiffDays(weekReference, x.s101) % 7 != 6;
            }
            else if (!standardParameters.IncludeSundays)
            {
                dayOfWeekExpr = x => x.s101.HasValue && EntityFunctions.DiffDays(weekReference, x.s101) % 7 != 0;
            }

            Expression<Func<vwCustomReportingVoicemailTag, bool>> internalCallsExpr = x => true;
            if (!standardParameters.IncludeInternalCalls)
            {
                // Drops rows whose s18 category equals CALL_CATEGORY_INTERNAL; when internal calls
                // are included, this filter matches everything.
                internalCallsExpr = x => x.s18 != CALL_CATEGORY_INTERNAL;
            }

            try
            {
                m_reportConnectionLimit.WaitOne(1);
                context.vwCustomReportingVoicemailTags.MergeOption = MergeOption.NoTracking;
                // Unlike the downtime query, the midnight-spanning choice is made inside one
                // expression by a conditional on IsMidnightSpanned, with the same OR-versus-AND
                // hour logic. Rows with no s101 would sort first through DateTime.MinValue, though
                // the earlier filters already require a value.
                IEnumerable<vwCustomReportingVoicemailTag> voicemails = context.vwCustomReportingVoicemailTags
                   .Where(internalCallsExpr)
                   .Where(x => x.s101.HasValue && x.s101.Value >= standardParameters.StartDate && x.s101.Value <= standardParameters.EndDate)
                   .Where(
                        x => x.s101.HasValue && (standardParameters.IsMidnightSpanned ? ((x.s101.Value.Hour >= hours.StartHour && x.s101.Value.Minute >= hours.StartMinute || x.s101.Value.Hour >= hours.StartHour + 1) || (x.s101.Value.Hour <= hours.EndHour && x.s101.Value.Minute <= hours.EndMinute || x.s101.Value.Hour <= hours.EndHour - 1)) : ((x.s101.Value.Hour >= hours.StartHour && x.s101.Value.Minute >= hours.StartMinute || x.s101.Value.Hour >= hours.StartHour + 1) && (x.s101.Value.Hour <= hours.EndHour && x.s101.Value.Minute <= hours.EndMinute || x.s101.Value.Hour <= hours.EndHour - 1))))
                   .Where(dayOfWeekExpr)
                   .OrderBy(x => x.s101.HasValue ? x.s101.Value : DateTime.MinValue)
                   .AsEnumerable()
                   .AsParallel()
                   .AsOrdered()
                   .Take(MaxDatasetSize + 1);

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingVoicemailTags pre-enumerated time=" + stopWatch.ElapsedMilliseconds);
                list = voicemails.ToList();
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingVoicemailTags post-enumerated time=" + stopWatch.ElapsedMilliseconds);
            }
            catch (Exception ex)
            {
                // Errors are traced with event id 502 and swallowed, leaving list empty.
                m_trace.TraceEvent(TraceEventType.Error, 502, "Exception in GetVoicemailTagData: " + ex.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }

            int dataRetentionDay;
            int ageOfHoldDays;
            GetPrivacySettings(out dataRetentionDay, out ageOfHoldDays);

            List<vwCustomReportingVoicemailTag> result = new List<vwCustomReportingVoicemailTag>();
            foreach (vwCustomReportingVoicemailTag vm in list)
            {
                if (vm.s18 != null)
                {
                    // Call direction is derived from the s18 category value, which is converted to
                    // short.
                    vm.d2 = DerivedStatistics.GetCallDirection((short)vm.s18);
                }

                if (vm.s23 != null)
                {
                    // Left-pads s23 to six characters by prefixing zeros and keeping the last six:
                    // 42 gives "000042", while 1234567 keeps only "234567".
                    string callIdPadded = "000000" + vm.s23.ToString();
                    vm.d56 = callIdPadded.Substring(callIdPadded.Length - 6);
                }

                // d70 is true for any s106 value other than 0.
                vm.d70 = vm.s106 == 0 ? false : true;
                result.Add(vm);
            }

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingVoicemailTags returning=" + result.Count + ", time=" + stopWatch.ElapsedMilliseconds);
            return result;
        }

        /// <summary>
        /// Fills result with one statistics object per group flag set in groups, querying each
        /// through EntityDataAccess with an empty string argument. The groups run in this order:
        /// basic, threshold dependent, times, timecard, intervals, outgoing. A missing or multi-row
        /// result throws ApplicationException, which skips the later groups but keeps the
        /// assignments already made. The watch belongs to the caller, so the traced times are
        /// cumulative.
        /// </summary>
        private static void GetSystemComplexFields(
            CCREntities context,
            StandardParameters standardParameters,
            StatisticGroups groups,
            ICustomReportingSystem result,
            Stopwatch watch,
            CultureInfo culture)
        {
            #region Basic Statistics
            if (groups.IsSet(StatisticGroups.SystemBasic))
            {
                // System-level statistics are expected to be a single aggregate row.
                List<IBasicStatistics> stats = EntityDataAccess.GetBasicStatistics(
                    standardParameters,
                    StatisticGroups.SystemBasic,
                    string.Empty,
                    context);

                // Accepts exactly one row; null, zero rows or several rows all lead to the
                // exception below.
                if (stats != null && 1 == stats.Count)
                {
                    // Only the basic statistics are assigned without the culture argument.
                    result.AssignSystemBasicStatistics(stats[0]);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "BasicStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system basic statistics");
                }
            }
            #endregion

            #region ThresholdDependant Statistics
            if (groups.IsSet(StatisticGroups.SystemThresholdDependent))
            {
                // Same single-row rule as the basic group, for threshold-dependent statistics.
                List<IThresholdDependantStatistics> stats = EntityDataAccess.GetThresholdDependantStatistics(
                    standardParameters,
                    StatisticGroups.SystemThresholdDependent,
                    string.Empty,
                    context);

                if (stats != null && 1 == stats.Count)
                {
                    result.AssignSystemThresholdDependantStatistics(stats[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "ThresholdDependantStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system threshold dependent statistics");
                }
            }
            #endregion

            #region Time Statistics
            if (groups.IsSet(StatisticGroups.SystemTimes))
            {
                // Same single-row rule, for time statistics.
                List<ITimeStatistics> stats = EntityDataAccess.GetTimeStatistics(standardParameters, StatisticGroups.SystemTimes, string.Empty, context);
                if (stats != null && 1 == stats.Count)
                {
                    result.AssignSystemTimeStatistics(stats[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimeStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system time statistics");
                }
            }
            #endregion

            #region Timecard Statistics
            if (groups.IsSet(StatisticGroups.SystemTimecard))
            {
                // Same single-row rule, for timecard statistics.
                List<ITimecardStatistics> stats = EntityDataAccess.GetTimecardStatistics(standardParameters, StatisticGroups.SystemTimecard, string.Empty, context);
                if (stats != null && 1 == stats.Count)
                {
                    result.AssignSystemTimecardStatistics(stats[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "TimecardStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system timecard statistics");
                }
            }
            #endregion

            #region Interval Statistics
            if (groups.IsSet(StatisticGroups.SystemIntervals))
            {
                // Same single-row rule, for interval statistics.
                List<IIntervalStatistics> stats = EntityDataAccess.GetIntervalStatistics(standardParameters, StatisticGroups.SystemIntervals, string.Empty, context);
                if (stats != null && 1 == stats.Count)
                {
                    result.AssignSystemIntervalStatistics(stats[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "IntervalStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system interval statistics");
                }
            }
            #endregion

            #region Outgoing Statistics
            if (groups.IsSet(StatisticGroups.SystemOutgoing))
            {
                // The last group; it uses the same single-row rule, and a failure here throws
                // after all the earlier groups have already been assigned.
                List<IOutgoingStatistics> stats = EntityDataAccess.GetOutgoingStatistics(standardParameters, StatisticGroups.SystemOutgoing, string.Empty, context);
                if (stats != null && 1 == stats.Count)
                {
                    result.AssignSystemOutgoingStatistics(stats[0], culture);
                    m_trace.TraceEvent(TraceEventType.Verbose, 0, "OutgoingStatistics assigned to system, time=" + watch.ElapsedMilliseconds);
                }
                else
                {
                    throw new ApplicationException("Unable to calculate system outgoing statistics");
                }
            }
            #endregion
        }
    }
}
