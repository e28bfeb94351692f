-- The product's database (SQL Server in the original installation), in PostgreSQL: the tables that the
-- stored procedures (database/<part>/*.sql, one PostgreSQL function each) read and write. Table and column
-- names follow the callers and the entity model of 042 (unquoted, so PostgreSQL folds them to lower case).

-- Users: CSRs (agents), supervisors, the super admin and wallboard users; Roles is the UserRole bit set.
CREATE TABLE tblRole (RoleID integer PRIMARY KEY, RoleDescription text NOT NULL);
CREATE TABLE tblUser (
    UserId serial PRIMARY KEY, SwitchID integer, Username text NOT NULL, Password text, Roles integer NOT NULL,
    FullName text NOT NULL DEFAULT '', EmailID text NOT NULL DEFAULT '', Extension text NOT NULL DEFAULT '',
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp,
    SelfAdministrateViews boolean NOT NULL DEFAULT false, Enabled boolean NOT NULL DEFAULT true,
    ResetStatistics boolean NOT NULL DEFAULT false, Display boolean NOT NULL DEFAULT true, Audio boolean,
    HelpTooltips boolean, HighlightStatistics boolean NOT NULL DEFAULT false,
    ForceAgentState boolean NOT NULL DEFAULT false, RecentReportsArchiveDays smallint NOT NULL DEFAULT 0,
    OpenReportsInNewWindow boolean NOT NULL DEFAULT false, ShowLoggedOffAgents boolean NOT NULL DEFAULT false);
CREATE INDEX ixUserUsername ON tblUser (lower(Username));
-- One row per licensed session and role; TimeOut is when the licence lapses unless rolled on.
CREATE TABLE tblSignOn (Id bigserial PRIMARY KEY, UniqueIdentifier text NOT NULL, EffectiveRole integer NOT NULL,
    TimeOut timestamp NOT NULL, UserId integer NOT NULL);
CREATE TABLE tblSystemSetting (Id serial PRIMARY KEY, SettingName text NOT NULL UNIQUE, SettingValue text);
CREATE TABLE tblVersion (VersionID serial PRIMARY KEY, DatabaseVersion text, DatabaseVersionDate timestamp,
    SchemaDescription text);

-- The phone system: switches, hunt groups (queues), trunks and the bridges to agents, supervisors and views.
-- StatusID of a switch: 0 connected as configured, 1 settings changed and pending the DataAnalyser's reconnect.
CREATE TABLE tblSwitch (
    SwitchID serial PRIMARY KEY, FirmwareVersion text, IP text NOT NULL, Name text, LastConfigMerge timestamp,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp,
    MacAddressUpper bigint NOT NULL DEFAULT 0, MacAddressLower bigint NOT NULL DEFAULT 0, DAIP text,
    SSIUserName text NOT NULL DEFAULT '', SSIPassword text, DomainName text, IsModified boolean NOT NULL DEFAULT false,
    StatusID integer NOT NULL DEFAULT 0, LocationLatitude double precision NOT NULL DEFAULT 0,
    LocationLongitude double precision NOT NULL DEFAULT 0, LocationPublic boolean NOT NULL DEFAULT false,
    LocationDescription text);
CREATE TABLE tblSwitchActivity (SwitchActivityID serial PRIMARY KEY, SwitchID integer NOT NULL,
    DisconnectedDateTime timestamp, ConnectedDateTime timestamp);
CREATE TABLE tblHuntGroup (HGID serial PRIMARY KEY, SwitchID integer NOT NULL, Name text NOT NULL,
    Extension text NOT NULL DEFAULT '', CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp,
    IsModified boolean NOT NULL DEFAULT false);
CREATE TABLE tblAgentHGBridge (HGID integer NOT NULL, AgentID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, IsModified boolean NOT NULL DEFAULT false);
CREATE TABLE tblHGSupervisorBridge (SupervisorID integer NOT NULL, HGID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp);
CREATE TABLE tblHGStateLookup (HGStateID smallint PRIMARY KEY, HGState text NOT NULL);
CREATE TABLE tblStateLookup (StateID smallint PRIMARY KEY, State text NOT NULL);
CREATE TABLE tblActivityLookup (ActivityID smallint PRIMARY KEY, Activity text NOT NULL, Priority smallint NOT NULL,
    System boolean NOT NULL);
CREATE TABLE tblTrunkGroup (TrunkGroupID smallserial PRIMARY KEY, Name text NOT NULL, SwitchID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, IsModified boolean NOT NULL DEFAULT false);
CREATE TABLE tblTrunkSupervisorBridge (TrunkGroupID smallint NOT NULL, SupervisorID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, IsModified boolean NOT NULL DEFAULT false);
CREATE TABLE tblVoicemailChannel (VMChannelID smallserial PRIMARY KEY, VoicemailGroupID smallint NOT NULL DEFAULT 0,
    AAName text NOT NULL DEFAULT '', VMEntrypoint text, Name text NOT NULL);

-- Supervisor views (the real-time screens) and their settings.
CREATE TABLE tblAlarmViewerTypeLookup (AlarmViewerTypeID smallint PRIMARY KEY, AlarmViewerTypeName text NOT NULL);
CREATE TABLE tblSupervisorView (ViewID serial PRIMARY KEY, SupervisorID integer NOT NULL, Name text NOT NULL,
    EnableAlarms boolean NOT NULL DEFAULT false, IsDefault boolean NOT NULL DEFAULT false,
    HasSubTotal boolean NOT NULL DEFAULT false, HasTotal boolean NOT NULL DEFAULT false,
    TopAlarmViewerTypeID smallint NOT NULL DEFAULT 0, BottomAlarmViewerTypeID smallint NOT NULL DEFAULT 0,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp);
CREATE TABLE tblHGViewBridge (ViewID integer NOT NULL, HGID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, IsModified boolean NOT NULL DEFAULT false,
    SortOrder integer NOT NULL DEFAULT 0);
CREATE TABLE tblViewSetting (ViewID integer PRIMARY KEY, ASAThreshold smallint NOT NULL DEFAULT 0,
    LostcallThreshold smallint NOT NULL DEFAULT 0, AllAgentsBusyAlarm boolean NOT NULL DEFAULT false,
    NoAgentsLoggedOnAlarm boolean NOT NULL DEFAULT false, IsDefault boolean NOT NULL DEFAULT false,
    IsModified boolean NOT NULL DEFAULT false, MinTalkTime smallint NOT NULL DEFAULT 0, MaxTalkTime smallint NOT NULL DEFAULT 0);
CREATE TABLE tblViewSettingsStateThreshold (ViewID integer NOT NULL, AgentActivityID smallint NOT NULL,
    ActivityThreshold smallint NOT NULL, PRIMARY KEY (ViewID, AgentActivityID));
CREATE TABLE tblViewSettingsHGStateThreshold (ViewID integer NOT NULL, StateID smallint NOT NULL,
    StateThreshold smallint NOT NULL, PRIMARY KEY (ViewID, StateID));

-- Statistics: the real-time statistics, their groups and the call categories, and what each view shows.
CREATE TABLE tblStatGroupLookup (StatGroupID smallint PRIMARY KEY, StatGroupName text NOT NULL);
CREATE TABLE tblCategoryLookup (CategoryID smallint PRIMARY KEY, Category text NOT NULL);
CREATE TABLE tblTotalTypeLookup (TotalTypeId smallint PRIMARY KEY, TotalTypeName text NOT NULL);
CREATE TABLE tblAlarmTypeLookup (AlarmTypeId smallint PRIMARY KEY, AlarmTypeName text NOT NULL);
CREATE TABLE tblAlarmStatusLookup (AlarmStatusId smallint PRIMARY KEY, AlarmStatusName text NOT NULL);
CREATE TABLE tblViewComponentLookup (ViewComponentID smallint PRIMARY KEY, ViewComponentName text NOT NULL);
-- StatGroups and AlarmGroups are StatGroup bit sets (CSR 1, HuntGroup 2, CallCategory 4, Trunk 8,
-- TrunkChannel 16, View 32, System 64); AlarmType is an AlarmBehaviour.
CREATE TABLE tblRTStatLookup (
    StatID smallint PRIMARY KEY, StatName text NOT NULL, StatGroups smallint NOT NULL, HasScope boolean NOT NULL,
    ScopeDefaultInternal boolean, ScopeDefaultExternal boolean, HasASAThreshold boolean NOT NULL,
    HasGOSThreshold boolean NOT NULL, HasAlarms boolean NOT NULL, AlarmType smallint, AlarmThresholdMaximum smallint,
    AlarmThresholdMinimum smallint, HasStateAlarms boolean, HasExtendedInformation boolean NOT NULL,
    HasScopeOverflowed boolean NOT NULL, ScopeDefaultOverflowed boolean, IsPercentage boolean NOT NULL, HelpFile text,
    IsFloatingPoint boolean NOT NULL, HelpID smallint NOT NULL, TotalTypeId smallint NOT NULL,
    HasTalkThresholds boolean, AlarmGroups smallint, IsTimespan boolean NOT NULL);
CREATE TABLE tblStatViewBridge (ViewID integer NOT NULL, ViewComponent smallint NOT NULL, StatID smallint NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, SortOrder integer NOT NULL DEFAULT 0);
CREATE TABLE tblStatParameter (Id serial PRIMARY KEY, ViewId integer NOT NULL, ViewComponent smallint NOT NULL,
    StatId smallint NOT NULL, ParameterName text NOT NULL, ParameterValue text NOT NULL);

-- Dashboards and wallboards.
CREATE TABLE tblDashboardPaneLocationLookup (LocationId smallint PRIMARY KEY, Description text);
CREATE TABLE tblDashboardPaneTypeLookup (TypeId smallint PRIMARY KEY, Description text);
CREATE TABLE tblDashboardPane (UserId integer NOT NULL, LocationId smallint NOT NULL, TypeId smallint NOT NULL,
    PaneDefinition text, PRIMARY KEY (UserId, LocationId));
CREATE TABLE tblDashboardGoal (UserId integer PRIMARY KEY, StatID smallint NOT NULL, HGID integer NOT NULL,
    GoalValue double precision NOT NULL);
CREATE TABLE tblWallboardDefinition (WallboardID serial PRIMARY KEY, WallboardName text NOT NULL, UserID integer NOT NULL,
    ViewID integer NOT NULL, WallboardDefinition text, UniqueID uuid NOT NULL DEFAULT gen_random_uuid(),
    CreateDate timestamp NOT NULL DEFAULT localtimestamp);
CREATE TABLE tblWallboardLock (WallboardID integer PRIMARY KEY, WallboardLockTime timestamp NOT NULL);
CREATE TABLE tblWallboardMessage (WallboardMessageID serial PRIMARY KEY, WallboardDefinitionID integer NOT NULL,
    WallboardTaskName text, WallboardMessage text NOT NULL, Frequency smallint NOT NULL, StartTime text NOT NULL,
    EndTime text NOT NULL, ExpiryDate timestamp NOT NULL, WeeklyDayOfWeek smallint NOT NULL, MonthlyOption smallint NOT NULL,
    MonthlyDayOfMonth smallint NOT NULL, MonthlyOccurence smallint NOT NULL, MonthlyDayOfWeek smallint NOT NULL,
    UserId integer NOT NULL, LastModifiedDate timestamp NOT NULL DEFAULT localtimestamp, MessageColour text);

-- Statistics resets of the real-time engine (ResetType as the engine passes it).
CREATE TABLE tblLastStatReset (Id serial PRIMARY KEY, ResetType integer NOT NULL, UserId integer NOT NULL,
    ResetDate timestamp NOT NULL);

-- Alarms of the real-time engine and of the database monitor.
CREATE TABLE tblAlarm (AlarmID serial PRIMARY KEY, StatID smallint NOT NULL, StatGroupID smallint NOT NULL,
    ViewID integer NOT NULL, Type smallint NOT NULL, CautionLevel double precision, CriticalLevel double precision,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, StateID integer, AgentID integer,
    HuntGroupID integer);
CREATE TABLE tblAlarmDetail (AlarmDetailsID serial PRIMARY KEY, AlarmID integer NOT NULL, TargetName text NOT NULL,
    CautionValue double precision, CriticalValue double precision, TriggerValue double precision NOT NULL,
    TriggerStatus smallint NOT NULL, TriggerDate timestamp NOT NULL, ClearValue double precision, ClearDate timestamp,
    IsManuallyReset boolean, CallId integer, ReasonDescription text);
CREATE TABLE tblDatabaseMonitorAlarm (AlarmID serial PRIMARY KEY, CreateDate timestamp NOT NULL DEFAULT localtimestamp,
    DestroyDate timestamp, CapacityPercentage double precision NOT NULL, Archived boolean NOT NULL DEFAULT false,
    Monitored boolean NOT NULL DEFAULT false, ArchivedDate timestamp);

-- Historical reports: the standard reports and their choices, saved parameter sets, schedules, runs, tasks.
CREATE TABLE tblReport (ReportID smallint PRIMARY KEY, ReportTitle text NOT NULL, ReportKey text NOT NULL,
    ReportTemplateName text NOT NULL);
CREATE TABLE tblReportTarget (TargetId integer PRIMARY KEY, TargetName text NOT NULL);
CREATE TABLE tblReportFilter (FilterID integer PRIMARY KEY, FilterName text NOT NULL);
CREATE TABLE tblReportGroup (GroupID integer PRIMARY KEY, GroupTitle text NOT NULL);
CREATE TABLE tblReportTargetFilter (TargetID integer NOT NULL, FilterID integer NOT NULL, PRIMARY KEY (TargetID, FilterID));
CREATE TABLE tblReportParametersScheduleLookup (ReportScheduleId smallint PRIMARY KEY, ReportScheduleName text NOT NULL);
CREATE TABLE tblReportParameter (
    ReportParameterId serial PRIMARY KEY, BaseReportId smallint NOT NULL, SavedReportName text, LastRunDate timestamp,
    NextRunDate timestamp, LastModifiedDate timestamp NOT NULL DEFAULT localtimestamp, StartDate timestamp NOT NULL,
    EndDate timestamp NOT NULL, StartTime text NOT NULL DEFAULT '', EndTime text NOT NULL DEFAULT '',
    TargetId integer NOT NULL DEFAULT 0, GroupId integer NOT NULL DEFAULT 0, FilterId integer NOT NULL DEFAULT 0,
    UserId integer NOT NULL, ReportSchedule smallint NOT NULL DEFAULT 0, IncludeInternal boolean NOT NULL DEFAULT false,
    IncludeSaturdays boolean NOT NULL DEFAULT false, IncludeSundays boolean NOT NULL DEFAULT false,
    TargetValue text NOT NULL DEFAULT '', ReportLanguage text, GraphReportOptions text, ASAThreshold integer,
    LostCallThreshold integer, MinTalkThreshold integer, MaxTalkThreshold integer, CustomReportName text, CCRVersion text);
CREATE TABLE tblScheduledReportFormatLookup (ReportExportFormatId smallint PRIMARY KEY, ReportExportFormatName text NOT NULL);
CREATE TABLE tblScheduledReportPeriodLookup (ReportPeriodId smallint PRIMARY KEY, ReportPeriodName text NOT NULL);
CREATE TABLE tblScheduledReport (
    ScheduledReportID serial PRIMARY KEY, UserID integer NOT NULL, Frequency smallint, ReportPeriod smallint NOT NULL DEFAULT 0,
    ReportPeriodCount smallint NOT NULL DEFAULT 0, StartTime text, PrinterName text, EmailList text,
    ExportFormat smallint NOT NULL DEFAULT 0, PrintNoOfCopies smallint, WeeklyDayOfWeek smallint NOT NULL DEFAULT 0,
    MonthlyOption smallint NOT NULL DEFAULT 0, MonthlyDayOfMonth smallint NOT NULL DEFAULT 0,
    MonthlyOccurence smallint NOT NULL DEFAULT 0, MonthlyDayOfWeek smallint NOT NULL DEFAULT 0,
    ReportParameterId integer NOT NULL, DailyIncludesWeekend boolean NOT NULL DEFAULT false, IncludeCurrentDay boolean);
CREATE TABLE tblScheduledSuccessCodeLookup (SuccessCodeId smallint PRIMARY KEY, SuccessCodeName text NOT NULL);
CREATE TABLE tblScheduledTypeLookup (ScheduledTypeId smallint PRIMARY KEY, ScheduledTypeName text NOT NULL);
CREATE TABLE tblScheduledTaskTypeLookup (ScheduledTaskTypeId smallint PRIMARY KEY, ScheduledTaskTypeName text NOT NULL);
CREATE TABLE tblLatestReport (RunReportID serial PRIMARY KEY, ReportName text NOT NULL, LastRunDate timestamp NOT NULL,
    ReportScheduleType smallint NOT NULL, SuccessCode smallint NOT NULL, UserID integer NOT NULL,
    ScheduledTaskTypeId smallint NOT NULL);
CREATE TABLE tblScheduledTask (ScheduledTaskID serial PRIMARY KEY, ScheduledTaskTypeId smallint NOT NULL, Frequency smallint,
    StartTime text, WeeklyDayOfWeek smallint NOT NULL DEFAULT 0, MonthlyOption smallint NOT NULL DEFAULT 0,
    MonthlyDayOfMonth smallint NOT NULL DEFAULT 0, MonthlyOccurence smallint NOT NULL DEFAULT 0,
    MonthlyDayOfWeek smallint NOT NULL DEFAULT 0, ScheduledTaskParameters text, LastModifiedUserId integer,
    LastModifiedTime timestamp);

-- Call data (written by the data-gathering side): one tblCallList row per call, tblCallEnd rows for each leg's
-- end state, tblAgentActivity for agent states and activities. The historical reports read these.
CREATE TABLE tblCallList (CallListID bigserial PRIMARY KEY, CategoryID smallint NOT NULL DEFAULT 0, SwitchID integer NOT NULL,
    CampaignID integer NOT NULL DEFAULT 0, NumberDialled text, DDI text, CLI text, CallerName text,
    ConnectedID text NOT NULL DEFAULT '', CallID integer NOT NULL DEFAULT 0, DigitsToCO text,
    IsCallRecorded boolean NOT NULL DEFAULT false, CreateDate timestamp NOT NULL DEFAULT localtimestamp,
    DestroyDate timestamp, IsBroken boolean NOT NULL DEFAULT false, CallbackRequested boolean NOT NULL DEFAULT false,
    CallCharge numeric NOT NULL DEFAULT 0, IsModified boolean NOT NULL DEFAULT false,
    IsTransferSetup boolean NOT NULL DEFAULT false, TransferredCallListID bigint);
CREATE TABLE tblCallEnd (CallEndID bigserial PRIMARY KEY, CallListID bigint NOT NULL, SwitchID integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp, DestroyDate timestamp, StateCreateDate timestamp,
    QueueStartTime timestamp, HGID integer, AgentID integer, ExtensionID integer, VMChannelID smallint,
    TrunkChannelID smallint, AccountCode text, StateId smallint, IsVoicemail boolean NOT NULL DEFAULT false,
    IsOverflowed boolean NOT NULL DEFAULT false, OverflowedFromHGID integer NOT NULL DEFAULT 0,
    IsManualTransfer boolean NOT NULL DEFAULT false, IsAnswered boolean NOT NULL DEFAULT false,
    IsRefused boolean NOT NULL DEFAULT false, IsLost boolean NOT NULL DEFAULT false, IsHGCall boolean NOT NULL DEFAULT false,
    IsRoutingToVoicemail boolean NOT NULL DEFAULT false, IsAnsweredOther boolean NOT NULL DEFAULT false,
    TransferFromAgentID integer, TransferToNumber text);
CREATE TABLE tblAgentActivity (AgentActivityID bigserial PRIMARY KEY, AgentID integer NOT NULL, HGID integer NOT NULL DEFAULT 0,
    ReasonCode text, ReasonDescription text, ActivityID smallint NOT NULL, StartDate timestamp NOT NULL, EndDate timestamp,
    CallListID bigint NOT NULL DEFAULT 0, IsForced boolean NOT NULL DEFAULT false, SupervisorID integer NOT NULL DEFAULT 0,
    IsModified boolean NOT NULL DEFAULT false, NumberDialled text);
CREATE INDEX ixCallListCreateDate ON tblCallList (CreateDate);
CREATE INDEX ixCallEndCallListID ON tblCallEnd (CallListID);
CREATE INDEX ixAgentActivityStartDate ON tblAgentActivity (StartDate);

-- Diagnostics tracing ("Tracing ConnectionString"): the callers name its procedures dbo.Tracing_*, so they live in
-- schema dbo; the database's search path also covers dbo, so the names resolve with or without the prefix.
CREATE SCHEMA dbo;
DO $$ BEGIN EXECUTE format('ALTER DATABASE %I SET search_path = public, dbo', current_database()); END $$;
CREATE TABLE dbo.Traces (TraceId serial PRIMARY KEY, ActivityID text, ActivityName text,
    TraceDateTime timestamp NOT NULL DEFAULT localtimestamp, TraceCategory text, TraceDescription text, StackTrace text,
    DetailedErrorDescription text, TraceSource text, TraceProcess text, TraceAction text, ExtendedInformation text,
    MachineName text, UserName text);
CREATE TABLE dbo.TracesArchive (LIKE dbo.Traces);
