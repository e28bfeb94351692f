/*
 * Builds the rows of an agent state report and fills their derived fields. It reads
 * vwCustomReportingStates and vwCustomReportingCallStates with the same date range, time-of-day
 * window, weekday and internal-call filters. Each call-state row is copied into the state type,
 * and the two sets are merged, re-sorted and cut to MaxDatasetSize + 1 rows. One pass over the
 * sorted list then sets display and derived fields, computes agent and queue complex fields once
 * per id, and masks numbers by the privacy settings. Each query and complex-field lookup logs its
 * exception to m_trace and does not throw, so a failed step leaves its part of the result empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Globalization;
using System.Web;
using System.Web.Services;
using System.Web.Configuration;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Data.Sql;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;
using System.Threading.Tasks;
using System.Runtime.Caching;
using System.Collections;
using System.Data.Objects;
using Galdevia.CCR.CustomReporting.Logging;

namespace CCRCustomReportingService {
    internal static partial class CustomReportingService {

        /// <summary>
        /// Returns a list that is never null and holds at most MaxDatasetSize + 1 rows, sorted by
        /// s31. A list of exactly MaxDatasetSize + 1 rows means more rows matched than the maximum.
        /// groups decides whether the d30 and d31 set counters are filled and is passed on to the
        /// complex-field methods. culture is used only to format the d5 duration.
        /// </summary>
        internal static List<vwCustomReportingState> GetStateData(CCREntities context, StandardParameters standardParameters, StatisticGroups groups, CultureInfo culture) {
            Stopwatch sw = new Stopwatch();

            sw.Start();

            // The start and end hour and minute from this breakdown feed the time-of-day filters
            // of both queries.
            StandardParameters.Hours hours = standardParameters.GetHoursBreakdown();

            int rowCount;
            // MaxDatasetSize is a static member of the class, so every call overwrites it with the
            // current configured maximum.
            GetMaximumRows(out rowCount);
            MaxDatasetSize = rowCount;

            // Starts as an always-true predicate, so the Where(dateWhere) below can be applied
            // unconditionally when both weekend days are included.
            Expression<Func<vwCustomReportingState, bool>> dateWhere = x => (true);

            // 7 January 1900 was a Sunday, so whole days since it modulo 7 give 0 for Sunday and
            // 6 for Saturday.
            DateTime weekReference = new DateTime(1900, 1, 7);

            // For example, a row 13 whole days after weekReference gives 13 % 7 = 6 and is a
            // Saturday. A row 14 days after gives 0 and is a Sunday. The Saturday-only and
            // Sunday-only branches each drop one of these values.
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays) {
                dateWhere = x => EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 6 && EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 0;
            } else if (!standardParameters.IncludeSaturdays) {
                dateWhere = x => EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 6;
            } else if (!standardParameters.IncludeSundays) {
                dateWhere = x => EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 0;
            }

            Expression<Func<vwCustomReportingState, bool>> internalWhere = x => (true);

            if (!standardParameters.IncludeInternalCalls) {
                // Rows whose s18 is null are kept. Only rows whose category equals
                // CALL_CATEGORY_INTERNAL are removed.
                internalWhere = x => x.s18 == null || x.s18 != CALL_CATEGORY_INTERNAL;
            }

            List<vwCustomReportingState> states = new List<vwCustomReportingState>();
            try {
                m_reportConnectionLimit.WaitOne(1);

                // With NoTracking the rows are not attached to the context, so the many fields set
                // on them later in this method are never seen as pending changes.
                context.vwCustomReportingStates.MergeOption = MergeOption.NoTracking;

                IEnumerable<vwCustomReportingState> stateQuery;

                // With the window spanning midnight, a row passes if it is after the start time or
                // before the end time. For example, with 22:00 to 06:00, 23:10 passes on Hour >=
                // 22 and 03:00 passes on Hour <= 5, while 12:00 fails all four tests. Rows sort by
                // s31 and then rank s36 as 14, 7, 13, 8, then all others, with ties broken by s36
                // descending.
                if (standardParameters.IsMidnightSpanned) {
                    stateQuery = (from x in context.vwCustomReportingStates
                                        .Where(internalWhere)
                                        .Where(x => x.s31 >= standardParameters.StartDate && x.s31 <= standardParameters.EndDate)
                                        .Where(x => x.s31.Hour >= hours.StartHour && x.s31.Minute >= hours.StartMinute ||
                                                    x.s31.Hour >= (hours.StartHour + 1) ||
                                                    x.s31.Hour <= hours.EndHour && x.s31.Minute <= hours.EndMinute ||
                                                    x.s31.Hour <= (hours.EndHour - 1))
                                        .Where(dateWhere)
                                  select x
                              into result
                              orderby result.s31 ascending,
                                      (result.s36 == 14 ? 1 : (result.s36 == 7 ? 2 :
                                        (result.s36 == 13 ? 3 : (result.s36 == 8 ? 4 : 5)))),
                                      result.s36 descending
                              select result)
                         .AsEnumerable()
                         .AsParallel()
                         .AsOrdered()    // THIS IS NEEDED TO MAINTAIN THE SORT ORDER
                         .Take(MaxDatasetSize + 1);
                } else {
                    // In this branch a row must be both after the start and before the end. For
                    // example, with 08:30 to 17:15, 08:45 passes (8 >= 8 and 45 >= 30) and 09:10
                    // passes (9 >= 9). 08:10 fails, because 10 < 30 and 8 < 9. Everything before
                    // AsEnumerable is sent to the database, and Take runs in memory. Without
                    // AsOrdered, PLINQ could return any MaxDatasetSize + 1 rows rather than the
                    // earliest in sort order.
                    stateQuery = (from x in context.vwCustomReportingStates
                                    .Where(internalWhere)
                                    .Where(x => x.s31 >= standardParameters.StartDate && x.s31 <= standardParameters.EndDate)
                                    .Where(x => (x.s31.Hour >= hours.StartHour && x.s31.Minute >= hours.StartMinute ||
                                                 x.s31.Hour >= (hours.StartHour + 1)) &&
                                                (x.s31.Hour <= hours.EndHour && x.s31.Minute <= hours.EndMinute ||
                                                 x.s31.Hour <= (hours.EndHour - 1)))
                                    .Where(dateWhere)
                              select x
                              into result
                              orderby result.s31 ascending,
                                      (result.s36 == 14 ? 1 : (result.s36 == 7 ? 2 :
                                        (result.s36 == 13 ? 3 : (result.s36 == 8 ? 4 : 5)))),
                                      result.s36 descending
                              select result)
                         .AsEnumerable()
                         .AsParallel()
                         .AsOrdered()    // THIS IS NEEDED TO MAINTAIN THE SORT ORDER
                         .Take(MaxDatasetSize + 1);
                }

                m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingStates pre-enumerated time=" + sw.ElapsedMilliseconds);
                // The query runs only here, so the gap between the two trace times is the database
                // and materialisation time.
                states = stateQuery.ToList();
                m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingStates post-enumerated time=" + sw.ElapsedMilliseconds);
            } catch (Exception ex) {
                // On failure states stays as the empty list created above, and the method carries
                // on with the call states alone.
                m_trace.TraceEvent(TraceEventType.Error, (int)ReportingEventCode.ReportException, "Exception in GetStateData: " + ex.ToString());
                if (Debugger.IsAttached) {
                    Debugger.Break();
                }
            } finally {
                m_reportConnectionLimit.Release();
            }

            // s31 is nullable in this view, so each weekday test also requires HasValue. Otherwise
            // it uses the same modulo-7 rule as dateWhere.
            Expression<Func<vwCustomReportingCallState, bool>> dateWhere1 = x => (true);

            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays) {
                dateWhere1 = x => x.s31.HasValue && (EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 6 &&
                                                     EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 0);
            } else if (!standardParameters.IncludeSaturdays) {
                dateWhere1 = x => x.s31.HasValue && EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 6;
            } else if (!standardParameters.IncludeSundays) {
                dateWhere1 = x => x.s31.HasValue && EntityFunctions.DiffDays(weekReference, x.s31) % 7 != 0;
            }

            Expression<Func<vwCustomReportingCallState, bool>> internalWhereUnassigned = x => (true);

            if (!standardParameters.IncludeInternalCalls) {
                // Unlike internalWhere, this predicate has no explicit null test on s18.
                internalWhereUnassigned = x => x.s18 != CALL_CATEGORY_INTERNAL;
            }

            List<vwCustomReportingCallState> unassignCallStates = new List<vwCustomReportingCallState>();
            try {
                m_reportConnectionLimit.WaitOne(1);

                context.vwCustomReportingCallStates.MergeOption = MergeOption.NoTracking;

                IEnumerable<vwCustomReportingCallState> callStateQuery;

                // Same date range and time-of-day rules as the state query, but each test first
                // requires s31.HasValue. Ordering is simpler: s31 ascending, then s36 descending
                // with a null s36 treated as 0.
                if (standardParameters.IsMidnightSpanned) {
                    callStateQuery = (from x in context.vwCustomReportingCallStates
                                                              .Where(internalWhereUnassigned)
                                                              .Where(x => x.s31.HasValue && x.s31 >= standardParameters.StartDate && x.s31 <= standardParameters.EndDate)
                                                              .Where(x => x.s31.HasValue && (x.s31.Value.Hour >= hours.StartHour && x.s31.Value.Minute >= hours.StartMinute ||
                                                              x.s31.Value.Hour >= (hours.StartHour + 1) ||
                                                              x.s31.Value.Hour <= hours.EndHour && x.s31.Value.Minute <= hours.EndMinute ||
                                                              x.s31.Value.Hour <= (hours.EndHour - 1)))
                                                              .Where(dateWhere1)
                                          orderby x.s31.HasValue ? x.s31 : DateTime.MinValue ascending,
                                          (x.s36.HasValue ? x.s36 : 0) descending
                                          select x)
                                    .AsEnumerable()
                                    .AsParallel()
                                    .AsOrdered()    // THIS IS NEEDED TO MAINTAIN THE SORT ORDER
                                    .Take(MaxDatasetSize + 1);
                } else {
                    callStateQuery = (from x in context.vwCustomReportingCallStates
                                                              .Where(internalWhereUnassigned)
                                                              .Where(x => x.s31.HasValue && x.s31 >= standardParameters.StartDate && x.s31 <= standardParameters.EndDate)
                                                              .Where(x => x.s31.HasValue && ((x.s31.Value.Hour >= hours.StartHour && x.s31.Value.Minute >= hours.StartMinute ||
                                                              x.s31.Value.Hour >= (hours.StartHour + 1)) &&
                                                              (x.s31.Value.Hour <= hours.EndHour && x.s31.Value.Minute <= hours.EndMinute ||
                                                              x.s31.Value.Hour <= (hours.EndHour - 1))))
                                                              .Where(dateWhere1)
                                          orderby x.s31.HasValue ? x.s31 : DateTime.MinValue ascending,
                                              (x.s36.HasValue ? x.s36 : 0) descending
                                          select x)
                                    .AsEnumerable()
                                    .AsParallel()
                                    .AsOrdered()    // THIS IS NEEDED TO MAINTAIN THE SORT ORDER
                                    .Take(MaxDatasetSize + 1);
                }

                m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingCallStates pre-enumerated time=" + sw.ElapsedMilliseconds);
                // A failure leaves unassignCallStates empty, and the merge step below is then
                // skipped entirely.
                unassignCallStates = callStateQuery.ToList();
                m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingCallStates post-enumerated time=" + sw.ElapsedMilliseconds);
            } catch (Exception ex) {
                m_trace.TraceEvent(TraceEventType.Error, (int)ReportingEventCode.CallStateQueryException, "Exception in GetStateData: " + ex.ToString());
                if (Debugger.IsAttached) {
                    Debugger.Break();
                }
            } finally {
                m_reportConnectionLimit.Release();
            }

            // Each source can contribute MaxDatasetSize + 1 rows, and the parallel adds land in
            // arbitrary order. The merged list is therefore re-sorted in memory with the state
            // query's ordering and cut back to the limit.
            if (unassignCallStates.Count > 0) {

                object statesLockObj = new Object();

                // THIS IS A CLONE OF vwCustomReportingState TO ENSURE WE MATCH FIELDS
                Parallel.ForEach(unassignCallStates, (callState) => {

                    // A fresh state object is filled for each call-state row.
                    vwCustomReportingState state = new vwCustomReportingState();

                    List<String> unmappedProperties;
                    try {
                        // Properties that could not be mapped are only logged. If mapping throws,
                        // the partly filled state is still added to the list below.
                        Utility.MapProperties(callState, state, out unmappedProperties, true);
                        if (unmappedProperties.Count > 0) {
                            m_trace.TraceEvent(TraceEventType.Warning, (int)ReportingEventCode.ReportUnmappedProperties, "Unmapped properties in MapProperties: " + String.Join(",", unmappedProperties));
                        }
                    } catch (Exception ex) {
                        m_trace.TraceEvent(TraceEventType.Warning, (int)ReportingEventCode.ReportMappingException, "Exception in MapProperties: " + ex.ToString());
                        if (Debugger.IsAttached) {
                            Debugger.Break();
                        }
                    }

                    // List<T> is not safe for concurrent Add, so the parallel workers serialise on
                    // this lock.
                    lock (statesLockObj) {
                        states.Add(state);
                    }
                });

                // USE TAKE() TO MAKE SURE WE RETURN NOT MORE ROWS THAN MAXIMUM + 1
                states = (from result in states
                          orderby result.s31 ascending,
                                  (result.s36 == 14 ? 1 :
                                  (result.s36 == 7 ? 2 : (result.s36 == 13 ? 3 :
                                  (result.s36 == 8 ? 4 : 5)))),
                                  result.s36 descending
                          select result).Take(MaxDatasetSize + 1).ToList();
            }

            // The elapsed time here covers both queries and the merge.
            m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingCallStates combined call states time=" + sw.ElapsedMilliseconds);
            // GET THE PRIVACY SETTINGS TO USE WHEN OBFUSCATING DATA

            int skipFirst;
            int skipLast;
            // skipLast is the number of trailing digits masked in s19 and s33 below. A value of 0
            // or less turns masking off.
            GetPrivacySettings(out skipFirst, out skipLast);

            // USED TO ADJUST COUNTERS FOR INCOMING CALL MULTPLE AGENTS STARTS
            Dictionary<long, long> setIdCounters = new Dictionary<long, long>();
            // Both dictionaries are keyed by i4 and are incremented together. setIdCounters gives
            // each row its running position, and setIdTotals is read after the loop as the final
            // count for each i4.
            Dictionary<long, long> setIdTotals = new Dictionary<long, long>();

            // These record the agent and queue ids whose complex fields were already computed in
            // this call, so each id is processed for only one row.
            Dictionary<long, Boolean> agentComplexFieldsCache = new Dictionary<long, bool>();
            Dictionary<long, Boolean> queueComplexFieldsCache = new Dictionary<long, bool>();

            // The loop must run over the sorted list, because d30 numbers rows with the same i4 in
            // s31 order.
            foreach (vwCustomReportingState result in states) {

                if (result.s18 != null) {
                    // d2 is set only when s18 is present.
                    result.d2 = DerivedStatistics.GetCallDirection((short)result.s18);    // CALL DIRECTION
                }

                if (groups.IsSet(StatisticGroups.CallDerived)) {
                    if (result.i4 != null) {
                        if (!setIdCounters.ContainsKey((long)result.i4)) {
                            // For example, three rows with i4 = 42 get d30 values 1, 2 and 3 in
                            // order, and after the loop each gets d31 = 3.
                            result.d30 = 1;
                            setIdCounters.Add((long)result.i4, 1);
                            setIdTotals.Add((long)result.i4, 1);
                        } else {
                            setIdCounters[(long)result.i4] = setIdCounters[(long)result.i4] + 1;
                            setIdTotals[(long)result.i4] = setIdTotals[(long)result.i4] + 1;
                            result.d30 = setIdCounters[(long)result.i4];
                        }
                    }
                }

                if (result.s35 != null) {
                    if ((int)result.s35 > 0) {
                        // d1 is left unset when s35 is null, zero or negative.
                        result.d1 = DerivedStatistics.GetCallPickup((short)result.s35);   // PICKUP TIME
                    }
                }

                // GetDuration receives EndDate as well as s31 and s32. The result is cut to whole
                // seconds before formatting, so 83.7 seconds shows as 83 seconds.
                result.d5 = TimespanFormatter.Format(TimeSpan.FromSeconds((long)DerivedStatistics.GetDuration(result.s31, result.s32, standardParameters.EndDate).TotalSeconds), culture);     // DURATION        

                result.d6 = DerivedStatistics.GetAgentActivityName(result.s36);

                // CALCULATE COMPLEX FIELDS
                if (result.i3 != null && result.i3 != 0) {      // ONLY FOR VALID AGENTS
                    // Only the first row for each agent id gets the agent complex fields and d51.
                    // Later rows with the same i3 are skipped.
                    if (!agentComplexFieldsCache.ContainsKey((long)result.i3)) {
                        // When m_hideNonQueueAgent is set, rows named NON_AGENT_NAME are skipped
                        // and not recorded in the cache, so each such row is tested again.
                        if (result.s12 != NON_AGENT_NAME || m_hideNonQueueAgent == false) {
                            try {
                                m_reportConnectionLimit.WaitOne(1);
                                
                                // This fills the agent c fields on the current row, and the
                                // percentages below are derived from them.
                                GetAgentComplexFields(context, standardParameters, groups, (int)result.i3, result, sw, culture);

                                if (result.c63 > 0) {
                                    if (result.c80 + result.c81 > 0) {
                                        // For example, c63 = 3, c80 = 4, c81 = 2 and c15 = 6 give
                                        // d42 = 100 * 3 / 6 = 50 and d43 = 100 * 3 / 12 = 25. With
                                        // c63 > 0 and a zero denominator, both become PERCENTAGE.
                                        result.d42 = (float)Math.Round(100d * result.c63 / (result.c80 + result.c81), DECIMAL_PLACES);
                                        result.d43 = (float)Math.Round(100d * result.c63 / (result.c80 + result.c81 + result.c15), DECIMAL_PLACES);
                                    } else {
                                        result.d43 = result.d42 = PERCENTAGE;
                                    }
                                } else {
                                    result.d43 = result.d42 = 0;
                                }

                                // The cases are tested in order. If c102, c112 and c113 - c114 are
                                // all 0, d65 is PERCENTAGE. If c102 > 0 and c113 - c114 > 0, d65
                                // is the ratio; for example, c112 = 9, c113 = 12 and c114 = 0 give
                                // 75. Every other combination gives 0.
                                if (0 == result.c102 && 0 == result.c112 && result.c113 == result.c114) {
                                    result.d65 = PERCENTAGE;
                                } else if (0 == result.c102 && result.c113 > 0 && 0 == result.c112 && result.c114 >= 0) {
                                    result.d65 = 0;
                                } else if (result.c102 > 0 && result.c113 - result.c114 > 0) {
                                    result.d65 = (float)Math.Round(100d * result.c112 / (result.c113 - result.c114), DECIMAL_PLACES);
                                } else {
                                    result.d65 = 0;
                                }

                                result.c82 = Math.Round(result.c82, DECIMAL_PLACES);

                                // The indexer returns null for a missing key, which triggers a
                                // fresh lookup. The joined names are stored as a string, so a
                                // cached empty string still counts as present.
                                if (m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.i3] == null) {
                                    var userSet = context.tblUsers;
                                    var agentHGBridgeSet = context.tblAgentHGBridges;
                                    var huntGroupSet = context.tblHuntGroups;
                                    MergeOption mergeOption = MergeOption.NoTracking;
                                    huntGroupSet.MergeOption = mergeOption;
                                    agentHGBridgeSet.MergeOption = mergeOption;
                                    userSet.MergeOption = mergeOption;

                                    // The result is the names of the hunt groups whose bridge to
                                    // this user has no DestroyDate. Single throws if the user id
                                    // is missing or duplicated, and the catch below logs it.
                                    IEnumerable<String> queues = context.tblUsers.Where(x => x.UserId == (long)result.i3).Single().tblAgentHGBridges.Where(x => x.DestroyDate == null).Select(x => x.tblHuntGroup.Name);
                                    result.d51 = String.Join(",", queues);

                                    // The expiry is absolute, so the list is refreshed
                                    // m_cacheTimeToLiveMins minutes after it was stored, however
                                    // often it is read.
                                    m_lookupCache.Set(LOOKUP_CACHE_QUEUE_MEMBERS + result.i3, result.d51, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                                } else {
                                    result.d51 = m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.i3].ToString();
                                }
                            } catch (Exception ex) {
                                m_trace.TraceEvent(TraceEventType.Error, (int)ReportingEventCode.AgentComplexFieldsException, "Exception in GetAgentComplexFields: " + ex.ToString());
                                if (Debugger.IsAttached) {
                                    Debugger.Break();
                                }
                            } finally {
                                m_reportConnectionLimit.Release();
                                // The agent is recorded in finally, so a failed lookup is not
                                // retried for later rows in this call.
                                agentComplexFieldsCache.Add((long)result.i3, true);
                            }
                        }
                    }
                }

                // GET QUEUE COMPLEX FIELDS
                if (result.i2 != null && result.i2 != 0) {      // ONLY FOR VALID QUEUES

                    // Same pattern as the agent block, keyed by i2. Only the first row per queue
                    // gets the queue complex fields and d50.
                    if (!queueComplexFieldsCache.ContainsKey((long)result.i2)) {
                        if (result.s11 != NON_QUEUE_NAME || m_hideNonQueueAgent == false) {
                            try {
                                m_reportConnectionLimit.WaitOne(1);

                                GetQueueComplexFields(context, standardParameters, groups, (int)result.i2, result, sw, culture);

                                // CALCULATE CALL RATIO
                                if (result.c61 > 0) {
                                    if (result.c84 + result.c85 > 0) {
                                        // For example, c61 = 5, c84 = 8, c85 = 2 and c62 = 10 give
                                        // d40 = 50 and d41 = 25.
                                        result.d40 = (float)Math.Round(100 * ((double)result.c61 / (result.c84 + result.c85)), DECIMAL_PLACES);
                                        result.d41 = (float)Math.Round(100 * ((double)result.c61 / (result.c84 + result.c85 + result.c62)), DECIMAL_PLACES);
                                    } else {
                                        result.d41 = result.d40 = PERCENTAGE;
                                    }
                                } else {
                                    result.d41 = result.d40 = 0;
                                }

                                result.c86 = Math.Round(result.c86, DECIMAL_PLACES);

                                // d50 is the list of usernames with an active bridge to hunt group
                                // i2. It is cached under a separate key prefix from the agent's
                                // queue list.
                                if (m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + result.i2] == null) {
                                    var userSet = context.tblUsers;
                                    var agentHGBridgeSet = context.tblAgentHGBridges;
                                    var huntGroupSet2 = context.tblHuntGroups;
                                    MergeOption mergeOption = MergeOption.NoTracking;
                                    huntGroupSet2.MergeOption = mergeOption;
                                    agentHGBridgeSet.MergeOption = mergeOption;
                                    userSet.MergeOption = mergeOption;

                                    IEnumerable<String> incomingunassignCallStates = context.tblHuntGroups.Where(x => x.HGID == (long)result.i2).Single().tblAgentHGBridges.Where(x => x.DestroyDate == null).Select(x => x.tblUser.Username);
                                    result.d50 = String.Join(",", incomingunassignCallStates);
                                    m_lookupCache.Set(LOOKUP_CACHE_AGENT_MEMBERS + result.i2, result.d50, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                                } else {
                                    result.d50 = m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + result.i2].ToString();
                                }
                            } catch (Exception ex) {
                                m_trace.TraceEvent(TraceEventType.Error, (int)ReportingEventCode.QueueComplexFieldsException, "Exception in GetQueueComplexFields: " + ex.ToString());
                                if (Debugger.IsAttached) {
                                    Debugger.Break();
                                }
                            } finally {
                                m_reportConnectionLimit.Release();
                                // As with agents, the queue is marked done even when its lookup
                                // failed.
                                queueComplexFieldsCache.Add((long)result.i2, true);
                            }
                        }
                    }

                }

                // d62 keeps the unmasked s21. For incoming external rows it is cleared again
                // further down.
                result.d62 = result.s21;        // SET THE DISPLAY FIELD FROM THE ACTUAL VALUE
                if (skipLast > 0) {

                    if (result.s18 != null) {
                        if (1 == (int)result.s18 && result.s18 != null && result.s19 != null) {   // INCOMING EXTERNAL            
                            if (result.s19.Length - skipLast > 0) {
                                // For example, an 11-character number with skipLast = 4 keeps its
                                // first 7 characters, followed by 4 PRIVACY_NUMBER_REPLACE
                                // characters.
                                result.s19 = result.s19.Substring(0, result.s19.Length - skipLast) + new String(PRIVACY_NUMBER_REPLACE, skipLast);
                            } else {
                                // A number no longer than skipLast is replaced character for
                                // character, so its length is kept.
                                result.s19 = new String(PRIVACY_NUMBER_REPLACE, result.s19.Length);
                            }
                        }
                    }

                    if (result.s33 != null) {
                        if (result.s33.Length - skipLast > 0) {
                            // s33 is masked whatever the call direction, unlike s19.
                            result.s33 = result.s33.Substring(0, result.s33.Length - skipLast) + new String(PRIVACY_NUMBER_REPLACE, skipLast);
                        } else {
                            result.s33 = new String(PRIVACY_NUMBER_REPLACE, result.s33.Length);
                        }
                    }
                }

                // SEE IF WE SHOULD REVERSE NAME AND NUMBER - LAST SO WE DON'T LOSE THE CHANGE WHEN WE ARE OBFUSCATING
                if (result.s18 != null) {
                    // This runs after masking, so s21 receives the masked s19. s20 is replaced
                    // only when it already had a value.
                    if (1 == (int)result.s18 && result.s18 != null) {   // INCOMING EXTERNAL            
                        result.s21 = result.s19;
                        result.d62 = String.Empty;
                        if (result.s20 != null) {
                            result.s20 = PRIVACY_OUTGOING_DDI;
                        }
                    }
                }

                String suffix = null;

                if (result.i4 != null) {
                    // This zero-pads s23 to six characters. For example, "42" gives "00000042",
                    // whose last six characters are "000042". A null s23 gives "000000", and a
                    // value longer than six characters keeps its last six.
                    suffix = "000000" + result.s23;
                    result.d56 = suffix.Substring(suffix.Length - 6);

                    // d58 takes s33 for s36 values AGENT_ACTIVITY_OUTGOING and AGENT_ACTIVITY_INTERNAL_MADE, and s21
                    // otherwise. s21 may already hold the masked number here.
                    if (result.s36 != AGENT_ACTIVITY_OUTGOING && result.s36 != AGENT_ACTIVITY_INTERNAL_MADE) {
                        result.d58 = result.s21;
                    } else {
                        result.d58 = result.s33;
                    }
                }
            }

            // USED TO ADJUST COUNTERS FOR INCOMING CALL MULTPLE AGENTS STARTS
            if (groups.IsSet(StatisticGroups.CallDerived)) {
                // This runs after the sequential loop, when setIdTotals holds the final count for
                // each i4. The workers only read the dictionaries, and each row is written by one
                // worker only.
                Parallel.ForEach(states, result => {
                    if (result.i4 != null) {
                        if (setIdCounters.ContainsKey((long)result.i4)) {
                            result.d31 = setIdTotals[(long)result.i4];
                        }
                    }
                });
            }

            // Logs the final row count with the total elapsed time of the whole method.
            m_trace.TraceEvent(TraceEventType.Verbose, (int)ReportingEventCode.DatabaseQueryTime, "vwCustomReportingState returning=" + states.Count + ", time=" + sw.ElapsedMilliseconds);

            // The rows keep their NoTracking state, so none of the fields set here are written
            // back through the context.
            return states;
        }
    }
}
