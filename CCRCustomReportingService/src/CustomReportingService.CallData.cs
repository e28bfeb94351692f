/*
 * Builds the rows of the call-history report. It loads rows from the calls view and fills their
 * complex, derived and name fields. It then maps rows from the new-calls view into the same row
 * type, appends them, caps and sorts the combined list, and fills each row's previous-status
 * fields from the row before it in the same set. Set counters and the per-agent and per-queue
 * "already done" dictionaries are created once and shared by both row loops. Agent and queue
 * statistics are therefore fetched once per id for the whole report, and membership strings are
 * also kept in m_lookupCache between reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Galdevia.CCR.CustomReporting.DataAccess;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Data.Objects;
using System.Globalization;
using System.Diagnostics;
using System.Threading.Tasks;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Provide data retrieval functions.
    /// </summary>
    internal static partial class CustomReportingService
    {
        #region Call History


        /// <summary>
        /// Get list of report Call data.
        /// </summary>
        /// <param name="context">entity context created from CCR database</param>
        /// <param name="standardParameters">user interface standard criteria</param>
        /// <param name="groups">user interface groups flags</param>
        /// <param name="culture">culture used to format time values</param>
        /// <returns>a list of calls</returns>
        internal static List<vwCustomReportingCall> GetCallData(CCREntities context,
            StandardParameters standardParameters, StatisticGroups groups, CultureInfo culture)
        {
            // The same stopwatch is passed into each query helper and read by the trace lines
            // below, so every time logged is cumulative from this start.
            Stopwatch stopWatch = new Stopwatch();

            stopWatch.Start();

            // Computed once and passed to both GetCallsViewData and GetNewCallsViewData, so the
            // two row sets are fetched with the same breakdown.
            var hoursBreakDown = standardParameters.GetHoursBreakdown();

            //Get the maximum report will return
            int maximumRows;
            // GetMaximumRows fills maximumRows through the out parameter; the value is kept in
            // MaxDatasetSize, which later caps the combined list at MaxDatasetSize + 1 rows when
            // new calls exist.
            GetMaximumRows(out maximumRows);
            MaxDatasetSize = maximumRows;

            int queryMaxRows;
            int digitsToTruncate;
            // Besides the base rows, digitsToTruncate comes back from the query helper and drives
            // the masking of outgoing numbers in both loops below.
            List<vwCustomReportingCall> calls = GetCallsViewData(context, standardParameters, hoursBreakDown, stopWatch, out queryMaxRows, out digitsToTruncate);

            List<tblUser> users = null;
            List<tblHuntGroup> huntGroups = null;
            // A failure here is only traced. If GetLookup did not complete, it is run again
            // after this block so the name lookups below have their lists.
            try
            {
                // limit number of concurrent database connections for asynchronous queries
                m_reportConnectionLimit.WaitOne(1);
                // The list is passed by ref, so GetCallComplexFields may replace it. It runs
                // before GetLookup, so an exception here also skips GetLookup and leaves users and
                // huntGroups null.
                GetCallComplexFields(context, standardParameters, groups, ref calls, stopWatch, culture);
                GetLookup(context, out users, out huntGroups);
            }
            catch (Exception e)
            {
                // The exception is traced with id 500 and swallowed, so the report carries on with
                // whatever the calls list holds at this point.
                m_trace.TraceEvent(TraceEventType.Error, 500, "Exception in GetCallComplexFields: " + e.ToString());
                if (System.Diagnostics.Debugger.IsAttached)
                {
                    System.Diagnostics.Debugger.Break();
                }
            }
            finally
            {
                // In finally so the release runs whether or not the calls above throw.
                m_reportConnectionLimit.Release();
            }

            // GetLookup is called again here, outside any try, so a failure at this point is not
            // caught and reaches the caller.
            if (users == null || huntGroups == null)
            {
                GetLookup(context, out users, out huntGroups);
            }

            // Both are keyed by the set id i4. setIdCounters holds the running position of rows
            // seen so far in a set, and setIdTotals holds how many rows the set has. Example:
            // three base rows with i4 = 7 give d30 values 1, 2 and 3, a total of 3, and later d31
            // = 3 on each of them.
            var setIdCounters = new Dictionary<long, long>();
            var setIdTotals = new Dictionary<long, long>();

            // cache agent and queue attributes that we have looked up
            var agentLookup = new Dictionary<long, bool>();
            // Only the keys matter, and the value stored is true. An id is added after its first
            // attempt in either loop, so each agent or queue id gets its complex fields at most
            // once per report, on the first row that carries it.
            var queueLookup = new Dictionary<long, bool>();

            foreach (vwCustomReportingCall result in calls)
            {
                // These two labels are derived for every row, whatever its other values.
                result.d2 = DerivedStatistics.GetCallDirection(result.s18);
                result.d52 = DerivedStatistics.GetCallSubStatus(result.s79);

                if (result.s82 != null)
                {
                    result.d22 = DerivedStatistics.GetCallState((short)result.s82);
                }

                if (result.s99 != null)
                {
                    // The flag passed to GetCallStatus tells whether the number picked by state is
                    // non-empty: c92 when s82 equals CALL_STATE_ANSWERED, c72 otherwise.
                    result.d4 = DerivedStatistics.GetCallStatus((int)result.s99, !string.IsNullOrEmpty(result.s82 == CALL_STATE_ANSWERED ? result.c92 : result.c72));
                }

                if (result.s93 != 0)
                {
                    // SingleOrDefault yields null when no hunt group has this id and throws if
                    // more than one does. Each name lookup in this loop scans the whole list.
                    result.d20 = huntGroups.Where(p => p.HGID == result.s93).Select(p => p.Name).SingleOrDefault();
                }

                if (result.s96 != null && result.s96 != 0)
                {
                    // Zero and null ids are skipped, so d21 keeps its loaded value for them.
                    result.d21 = users.Where(p => p.UserId == result.s96).Select(p => p.Username).SingleOrDefault();
                }

                if (result.s95 != null && result.s95 != 0)
                {
                    result.d23 = users.Where(p => p.UserId == result.s95).Select(p => p.Username).SingleOrDefault();
                }

                if (result.s94 != null && result.s94 != 0)
                {
                    result.d24 = huntGroups.Where(p => p.HGID == result.s94).Select(p => p.Name).SingleOrDefault();
                }

                if (result.s92 != null && result.s92 != 0)
                {
                    result.d25 = huntGroups.Where(p => p.HGID == result.s92).Select(p => p.Name).SingleOrDefault();
                }

                if (result.i30 != null && result.i30 != 0)
                {
                    result.d60 = huntGroups.Where(p => p.HGID == result.i30).Select(p => p.Name).SingleOrDefault();
                }

                if (result.i31 != null && result.i31 != 0)
                {
                    result.d61 = users.Where(p => p.UserId == result.i31).Select(p => p.Username).SingleOrDefault();
                }

                if (result.s82 != null)
                {
                    // Held rows take c73. Answered rows take c92, or an empty string when s99 is
                    // CALL_STATUS_ENQUIRY_ANSWERED. Any other state takes c72. When s82 is null,
                    // d54 is left as loaded.
                    result.d54 = result.s82 == CALL_STATE_HELD ? result.c73 : (result.s82 == CALL_STATE_ANSWERED ? (result.s99 == CALL_STATUS_ENQUIRY_ANSWERED ? string.Empty : result.c92) : result.c72);
                }

                if (result.s99 != null)
                {
                    // d55 gets a number only when s99 is set and is not CALL_STATUS_ANSWERED. It
                    // takes c76 when s79 is 1 and c70 otherwise. Both other paths set d55 to an
                    // empty string.
                    if (result.s99 != CALL_STATUS_ANSWERED)
                    {
                        result.d55 = (result.s79 == 1) ? result.c76 : result.c70;
                    }
                    else
                    {
                        result.d55 = string.Empty;
                    }
                }
                else
                {
                    result.d55 = string.Empty;
                }

                // add leading zeroes to call id for six digit sorting criteria with COALSE in ccrstandardreport
                string padding = "000000";
                // Example: s23 = 42 gives "00000042", and the last six characters are "000042". A
                // longer value keeps only its last six characters, so 1234567 gives "234567". A
                // null s23 concatenates as nothing and gives "000000".
                String paddedString = padding + result.s23;
                result.d56 = paddedString.Substring(paddedString.Length - 6);

                // d57 holds a time text. When s79 is 1, c71 is preferred; when s79 is 2, c75 is
                // preferred. Otherwise, or when the preferred field is null, s80 is formatted with
                // the culture. When s80 is also null, d57 keeps its loaded value. The final sort
                // parses d57 with DateParseSafe, so its format decides the row order.
                if (1 == result.s79)
                {
                    if (result.c71 != null)
                    {
                        result.d57 = result.c71;
                    }
                    else
                    {
                        if (result.s80 != null)
                        {
                            result.d57 = TimespanFormatter.Format((DateTime)result.s80, culture);
                        }
                    }
                }
                else if (2 == result.s79)
                {
                    if (result.c75 != null)
                    {
                        result.d57 = result.c75;
                    }
                    else
                    {
                        if (result.s80 != null)
                        {
                            result.d57 = TimespanFormatter.Format((DateTime)result.s80, culture);
                        }
                    }
                }
                else
                {
                    if (result.s80 != null)
                    {
                        result.d57 = TimespanFormatter.Format((DateTime)result.s80, culture);
                    }
                }

                // setId attribute should return the same attribute for all rows with the same set id
                if (groups.IsSet(StatisticGroups.CallDerived))
                {
                    // The first row of a set gets d30 = 1, and each later row in query order
                    // increments both counters and takes the new count. d30 is therefore the row's
                    // 1-based position within its set.
                    if (!setIdCounters.ContainsKey(result.i4))
                    {
                        result.d30 = 1;
                        setIdCounters.Add(result.i4, 1);
                        setIdTotals.Add(result.i4, 1);
                    }
                    else
                    {
                        setIdCounters[result.i4] = setIdCounters[result.i4] + 1;
                        setIdTotals[result.i4] = setIdTotals[result.i4] + 1;
                        result.d30 = setIdCounters[result.i4];
                    }
                }

                // complex queries - agent cache if possible
                if (result.i3 != null && result.i3 != 0 && !agentLookup.ContainsKey((long)result.i3)
                    && (result.s12 != NON_AGENT_NAME || !m_hideNonQueueAgent))
                {
                    try
                    {
                        // limit number of concurrent database connections for asynchronous queries
                        m_reportConnectionLimit.WaitOne(1);
                        // Fills this row's agent c-fields, from which the percentages below are
                        // worked out.
                        GetAgentComplexFields(context, standardParameters, groups, (int)result.i3, result, stopWatch, culture);

                        // Multiplying by 100d first makes the division floating point. Example:
                        // c63 = 30, c80 = 40, c81 = 20 and c15 = 15 give d42 = 30/60 = 50.0 and
                        // d43 = 30/75 = 40.0. When c63 is positive but c80 + c81 is zero, both
                        // take PERCENTAGE. When c63 is zero or less, both are 0.
                        if (result.c63 > 0)
                        {
                            if (result.c80 + result.c81 > 0)
                            {
                                result.d42 = (float)Math.Round(100d * result.c63 / (result.c80 + result.c81), DECIMAL_PLACES);
                                result.d43 = (float)Math.Round(100d * result.c63 / (result.c80 + result.c81 + result.c15), DECIMAL_PLACES);
                            }
                            else
                            {
                                result.d42 = result.d43 = PERCENTAGE;
                            }
                        }
                        else
                        {
                            result.d42 = result.d43 = 0.0f;
                        }

                        // The cases are tested in order, so c102 = 0, c112 = 0 and c113 = c114 = 5
                        // give PERCENTAGE rather than 0. Example for the third case: c102 = 3,
                        // c112 = 9, c113 = 20 and c114 = 2 give 100 × 9 / 18 = 50.0. Anything
                        // matching none of the first three cases gives 0.
                        if (0 == result.c102 && 0 == result.c112 && result.c113 == result.c114)
                        {
                            result.d65 = PERCENTAGE;
                        }
                        else if (0 == result.c102 && result.c113 > 0 && 0 == result.c112 && result.c114 >= 0)
                        {
                            result.d65 = 0.0f;
                        }
                        else if (result.c102 > 0 && result.c113 - result.c114 > 0)
                        {
                            result.d65 = (float)Math.Round(100d * result.c112 / (result.c113 - result.c114), DECIMAL_PLACES);
                        }
                        else
                        {
                            result.d65 = 0.0f;
                        }

                        result.c82 = Math.Round(result.c82, DECIMAL_PLACES);

                        // The cache indexer returning null counts as a miss. On a miss, the names
                        // of the hunt groups linked to this agent by bridges with no DestroyDate
                        // are joined with commas. The result is stored under
                        // LOOKUP_CACHE_QUEUE_MEMBERS plus the id and expires m_cacheTimeToLiveMins
                        // from now. An empty join result is stored too, so later hits reuse it.
                        if (m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.i3] == null)
                        {
                            // NoTracking keeps the loaded users, bridges and hunt groups out of
                            // the context's change tracking.
                            context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;
                            // Single() throws when no user has this id; the catch below traces
                            // that, and d51 stays unset.
                            IEnumerable<String> allHuntGroupsForAgent = context.tblUsers.Where(x => x.UserId == result.i3).Single().tblAgentHGBridges.Where(x => !x.DestroyDate.HasValue).Select(x => x.tblHuntGroup.Name);
                            result.d51 = string.Join(",", allHuntGroupsForAgent);
                            m_lookupCache.Set(LOOKUP_CACHE_QUEUE_MEMBERS + result.i3, result.d51, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                        }
                        else
                        {
                            result.d51 = m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.i3].ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        // Traced with id 506 and swallowed. The row keeps whichever agent fields
                        // were set before the failure.
                        m_trace.TraceEvent(TraceEventType.Error, 506, "Exception in GetAgentComplexFields: " + e.ToString());
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                    finally
                    {
                        m_reportConnectionLimit.Release();
                        // The id is recorded in finally, so an agent whose lookup failed is not
                        // tried again for later rows either.
                        agentLookup.Add((long)result.i3, true);
                    }
                }

                // Same gating as the agent block: a non-zero id not yet processed, and either s11
                // is not NON_QUEUE_NAME or m_hideNonQueueAgent is off.
                if (result.i2 != null && result.i2 != 0 && !queueLookup.ContainsKey((long)result.i2)
                    && (result.s11 != NON_QUEUE_NAME || !m_hideNonQueueAgent))
                {
                    try
                    {
                        // limit number of concurrent database connections for asynchronous queries
                        m_reportConnectionLimit.WaitOne(1);
                        GetQueueComplexFields(context, standardParameters, groups, (int)result.i2, result, stopWatch, culture);

                        // Example: c61 = 12, c84 = 20, c85 = 4 and c62 = 6 give d40 = 12/24 = 50.0
                        // and d41 = 12/30 = 40.0. When c61 is positive but c84 + c85 is zero, both
                        // take PERCENTAGE. When c61 is zero or less, both are 0.
                        if (result.c61 > 0)
                        {
                            if (result.c84 + result.c85 > 0)
                            {
                                result.d40 = (float)Math.Round(100d * ((double)result.c61 / (double)(result.c84 + result.c85)), DECIMAL_PLACES);
                                result.d41 = (float)Math.Round(100d * ((double)result.c61 / (double)(result.c84 + result.c85 + result.c62)), DECIMAL_PLACES);
                            }
                            else
                            {
                                result.d41 = result.d40 = PERCENTAGE;
                            }
                        }
                        else
                        {
                            result.d41 = result.d40 = 0.0f;
                        }

                        result.c86 = Math.Round(result.c86, DECIMAL_PLACES);

                        // Works like the agent cache above but in the other direction: it joins
                        // the usernames of agents with live bridges to this hunt group under
                        // LOOKUP_CACHE_AGENT_MEMBERS plus the id.
                        if (m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + result.i2] == null)
                        {
                            context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;
                            IEnumerable<String> allAgents = context.tblHuntGroups.Where(x => x.HGID == result.i2).Single().tblAgentHGBridges.Where(x => !x.DestroyDate.HasValue).Select(x => x.tblUser.Username);
                            result.d50 = string.Join(",", allAgents);
                            m_lookupCache.Set(LOOKUP_CACHE_AGENT_MEMBERS + result.i2, result.d50, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                        }
                        else
                        {
                            result.d50 = m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + result.i2].ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        // Traced with id 505 and swallowed. The row keeps the queue fields filled
                        // so far.
                        m_trace.TraceEvent(TraceEventType.Error, 505, "Exception in GetQueueComplexFields: " + e.ToString());
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                    finally {
                        m_reportConnectionLimit.Release();
                        queueLookup.Add((long)result.i2, true);
                    }
                }

                // set call id for tabular display
                result.d62 = result.s21;

                // digits to truncate
                if (digitsToTruncate > 0 && CALL_CATEGORY_OUTGOING == result.s18 && result.s19 != null)
                {
                    // Keeps the leading characters and replaces the last digitsToTruncate with
                    // PRIVACY_NUMBER_REPLACE. Example: an 11-character number with
                    // digitsToTruncate = 4 keeps 7 characters and appends 4 replacement
                    // characters. A number no longer than the truncation is replaced entirely, and
                    // its length is kept.
                    if (result.s19.Length - digitsToTruncate > 0)
                    {
                        result.s19 = result.s19.Substring(0, result.s19.Length - digitsToTruncate) + new string(PRIVACY_NUMBER_REPLACE, digitsToTruncate);
                    }
                    else
                    {
                        result.s19 = new string(PRIVACY_NUMBER_REPLACE, result.s19.Length);
                    }
                }
                // d62 was copied from s21 before this block, so non-outgoing rows keep their
                // original s21 in d62. Outgoing rows instead get the masked number in s21 and an
                // empty d62. s20 is replaced only when it had a value.
                if (CALL_CATEGORY_OUTGOING == result.s18)
                {
                    result.s21 = result.s19;
                    result.d62 = string.Empty;
                    if (result.s20 != null)
                    {
                        result.s20 = PRIVACY_OUTGOING_DDI;
                    }
                }

                // o1 is the second sort key in the final ordering, so voicemail rows and other
                // rows with the same parsed d57 are ordered by these two constants.
                if (result.s99 != null && result.s99 == CALL_STATUS_VOICEMAIL)
                {
                    result.o1 = CALL_ORDERING_VOICEMAIL_STATES;
                }
                else
                {
                    result.o1 = CALL_ORDERING_OTHER_STATES;
                }
            }
            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls done=" + calls.Count + ", time=" + stopWatch.ElapsedMilliseconds);

            // No truncation count comes back from this query, so the digitsToTruncate from the
            // base query masks both row sets.
            List<vwCustomReportingCallsNew> newCalls = GetNewCallsViewData(context, standardParameters, hoursBreakDown, stopWatch);
            if (newCalls.Count() > 0)
            {
                foreach (vwCustomReportingCallsNew result in newCalls)
                {
                    // Each new-call row is copied into a fresh vwCustomReportingCall by
                    // MapProperties, and the list of fields it reports is not read. If the mapping
                    // throws, the warning (id 338) is traced and the partly filled row is still
                    // processed and added.
                    vwCustomReportingCall call = new vwCustomReportingCall();
                    try
                    {
                        var fieldsUpdated = new List<String>();
                        Utility.MapProperties(result, call, out fieldsUpdated, true);
                    }
                    catch (Exception e)
                    {
                        m_trace.TraceEvent(TraceEventType.Warning, 338, "Exception in MapProperties: " + e.ToString());
                        if (System.Diagnostics.Debugger.IsAttached)
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }

                    // n1 goes into d56 as it stands, without the six-digit padding used for base
                    // rows.
                    call.d56 = result.n1;
                    // Setting d54, c92 and c72 to the same number makes the empty-number flag
                    // below match the flag base rows derive from c92 or c72.
                    call.d54 = call.c92 = call.c72 = result.n2;  // from or to number
                    call.d55 = call.c70 = result.n3;  // phone

                    call.d2 = DerivedStatistics.GetCallDirection(call.s18);
                    call.d52 = DerivedStatistics.GetCallSubStatus(call.s79);

                    if (call.s99 != null)
                    {
                        call.d4 = DerivedStatistics.GetCallStatus((int)call.s99, !string.IsNullOrEmpty(call.d54));
                    }

                    if (call.i30 != null && call.i30 != 0)
                    {
                        // The queue name is written to both d25 and d60, and s92 takes the same id
                        // that base rows keep in s92.
                        call.d25 = call.d60 = huntGroups.Where(p => p.HGID == call.i30).Select(p => p.Name).SingleOrDefault();
                        call.s92 = call.i30;
                    }

                    if (call.i31 != null && call.i31 != 0)
                    {
                        call.d61 = users.Where(p => p.UserId == call.i31).Select(p => p.Username).SingleOrDefault();
                    }

                    // For new calls, d57 is always formatted from s80 when present; there is no
                    // preference for c71 or c75 here.
                    if (call.s80 != null)
                    {
                        call.d57 = TimespanFormatter.Format((DateTime)call.s80, culture);
                    }

                    // setId attribute should return the same attribute for all rows with the same set id
                    if (groups.IsSet(StatisticGroups.CallDerived))
                    {
                        // A new call that joins an existing set is counted in setIdTotals and
                        // takes d30 = 1. Every row already in calls with that set id has its d30
                        // incremented. Example: set 7 has base rows with d30 = 1 and 2; a new call
                        // arrives and gets 1, the base rows become 2 and 3, and the total becomes
                        // 3. A second new call in the same set shifts the first one as well,
                        // because it is already in calls.
                        if (!setIdCounters.ContainsKey(call.i4))
                        {
                            call.d30 = 1;
                            call.d31 = 1;
                            setIdCounters.Add(call.i4, 1);
                            setIdTotals.Add(call.i4, 1);
                        }
                        else
                        {
                            setIdTotals[call.i4] = setIdTotals[call.i4] + 1;
                            call.d30 = 1;
                            call.d31 = setIdTotals[call.i4];
                            // The parallel query only filters; the loop body runs on this thread,
                            // so the increments are not made concurrently.
                            foreach (var node in calls.AsParallel().Where(p => p.i4 == call.i4))
                            {
                                node.d30 += 1;
                                node.d31 = setIdTotals[call.i4];
                            }
                        }
                    }

                    // complex queries - agent cache if possible
                    if (call.i3 != null && call.i3 != 0 && !agentLookup.ContainsKey((long)call.i3)
                        && (call.s12 != NON_AGENT_NAME || !m_hideNonQueueAgent))
                    {
                        // agentLookup is shared with the first loop, so an agent already handled
                        // for a base row is skipped here and this new call keeps its mapped
                        // values.
                        try
                        {
                            // limit number of concurrent database connections for asynchronous queries
                            m_reportConnectionLimit.WaitOne(1);
                            GetAgentComplexFields(context, standardParameters, groups, (int)call.i3, call, stopWatch, culture);

                            if (call.c63 > 0)
                            {
                                if (call.c80 + call.c81 > 0)
                                {
                                    call.d42 = (float)Math.Round(100d * call.c63 / (call.c80 + call.c81), DECIMAL_PLACES);
                                    call.d43 = (float)Math.Round(100d * call.c63 / (call.c80 + call.c81 + call.c15), DECIMAL_PLACES);
                                }
                                else
                                {
                                    call.d42 = call.d43 = PERCENTAGE;
                                }
                            }
                            else
                            {
                                call.d42 = call.d43 = 0.0f;
                            }

                            if (0 == call.c102 && 0 == call.c112 && call.c113 == call.c114)
                            {
                                call.d65 = PERCENTAGE;
                            }
                            else if (0 == call.c102 && call.c113 > 0 && 0 == call.c112 && call.c114 >= 0)
                            {
                                call.d65 = 0.0f;
                            }
                            else if (call.c102 > 0 && call.c113 - call.c114 > 0)
                            {
                                call.d65 = (float)Math.Round(100d * call.c112 / (call.c113 - call.c114), DECIMAL_PLACES);
                            }
                            else
                            {
                                call.d65 = 0.0f;
                            }

                            call.c82 = Math.Round(call.c82, DECIMAL_PLACES);

                            if (m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + call.i3] == null)
                            {
                                context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;
                                IEnumerable<String> allHuntGroupsForAgent = context.tblUsers.Where(x => x.UserId == call.i3).Single().tblAgentHGBridges.Where(x => !x.DestroyDate.HasValue).Select(x => x.tblHuntGroup.Name);
                                call.d51 = string.Join(",", allHuntGroupsForAgent);
                                m_lookupCache.Set(LOOKUP_CACHE_QUEUE_MEMBERS + call.i3, call.d51, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                            }
                            else
                            {
                                call.d51 = m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + call.i3].ToString();
                            }
                        }
                        catch (Exception e)
                        {
                            // Traced with id 516, distinct from the 506 used for base rows, so the
                            // two loops can be told apart in the trace.
                            m_trace.TraceEvent(TraceEventType.Error, 516, "Exception in GetAgentComplexFields: " + e.ToString());
                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }
                        finally
                        {
                            m_reportConnectionLimit.Release();
                            agentLookup.Add((long)call.i3, true);
                        }
                    }

                    // Uses queueLookup, the same as the base-row loop, so a queue id handled
                    // earlier is not queried again.
                    if (call.i2 != null && call.i2 != 0 && !queueLookup.ContainsKey((long)call.i2)
                        && (call.s11 != NON_QUEUE_NAME || !m_hideNonQueueAgent))
                    {
                        try
                        {
                            // limit number of concurrent database connections for asynchronous queries
                            m_reportConnectionLimit.WaitOne(1);
                            GetQueueComplexFields(context, standardParameters, groups, (int)call.i2, call, stopWatch, culture);

                            if (call.c61 > 0)
                            {
                                if (call.c84 + call.c85 > 0)
                                {
                                    call.d40 = (float)Math.Round(100d * ((double)call.c61 / (double)(call.c84 + call.c85)), DECIMAL_PLACES);
                                    call.d41 = (float)Math.Round(100d * ((double)call.c61 / (double)(call.c84 + call.c85 + call.c62)), DECIMAL_PLACES);
                                }
                                else
                                {
                                    call.d41 = call.d40 = PERCENTAGE;
                                }
                            }
                            else
                            {
                                call.d41 = call.d40 = 0.0f;
                            }

                            call.c86 = Math.Round(call.c86, DECIMAL_PLACES);

                            if (m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + call.i2] == null)
                            {
                                context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;
                                IEnumerable<String> allAgents = context.tblHuntGroups.Where(x => x.HGID == call.i2).Single().tblAgentHGBridges.Where(x => !x.DestroyDate.HasValue).Select(x => x.tblUser.Username);
                                call.d50 = string.Join(",", allAgents);
                                m_lookupCache.Set(LOOKUP_CACHE_AGENT_MEMBERS + call.i2, call.d50, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                            }
                            else
                            {
                                call.d50 = m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + call.i2].ToString();
                            }
                        }
                        catch (Exception e)
                        {
                            // Traced with id 515 and swallowed; the row is still added.
                            m_trace.TraceEvent(TraceEventType.Error, 515, "Exception in GetQueueComplexFields: " + e.ToString());
                            if (System.Diagnostics.Debugger.IsAttached)
                            {
                                System.Diagnostics.Debugger.Break();
                            }
                        }
                        finally
                        {
                            m_reportConnectionLimit.Release();
                            queueLookup.Add((long)call.i2, true);
                        }
                    }

                    // set call id for tabular display
                    call.d62 = call.s21;

                    // digits to truncate
                    if (digitsToTruncate > 0 && CALL_CATEGORY_OUTGOING == call.s18 && call.s19 != null)
                    {
                        if (call.s19.Length - digitsToTruncate > 0)
                        {
                            call.s19 = call.s19.Substring(0, call.s19.Length - digitsToTruncate) + new string(PRIVACY_NUMBER_REPLACE, digitsToTruncate);
                        }
                        else
                        {
                            call.s19 = new string(PRIVACY_NUMBER_REPLACE, call.s19.Length);
                        }
                    }
                    if (CALL_CATEGORY_OUTGOING == call.s18)
                    {
                        call.s21 = call.s19;
                        call.d62 = string.Empty;
                        if (call.s20 != null)
                        {
                            call.s20 = PRIVACY_OUTGOING_DDI;
                        }
                    }

                    // New calls whose s99 is CALL_STATUS_NEW_CALL take their own o1 value, so they
                    // sort apart from other rows with the same time.
                    if (call.s99 != null && call.s99 == CALL_STATUS_NEW_CALL)
                    {
                        call.o1 = CALL_ORDERING_NEW_CALL_STATES;
                    }
                    else
                    {
                        call.o1 = CALL_ORDERING_OTHER_STATES;
                    }

                    // Appended at the end. The sort below puts the row in time order among the
                    // base rows.
                    calls.Add(call);
                }

                if (groups.IsSet(StatisticGroups.CallDerived))
                {
                    // Copies each set's final total into d31 on every row, including base rows
                    // whose d31 the first loop did not set. Each iteration writes only its own row
                    // and only reads the dictionaries.
                    Parallel.ForEach(calls, row =>
                    {
                        if (setIdTotals.ContainsKey(row.i4))
                        {
                            row.d31 = setIdTotals[row.i4];
                        }
                    });
                }

                // combine new calls and calls from the vwCustomReportingCalls view.  Queued calls are already present
                // in the call list so the new calls must be inserted in the existing list in the proper order.
                // Limit add new calls to the current maximum dataset size before combining arrays to limit memory usage
                calls = calls.Take(MaxDatasetSize + 1).OrderBy(x => Utility.DateParseSafe(x.d57)).ThenBy(x => x.o1).ThenByDescending(x => x.s99 ?? 0).ToList();
            }
            else
            {
                if (groups.IsSet(StatisticGroups.CallDerived))
                {
                    // In the first loop, setIdCounters and setIdTotals gain the same keys
                    // together, so testing one and reading the other finds the same sets.
                    Parallel.ForEach(calls, result =>
                    {
                        if (setIdCounters.ContainsKey(result.i4))
                        {
                            result.d31 = setIdTotals[result.i4];
                        }
                    });
                }

                // Sorts by d57 parsed with DateParseSafe, then by ascending o1, then by descending
                // s99 with null treated as 0. Example: two rows at the same time with equal o1 put
                // the one with the higher status first. Rows tied on all three keys keep their
                // list order because OrderBy is stable.
                calls = calls.OrderBy(x => Utility.DateParseSafe(x.d57)).ThenBy(x => x.o1).ThenByDescending(x => x.s99 ?? 0).ToList();
            }
            // newCalls.Count is the number of new-call rows fetched, not the size of the combined
            // list.
            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCallsNew done=" + newCalls.Count + ", time=" + stopWatch.ElapsedMilliseconds);

            // handle work assigned appropriately for new calls
            if (groups.IsSet(StatisticGroups.CallDerived))
            {
                // Runs on the sorted list, so previous is the row just before in display order.
                // The first row, and any row whose predecessor has a null s99, keeps its d63 and
                // d64 unchanged.
                vwCustomReportingCall previous = null;
                foreach (vwCustomReportingCall call in calls)
                {
                    if (previous != null && previous.s99 != null)
                    {
                        if (previous.i4 == call.i4)
                        {
                            // When the previous row is in the same set, its status becomes this
                            // row's previous status. The answered-or-not number check also uses
                            // the previous row's fields.
                            call.d63 = (int)previous.s99;
                            call.d64 = DerivedStatistics.GetCallStatus((int)call.d63, !string.IsNullOrEmpty(previous.s82 == CALL_STATE_ANSWERED ? previous.c92 : previous.c72));
                        }
                        else if (call.d30 > 1)
                        {
                            // AsOrdered keeps the sorted order, so Take(d30 - 1).LastOrDefault
                            // returns the set's row at position d30 - 1 in that order. Example:
                            // d30 = 3 picks the second row of the set in the list.
                            vwCustomReportingCall secondCall = calls.AsParallel().AsOrdered().Where(p => p.i4 == call.i4).Take((int)call.d30 - 1).LastOrDefault();
                            if (secondCall != null && secondCall.s99 != null)
                            {
                                // s99 is cast only when the matched row has a status.
                                call.d63 = (int)secondCall.s99;
                                call.d64 = DerivedStatistics.GetCallStatus((int)call.d63, !string.IsNullOrEmpty(secondCall.s82 == CALL_STATE_ANSWERED ? secondCall.c92 : secondCall.c72));
                            }
                            else
                            {
                                // Traced with id 509 when no such row exists or it has no status;
                                // the row then gets 0 and an empty label.
                                m_trace.TraceEvent(TraceEventType.Warning, 509, "Unexpected previous state for call=" + call.i4);
                                call.d63 = 0;
                                call.d64 = string.Empty;
                            }
                        }
                        else
                        {
                            // A row that starts its set (d30 of 1 or less) and does not follow a
                            // row of the same set has no previous status.
                            call.d63 = 0;
                            call.d64 = string.Empty;
                        }
                    }
                    previous = call;
                }
            }

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls combined new returning =" + calls.Count + ", time=" + stopWatch.ElapsedMilliseconds);

            // When new calls existed, the list was cut to MaxDatasetSize + 1 rows before sorting;
            // without new calls, every base row is returned.
            return calls;
        }

        #endregion
    }
}
