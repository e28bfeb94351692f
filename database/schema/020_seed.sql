-- Rows a fresh system needs: lookups the code's enums and callers expect, the statistics the real-time engine
-- computes (069: StatID 1-46), the standard reports and their choices, and system settings with the defaults
-- the code falls back to. No users and no passwords.
INSERT INTO tblVersion (DatabaseVersion, DatabaseVersionDate, SchemaDescription)
VALUES ('4.0.0.0', localtimestamp, 'SBCC call data');

-- UserRole (018)
INSERT INTO tblRole VALUES (1, 'CSR'), (2, 'Supervisor'), (4, 'SuperAdmin'), (8, 'Wallboard');

-- Settings read by name (001 SystemSettingNames); values are the callers' own defaults.
INSERT INTO tblSystemSetting (SettingName, SettingValue) VALUES
    ('SessionTimeoutMins', '30'), ('MaximumDatabaseSizeMB', '4096'), ('ReportingMaximumSize', '10000'),
    ('SMTPHost', ''), ('SMTPPort', '25'), ('SMTPOriginatorName', ''), ('SMTPOriginatorEmail', ''),
    ('DiagnosticAccount', ''), ('DiagnosticEnabled_RTCE', ''), ('DiagnosticEnabled_DA', ''),
    ('AgentDDIPrivacyFirst', '0'), ('AgentDDIPrivacyLast', '0'), ('CSTAHostName', ''), ('CSTAPort', '8080'),
    ('CSTAUserName', '');

-- HGStateDatabaseEnum, AgentStateDatabaseEnum (079); the names are the resource names the web client shows them by.
INSERT INTO tblHGStateLookup VALUES (0, 'Undefined'), (1, 'DB7_ALL_AGENTS_BUSY'), (2, 'DB7_NIGHT_SERVICE'),
    (3, 'DB7_OUT_OF_SERVICE'), (4, 'DB7_NO_AGENTS_LOGGED_ON'), (5, 'DB7_IN_SERVICE');
INSERT INTO tblStateLookup VALUES (0, 'Undefined'), (1, 'DB4_AVAILABLE'), (2, 'DB4_RING'), (3, 'DB4_PRESENT'),
    (4, 'DB4_BUSY_NA'), (5, 'DB4_HOLD'), (6, 'DB4_ACW'), (7, 'DB4_LOGGED_OUT'), (9, 'DB4_BUSY'),
    (15, 'DB4_BUSY_ALT-Q'), (16, 'DB4_BUSY_NON-Q'), (17, 'DB4_RING_ALT-Q'), (18, 'DB4_RING_NON-Q');
-- Agent activities are the agent states above; Priority orders them for display, all are system activities.
INSERT INTO tblActivityLookup (ActivityID, Activity, Priority, System)
SELECT StateID, State, row_number() OVER (ORDER BY StateID), true FROM tblStateLookup WHERE StateID > 0;

-- AlarmViewerType, PaneLocation, PaneType, TotalType (018); AlarmBehaviour, AlarmStatus, StatGroup (079)
INSERT INTO tblAlarmViewerTypeLookup VALUES (0, 'None'), (1, 'List Current View'), (2, 'Ticker Current View'),
    (3, 'List All Views'), (4, 'Ticker All Views');
INSERT INTO tblDashboardPaneLocationLookup VALUES (1, 'Left'), (2, 'Right Top'), (3, 'Right Bottom'), (4, 'Ticker');
INSERT INTO tblDashboardPaneTypeLookup VALUES (1, 'Alarms Cube'), (2, 'Statistics Cube'), (3, 'Statistics Table'),
    (4, 'Pie Chart'), (5, 'Multi Chart'), (6, 'Single Chart'), (7, 'Scatter Plot'), (8, 'Single Pie'), (9, 'Ticker');
INSERT INTO tblTotalTypeLookup VALUES (0, 'None'), (1, 'Sum'), (2, 'Mean'), (3, 'Weighted Mean'), (4, 'Maximum'),
    (5, 'Minimum');
INSERT INTO tblAlarmTypeLookup VALUES (0, 'Null Based'), (1, 'Above Values Based'), (2, 'Below Values Based'),
    (3, 'Above Capacity Based'), (4, 'Below Capacity Based'), (5, 'Signal Based'), (6, 'Agent Time State Based'),
    (7, 'Hunt Group Time State Based');
INSERT INTO tblAlarmStatusLookup VALUES (0, 'Null Status'), (1, 'Normal'), (2, 'Caution'), (3, 'Critical'),
    (4, 'Max Capacity'), (5, 'Signalled'), (6, 'Not Signalled');
INSERT INTO tblStatGroupLookup VALUES (1, 'Agent'), (2, 'Huntgroup'), (3, 'Call Category'), (4, 'Trunk'),
    (5, 'Trunk Channel'), (6, 'View'), (7, 'System');
-- ViewComponent (035): HuntGroups 0, Agents 1
INSERT INTO tblViewComponentLookup VALUES (0, 'Hunt Groups'), (1, 'Agents');
-- Call categories of the call list
INSERT INTO tblCategoryLookup VALUES (0, 'Unknown'), (1, 'Internal'), (2, 'Inbound'), (3, 'Outbound');

-- The statistics of the fulfilment engine (069 StatFulfilmentEngineHost, cases 1-46). StatGroups/AlarmGroups are
-- 018 StatGroup bit sets: 1 CSR, 2 HuntGroup, 32 View, 64 System (99 = all four, 98 = queue-level, 1 = agent).
-- StatName is the resource name of the statistic (038 Resources; 001 DerivedStatistics names them by id).
INSERT INTO tblRTStatLookup (StatID, StatName, StatGroups, HasScope, HasASAThreshold, HasGOSThreshold, HasAlarms,
    AlarmType, HasStateAlarms, IsPercentage, IsTimespan, IsFloatingPoint, TotalTypeId, HasTalkThresholds,
    HasExtendedInformation, HasScopeOverflowed, HelpID, AlarmGroups, AlarmThresholdMinimum, AlarmThresholdMaximum)
SELECT s.id, s.name, s.grp, s.scope, s.asa, s.gos, s.alarm, CASE WHEN s.alarm THEN s.atype END, s.state, s.pct,
       s.span, s.pct OR s.span, s.total, s.talk, false, s.scope, s.id, s.grp, 0, CASE WHEN s.pct THEN 100 ELSE 32767 END
FROM (VALUES
    (1, 'DB1_AVERAGE_ANS_TIME', 98, false, true, false, true, 1, false, false, true, 3, false),
    (2, 'DB1_ANSWERED_CALLS', 99, true, false, false, true, 1, false, false, false, 1, false),
    (3, 'DB1_AVERAGE_ANS_PERCENT', 98, false, true, false, true, 2, false, true, false, 3, false),
    (4, 'DB1_GRADE_OF_SERVICE', 98, false, false, true, true, 2, false, true, false, 3, false),
    (5, 'DB1_AGENT_STATE_Q', 1, false, false, false, false, 6, true, false, false, 0, false),
    (6, 'DB1_AGENT_STATE_Q_TIME', 1, false, false, false, true, 6, true, false, true, 0, false),
    (7, 'DB1_AGENT_STATE_SYS', 1, false, false, false, false, 6, true, false, false, 0, false),
    (8, 'DB1_AGENT_STATE_SYS_TIME', 1, false, false, false, true, 6, true, false, true, 0, false),
    (9, 'DB1_INTERNAL_MADE', 1, false, false, false, true, 1, false, false, false, 1, false),
    (10, 'DB1_ANSWERED_INT_QUEUE', 1, false, false, false, true, 1, false, false, false, 1, false),
    (11, 'DB1_QUEUE_STATE', 2, false, false, false, false, 7, true, false, false, 0, false),
    (12, 'DB1_QUEUE_STATE_TIME', 2, false, false, false, true, 7, true, false, true, 0, false),
    (13, 'DB1_CALLS_WAITING', 98, true, false, false, true, 1, false, false, false, 1, false),
    (14, 'DB1_OUTBOUND_CALLS_EXT', 99, false, false, false, true, 1, false, false, false, 1, false),
    (15, 'DB1_LOST_CALLS', 98, true, false, false, true, 1, false, false, false, 1, false),
    (16, 'DB1_OVERFLOWED_CALLS', 98, true, false, false, true, 1, false, false, false, 1, false),
    (17, 'DB1_OVERFLOWED_CALLSWAITG', 98, true, false, false, true, 1, false, false, false, 1, false),
    (18, 'DB1_OVERFLOWED_ANSWERED', 98, true, false, false, true, 1, false, false, false, 1, false),
    (19, 'DB1_OVERFLOWED_LOST', 98, true, false, false, true, 1, false, false, false, 1, false),
    (20, 'DB1_TRANSFERED', 99, true, false, false, true, 1, false, false, false, 1, false),
    (21, 'DB1_ANSWERED_INT_NON_Q', 1, false, false, false, true, 1, false, false, false, 1, false),
    (22, 'DB1_ANSWERED_EXT_NON_Q', 1, false, false, false, true, 1, false, false, false, 1, false),
    (23, 'DB1_AGENTS_AVAILABLE', 98, false, false, false, true, 2, false, false, false, 1, false),
    (24, 'DB1_AGENTS_LOGGED_ON', 98, false, false, false, true, 2, false, false, false, 1, false),
    (25, 'DB1_AGENTS_ACW', 98, false, false, false, true, 1, false, false, false, 1, false),
    (26, 'DB1_REFUSED', 99, true, false, false, true, 1, false, false, false, 1, false),
    (27, 'DB1_AGENTS_PRESENT', 98, false, false, false, true, 2, false, false, false, 1, false),
    (28, 'DB1_AGENTS_RINGING', 98, false, false, false, true, 1, false, false, false, 1, false),
    (29, 'DB1_AGENTS_CALL_SHARE', 1, false, false, false, false, 1, false, true, false, 2, false),
    (30, 'DB1_NEW_MESSAGES', 2, false, false, false, true, 1, false, false, false, 1, false),
    (31, 'DB1_BUSY_NOT_AVAILABLE', 98, false, false, false, true, 1, false, false, false, 1, false),
    (32, 'DB1_Customer_GOS', 98, false, false, true, true, 2, false, true, false, 3, false),
    (33, 'DB1_ANSWERED_OTHER', 98, true, false, false, true, 1, false, false, false, 1, false),
    (34, 'DB1_ANSWERED_VOICEMAIL', 98, true, false, false, true, 1, false, false, false, 1, false),
    (35, 'DB1_Longest_Wait_Time', 98, false, false, false, true, 1, false, false, true, 4, false),
    (36, 'DB1_Average_Wait_Time', 98, false, false, false, true, 1, false, false, true, 2, false),
    (37, 'DB1_Current_Wait_Time', 98, false, false, false, true, 1, false, false, true, 4, false),
    (38, 'DB1_Talk_InBound', 99, false, false, false, false, 1, false, false, true, 1, true),
    (39, 'DB1_Talk_OutBound', 99, false, false, false, false, 1, false, false, true, 1, true),
    (40, 'DB1_Talk_Total', 99, false, false, false, false, 1, false, false, true, 1, true),
    (41, 'DB1_Talk_InBound_Av', 99, false, false, false, false, 1, false, false, true, 2, true),
    (42, 'DB1_Talk_OutBound_Av', 99, false, false, false, false, 1, false, false, true, 2, true),
    (43, 'DB1_Talk_Average', 99, false, false, false, false, 1, false, false, true, 2, true),
    (44, 'DB1_Agent_Productivity_factor', 98, false, true, true, true, 2, false, true, false, 3, false),
    (45, 'DB1_Talk_Internal', 1, false, false, false, false, 1, false, false, true, 1, true),
    (46, 'DB1_PRESENTED_CALLS', 99, true, false, false, true, 1, false, false, false, 1, false))
    AS s(id, name, grp, scope, asa, gos, alarm, atype, state, pct, span, total, talk);
UPDATE tblRTStatLookup SET ScopeDefaultInternal = false, ScopeDefaultExternal = true, ScopeDefaultOverflowed = true
WHERE HasScope;

-- Historical reports (018 StandardReports, ReportTargets, ReportGroups, ReportFilters, ReportFormats,
-- ReportSchedule, ScheduledReportSuccessCode, ScheduledReportType, MaintenanceType). The target, group and filter
-- ids are the enum values + 1 (023 ReportTargetDataAccessObject subtracts 1).
INSERT INTO tblReport VALUES (0, 'Custom Report', 'CustomReport', 'CustomReport'),
    (1, 'Call Details Report', 'CallDetailsReport', 'CallDetailsReport'),
    (2, 'Call Summary Report', 'CallSummaryReport', 'CallSummaryReport'),
    (3, 'Customer Service Summary', 'CustomerServiceSummary', 'CustomerServiceSummary'),
    (4, 'Trace Report', 'TraceReport', 'TraceReport'), (5, 'Alarm Report', 'AlarmReport', 'AlarmReport'),
    (6, 'Graph Report', 'GraphReport', 'GraphReport'), (7, 'Voicemail Report', 'VoicemailReport', 'VoicemailReport'),
    (8, 'Agent Timecard Report', 'AgentTimecardReport', 'AgentTimecardReport');
INSERT INTO tblReportTarget VALUES (1, 'HuntGroup'), (2, 'View'), (3, 'CSR'), (4, 'DDI'), (5, 'CLI'),
    (6, 'AccountCode'), (7, 'CallReference'), (8, 'Voicemail');
INSERT INTO tblReportGroup VALUES (1, 'Ungrouped'), (2, 'Hour'), (3, 'Day'), (4, 'Week'), (5, 'HuntGroup'), (6, 'CSR'),
    (7, 'CLI'), (8, 'DDI'), (9, 'AccountCode');
INSERT INTO tblReportFilter VALUES (1, 'All'), (2, 'Answered'), (3, 'Refused'), (4, 'OverflowedLost'),
    (5, 'OverflowedAnswered'), (6, 'Transferred'), (7, 'LostCalls'), (8, 'RoutedToVoiceMail'), (9, 'Shifts'),
    (10, 'Lunch'), (11, 'Breaks'), (12, 'TalkTime'), (13, 'Performance'), (14, 'Calls'), (15, 'NewCall'),
    (16, 'Holding'), (17, 'EnquiryAnswered'), (18, 'NotAnswered'), (19, 'Connected');
-- Call filters apply to the call targets, activity filters (Shifts .. Performance) to CSRs.
INSERT INTO tblReportTargetFilter
SELECT t.TargetId, f.FilterID FROM tblReportTarget t, tblReportFilter f
WHERE (f.FilterID NOT BETWEEN 9 AND 13 AND t.TargetId <> 8) OR (f.FilterID BETWEEN 9 AND 13 AND t.TargetId = 3)
   OR (t.TargetId = 8 AND f.FilterID IN (1, 15, 16));
INSERT INTO tblReportParametersScheduleLookup VALUES (0, 'Manual'), (1, 'Automatic');
INSERT INTO tblScheduledTypeLookup VALUES (0, 'Manual'), (1, 'Automatic');
INSERT INTO tblScheduledReportFormatLookup VALUES (0, 'Pdf'), (1, 'MsWord'), (2, 'MsExcel'), (3, 'RichText'),
    (4, 'Crystal');
INSERT INTO tblScheduledReportPeriodLookup VALUES (0, 'Day'), (1, 'Week'), (2, 'Month');
INSERT INTO tblScheduledSuccessCodeLookup VALUES (0, 'Success'), (1, 'Processing Failed'), (2, 'Print Failed'),
    (4, 'Email Failed'), (8, 'Viewing Failed'), (16, 'Viewing Cancelled'), (32, 'Processing Timeout'),
    (64, 'Viewing Timeout'), (128, 'Instant Message Failed'), (256, 'Scheduled Message Failed');
INSERT INTO tblScheduledTaskTypeLookup VALUES (1, 'Historical Report'), (2, 'Reset Realtime Statistics'),
    (3, 'Reset Web Services'), (4, 'Reindex Database'), (5, 'Backup Database'), (6, 'Update Statistics Database'),
    (7, 'Wallboard Message'), (8, 'Custom Reports');
