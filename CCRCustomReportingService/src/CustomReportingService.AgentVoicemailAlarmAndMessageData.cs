/*
 * Builds the agent, voicemail, alarm and message datasets for custom reports from views in the
 * CCREntities context. Each method follows the same pattern: read the row cap into the shared
 * MaxDatasetSize field, hold m_reportConnectionLimit around the database work, run a no-tracking
 * query limited by the StandardParameters dates, and keep at most one row more than the cap.
 * Exceptions are traced with a numbered event id, and the debugger breaks if one is attached. The
 * method then carries on with whatever was loaded, which for the list methods is an empty list.
 * Rows are then filled in memory with display fields from DerivedStatistics and rounded to
 * DECIMAL_PLACES.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;
using System.Runtime.Caching;
using System.Diagnostics;



namespace CCRCustomReportingService
{
    static partial class CustomReportingService
    {
        /// <summary>
        /// Returns the agent rows whose segments overlap the report period, with effort,
        /// active-time and queue-membership fields added. Rows with AgentHGBridgeID 0 are dropped,
        /// and so is the non-queue agent when m_hideNonQueueAgent is set.
        /// </summary>
        internal static List<vwCustomReportingAgent> GetAgentData(CCREntities context, StandardParameters standardParameters, StatisticGroups groups, CultureInfo culture)
        {
            Stopwatch time = new Stopwatch();
            time.Start();

            int rows;
            // The cap is written to the shared static MaxDatasetSize, and the Take below reads it
            // from there.
            CustomReportingService.GetMaximumRows(out rows);
            MaxDatasetSize = rows;

            List<vwCustomReportingAgent> results = new List<vwCustomReportingAgent>();

            try
            {
                // The limiter wait is bounded to one millisecond. The finally block below always
                // releases it, even when the query throws.
                m_reportConnectionLimit.WaitOne(1);

                // NoTracking loads the rows without attaching them to the context. Their fields
                // are overwritten below without the context tracking those changes.
                context.vwCustomReportingAgents.MergeOption = MergeOption.NoTracking;

                // Apply end time restriction
                var VWresults = context.vwCustomReportingAgents
                    .Where(x => (
                        !x.LastSegmentStartTime.HasValue || x.LastSegmentStartTime >= standardParameters.StartDate)
                        && x.FirstSegmentStartTime <= standardParameters.EndDate
                        )
                    .OrderBy(x => x.AgentName)
                    .Take(MaxDatasetSize + 1);

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAgents pre-enumerated time=" + time.ElapsedMilliseconds);

                // Enumeration happens here. If it throws, results keeps its empty initial list and
                // the loop below adds nothing.
                results = VWresults.ToList();

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAgents post-enumerated time=" + time.ElapsedMilliseconds);
            }
            catch (Exception x)
            {
                m_trace.TraceEvent(TraceEventType.Error, 510, "Exception in GetAgentData: " + x.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }


            List<vwCustomReportingAgent> statistics = new List<vwCustomReportingAgent>();
            foreach (var result in results)
            {
                // An agent is kept when its last segment started on or after StartDate, or has no
                // last segment, and its first segment started on or before EndDate; the query
                // above filters on these.
                if (result.AgentHGBridgeID != 0)
                {
                    // if m_hideNonQueueAgent set to true, non queue agent will be hidden
                    if (result.AgentName != NON_AGENT_NAME || !m_hideNonQueueAgent)
                    {
                        try
                        {
                            // Each agent takes and releases the limiter again, because
                            // GetAgentComplexFields and the membership lookup query the database.
                            m_reportConnectionLimit.WaitOne(1);
                            // Fills the sales, talk and login totals read below, so the effort and
                            // active-time figures must come after this call.
                            GetAgentComplexFields(context, standardParameters, groups, result.AgentHGBridgeID, result, time, culture);

                            // add effort fields which require data acquired in GetAgentComplexFields
                            if (result.NumberOfSales > 0)
                            {
                                // Effort divides sales time by internal plus external call time;
                                // allocation also adds FollowWorkItemTime to the divisor. Example:
                                // 30 sales against 120 call time gives PERCENTAGE × 0.25 for
                                // effort. If sales exist but call time is zero, both are set to
                                // PERCENTAGE so the division by zero is avoided.
                                if ((result.NumberOfSalesInternalCall + result.NumberOfSalesExternalCall) > 0)
                                {
                                    result.SalesTimeEffort = (float)Math.Round((double)PERCENTAGE * result.NumberOfSales / (result.NumberOfSalesInternalCall + result.NumberOfSalesExternalCall), DECIMAL_PLACES);
                                    result.SalesTimeAllocation = (float)Math.Round((double)PERCENTAGE * result.NumberOfSales / (result.NumberOfSalesInternalCall + result.NumberOfSalesExternalCall + result.FollowWorkItemTime), DECIMAL_PLACES);
                                }
                                else
                                {
                                    result.SalesTimeEffort = result.SalesTimeAllocation = PERCENTAGE;
                                }
                            }
                            else
                            {
                                result.SalesTimeEffort = result.SalesTimeAllocation = 0;
                            }

                            // Active time is talk time over logged-in time minus NotReadyOnBusy.
                            // Example: 3600 logged in, 600 not ready and 1500 talking gives
                            // PERCENTAGE × 0.5. With no hold and no talk time, an agent whose
                            // whole login was NotReadyOnBusy (including 0 and 0) counts as fully
                            // active. Otherwise such an agent scores 0.
                            if (0 == result.TimeOnHold && 0 == result.TimeTalking && result.LoggedIn == result.NotReadyOnBusy)
                            {
                                result.PercentageActiveTime = PERCENTAGE;
                            }
                            else if (0 == result.TimeOnHold && result.LoggedIn > 0 && 0 == result.TimeTalking && result.NotReadyOnBusy >= 0)
                            {
                                result.PercentageActiveTime = 0;
                            }
                            else if ((result.LoggedIn - result.NotReadyOnBusy) > 0)
                            {
                                result.PercentageActiveTime = (float)Math.Round((double)PERCENTAGE * result.TimeTalking / (result.LoggedIn - result.NotReadyOnBusy), DECIMAL_PLACES);
                            }
                            else
                            {
                                result.PercentageActiveTime = 0;
                            }



                            //Rounding
                            result.NumberOfSalesRate = Math.Round(result.NumberOfSalesRate, DECIMAL_PLACES);

                            // Queue membership is cached per agent under
                            // LOOKUP_CACHE_QUEUE_MEMBERS plus the id. It expires
                            // m_cacheTimeToLiveMins after being set, so repeat reports within that
                            // time skip this query.
                            if (m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.AgentHGBridgeID] == null)
                            {
                                context.tblUsers.MergeOption = context.tblAgentHGBridges.MergeOption = context.tblHuntGroups.MergeOption = MergeOption.NoTracking;

                                // Single throws unless exactly one user has this id. The catch
                                // below logs it and leaves GroupMembership as loaded.
                                var members = context.tblUsers
                                    .Where(x => x.UserId == result.AgentHGBridgeID).Single()
                                    .tblAgentHGBridges.Where(x => x.DestroyDate == null)
                                    .Select(x => x.tblHuntGroup.Name);
                                
                                // Names of hunt groups whose bridge has no DestroyDate are joined
                                // with commas. An empty set gives an empty string, and that string
                                // is also cached.
                                result.GroupMembership = string.Join(",", members);

                                m_lookupCache.Set(LOOKUP_CACHE_QUEUE_MEMBERS + result.AgentHGBridgeID, result.GroupMembership, DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
                            }
                            else
                            {
                                result.GroupMembership = m_lookupCache[LOOKUP_CACHE_QUEUE_MEMBERS + result.AgentHGBridgeID].ToString();
                            }
                        }
                        catch (Exception x)
                        {
                            m_trace.TraceEvent(TraceEventType.Error, 508, "Exception in GetAgentComplexFields: " + x.ToString());
                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                        }
                        finally
                        {
                            m_reportConnectionLimit.Release();
                        }

                        // The add sits outside the try, so an agent whose complex fields failed is
                        // still returned with whatever fields were set before the failure.
                        statistics.Add(result);
                    }
                }
            }

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAgents returning=" + statistics.Count + ", time=" + time.ElapsedMilliseconds);
            return statistics;
        }

        
        /// <summary>
        /// Returns one CustomReportingVoicemail filled from the Voicemail statistic group. If
        /// fetching fails, the newly constructed object is returned unfilled.
        /// </summary>
        internal static CustomReportingVoicemail GetVoicemailData(CCREntities context, StandardParameters standardParameters, CultureInfo culture)
        {
            Stopwatch time = new Stopwatch();
            time.Start();


            CustomReportingVoicemail results = new CustomReportingVoicemail();

            try
            {
                m_reportConnectionLimit.WaitOne(1);

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "VoicemailStatistics begin, time=" + time.ElapsedMilliseconds);
                IVoicemailStatistics voicemailStats = EntityDataAccess.GetVoicemailStatistics(standardParameters, StatisticGroups.Voicemail, context);
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "VoicemailStatistics obtained, time=" + time.ElapsedMilliseconds);

                // AssignVoicemailStatistics copies the fetched statistics into the result while
                // the limiter is still held.
                results.AssignVoicemailStatistics(voicemailStats);
            }
            catch (Exception x)
            {
                m_trace.TraceEvent(TraceEventType.Error, 514, "Exception in GetVoicemailData: " + x.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }


            return results;
        }


        /// <summary>
        /// Returns alarms raised between StartDate and EndDate that fall inside the report's daily
        /// hours and allowed weekdays. When supervisorID is not -1, only alarms on that account are
        /// returned. Each row gets a formatted duration and readable names.
        /// </summary>
        internal static List<vwCustomReportingAlarm> GetAlarmData(CCREntities context, StandardParameters standardParameters, int supervisorID, CultureInfo culture)
        {
            Stopwatch time = new Stopwatch();
            time.Start();

            // Start and end hour and minute of the daily window are used by the time-of-day
            // filters below.
            StandardParameters.Hours hours = standardParameters.GetHoursBreakdown();
            int rows;
            CustomReportingService.GetMaximumRows(out rows);
            MaxDatasetSize = rows;

            // The default predicate keeps every row, so when both weekend days are included no
            // weekday filter applies.
            Expression<Func<vwCustomReportingAlarm, bool>> filterSaturdaySunday = x => true;

            // 7 January 1900 was a Sunday, so whole days since it modulo 7 give 0 for Sunday and
            // 6 for Saturday.
            DateTime weekReference = new DateTime(1900, 1, 7);

            // Excluding both days needs the combined predicate. When only one is excluded, exactly
            // one of the two assignments below runs.
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays)
            {
                filterSaturdaySunday = x => EntityFunctions.DiffDays(weekReference, x.AlarmRaiseTime) % 7 != 6 && EntityFunctions.DiffDays(weekReference, x.AlarmRaiseTime) % 7 != 0;
            }
            else
            {
                if (!standardParameters.IncludeSaturdays)
                {
                    filterSaturdaySunday = x => EntityFunctions.DiffDays(weekReference, x.AlarmRaiseTime) % 7 != 6;
                }

                if (!standardParameters.IncludeSundays)
                {
                    filterSaturdaySunday = x => EntityFunctions.DiffDays(weekReference, x.AlarmRaiseTime) % 7 != 0;
                }
            }

            Expression<Func<vwCustomReportingAlarm, bool>> filterSupervisor = x => true;

            // The value -1 means no supervisor restriction.
            if (-1 != supervisorID)
            {
                filterSupervisor = x => x.AccountId == supervisorID;
            }

            List<vwCustomReportingAlarm> results = new List<vwCustomReportingAlarm>();

            try
            {
                m_reportConnectionLimit.WaitOne(1);
                
                context.vwCustomReportingAlarms.MergeOption = MergeOption.NoTracking;

                // IsMidnightSpanned selects between two time tests. A spanning window, such as
                // 22:00 to 06:00, keeps a time that is after the start OR before the end;
                // otherwise both must hold. Example for start 08:30: 08:45 passes through the
                // minute test, 10:00 passes through Hour >= 9, and 08:15 fails.
                var VWresults = (standardParameters.IsMidnightSpanned) ?
                    context.vwCustomReportingAlarms
                    .Where(filterSupervisor)
                    .Where(x => x.AlarmRaiseTime >= standardParameters.StartDate && x.AlarmRaiseTime <= standardParameters.EndDate)
                    .Where(x => (x.AlarmRaiseTime.Hour >= hours.StartHour &&
                                    x.AlarmRaiseTime.Minute >= hours.StartMinute) ||
                                x.AlarmRaiseTime.Hour >= hours.StartHour + 1 ||
                                (x.AlarmRaiseTime.Hour <= hours.EndHour &&
                                    x.AlarmRaiseTime.Minute <= hours.EndMinute) ||
                                x.AlarmRaiseTime.Hour <= hours.EndHour - 1
                    )
                    .Where(filterSaturdaySunday)
                    .OrderBy(x => x.AlarmRaiseTime)
                    .AsEnumerable()
                    .AsParallel()
                    .AsOrdered()
                    .Take(MaxDatasetSize + 1) :

                    context.vwCustomReportingAlarms
                    .Where(filterSupervisor)
                    .Where(x => x.AlarmRaiseTime >= standardParameters.StartDate && x.AlarmRaiseTime <= standardParameters.EndDate)
                    .Where(x => (((x.AlarmRaiseTime.Hour >= hours.StartHour &&
                                    x.AlarmRaiseTime.Minute >= hours.StartMinute) ||
                                x.AlarmRaiseTime.Hour >= hours.StartHour + 1) &&
                                ((x.AlarmRaiseTime.Hour <= hours.EndHour &&
                                    x.AlarmRaiseTime.Minute <= hours.EndMinute) ||
                                x.AlarmRaiseTime.Hour <= hours.EndHour - 1)
                    ))
                    .Where(filterSaturdaySunday)
                    .OrderBy(x => x.AlarmRaiseTime)
                    .AsEnumerable()
                    .AsParallel()
                    .AsOrdered()
                    .Take(MaxDatasetSize + 1);

                // Filtering and ordering run in the database. Take runs after AsEnumerable, so
                // every matching row is read and the cap applies in memory; AsOrdered keeps the
                // AlarmRaiseTime order through the parallel Take.
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAlarm pre-enumerated time=" + time.ElapsedMilliseconds);

                results = VWresults.ToList();

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAlarm post-enumerated time=" + time.ElapsedMilliseconds);
            }
            catch (Exception x)
            {
                m_trace.TraceEvent(TraceEventType.Error, 517, "Exception in GetAlarmData: " + x.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }


            List<vwCustomReportingAlarm> statistics = new List<vwCustomReportingAlarm>();
            foreach (var result in results)
            {
                #region Alarm Duration
                // result2 refers to the same row object as result, because the foreach variable of
                // a struct could not be assigned to below.
                var result2 = result;
                // GetDuration is given EndDate along with the raise and clear times.
                TimeSpan duration = DerivedStatistics.GetDuration(result.AlarmRaiseTime, result.AlarmClearTime, standardParameters.EndDate);
                // The cast drops fractional seconds before formatting, so 90.7 seconds is shown as
                // 90 seconds in the given culture.
                result2.Duration = TimespanFormatter.Format(TimeSpan.FromSeconds((long)duration.TotalSeconds), culture);

                #endregion
                #region Alarm Trigger
                result.AlarmTrigger = DerivedStatistics.GetAlarmTrigger(result.AlarmTriggerType);
                #endregion

                #region Queue or Agent Activity Name
                result.QueueOrAgentActivityGroup = DerivedStatistics.GetStatisticGroup(result.QueueOrAgentActivityType);

                // The activity name is resolved only when an id is present. Otherwise it keeps its
                // loaded value, and an unknown type sets it to null.
                if (result.QueueOrAgentActivityID != null)
                {
                    switch (result.QueueOrAgentActivityType)
                    {
                        case (int)QueueOrAgentActivityGroupType.Agent:
                            result.QueueOrAgentActivityName = DerivedStatistics.GetAgentActivityName(result.QueueOrAgentActivityID.Value);
                            break;
                        case (int)QueueOrAgentActivityGroupType.Queue:
                            result.QueueOrAgentActivityName = DerivedStatistics.GetQueueActivityName(result.QueueOrAgentActivityID.Value);
                            break;
                        default:
                            result.QueueOrAgentActivityName = null;
                            break;
                    }
                }
                #endregion
                #region Statistic Name
                result.StatisticName = DerivedStatistics.GetStatisticName(result.StatisticID);
                #endregion
                #region Alarm Type
                result.AlarmTypeName = DerivedStatistics.GetAlarmType(result.AlarmType);
                #endregion
                // Value is nullable and is rounded only when set. ExpectedLevel is always rounded.
                if (result.Value.HasValue)
                {
                    result.Value = Math.Round(result.Value.Value, DECIMAL_PLACES);
                }
                result.ExpectedLevel = Math.Round(result.ExpectedLevel, DECIMAL_PLACES);

                statistics.Add(result);
            }
            
            

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingAlarm returning=" + statistics.Count + ", time=" + time.ElapsedMilliseconds);

            return statistics;
        }


        /// <summary>
        /// Returns messages that expire after StartDate and whose daily start and end times fall
        /// within the report's hours. Colour, days left and recurrence text are then added to each
        /// row.
        /// </summary>
        internal static List<vwCustomReportingMessage> GetMessageData(CCREntities context, StandardParameters standardParameters, CultureInfo culture)
        {
            Stopwatch time = new Stopwatch();
            time.Start();

            StandardParameters.Hours hours = standardParameters.GetHoursBreakdown();
            int rows;
            CustomReportingService.GetMaximumRows(out rows);
            MaxDatasetSize = rows;

            List<vwCustomReportingMessage> results = new List<vwCustomReportingMessage>();

            try
            {
                m_reportConnectionLimit.WaitOne(1);

                context.vwCustomReportingMessages.MergeOption = MergeOption.NoTracking;

                // Time-of-day tests run in memory after AsEnumerable, because StartTimeOfDay and
                // EndTimeOfDay are strings split at ':' into hour and minute. A value with no ':'
                // makes Substring throw, the catch below runs, and the method returns an empty
                // list.
                var VWresults = (standardParameters.IsMidnightSpanned) ?
                    context.vwCustomReportingMessages
                    .Where(x => x.ExpiryDate > standardParameters.StartDate)
                    .OrderBy(x => x.StartTimeOfDay)
                    .AsEnumerable()
                    .AsParallel()
                    .AsOrdered()
                    .Where(x => !((int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) > 
                        hours.EndHour || int.Parse(x.StartTimeOfDay.Substring(x.StartTimeOfDay.IndexOf(":")+1)) > hours.EndMinute) && 
                        (int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) > hours.EndHour-1) && 
                        (int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) < hours.StartHour ||
                        int.Parse(x.EndTimeOfDay.Substring(x.EndTimeOfDay.IndexOf(":")+1)) < hours.StartMinute) &&
                        (int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) < hours.StartHour + 1))
                        || ((int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) >= 
                        hours.StartHour && int.Parse(x.StartTimeOfDay.Substring(x.StartTimeOfDay.IndexOf(":") + 1)) >= hours.StartMinute) ||
                        int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) >= hours.StartHour + 1) &&
                        ((int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) <= hours.EndHour &&
                        int.Parse(x.EndTimeOfDay.Substring(x.EndTimeOfDay.IndexOf(":") + 1)) <= hours.EndMinute) ||
                        int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) <= hours.EndHour - 1))
                    .Take(MaxDatasetSize + 1) :

                    context.vwCustomReportingMessages
                    .Where(x => x.ExpiryDate > standardParameters.StartDate)
                    .OrderBy(x => x.StartTimeOfDay)
                    .AsEnumerable()
                    .AsParallel()
                    .AsOrdered()
                    .Where(x => ((int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) <=
                        hours.EndHour && int.Parse(x.StartTimeOfDay.Substring(x.StartTimeOfDay.IndexOf(":") + 1)) <= hours.EndMinute) ||
                        int.Parse(x.StartTimeOfDay.Substring(0, x.StartTimeOfDay.IndexOf(":"))) <= hours.EndHour - 1)
                        && ((int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) >= hours.StartHour &&
                        int.Parse(x.EndTimeOfDay.Substring(x.EndTimeOfDay.IndexOf(":") + 1)) >= hours.StartMinute) ||
                        int.Parse(x.EndTimeOfDay.Substring(0, x.EndTimeOfDay.IndexOf(":"))) >= hours.StartHour + 1)
                        )
                    .Take(MaxDatasetSize + 1);

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingMessage pre-enumerated time=" + time.ElapsedMilliseconds);

                results = VWresults.ToList();

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingMessage post-enumerated time=" + time.ElapsedMilliseconds);
            }
            catch (Exception x)
            {
                m_trace.TraceEvent(TraceEventType.Error, 518, "Exception in GetMessageData: " + x.ToString());
                if (Debugger.IsAttached)
                {
                    Debugger.Break();
                }
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }


            List<vwCustomReportingMessage> statistics = new List<vwCustomReportingMessage>();
            foreach (var result in results)
            {
                #region Message Color
                result.Colour = DerivedStatistics.GetColourName(result.ColourCode);
                #endregion

                #region Days Left
                // DaysLeft is counted from the expiry date by GetDaysToDate.
                result.DaysLeft = DerivedStatistics.GetDaysToDate(result.ExpiryDate);
                #endregion

                #region Message Frequency
                result.Frequency = DerivedStatistics.GetMessageFrequency(result.MonthlyRecurrenceType);

                // Only recurrence type 3 gets the monthly option fields filled; other rows keep
                // them as loaded.
                if (result.MonthlyRecurrenceType == 3)
                {
                    result.MonthlyOption = DerivedStatistics.GetMessageMonthlyOption(result.MonthsOfRecurrenceType);
                    result.MonthlyDayOfWeekOption = DerivedStatistics.GetMessageMonthlyDayOfWeekOption(result.MonthlyDayOfWeekRecurrenceType);
                }
                #endregion
                
                statistics.Add(result);
            }

            m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingMessage returning=" + statistics.Count + ", time=" + time.ElapsedMilliseconds);

            return statistics;
        }

    }
}
