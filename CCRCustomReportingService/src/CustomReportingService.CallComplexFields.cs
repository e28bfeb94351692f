/*
 * Enriches a list of call report rows with statistic fields, one stage per requested statistic
 * group, run in a fixed order on the same list. Each join stage loads statistics through
 * EntityDataAccess and left-joins the rows to them on a composite key. It writes the first match's
 * formatted value onto the row itself and, for every further match, appends a property-copied
 * clone carrying that match's value. Because the list is replaced after each stage, later stages
 * also join and possibly clone rows added by earlier ones. The overflow stage only reformats
 * fields already on each row, and every stage traces elapsed time from the caller's stopwatch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Xml.Serialization;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace CCRCustomReportingService {
static partial class CustomReportingService {
	/// <summary>
	/// Rows in calls are modified in place, and the ref parameter may be replaced with a longer
	/// list; with no group set, only the two timing traces are written.
	/// </summary>
	static void GetCallComplexFields(CCREntities context, StandardParameters standardParameters, StatisticGroups groups, ref List<vwCustomReportingCall> calls, Stopwatch watch, CultureInfo culture) {
		// Running total of clones across all stages, so each stage's trace reports the cumulative
		// count rather than only the rows that stage added.
		long addedCalls = 0;
		m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls pre join=" + calls.Count + ", time=" + watch.ElapsedMilliseconds);
		// The transfer join also runs for the queue time and answered duration groups because
		// those later joins build their keys from c75, the transfer date written here; skipping it
		// would leave c75 unset for them.
		if (groups.IsSet(StatisticGroups.CallTransfer) || groups.IsSet(StatisticGroups.CallQueueTime) || groups.IsSet(StatisticGroups.CallAnsweredDuration)) {
			var callTransferStatistics = EntityDataAccess.GetCallTransferStatistics(standardParameters, StatisticGroups.CallTransfer, context);
			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallTransferStatistics enumerated time=" + watch.ElapsedMilliseconds);
			// GroupJoin with DefaultIfEmpty acts as a left outer join: every call yields one item,
			// and a call with no matching statistic gets a single default element. Whether a call
			// and a statistic match is decided by the equality of CallTransferJoinKey; the call
			// side sets TransferIndexCondition only when s98 is 0, while the statistic side always
			// sets it. Without AsOrdered the results come back in no fixed order, so the order of
			// appended clones can vary between runs.
			var callTransferStatisticsJoined = calls.AsParallel().
												GroupJoin(callTransferStatistics.AsParallel(), x => new CallTransferJoinKey() {CallListID = x.i4, FromAgentID = x.s95.HasValue ? (int)x.s95.Value : 0, ORTransferIndex = x.s98.HasValue ? (int)x.s98.Value : 0, TransferIndexCondition = x.s98.HasValue ? 0 == x.s98.Value : false }, y => new CallTransferJoinKey() {CallListID = y.CallListID, FromAgentID = y.TransferFromAgentID, ORTransferIndex = y.TransferIndex, TransferIndexCondition = true},
																														(call, leftJoined) => new {call = call,
																															transferDates = leftJoined.Select(p => p.TransferDate).DefaultIfEmpty(),
																															transferers = leftJoined.Select(p => p.Transferer).DefaultIfEmpty()
																														});
			var calls2 = new List<vwCustomReportingCall>();
			foreach (var callItem in callTransferStatisticsJoined) {
				// Both lists have the same length, being projected from the same matched group,
				// and hold at least one element thanks to DefaultIfEmpty, so index 0 always
				// exists.
				var transferDates = callItem.transferDates.ToList();
				var transferers = callItem.transferers.ToList();
				// An unmatched call gets DateTime.MinValue as its default element here, so its c75
				// is left unchanged.
				if (transferDates[0] != DateTime.MinValue)
					callItem.call.c75 = TimespanFormatter.Format(transferDates[0], culture);
				// Unlike the date, the transferer is written without a check, so an unmatched call
				// gets the default value in c79.
				callItem.call.c79 = transferers[0];
				// Each match beyond the first becomes its own row; for example, three matching
				// transfers leave the original with the first and add two clones, raising
				// addedCalls by 2.
				for (int index = 1; index < transferDates.Count; index++) {
					var call2 = new vwCustomReportingCall();
					try {
						List<String> unmappedProperties;
						// The clone is copied from the original after its first value was written,
						// so any field this loop does not overwrite carries the original's values.
						Utility.MapProperties(callItem.call, call2, out unmappedProperties, false);
						if (unmappedProperties.Count > 0)
							m_trace.TraceEvent(TraceEventType.Warning, 307, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
					} catch (Exception exception) {
						// On failure the clone is still added below with whatever was copied, and
						// the stage carries on; the break only fires when a debugger is attached.
						m_trace.TraceEvent(TraceEventType.Warning, 308, "Exception in MapProperties: " + exception);

						if (Debugger.IsAttached)
							Debugger.Break();
					}
					// A MinValue date leaves the clone's c75 as copied from the original.
					if (transferDates[index] != DateTime.MinValue)
						call2.c75 = TimespanFormatter.Format(transferDates[index], culture);
					call2.c79 = transferers[index];
					calls2.Add(call2);
					addedCalls++;
				}
			}
			// Clones go after all existing rows; when there are none, the list instance passed in
			// is kept. Reassigning the ref parameter is what lets the caller see the longer list.
			if(calls2.Count > 0)
				calls = calls.Concat(calls2).ToList();

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallTransferStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
		// Rows filtered out by this stage's Where stay in the list unchanged and are never cloned
		// here.
		if (groups.IsSet(StatisticGroups.CallQueueTime)) {
			var callQueueTimeStatistics = EntityDataAccess.GetCallQueueTimeStatistics(standardParameters, StatisticGroups.CallQueueTime, context);
			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallQueueTimeStatistics enumerated time=" + watch.ElapsedMilliseconds);
			// Queue time is joined only for rows whose status is neither holding nor transferred;
			// `is int` on the nullable status also drops rows with no status. The row side parses
			// c75 back into a date and sets TransferDateTimeCondition only when s83 is true and
			// s82 equals the clearing state, while the statistic side uses BDate for both date
			// fields.
			var callQueueTimeStatisticsJoined = calls.AsParallel().
												Where(p => p.s99 is int && p.s99.Value != CALL_STATUS_HOLDING && p.s99.Value != CALL_STATUS_TRANSFERED).
												GroupJoin(callQueueTimeStatistics.AsParallel(), x =>
																								new CallQueueTimeJoinKey() {CallListID = x.i4, AgentID = x.i31.HasValue ? x.i31.Value : 0, HGID = x.i30.HasValue ? x.i30.Value : 0,
																									TransferDateTime = x.c75 != null ? Utility.DateParseSafe(x.c75) : DateTime.MinValue,
																									TransferDateTimeCondition = x.s83 && null != x.s82 && x.s82 == CALL_STATE_CLEARING,
																									ORCallDateTime = x.s80.HasValue ? x.s80.Value : DateTime.MinValue
																								}, y => new CallQueueTimeJoinKey() {CallListID = y.CallListID, AgentID = y.AgentId, HGID = y.HGID, TransferDateTime = y.BDate, TransferDateTimeCondition = true, ORCallDateTime = y.BDate},
																								(call, leftJoined) => new {call = call, queuedTimes = leftJoined.Select(p => p.QueuedTime).DefaultIfEmpty()});
			var calls2 = new List<vwCustomReportingCall>();
			foreach (var callItem in callQueueTimeStatisticsJoined) {
				var queuedTimes = callItem.queuedTimes.ToList();
				// Queue times arrive as strings; an unmatched row's default element is null, which
				// leaves c70 as it was. Non-null values are parsed and reformatted for the
				// requested culture.
				if (queuedTimes[0] != null)
					callItem.call.c70 = TimespanFormatter.Format(TimespanFormatter.Parse(queuedTimes[0], null), culture);
				for (int index = 1; index < queuedTimes.Count; index++) {
					var call2 = new vwCustomReportingCall();
					try {
						List<String> unmappedProperties;
						Utility.MapProperties(callItem.call, call2, out unmappedProperties, false);
						if (unmappedProperties.Count > 0)
							m_trace.TraceEvent(TraceEventType.Warning, 309, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
					} catch (Exception exception) {
						m_trace.TraceEvent(TraceEventType.Warning, 310, "Exception in MapProperties: " + exception);

						if (Debugger.IsAttached)
							Debugger.Break();
					}
					// A null later value leaves the clone with the c70 copied from the original.
					if (queuedTimes[index] != null)
						call2.c70 = TimespanFormatter.Format(TimespanFormatter.Parse(queuedTimes[index], null), culture);
					calls2.Add(call2);
					addedCalls++;
				}
			}
			if(calls2.Count > 0)
				calls = calls.Concat(calls2).ToList();

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallQueueTimeStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
		if (groups.IsSet(StatisticGroups.CallDuration)) {
			var callDurationStatistics = EntityDataAccess.GetCallDurationStatistics(standardParameters, StatisticGroups.CallDuration, context);
			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallDurationStatistics enumerated time=" + watch.ElapsedMilliseconds);
			// Duration excludes holding and voicemail rows. Both key sides set
			// TransferIndexCondition only when the transfer index is nonzero, and the row's s80
			// call date is paired with the statistic's StateCreateDate.
			var callDurationStatisticsJoined = calls.AsParallel().
													Where(p => p.s99 is int && p.s99.Value != CALL_STATUS_HOLDING && p.s99.Value != CALL_STATUS_VOICEMAIL).
													GroupJoin(callDurationStatistics.AsParallel(), x => new CallDurationJoinKey() {CallListID = x.i4, AgentID = x.i31.HasValue ? x.i31.Value : 0, TransferIndex = x.s98.HasValue ? x.s98.Value : 0,
																														ORCallDateTime = x.s80.HasValue ? x.s80.Value : DateTime.MinValue,
																														TransferIndexCondition = x.s98.HasValue ? 0 != x.s98.Value : false
																													}, y => new CallDurationJoinKey() {CallListID = y.CallListID, AgentID = y.AgentId, TransferIndex = y.TransferIndex, ORCallDateTime = y.StateCreateDate, TransferIndexCondition = 0 != y.TransferIndex},
													(call, leftJoined) => new {call = call, durations = leftJoined.Select(p => p.CallDuration).DefaultIfEmpty()});
			var calls2 = new List<vwCustomReportingCall>();
			foreach (var callItem in callDurationStatisticsJoined) {
				var durations = callItem.durations.ToList();
				if (durations[0] != null)
					callItem.call.c72 = TimespanFormatter.Format(TimespanFormatter.Parse(durations[0], null), culture);
				for (int index = 1; index < durations.Count; index++) {
					var call2 = new vwCustomReportingCall();
					try {
						List<String> unmappedProperties;
						Utility.MapProperties(callItem.call, call2, out unmappedProperties, false);
						if (unmappedProperties.Count > 0)
							m_trace.TraceEvent(TraceEventType.Warning, 311, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
					} catch (Exception exception) {
						m_trace.TraceEvent(TraceEventType.Warning, 312, "Exception in MapProperties: " + exception);

						if (Debugger.IsAttached)
							Debugger.Break();
					}
					if (durations[index] != null)
						call2.c72 = TimespanFormatter.Format(TimespanFormatter.Parse(durations[index], null), culture);
					calls2.Add(call2);
					addedCalls++;
				}
			}
			if(calls2.Count > 0)
				calls = calls.Concat(calls2).ToList();

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallDurationStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
		if (groups.IsSet(StatisticGroups.CallHeldTime)) {
			var callHeldTimeStatistics = EntityDataAccess.GetCallHeldTimeStatistics(standardParameters, StatisticGroups.CallHeldTime, context);
			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallHeldTimeStatistics enumerated time=" + watch.ElapsedMilliseconds);
			// Held time is joined only for rows in the holding status, which the queue time and
			// duration stages leave out; the key pairs call list, agent and the s80 call date with
			// the statistic's StateCreateDate.
			var callHeldTimeStatisticsJoined = calls.AsParallel().
													Where(p => p.s99 is int && p.s99.Value == CALL_STATUS_HOLDING).
													GroupJoin(callHeldTimeStatistics.AsParallel(), x => new CallHeldTimeJoinKey() {CallListID = x.i4, AgentID = x.i31.HasValue ? x.i31.Value : 0,
																														CallDateTime = x.s80.HasValue ? x.s80.Value : DateTime.MinValue
																														}, y => new CallHeldTimeJoinKey() {CallListID = y.CallListID, AgentID = y.AgentID, CallDateTime = y.StateCreateDate},
																								(call, leftJoined) => new {call = call, heldDurations = leftJoined.Select(p => p.HeldDuration).DefaultIfEmpty()});
			var calls2 = new List<vwCustomReportingCall>();
			foreach (var callItem in callHeldTimeStatisticsJoined) {
				var heldDurations = callItem.heldDurations.ToList();
				if (heldDurations[0] != null)
					callItem.call.c73 = TimespanFormatter.Format(TimespanFormatter.Parse(heldDurations[0], null), culture);
				for (int index = 1; index < heldDurations.Count; index++) {
					var call2 = new vwCustomReportingCall();
					try {
						List<String> unmappedProperties;
						Utility.MapProperties(callItem.call, call2, out unmappedProperties, false);
						if (unmappedProperties.Count > 0)
							m_trace.TraceEvent(TraceEventType.Warning, 313, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
					} catch (Exception exception) {
						m_trace.TraceEvent(TraceEventType.Warning, 314, "Exception in MapProperties: " + exception);

						if (Debugger.IsAttached)
							Debugger.Break();
					}
					if (heldDurations[index] != null)
						call2.c73 = TimespanFormatter.Format(TimespanFormatter.Parse(heldDurations[index], null), culture);
					calls2.Add(call2);
					addedCalls++;
				}
			}
			if(calls2.Count > 0)
				calls = calls.Concat(calls2).ToList();

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallHeldTimeStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
		// Overflow needs no query: it reformats s74 into c76, copies s75 into c78 and formats s77
		// into c71 on every row, clones included. It adds no rows, so its trace repeats the
		// running total.
		if (groups.IsSet(StatisticGroups.CallOverflow)) {
			calls.ForEach(x => {
				if (x.s74 != null)
					x.c76 = TimespanFormatter.Format(TimespanFormatter.Parse(x.s74, null), culture);
				x.c78 = x.s75;
				if (x.s77 != null)
					x.c71 = TimespanFormatter.Format(x.s77.Value, culture);
			});

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CallOverflowStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
		if (groups.IsSet(StatisticGroups.CallAnsweredDuration)) {
			var callAnsweredDurationStatistics = EntityDataAccess.GetCallAnsweredDurationStatistics(standardParameters, StatisticGroups.CallAnsweredDuration, context);
			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CalAnsweredDurationStatistics enumerated time=" + watch.ElapsedMilliseconds);
			// Answered duration is joined only for answered and enquiry-answered rows. The row
			// side carries its s79 sub-status while the statistic side always uses -1, and the
			// statistic's StateCreateDate serves as both call date and transfer date, the latter
			// compared with c75 from the transfer stage.
			var callAnsweredDurationStatisticsJoined = calls.AsParallel().
													Where(p => p.s99 is int && (p.s99.Value == CALL_STATUS_ANSWERED || p.s99.Value == CALL_STATUS_ENQUIRY_ANSWERED)).
													GroupJoin(callAnsweredDurationStatistics.AsParallel(), x => new CallAnsweredDurationJoinKey() {CallListID = x.i4, AgentID = x.i31.HasValue ? x.i31.Value : 0,
																														CallDateTime = x.s80.HasValue ? x.s80.Value : DateTime.MinValue,
																														SubStatus = x.s79,
																														TransferDateTime = x.c75 != null ? Utility.DateParseSafe(x.c75): DateTime.MinValue,
																													}, y => new CallAnsweredDurationJoinKey() {CallListID = y.CallListID, AgentID = y.AgentID, CallDateTime = y.StateCreateDate, SubStatus = -1, TransferDateTime = y.StateCreateDate},
																								(call, leftJoined) => new {call = call, answeredDurations = leftJoined.Select(p => p.AnsweredDuration).DefaultIfEmpty()});
			var calls2 = new List<vwCustomReportingCall>();
			foreach (var callItem in callAnsweredDurationStatisticsJoined) {
				var answeredDurations = callItem.answeredDurations.ToList();
				if (answeredDurations[0] != null)
					callItem.call.c92 = TimespanFormatter.Format(TimespanFormatter.Parse(answeredDurations[0], null), culture);
				for (int index = 1; index < answeredDurations.Count; index++) {
					var call2 = new vwCustomReportingCall();
					try {
						List<String> unmappedProperties;
						Utility.MapProperties(callItem.call, call2, out unmappedProperties, false);
						// This stage logs under the same event IDs, 307 and 308, as the transfer
						// stage, so its warnings share those IDs in the trace.
						if (unmappedProperties.Count > 0)
							m_trace.TraceEvent(TraceEventType.Warning, 307, "Unmapped properties in MapProperties: " + string.Join(",", unmappedProperties));
					} catch (Exception exception) {
						m_trace.TraceEvent(TraceEventType.Warning, 308, "Exception in MapProperties: " + exception);

						if (Debugger.IsAttached)
							Debugger.Break();
					}
					if (answeredDurations[index] != null)
						call2.c92 = TimespanFormatter.Format(TimespanFormatter.Parse(answeredDurations[index], null), culture);
					calls2.Add(call2);
					addedCalls++;
				}
			}
			if(calls2.Count > 0)
				calls = calls.Concat(calls2).ToList();

			m_trace.TraceEvent(TraceEventType.Verbose, 0, "CalAnsweredDurationStatistics joined added=" + addedCalls + ", time=" + watch.ElapsedMilliseconds);
		}
	// Written whether or not any group was requested, so together with the pre-join trace it
	// brackets the time spent in the whole method.
	m_trace.TraceEvent(TraceEventType.Verbose, 0, "vwCustomReportingCalls post join time=" + watch.ElapsedMilliseconds);
	}
	}
}
