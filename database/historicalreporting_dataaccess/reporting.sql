-- 023 ReportingDataAccessObject: report lists, report details and the data of the standard reports, read from the
-- call data (tblCallList, tblCallEnd, tblAgentActivity) and the alarms.

CREATE FUNCTION spGetAllReports()
RETURNS TABLE("SavedReportName" text, "LastRunDate" timestamp, "NextRunDate" timestamp, "LastModifiedDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT r.SavedReportName, r.LastRunDate, r.NextRunDate, r.LastModifiedDate FROM tblReportParameter r
    ORDER BY r.SavedReportName
$$;

CREATE FUNCTION spGetReportInfo("reportId" integer)
RETURNS TABLE("ReportID" smallint, "ReportTitle" text, "ReportKey" text, "ReportTemplateName" text)
LANGUAGE sql STABLE AS $$
    SELECT r.ReportID, r.ReportTitle, r.ReportKey, r.ReportTemplateName FROM tblReport r WHERE r.ReportID = $1
$$;

CREATE FUNCTION spGetCLIs("FromDate" timestamp, "ToDate" timestamp, "IgnoreDuplicates" boolean)
RETURNS TABLE("CLI" text, "SwitchID" integer) LANGUAGE sql STABLE AS $$
    SELECT c.CLI, c.SwitchID FROM tblCallList c
    WHERE c.CreateDate BETWEEN $1 AND $2 AND coalesce(c.CLI, '') <> '' AND NOT coalesce($3, false)
    UNION
    SELECT c.CLI, min(c.SwitchID) FROM tblCallList c
    WHERE c.CreateDate BETWEEN $1 AND $2 AND coalesce(c.CLI, '') <> '' AND coalesce($3, false) GROUP BY c.CLI
$$;

-- Removes the recorded call data (calls, their legs, agent activity and alarm history).
CREATE FUNCTION spDatabaseMonitorDeleteCallData() RETURNS void LANGUAGE sql AS $$
    DELETE FROM tblCallEnd; DELETE FROM tblCallList; DELETE FROM tblAgentActivity; DELETE FROM tblAlarmDetail;
$$;

-- The call legs a report covers. Target is a 018 ReportTargets name and TargetValue a comma-separated list of
-- the target's names (empty: all); Filter a 018 ReportFilters name; Calls whether internal calls count; the
-- days and the daily StartTime-EndTime window ('HH:MM') limit FromDate..ToDate. Times are in seconds: a leg queues
-- from QueueStartTime until it is answered (StateCreateDate) or ends (DestroyDate), and talks from answer to end.
CREATE FUNCTION fnReportCalls(p_target text, p_targetValue text, p_filter text, p_calls boolean, p_saturdays boolean,
    p_sundays boolean, p_fromDate timestamp, p_toDate timestamp, p_startTime text, p_endTime text, p_supervisorId integer)
RETURNS TABLE(CallListID bigint, CallDateTime timestamp, CategoryID smallint, CLI text, DDI text, NumberDialled text,
    CallReference text, HGID integer, HuntGroup text, AgentID integer, AgentName text, AccountCode text,
    StateCreateDate timestamp, StateId smallint, IsAnswered boolean, IsLost boolean, IsRefused boolean,
    IsTransferred boolean, IsVoicemail boolean, IsOverflowed boolean, QueueSeconds integer, TalkSeconds integer)
LANGUAGE sql STABLE AS $$
    SELECT c.CallListID, c.CreateDate, c.CategoryID, c.CLI, c.DDI, c.NumberDialled, c.ConnectedID, e.HGID, h.Name,
        e.AgentID, u.FullName, e.AccountCode, e.StateCreateDate, e.StateId, e.IsAnswered, e.IsLost, e.IsRefused,
        e.IsManualTransfer, e.IsVoicemail OR e.IsRoutingToVoicemail, e.IsOverflowed,
        coalesce(extract(epoch FROM CASE WHEN e.IsAnswered THEN e.StateCreateDate ELSE e.DestroyDate END - e.QueueStartTime),
            0)::integer,
        CASE WHEN e.IsAnswered THEN coalesce(extract(epoch FROM e.DestroyDate - e.StateCreateDate), 0)::integer ELSE 0 END
    FROM tblCallList c JOIN tblCallEnd e ON e.CallListID = c.CallListID
    LEFT JOIN tblHuntGroup h ON h.HGID = e.HGID LEFT JOIN tblUser u ON u.UserId = e.AgentID
    LEFT JOIN tblVoicemailChannel m ON m.VMChannelID = e.VMChannelID
    WHERE c.CreateDate BETWEEN p_fromDate AND p_toDate
      AND (coalesce(p_calls, false) OR c.CategoryID <> 1)
      AND (coalesce(p_saturdays, false) OR extract(isodow FROM c.CreateDate) <> 6)
      AND (coalesce(p_sundays, false) OR extract(isodow FROM c.CreateDate) <> 7)
      AND c.CreateDate::time >= coalesce(nullif(p_startTime, '')::time, '00:00')
      AND c.CreateDate::time <= coalesce(nullif(nullif(p_endTime, ''), '00:00')::time, '24:00')
      AND (coalesce(p_targetValue, '') = '' OR CASE p_target
            WHEN 'HuntGroup' THEN h.Name
            WHEN 'View' THEN (SELECT v.Name FROM tblHGViewBridge b JOIN tblSupervisorView v ON v.ViewID = b.ViewID
                              WHERE b.HGID = e.HGID AND b.DestroyDate IS NULL AND v.DestroyDate IS NULL
                                AND (coalesce(p_supervisorId, 0) = 0 OR v.SupervisorID = p_supervisorId)
                                AND v.Name = ANY (string_to_array(p_targetValue, ',')) LIMIT 1)
            WHEN 'CSR' THEN u.FullName WHEN 'DDI' THEN c.DDI WHEN 'CLI' THEN c.CLI WHEN 'AccountCode' THEN e.AccountCode
            WHEN 'CallReference' THEN c.ConnectedID WHEN 'Voicemail' THEN m.Name END
          = ANY (string_to_array(p_targetValue, ',')))
      AND CASE coalesce(p_filter, 'All')
            WHEN 'Answered' THEN e.IsAnswered WHEN 'Refused' THEN e.IsRefused
            WHEN 'OverflowedLost' THEN e.IsOverflowed AND e.IsLost WHEN 'OverflowedAnswered' THEN e.IsOverflowed AND e.IsAnswered
            WHEN 'Transferred' THEN e.IsManualTransfer WHEN 'LostCalls' THEN e.IsLost
            WHEN 'RoutedToVoiceMail' THEN e.IsVoicemail OR e.IsRoutingToVoicemail WHEN 'NotAnswered' THEN NOT e.IsAnswered
            ELSE true END
$$;

-- Call detail: one row per call leg.
CREATE FUNCTION spCallDetailReport("Target" text, "TargetValue" text, "Filter" text, "Calls" boolean,
    "IncludeSaturday" boolean, "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text,
    "EndTime" text, "SupervisorId" integer DEFAULT NULL)
RETURNS TABLE("CallListID" bigint, "CallDateTime" timestamp, "CLI" text, "DDI" text, "NumberDialled" text,
    "CallReference" text, "HuntGroup" text, "AgentName" text, "AccountCode" text, "Answered" boolean, "Lost" boolean,
    "Refused" boolean, "Transferred" boolean, "Voicemail" boolean, "Overflowed" boolean, "QueueSeconds" integer,
    "TalkSeconds" integer)
LANGUAGE sql STABLE AS $$
    SELECT r.CallListID, r.CallDateTime, r.CLI, r.DDI, r.NumberDialled, r.CallReference, r.HuntGroup, r.AgentName,
        r.AccountCode, r.IsAnswered, r.IsLost, r.IsRefused, r.IsTransferred, r.IsVoicemail, r.IsOverflowed,
        r.QueueSeconds, r.TalkSeconds
    FROM fnReportCalls($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) r ORDER BY r.CallDateTime, r.CallListID
$$;

-- Call summary per group (a 018 ReportGroups name): answered within the ASA threshold and lost after the lost
-- call threshold (seconds) give the service levels.
CREATE FUNCTION spCallSummaryReport("Target" text, "TargetValue" text, "Calls" boolean, "IncludeSaturday" boolean,
    "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text,
    "SupervisorId" integer, "GroupBy" text, "asaThreshold" integer, "lostCallThreshold" integer)
RETURNS TABLE("GroupName" text, "TotalCalls" integer, "AnsweredCalls" integer, "LostCalls" integer,
    "RefusedCalls" integer, "TransferredCalls" integer, "VoicemailCalls" integer, "AnsweredWithinThreshold" integer,
    "LostAfterThreshold" integer, "AverageAnswerSeconds" double precision, "AverageTalkSeconds" double precision)
LANGUAGE sql STABLE AS $$
    SELECT g, count(*)::integer, count(*) FILTER (WHERE r.IsAnswered)::integer, count(*) FILTER (WHERE r.IsLost)::integer,
        count(*) FILTER (WHERE r.IsRefused)::integer, count(*) FILTER (WHERE r.IsTransferred)::integer,
        count(*) FILTER (WHERE r.IsVoicemail)::integer,
        count(*) FILTER (WHERE r.IsAnswered AND r.QueueSeconds <= coalesce($12, 0))::integer,
        count(*) FILTER (WHERE r.IsLost AND r.QueueSeconds > coalesce($13, 0))::integer,
        coalesce(avg(r.QueueSeconds) FILTER (WHERE r.IsAnswered), 0), coalesce(avg(r.TalkSeconds) FILTER (WHERE r.IsAnswered), 0)
    FROM fnReportCalls($1, $2, 'All', $3, $4, $5, $6, $7, $8, $9, $10) r,
    LATERAL (SELECT CASE $11 WHEN 'Hour' THEN to_char(r.CallDateTime, 'YYYY-MM-DD HH24:00')
        WHEN 'Day' THEN to_char(r.CallDateTime, 'YYYY-MM-DD') WHEN 'Week' THEN to_char(r.CallDateTime, 'IYYY-IW')
        WHEN 'HuntGroup' THEN r.HuntGroup WHEN 'CSR' THEN r.AgentName WHEN 'CLI' THEN r.CLI WHEN 'DDI' THEN r.DDI
        WHEN 'AccountCode' THEN r.AccountCode ELSE '' END AS g) k
    GROUP BY g ORDER BY g
$$;

-- Customer service (agent) summary: per agent, calls answered and refused and talk time.
CREATE FUNCTION spAgentSummaryReport("Target" text, "TargetValue" text, "IncludeSaturday" boolean,
    "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text,
    "SupervisorId" integer DEFAULT NULL)
RETURNS TABLE("AgentName" text, "AnsweredCalls" integer, "RefusedCalls" integer, "TransferredCalls" integer,
    "TalkSeconds" integer, "AverageTalkSeconds" double precision)
LANGUAGE sql STABLE AS $$
    SELECT r.AgentName, count(*) FILTER (WHERE r.IsAnswered)::integer, count(*) FILTER (WHERE r.IsRefused)::integer,
        count(*) FILTER (WHERE r.IsTransferred)::integer, coalesce(sum(r.TalkSeconds), 0)::integer,
        coalesce(avg(r.TalkSeconds) FILTER (WHERE r.IsAnswered), 0)
    FROM fnReportCalls($1, $2, 'All', true, $3, $4, $5, $6, $7, $8, $9) r WHERE r.AgentID IS NOT NULL
    GROUP BY r.AgentName ORDER BY r.AgentName
$$;

-- Graph report: the per-hour series the graphs draw (each *BarGraph flag picks a graph of the report template).
CREATE FUNCTION spGraphReport("Target" text, "TargetValue" text, "Calls" boolean, "IncludeSaturday" boolean,
    "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text,
    "CSRBusyBarGraph" boolean DEFAULT NULL, "ASABarGraph" boolean DEFAULT NULL, "GOSBarGraph" boolean DEFAULT NULL,
    "LostCallsBarGraph" boolean DEFAULT NULL, "TrunkCapacityBarGraph" boolean DEFAULT NULL,
    "CallsWaitingBarGraph" boolean DEFAULT NULL, "CsrAvailabilityBarGraph" boolean DEFAULT NULL,
    "AbandonCallsBarGraph" boolean DEFAULT NULL, "AnsweredCallsBarGraph" boolean DEFAULT NULL)
RETURNS TABLE("Hour" integer, "TotalCalls" integer, "AnsweredCalls" integer, "LostCalls" integer,
    "AbandonedCalls" integer, "AverageAnswerSeconds" double precision, "GOSPercentage" double precision,
    "AgentsBusy" integer)
LANGUAGE sql STABLE AS $$
    SELECT extract(hour FROM r.CallDateTime)::integer, count(*)::integer, count(*) FILTER (WHERE r.IsAnswered)::integer,
        count(*) FILTER (WHERE r.IsLost)::integer, count(*) FILTER (WHERE r.IsLost AND NOT r.IsOverflowed)::integer,
        coalesce(avg(r.QueueSeconds) FILTER (WHERE r.IsAnswered), 0),
        100.0 * count(*) FILTER (WHERE r.IsAnswered) / count(*), count(DISTINCT r.AgentID)::integer
    FROM fnReportCalls($1, $2, 'All', $3, $4, $5, $6, $7, $8, $9, NULL) r
    GROUP BY 1 ORDER BY 1
$$;

-- Alarm report: the alarms raised (and cleared) in the period, of the supervisor's views when one is given.
CREATE FUNCTION spAlarmReport("Target" text, "TargetValue" text, "IncludeSaturday" boolean, "IncludeSunday" boolean,
    "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text, "SupervisorId" integer DEFAULT NULL)
RETURNS TABLE("TargetName" text, "StatName" text, "ViewName" text, "TriggerDate" timestamp, "TriggerValue" double precision,
    "TriggerStatus" text, "CautionValue" double precision, "CriticalValue" double precision, "ClearDate" timestamp,
    "ClearValue" double precision, "IsManuallyReset" boolean, "Reason" text)
LANGUAGE sql STABLE AS $$
    SELECT d.TargetName, s.StatName, v.Name, d.TriggerDate, d.TriggerValue, st.AlarmStatusName, d.CautionValue,
        d.CriticalValue, d.ClearDate, d.ClearValue, d.IsManuallyReset, d.ReasonDescription
    FROM tblAlarmDetail d JOIN tblAlarm a ON a.AlarmID = d.AlarmID
    LEFT JOIN tblRTStatLookup s ON s.StatID = a.StatID LEFT JOIN tblSupervisorView v ON v.ViewID = a.ViewID
    LEFT JOIN tblAlarmStatusLookup st ON st.AlarmStatusId = d.TriggerStatus
    WHERE d.TriggerDate BETWEEN $5 AND $6
      AND (coalesce($3, false) OR extract(isodow FROM d.TriggerDate) <> 6)
      AND (coalesce($4, false) OR extract(isodow FROM d.TriggerDate) <> 7)
      AND (coalesce($9, 0) = 0 OR v.SupervisorID = $9)
      AND (coalesce($2, '') = '' OR d.TargetName = ANY (string_to_array($2, ',')))
    ORDER BY d.TriggerDate
$$;

-- Trace report: every leg of the calls, in order, with its state.
CREATE FUNCTION spTraceReport("Target" text, "TargetValue" text, "Calls" boolean, "IncludeSaturday" boolean,
    "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text)
RETURNS TABLE("CallListID" bigint, "CallDateTime" timestamp, "CLI" text, "DDI" text, "StateDateTime" timestamp,
    "State" text, "HuntGroup" text, "AgentName" text, "QueueSeconds" integer, "TalkSeconds" integer)
LANGUAGE sql STABLE AS $$
    SELECT r.CallListID, r.CallDateTime, r.CLI, r.DDI, r.StateCreateDate, s.State, r.HuntGroup, r.AgentName,
        r.QueueSeconds, r.TalkSeconds
    FROM fnReportCalls($1, $2, 'All', $3, $4, $5, $6, $7, $8, $9, NULL) r LEFT JOIN tblStateLookup s ON s.StateID = r.StateId
    ORDER BY r.CallListID, r.StateCreateDate
$$;

-- Voicemail report: per hunt group, the calls routed to voicemail and how they ended.
CREATE FUNCTION spVoicemailReport("Target" text, "TargetValue" text, "Calls" boolean, "IncludeSaturday" boolean,
    "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text, "EndTime" text)
RETURNS TABLE("HuntGroup" text, "CallsTotalTriggered" integer, "CallsTotalAnswered" integer, "CallsTotalLost" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(r.HuntGroup, ''), count(*)::integer, count(*) FILTER (WHERE r.IsAnswered)::integer,
        count(*) FILTER (WHERE r.IsLost)::integer
    FROM fnReportCalls($1, $2, 'RoutedToVoiceMail', $3, $4, $5, $6, $7, $8, $9, NULL) r
    GROUP BY 1 ORDER BY 1
$$;

-- Agent time card: per agent and day, the logged-in span and time in each activity with the calls handled.
CREATE FUNCTION spAgentTimeCardReport("Target" text, "TargetValue" text, "Filter" text, "GroupBy" text,
    "IncludeSaturday" boolean, "IncludeSunday" boolean, "FromDate" timestamp, "ToDate" timestamp, "StartTime" text,
    "EndTime" text, "ASAThreshold" integer DEFAULT NULL, "LostCallThreshold" integer DEFAULT NULL,
    "MinTalkTime" integer DEFAULT NULL, "MaxtalkTime" integer DEFAULT NULL)
RETURNS TABLE("AgentName" text, "Day" date, "FirstActivity" timestamp, "LastActivity" timestamp, "Activity" text,
    "ActivitySeconds" integer, "AnsweredCalls" integer, "TalkSeconds" integer, "CallsBelowMinTalk" integer,
    "CallsAboveMaxTalk" integer)
LANGUAGE sql STABLE AS $$
    SELECT u.FullName, a.StartDate::date, min(a.StartDate), max(coalesce(a.EndDate, a.StartDate)), l.Activity,
        coalesce(sum(extract(epoch FROM coalesce(a.EndDate, a.StartDate) - a.StartDate)), 0)::integer,
        coalesce(max(c.answered), 0), coalesce(max(c.talk), 0), coalesce(max(c.shorter), 0), coalesce(max(c.longer), 0)
    FROM tblAgentActivity a JOIN tblUser u ON u.UserId = a.AgentID
    LEFT JOIN tblActivityLookup l ON l.ActivityID = a.ActivityID
    LEFT JOIN LATERAL (SELECT count(*) FILTER (WHERE r.IsAnswered)::integer AS answered,
            coalesce(sum(r.TalkSeconds), 0)::integer AS talk,
            count(*) FILTER (WHERE r.IsAnswered AND r.TalkSeconds < coalesce($13, 0))::integer AS shorter,
            count(*) FILTER (WHERE r.IsAnswered AND $14 > 0 AND r.TalkSeconds > $14)::integer AS longer
        FROM fnReportCalls('CSR', u.FullName, 'All', true, $5, $6, a.StartDate::date::timestamp,
            a.StartDate::date + interval '1 day', $9, $10, NULL) r) c ON true
    WHERE a.StartDate BETWEEN $7 AND $8
      AND (coalesce($5, false) OR extract(isodow FROM a.StartDate) <> 6)
      AND (coalesce($6, false) OR extract(isodow FROM a.StartDate) <> 7)
      AND (coalesce($2, '') = '' OR $1 <> 'CSR' OR u.FullName = ANY (string_to_array($2, ',')))
    GROUP BY u.FullName, a.StartDate::date, l.Activity ORDER BY 1, 2, 5
$$;
