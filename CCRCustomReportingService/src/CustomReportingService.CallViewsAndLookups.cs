/*
 * Loads call rows for custom reports from two stored procedures, drops internal calls and excluded
 * weekend days, orders the rows by s80 and keeps at most MaxDatasetSize + 1 of them, all while
 * holding m_reportConnectionLimit. It also reads privacy and row-limit values from the system
 * settings table and fills the dashboard system statistics. Agent and queue lookups are kept in
 * m_lookupCache with a time-to-live, so repeated calls within that window reuse the same lists.
 * The nested key classes define equality that accepts alternative matches, and their hash codes
 * use only the fields that every match requires.
 */
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Services;
using System.Xml.Serialization;
using Microsoft.Web.Services3;
using Microsoft.Reporting.WebForms;
using System.Web.SessionState;
using System.Runtime.Caching;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Service class containing callbacks to support the Workspace Site's dashboard functionality.
    /// </summary>
    internal static partial class CustomReportingService
    {
        #region Methods
        /// <summary>
        /// Retrieves the new call view data.
        /// </summary>
        /// <param name="context">The Entity Framework context.</param>
        /// <param name="standardParameters">The base report parameters.</param>
        /// <param name="hours">The query hours.</param>
        /// <param name="watch">The stopwatch to track the elapsed time.</param>
        /// <returns>New call data.</returns>
        private static List<vwCustomReportingCallsNew> GetNewCallsViewData(CCREntities context, StandardParameters standardParameters, StandardParameters.Hours hours, Stopwatch watch)
        {
            // build a saturday/sunday filter expression
            Expression<Func<vwCustomReportingCallsNew, bool>> weekdayOnlyPredicate = x => true; 

            // filter saturday and sunday for the EXISTING reports because we cannot round the call datetime field
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && (x.s80.Value.DayOfWeek != DayOfWeek.Saturday && x.s80.Value.DayOfWeek != DayOfWeek.Sunday);
            }
            else if (!standardParameters.IncludeSaturdays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && x.s80.Value.DayOfWeek != DayOfWeek.Saturday;
            }
            else if (!standardParameters.IncludeSundays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && x.s80.Value.DayOfWeek != DayOfWeek.Sunday;
            }

            // build a internal calls filter expression
            Expression<Func<vwCustomReportingCallsNew, bool>> internalCallsPredicate = x => true;

            // CALL_CATEGORY_INTERNAL is compared against s18 only when internal calls are
            // excluded. Otherwise the pass-through predicate leaves s18 unchecked.
            if (!standardParameters.IncludeInternalCalls)
            {
                internalCallsPredicate = x => x.s18 != CALL_CATEGORY_INTERNAL;
            }

            try
            {
                // The wait gives up after one millisecond, and its result is not checked, so the
                // query runs either way. The finally block below calls Release whether the query
                // succeeds or throws.
                m_reportConnectionLimit.WaitOne(1);
                IEnumerable<vwCustomReportingCallsNew> result;

                // query for new calls view data to get the subset of data required to satisfy the report parameters
                if (standardParameters.IsMidnightSpanned)
                {
                    // AsQueryable lets the Expression predicates apply to the procedure's rows.
                    // Rows with a null s80 sort as DateTime.MinValue, ahead of all dated rows.
                    // AsOrdered keeps that time order through the parallel stage, so Take returns
                    // the earliest rows. Taking one row more than MaxDatasetSize means a count of
                    // MaxDatasetSize + 1 shows that more rows existed than the limit allows.
                    result = context.spCustomReportingNewCalls(standardParameters.StartDate, standardParameters.EndDate, standardParameters.StartHours, standardParameters.EndHours, MergeOption.NoTracking).AsQueryable().Where(internalCallsPredicate).Where(weekdayOnlyPredicate).OrderBy(x => x.s80.HasValue ? x.s80.Value : DateTime.MinValue).AsEnumerable().AsParallel().AsOrdered().Take(MaxDatasetSize + 1);
                }
                else
                {
                    result = context.spCustomReportingNewCalls(standardParameters.StartDate, standardParameters.EndDate, standardParameters.StartHours, standardParameters.EndHours, MergeOption.NoTracking).AsQueryable().Where(internalCallsPredicate).Where(weekdayOnlyPredicate).OrderBy(x => x.s80.HasValue ? x.s80.Value : DateTime.MinValue).AsEnumerable().AsParallel().AsOrdered().Take(MaxDatasetSize + 1);
                }

                // Nothing has been read yet because the query is deferred. The gap between this
                // trace and the one after ToList measures the actual query and transfer time.
                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCallsNews pre-enumerated time=" + watch.ElapsedMilliseconds);

                // reading from the vwCustomReportingCallsNew resultset
                var cachedCallsNew = result.ToList();

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCallsNews post-enumerated time=" + watch.ElapsedMilliseconds);

                // ToList has already materialised the rows, so the returned list does not depend
                // on the context or on the limit released in finally.
                return cachedCallsNew;
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }
        }

        /// <summary>
        /// Retrieves the call view data.
        /// </summary>
        /// <param name="context">The Entity Framework context.</param>
        /// <param name="standardParameters">The base report parameters.</param>
        /// <param name="hours">The query hours.</param>
        /// <param name="watch">The stopwatch to track the elapsed time.</param>
        /// <param name="privacyFirst">The starting agent DDI.</param>
        /// <param name="privacyLast">The ending agent DDI.</param>
        /// <returns>Call data.</returns>
        private static List<vwCustomReportingCall> GetCallsViewData(CCREntities context, StandardParameters standardParameters, StandardParameters.Hours hours, Stopwatch watch, out int privacyFirst, out int privacyLast)
        {
            // build a saturday/sunday filter expression
            Expression<Func<vwCustomReportingCall, bool>> weekdayOnlyPredicate = x => true;

            // filter saturday and sunday for the EXISTING reports because we cannot round the call datetime field
            if (!standardParameters.IncludeSaturdays && !standardParameters.IncludeSundays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && (x.s80.Value.DayOfWeek != DayOfWeek.Saturday && x.s80.Value.DayOfWeek != DayOfWeek.Sunday);
            }
            else if (!standardParameters.IncludeSaturdays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && x.s80.Value.DayOfWeek != DayOfWeek.Saturday;
            }
            else if (!standardParameters.IncludeSundays)
            {
                weekdayOnlyPredicate = x => x.s80.HasValue && x.s80.Value.DayOfWeek != DayOfWeek.Sunday;
            }

            // build a internal calls filter expression
            Expression<Func<vwCustomReportingCall, bool>> internalCallsPredicate = x => true;

            if (!standardParameters.IncludeInternalCalls)
            {
                internalCallsPredicate = x => x.s18 != CALL_CATEGORY_INTERNAL;
            }

            // Declared outside the try so the list outlives the block and can be returned after
            // the privacy settings are read.
            List<vwCustomReportingCall> cachedCalls;
            try
            {
                // Same one-millisecond wait as in GetNewCallsViewData, with the result unused and
                // Release guaranteed by finally.
                m_reportConnectionLimit.WaitOne(1); 
                IEnumerable<vwCustomReportingCall> result;

                // query for calls view data to get the subset of data required to satisfy the report parameters
                if (standardParameters.IsMidnightSpanned)
                {
                    // Same pipeline as the new-calls query, run against spCustomReportingCalls:
                    // the date and hour bounds go to the procedure, then the internal-call and
                    // weekend filters apply, then ordering by s80 and the MaxDatasetSize + 1 cap.
                    result = context.spCustomReportingCalls(standardParameters.StartDate, standardParameters.EndDate, standardParameters.StartHours, standardParameters.EndHours, MergeOption.NoTracking).AsQueryable().Where(internalCallsPredicate).Where(weekdayOnlyPredicate).OrderBy(x => x.s80.HasValue ? x.s80.Value : DateTime.MinValue).AsEnumerable().AsParallel().AsOrdered().Take(MaxDatasetSize + 1);
                }
                else
                {
                    result = context.spCustomReportingCalls(standardParameters.StartDate, standardParameters.EndDate, standardParameters.StartHours, standardParameters.EndHours, MergeOption.NoTracking).AsQueryable().Where(internalCallsPredicate).Where(weekdayOnlyPredicate).OrderBy(x => x.s80.HasValue ? x.s80.Value : DateTime.MinValue).AsEnumerable().AsParallel().AsOrdered().Take(MaxDatasetSize + 1);
                }

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls pre-enumerated time=" + watch.ElapsedMilliseconds);

                // reading from existing vwCustomReportingCall resultset
                cachedCalls = result.ToList();

                m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls post-enumerated time=" + watch.ElapsedMilliseconds);
            }
            finally
            {
                m_reportConnectionLimit.Release();
            }

            // The privacy range is read only after the limit has been released, so the settings
            // query is not counted against m_reportConnectionLimit.
            GetPrivacySettings(out privacyFirst, out privacyLast);

            return cachedCalls;
        }

        /// <summary>
        /// Retrieves the system DDI privacy settings from the database.
        /// </summary>
        /// <param name="privacyFirst">The starting agent DDI.</param>
        /// <param name="privacyLast">The ending agent DDI.</param>
        private static void GetPrivacySettings(out int privacyFirst, out int privacyLast)
        {
            // Both outputs default to 0, which is what callers see when neither setting row
            // exists.
            privacyFirst = privacyLast = 0;

            SettingDataAccessObject dao = new SettingDataAccessObject();
            // Every system setting is scanned. If a name appears more than once, the last row read
            // wins.
            foreach (SystemSetting entity in dao.GetSystemSettings())
            {
                switch (entity.SettingName)
                {
                    case "AgentDDIPrivacyFirst":
                        // int.Parse uses the current culture and throws on a non-numeric value.
                        // Such a value aborts the settings read and, in GetCallsViewData, aborts
                        // the whole call after the rows have already been fetched.
                        privacyFirst = int.Parse(entity.SettingValue);
                        break;
                    case "AgentDDIPrivacyLast":
                        privacyLast = int.Parse(entity.SettingValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Retrieves the maximum rows parameter from the database.
        /// </summary>
        /// <param name="maximumRows">The maximum rows.</param>
        private static void GetMaximumRows(out int maximumRows)
        {
            // Keeps DEFAULT_MAX_DATASET_SIZE when no ReportingMaximumSize row exists.
            maximumRows = DEFAULT_MAX_DATASET_SIZE;

            SettingDataAccessObject dao = new SettingDataAccessObject();
            foreach (SystemSetting entity in dao.GetSystemSettings())
            {
                switch (entity.SettingName)
                {
                    case "ReportingMaximumSize":
                        // A non-numeric setting value makes int.Parse throw instead of falling
                        // back to the default.
                        maximumRows = int.Parse(entity.SettingValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Populates the system information.
        /// </summary>
        /// <param name="context">The Entity Framework context.</param>
        /// <param name="system">The system information class.</param>
        /// <param name="culture">The culture to use.</param>
        private static void PopulateSystemInformation(CCREntities context, CustomReportingSystem system, System.Globalization.CultureInfo culture)
        {
            List<tblUser> agentsLookup;
            List<tblHuntGroup> queuesLookup;
            // Agents and queues come from the shared cache, so d71 and d72 may reflect data up to
            // m_cacheTimeToLiveMins old. The later counts query the database directly.
            GetLookup(context, out agentsLookup, out queuesLookup);

            // Only cached users with role bit 1 are counted here, and destroyed ones are excluded.
            system.d71 = agentsLookup.Where(p => !p.DestroyDate.HasValue).Count();
            // Every cached queue row is counted, with no destroy-date filter.
            system.d72 = queuesLookup.Count;
            // Roles is a bit mask. A user with Roles 10 (bits 2 and 8) counts in both d73 and d74,
            // but not as an agent, because bit 1 is clear.
            system.d73 = context.tblUsers.Where(p => (p.Roles & 2) == 2 && false == p.DestroyDate.HasValue).Count();
            system.d74 = context.tblUsers.Where(p => (p.Roles & 8) == 8 && false == p.DestroyDate.HasValue).Count();
            context.tblLastStatResets.MergeOption = MergeOption.NoTracking;

            // Only the newest reset by ResetDate is used. When the table is empty, d75 to d77 and
            // d83 are left unset.
            tblLastStatReset lastReset = context.tblLastStatResets.OrderByDescending(p => p.ResetDate).FirstOrDefault();
            if (null != lastReset)
            {
                system.d75 = TimespanFormatter.Format(lastReset.ResetDate, culture);
                system.d83 = lastReset.ResetType;
                // ResetType 1 maps to the AUTOMATIC resource string, and any other value maps to
                // MANUAL.
                system.d76 = (1 == lastReset.ResetType) ? LocalizationHelper.GetStringResource("AUTOMATIC", null, false) : LocalizationHelper.GetStringResource("MANUAL", null, false);
                // SingleOrDefault returns null when no user matches, leaving d77 unset, and throws
                // if more than one row has that UserId.
                tblUser user = context.tblUsers.Where(x => x.UserId == lastReset.UserId).SingleOrDefault();
                if (null != user)
                {
                    system.d77 = user.Username;
                }
            }
            context.tblDatabaseMonitorAlarms.MergeOption = MergeOption.NoTracking;

            // Picks the newest monitored alarm that has not been archived. Its creation time and
            // capacity fill d78 and d79.
            tblDatabaseMonitorAlarm solarWinds = context.tblDatabaseMonitorAlarms.Where(p => p.Archived == false && p.Monitored == true).OrderByDescending(p => p.CreateDate).FirstOrDefault();
            if (null != solarWinds)
            {
                system.d78 = TimespanFormatter.Format(solarWinds.CreateDate, culture);
                system.d79 = (float)solarWinds.CapacityPercentage;
            }

            // Picks the most recently archived monitored alarm. d80 takes its CreateDate, not its
            // ArchivedDate, and ArchivedDate goes to d82.
            tblDatabaseMonitorAlarm lastarchivesolarWinds = context.tblDatabaseMonitorAlarms.Where(p => p.Archived == true && p.ArchivedDate!=null && p.Monitored == true).OrderByDescending(p => p.ArchivedDate).FirstOrDefault();
            if (null != lastarchivesolarWinds)
            {
                system.d80 = TimespanFormatter.Format(lastarchivesolarWinds.CreateDate, culture);
                system.d81 = (float)lastarchivesolarWinds.CapacityPercentage;
                if ((lastarchivesolarWinds.ArchivedDate) != null)
                {
                    system.d82 = TimespanFormatter.Format(lastarchivesolarWinds.ArchivedDate.Value, culture);
                }
            }

            // Repeats the NoTracking setting made above before querying the alarms table again.
            context.tblDatabaseMonitorAlarms.MergeOption = MergeOption.NoTracking;

            // Narrows the newest-active-alarm query to rows whose LYNStatus is false. This alarm
            // may replace the archived-alarm values below.
            tblDatabaseMonitorAlarm lastRetriggercreatedAlarm = context.tblDatabaseMonitorAlarms.Where(p => p.Archived == false && p.Monitored == true && p.LYNStatus==false).OrderByDescending(p => p.CreateDate).FirstOrDefault();
            var resultobjForSolarWinds = context.spGetDatabasemonitorsetting();
            // The procedure must return at least one row, because FirstOrDefault yields null on
            // none and reading WorkflowSolarWindsTimeGap from null throws. A null gap leaves
            // overAllStatusVariable false.
            int? worklowTimeGap = resultobjForSolarWinds.FirstOrDefault().WorkflowSolarWindsTimeGap;

            bool overAllStatusVariable = false;
            if (lastRetriggercreatedAlarm != null && worklowTimeGap != null)
            {
                // Elapsed time is measured from DateTime.UtcNow. Example: an alarm created 10
                // minutes before now with a gap of 15 gives 10 <= 15, so the flag becomes true.
                TimeSpan timespan = System.DateTime.UtcNow - lastRetriggercreatedAlarm.CreateDate;
                if (timespan.TotalMinutes <= worklowTimeGap)
                    overAllStatusVariable = true;
            }

            // When the flag is set, d80 and d81 are overwritten. d80 comes from the
            // LYNStatus-filtered alarm, while d81 comes from the newest active alarm found
            // earlier, which can be a different row.
            if (solarWinds != null && true == overAllStatusVariable)
            {
                system.d80 = TimespanFormatter.Format(lastRetriggercreatedAlarm.CreateDate, culture);
                system.d81 = (float)solarWinds.CapacityPercentage;

                // d82 is replaced only when this alarm has an ArchivedDate. Otherwise the value
                // set from the archived alarm stays.
                if (lastRetriggercreatedAlarm.ArchivedDate != null)
                {
                    system.d82 = TimespanFormatter.Format(lastRetriggercreatedAlarm.ArchivedDate.Value, culture);
                }
            }
        }

        /// <summary>
        /// Gets the agents and queues lookup.
        /// </summary>
        /// <param name="context">The Entity Framework context.</param>
        /// <param name="agentsLookup">The agents lookup.</param>
        /// <param name="queuesLookup">The queues lookup.</param>
        private static void GetLookup(CCREntities context, out List<tblUser> agentsLookup, out List<tblHuntGroup> queuesLookup)
        {
            IQueryable<tblUser> users;
            // A missing or expired entry triggers a reload. Two concurrent callers can both
            // reload, and the later Set wins.
            if (null == m_lookupCache[LOOKUP_CACHE_AGENTS])
            {
                // With NoTracking, the loaded users are not attached to this context, so they can
                // sit in the shared cache after the context is disposed.
                context.tblUsers.MergeOption = MergeOption.NoTracking;

                users = context.tblUsers.Where(p => (p.Roles & 1) == 1);
                // Expiry is absolute, m_cacheTimeToLiveMins minutes after loading, and is not
                // extended by later reads.
                m_lookupCache.Set(LOOKUP_CACHE_AGENTS, users.ToList(), DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
            }

            IQueryable<tblHuntGroup> queues;
            if (null == m_lookupCache[LOOKUP_CACHE_QUEUES])
            {
                context.tblHuntGroups.MergeOption = MergeOption.NoTracking;

                // All hunt groups are cached, with no filter.
                queues = context.tblHuntGroups;
                m_lookupCache.Set(LOOKUP_CACHE_QUEUES, queues.ToList(), DateTime.Now.AddMinutes(m_cacheTimeToLiveMins));
            }

            // Both outputs are read back from the cache rather than from the freshly loaded lists,
            // so callers get whatever list the cache holds at this point.
            agentsLookup = m_lookupCache[LOOKUP_CACHE_AGENTS] as List<tblUser>;
            queuesLookup = m_lookupCache[LOOKUP_CACHE_QUEUES] as List<tblHuntGroup>;
        }
        #endregion

        /// <summary>
        /// Two keys match when CallListID and AgentID agree and either both TransferIndexCondition
        /// flags are true with equal TransferIndex, or ORCallDateTime is equal. Example: keys (5,
        /// 3) with TransferIndex 1 and both flags true are equal even if their times differ.
        /// </summary>
        private class CallDurationJoinKey
        {
            /// <summary>
            /// The getters are private, so only Equals and GetHashCode read these values, while the
            /// enclosing class sets them.
            /// </summary>
            internal long CallListID { private get; set; }
            internal int AgentID { private get; set; }
            internal int TransferIndex { private get; set; }
            internal DateTime ORCallDateTime { private get; set; }
            internal bool TransferIndexCondition { private get; set; }
            public override bool Equals(object obj)
            {
                CallDurationJoinKey other = obj as CallDurationJoinKey;
                if (other != null)
                {
                    if (other.CallListID == CallListID
                        && other.AgentID == AgentID
                        && (other.TransferIndex == TransferIndex && other.TransferIndexCondition && TransferIndexCondition || other.ORCallDateTime.Equals(ORCallDateTime)))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            public override int GetHashCode()
            {
                // Only the fields required for every match are hashed, so keys that are equal
                // through either alternative still produce the same hash. The addition wraps
                // silently in the default unchecked context.
                return CallListID.GetHashCode() + AgentID.GetHashCode();
            }
        }

        /// <summary>
        /// Keys match on CallListID plus either an equal ORTransferIndex, or an equal FromAgentID
        /// when both TransferIndexCondition flags are true.
        /// </summary>
        private class CallTransferJoinKey
        {
            internal long CallListID { private get; set; }
            internal int FromAgentID { private get; set; }
            internal int ORTransferIndex { private get; set; }
            internal bool TransferIndexCondition { private get; set; }
            public override bool Equals(object obj)
            {
                CallTransferJoinKey other = obj as CallTransferJoinKey;
                return other != null &&
                    (other.CallListID == CallListID && (other.ORTransferIndex == ORTransferIndex || other.FromAgentID == FromAgentID && other.TransferIndexCondition && TransferIndexCondition));
            }
            public override int GetHashCode()
            {
                // Hashing only CallListID keeps the hash consistent with both alternative matches,
                // since neither ORTransferIndex nor FromAgentID is required in every case.
                return CallListID.GetHashCode();
            }
        }

        /// <summary>
        /// All three fields must match exactly, so unlike the other keys this one has no
        /// alternative branch.
        /// </summary>
        private class CallHeldTimeJoinKey
        {
            internal long CallListID { private get; set; }
            internal int AgentID { private get; set; }
            internal DateTime CallDateTime { private get; set; }
            public override bool Equals(object obj)
            {
                CallHeldTimeJoinKey other = obj as CallHeldTimeJoinKey;
                if (other != null)
                {
                    if (other.CallListID == CallListID && other.AgentID == AgentID && other.CallDateTime.Equals(CallDateTime))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            public override int GetHashCode()
            {
                // Because equality needs every field, all three fields can be combined into the
                // hash. The sum wraps on overflow in the default unchecked context.
                return CallListID.GetHashCode() + AgentID.GetHashCode() + CallDateTime.GetHashCode();
            }
        }

        /// <summary>
        /// CallListID, AgentID and HGID must all agree. Then either TransferDateTime must be equal
        /// with both TransferDateTimeCondition flags true, or ORCallDateTime must be equal.
        /// </summary>
        private class CallQueueTimeJoinKey
        {
            internal long CallListID { private get; set; }
            internal int AgentID { private get; set; }
            internal int HGID { private get; set; }
            internal DateTime TransferDateTime { private get; set; }
            internal DateTime ORCallDateTime { private get; set; }
            internal bool TransferDateTimeCondition { private get; set; }

            public override bool Equals(object obj)
            {
                CallQueueTimeJoinKey other = obj as CallQueueTimeJoinKey;
                return other != null &&
                    (other.CallListID == CallListID && other.AgentID == AgentID && other.HGID == HGID && (other.TransferDateTime == TransferDateTime && other.TransferDateTimeCondition && TransferDateTimeCondition || other.ORCallDateTime == ORCallDateTime));
            }
            public override int GetHashCode()
            {
                // The two DateTime fields are left out because a match can succeed on either one,
                // so only the three always-compared ids are hashed.
                return CallListID.GetHashCode() + AgentID.GetHashCode() + HGID.GetHashCode();
            }
        }

        /// <summary>
        /// A SubStatus of 2 compares TransferDateTime, and any other value compares CallDateTime.
        /// CallListID and AgentID must always agree.
        /// </summary>
        private class CallAnsweredDurationJoinKey
        {
            internal long CallListID { private get; set; }
            internal int AgentID { private get; set; }
            internal DateTime CallDateTime { private get; set; }
            internal int SubStatus { private get; set; }
            internal DateTime TransferDateTime { private get; set; }
            public override bool Equals(object obj)
            {
                CallAnsweredDurationJoinKey other = obj as CallAnsweredDurationJoinKey;
                if (other != null)
                {
                    // The argument's SubStatus decides, and -1 falls back to this key's value.
                    // Example: the other key holds -1 and this one holds 2, so the
                    // TransferDateTime values are compared.
                    var subStatus = other.SubStatus != -1 ? other.SubStatus : this.SubStatus;
                    if (other.CallListID == CallListID && other.AgentID == AgentID && (other.CallDateTime.Equals(CallDateTime) && subStatus != 2 || other.TransferDateTime.Equals(TransferDateTime) && subStatus == 2))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            public override int GetHashCode()
            {
                // Only CallListID and AgentID are hashed, since the compared time field depends on
                // SubStatus.
                return CallListID.GetHashCode() + AgentID.GetHashCode();
            }
        }
    }
}
