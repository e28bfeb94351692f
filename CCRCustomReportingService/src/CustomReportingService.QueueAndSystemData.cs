/*
 * Fetches queue and system statistics for a reporting date range, then works out percentage and
 * member-list fields after the query. Database work in each method runs between a WaitOne and a
 * Release on the shared m_reportConnectionLimit. Elapsed times from a local stopwatch go to
 * m_trace. Any exception is logged, breaks into an attached debugger, and is swallowed, so callers
 * still get whatever was gathered. Queue rows are capped in number, filtered by date overlap,
 * enriched by GetAllQueuesComplexFields and given agent member lists through the shared
 * m_lookupCache.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.Objects;
using System.Diagnostics;

using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    internal static partial class CustomReportingService
    {
        /// <summary>
        /// Gets Queue Data from vwCustomReportingQueue. Populates complex fields
        /// </summary>
        /// <param name="context">Entitiy Context</param>
        /// <param name="standardParameters">Parameters taken from user</param>
        /// <param name="culture">Culture for localization</param>
        internal static List<vwCustomReportingQueue> GetQueueData(CCREntities context, StandardParameters standardParameters,
            StatisticGroups groups, CultureInfo culture)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            int rowsMaximum;
            // Refreshes the shared MaxDatasetSize on every call, so a changed limit applies to the
            // next query.
            GetMaximumRows(out rowsMaximum);
            MaxDatasetSize = rowsMaximum;

            // Starts as an empty list, so an exception before the query finishes still leaves the
            // loop below a valid list.
            List<vwCustomReportingQueue> results = new List<vwCustomReportingQueue>();
            try
            {
                // WaitOne(1) waits at priority 1 until a slot is free, so the query always runs
                // holding a slot that the finally block then releases.
                m_reportConnectionLimit.WaitOne(1);
                
                // No tracking required, as this context could be shared among threads
                context.vwCustomReportingQueues.MergeOption = MergeOption.NoTracking;

                    // Keeps rows whose period overlaps the range: s10 is open (null) or not before
                    // StartDate, and s9 is not after EndDate. The query is deferred and fetches at
                    // most MaxDatasetSize + 1 rows, e.g. 501 rows when the maximum is 500.
                    var linqResults =
                        (from x in context.vwCustomReportingQueues
                         where (x.s10 == null || x.s10 >= standardParameters.StartDate)
                            && (x.s9 <= standardParameters.EndDate)
                         orderby x.s11
                         select x).Take(MaxDatasetSize + 1);

                    m_trace.TraceEvent(TraceEventType.Verbose, 0,
                          "vwCustomReportingQueues pre-enumerated time=" + sw.ElapsedMilliseconds);
                    // ToList runs the SQL here, so the two trace lines bracket the database time.
                    results = linqResults.ToList<vwCustomReportingQueue>();
                    m_trace.TraceEvent(TraceEventType.Verbose, 0,
                          "vwCustomReportingQueues post-enumerated time=" + sw.ElapsedMilliseconds);
                 
                // Fills complex fields on the list in place. If it throws, results keeps the rows
                // already fetched and the loop below still processes them.
                GetAllQueuesComplexFields(context, standardParameters, groups, results, sw, culture);
            }
            catch (Exception ex)
            {
                m_trace.TraceEvent(TraceEventType.Error, 502, "Exception in GetAllQueuesComplexFields: " + ex.ToString());

                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            } 
            finally
            {
                // Releasing in finally returns the slot even when the query or
                // GetAllQueuesComplexFields throws.
                m_reportConnectionLimit.Release();
            }


            // Post-query complex fields here
            List<vwCustomReportingQueue> results2 = new List<vwCustomReportingQueue>();
            foreach (var a in results)
            {
                // Rows with i2 of 0 are dropped from the returned list, not just skipped for
                // tracing.
                if (a.i2 != 0)  // Dont trace out Entire Galdevia Site
                {
                    if (a.s11 == NON_QUEUE_NAME && m_hideNonQueueAgent)
                    {
                        continue;   // Skip non-queue agents
                    }

                    // Service Factor - Divide by zero is not allowed so assuming 100% if zero work
                    if (a.c61 > 0)
                    {
                        if ((a.c84 + a.c85) > 0)
                        {
                            // d40 is c61 over c84 + c85, and d41 also counts c62 in the divisor.
                            // For example, c61=45, c84=40, c85=10 and c62=10 give 0.9 and 0.75,
                            // each scaled by PERCENTAGE and rounded.
                            a.d40 = (float)Math.Round(PERCENTAGE * ((double)a.c61 / (double)(a.c84 + a.c85)), DECIMAL_PLACES);
                            a.d41 = (float)Math.Round(PERCENTAGE * ((double)a.c61 / (double)(a.c84 + a.c85 + a.c62)), DECIMAL_PLACES);
                        }
                        else
                        {
                            // Positive c61 with no c84 or c85 work counts as full service.
                            a.d40 = a.d41 = PERCENTAGE;
                        }
                    }
                    else
                    {
                        // Zero or negative c61 gives 0 whatever the divisor.
                        a.d40 = a.d41 = 0;
                    }

                    a.c86 = Math.Round(a.c86, DECIMAL_PLACES);

                    // Member lists are cached per i2 key. A miss queries the database, and a hit
                    // reuses the stored string until it expires.
                    if (m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + a.i2] == null)
                    {
       
                        try
                        {
                            m_reportConnectionLimit.WaitOne(1);
                             
                            // Sets NoTracking on all three sets the navigation query below
                            // touches.
                            context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption
                                = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;
                              
                            // Single() throws when no hunt group, or more than one, has HGID equal
                            // to i2. The exception is logged, nothing is cached, and d50 keeps its
                            // earlier value, so the lookup is retried for the next row with that
                            // key. Only bridges with no DestroyDate count as members.
                            var agentMembers =
                                (from x in context.tblHuntGroups.Where(x => x.HGID == a.i2).Single()
                                    .tblAgentHGBridges.Where(x => x.DestroyDate == null)
                                 select x.tblUser.Username);

                            // Enumerating the query here runs it while the slot is still held.
                            // With no active members, the result is an empty string.
                            a.d50 = string.Join(",", agentMembers);
                            #region Finalize...
                            // The entry expires m_cacheTimeToLiveMins minutes from now, so
                            // membership changes show up after that delay.
                            m_lookupCache.Set(LOOKUP_CACHE_AGENT_MEMBERS + a.i2, a.d50,
                                 DateTime.Now.AddMinutes(m_cacheTimeToLiveMins), null);
                        }
                        catch (Exception ex)
                        {
                            m_trace.TraceEvent(TraceEventType.Error, 511, "Exception in GetQueueData: " + ex.ToString());

                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                        } 
                        finally
                        {
                            m_reportConnectionLimit.Release();
                        } 
                        #endregion
                   }
                    else
                    {
                        a.d50 = m_lookupCache[LOOKUP_CACHE_AGENT_MEMBERS + a.i2].ToString();
                    }


                    // Only rows that passed both filters reach the returned list.
                    results2.Add(a);
                }
            }
             
            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingQueues returning=" 
                + results2.Count +", time=" + sw.ElapsedMilliseconds);

            return results2;
        }

        /// <summary>
        /// Gets System data from vwCustomReportingSystem. Populates complex fields
        /// </summary>
        /// <param name="context">Entitiy Context</param>
        /// <param name="standardParameters">Parameters taken from user</param>
        /// <param name="culture">Culture for localization</param>
        internal static CustomReportingSystem GetSystemData(CCREntities context, StandardParameters standardParameters,
            StatisticGroups groups, CultureInfo culture)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // A fresh object, so if GetSystemComplexFields throws, the calculations below run on
            // its default or partly filled values.
            CustomReportingSystem results = new CustomReportingSystem();
            try
            {
                m_reportConnectionLimit.WaitOne(1);

                
                m_trace.TraceEvent(TraceEventType.Verbose, 0,
                    "SystemStatistics begin, time=" + sw.ElapsedMilliseconds);

                    // Fills results in place. PopulateSystemInformation adds to the same object
                    // only when the SystemInformation group was requested.
                    GetSystemComplexFields(context, standardParameters, groups, results, sw, culture);
                    
                    // If accumuluted, live infromation needed.
                    if (groups.IsSet(StatisticGroups.SystemInformation))
                    {
                        PopulateSystemInformation(context, results, culture);
                    }
                    
                m_trace.TraceEvent(TraceEventType.Verbose, 0,
                    "SystemStatistics obtained, time=" + sw.ElapsedMilliseconds);
            }
            catch (Exception ex)
            {
                m_trace.TraceEvent(TraceEventType.Error, 512, "Exception in GetSystemComplexFields: " + ex.ToString());

                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            } 
            finally
            {
                m_reportConnectionLimit.Release();
            }

            // Post-query complex fields here
            if (results.c65 > 0)
            {
                if ((results.c88 + results.c89) > 0)
                {
                    // Same service-factor rule as the queue rows, using c65 over c88 + c89 for
                    // d44, with c66 added to the divisor for d45.
                    results.d44 = (float)Math.Round(PERCENTAGE * ((double)results.c65 / (double)(results.c88 + results.c89)), DECIMAL_PLACES);
                    results.d45 = (float)Math.Round(PERCENTAGE * ((double)results.c65 / (double)(results.c88 + results.c89 + results.c66)), DECIMAL_PLACES);
                }
                else
                {
                    results.d44 = results.d45 = PERCENTAGE;
                }
            }
            else
            {
                results.d44 = results.d45 = 0;
            }

            // If calls=zero and calls-abandoned=zero then goal met at 100%
            if (0 == results.c119 && 0 == results.c129
                && results.c130 == results.c131)
            {
                // Nothing in c119 or c129 and a zero c130 - c131 counts as the goal met.
                results.d66 = PERCENTAGE;
            }
            else if ((0 == results.c119) && (results.c130 > 0) && (0 == results.c129)
                && (results.c131 >= 0))
            {
                // No c119 or c129 but a positive c130 gives 0. Equal c130 and c131 never reach
                // here because the first branch takes them.
                results.d66 = 0;
            }
            else if (results.c119 > 0 && ((results.c130 - results.c131) > 0))
            {
                // For example, c129=30, c130=50 and c131=10 give 30/40 = 0.75, scaled by
                // PERCENTAGE. The c130 - c131 > 0 test keeps the divisor from being zero.
                results.d66 = (float)Math.Round(PERCENTAGE * (double)results.c129 / (results.c130 - results.c131), DECIMAL_PLACES);
            }
            else
            {
                // Covers every other mix, such as positive c119 with c130 not above c131.
                results.d66 = 0;
            }

            // Rounding happens last, after any partial failure above, so c90 is always returned
            // rounded to DECIMAL_PLACES.
            results.c90 = Math.Round(results.c90, DECIMAL_PLACES);

            return results;
        }
    }
}
