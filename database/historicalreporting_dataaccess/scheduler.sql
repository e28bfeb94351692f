-- 023 (and 002) SchedulerDataAccessObject: report schedules, the record of runs and the maintenance tasks.
CREATE FUNCTION spGetScheduledReports("userId" integer)
RETURNS TABLE("ScheduledReportID" integer, "SavedReportName" text, "Frequency" integer, "StartTime" text,
    "WeeklyDayOfWeek" integer, "MonthlyOption" integer, "MonthlyDayOfMonth" integer, "MonthlyOccurence" integer,
    "MonthlyDayOfWeek" integer, "DailyIncludesWeekend" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.ScheduledReportID, r.SavedReportName, s.Frequency, s.StartTime, s.WeeklyDayOfWeek, s.MonthlyOption,
        s.MonthlyDayOfMonth, s.MonthlyOccurence, s.MonthlyDayOfWeek, s.DailyIncludesWeekend
    FROM tblScheduledReport s JOIN tblReportParameter r ON r.ReportParameterId = s.ReportParameterId
    WHERE s.UserID = $1 ORDER BY s.ScheduledReportID
$$;

CREATE FUNCTION spUpdateScheduleProperties("scheduledReportID" integer, "userId" integer, "frequency" integer,
    "reportPeriod" integer, "reportPeriodCount" integer, "startTime" text, "printerName" text, "emailList" text,
    "exportFormat" integer, "printNoOfCopies" integer, "weeklyDayOfWeek" integer, "monthlyOption" integer,
    "monthlyDayOfMonth" integer, "monthlyOccurence" integer, "monthlyDayOfWeek" integer, "dailyIncludesWeekend" boolean)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblScheduledReport SET UserID = $2, Frequency = $3, ReportPeriod = coalesce($4, 0),
        ReportPeriodCount = coalesce($5, 0), StartTime = $6, PrinterName = $7, EmailList = $8,
        ExportFormat = coalesce($9, 0), PrintNoOfCopies = $10, WeeklyDayOfWeek = coalesce($11, 0),
        MonthlyOption = coalesce($12, 0), MonthlyDayOfMonth = coalesce($13, 0), MonthlyOccurence = coalesce($14, 0),
        MonthlyDayOfWeek = coalesce($15, 0), DailyIncludesWeekend = coalesce($16, false)
    WHERE ScheduledReportID = $1
$$;

CREATE FUNCTION spGetScheduleProperties("scheduledReportId" integer)
RETURNS TABLE("ScheduledReportID" integer, "UserID" integer, "Frequency" smallint, "ReportPeriod" smallint,
    "ReportPeriodCount" smallint, "StartTime" text, "PrinterName" text, "EmailList" text, "ExportFormat" smallint,
    "PrintNoOfCopies" smallint, "WeeklyDayOfWeek" smallint, "MonthlyOption" smallint, "MonthlyDayOfMonth" smallint,
    "MonthlyOccurence" smallint, "MonthlyDayOfWeek" smallint, "ReportParameterId" integer, "SavedReportName" text,
    "DailyIncludesWeekend" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.ScheduledReportID, s.UserID, s.Frequency, s.ReportPeriod, s.ReportPeriodCount, s.StartTime, s.PrinterName,
        s.EmailList, s.ExportFormat, s.PrintNoOfCopies, s.WeeklyDayOfWeek, s.MonthlyOption, s.MonthlyDayOfMonth,
        s.MonthlyOccurence, s.MonthlyDayOfWeek, s.ReportParameterId, r.SavedReportName, s.DailyIncludesWeekend
    FROM tblScheduledReport s JOIN tblReportParameter r ON r.ReportParameterId = s.ReportParameterId
    WHERE s.ScheduledReportID = $1
$$;

CREATE FUNCTION spGetLastRunReports("userId" integer)
RETURNS TABLE("ReportName" text, "LastRunDate" timestamp, "ReportScheduleType" smallint, "SuccessCode" smallint,
    "ScheduledTaskTypeID" smallint)
LANGUAGE sql STABLE AS $$
    SELECT l.ReportName, l.LastRunDate, l.ReportScheduleType, l.SuccessCode, l.ScheduledTaskTypeId
    FROM tblLatestReport l WHERE l.UserID = $1 ORDER BY l.LastRunDate DESC, l.RunReportID DESC
$$;

CREATE FUNCTION spGetAllLastRunTasks()
RETURNS TABLE("ReportName" text, "LastRunDate" timestamp, "ReportScheduleType" smallint, "SuccessCode" smallint,
    "UserID" integer, "ScheduledTaskTypeID" smallint)
LANGUAGE sql STABLE AS $$
    SELECT l.ReportName, l.LastRunDate, l.ReportScheduleType, l.SuccessCode, l.UserID, l.ScheduledTaskTypeId
    FROM tblLatestReport l ORDER BY l.LastRunDate DESC, l.RunReportID DESC
$$;

CREATE FUNCTION spGetMaintenanceTasks()
RETURNS TABLE("ScheduledTaskID" integer, "ScheduledTaskTypeID" smallint, "Frequency" smallint, "StartTime" text,
    "WeeklyDayOfWeek" smallint, "MonthlyOption" smallint, "MonthlyDayOfMonth" smallint, "MonthlyOccurence" smallint,
    "MonthlyDayOfWeek" smallint, "LastModifiedUserId" integer, "LastModifiedTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT t.ScheduledTaskID, t.ScheduledTaskTypeId, t.Frequency, t.StartTime, t.WeeklyDayOfWeek, t.MonthlyOption,
        t.MonthlyDayOfMonth, t.MonthlyOccurence, t.MonthlyDayOfWeek, t.LastModifiedUserId, t.LastModifiedTime
    FROM tblScheduledTask t ORDER BY t.ScheduledTaskID
$$;

CREATE FUNCTION spGetMaintenanceProperties("scheduledTaskId" integer)
RETURNS TABLE("ScheduledTaskID" integer, "ScheduledTaskTypeID" smallint, "Frequency" smallint, "StartTime" text,
    "WeeklyDayOfWeek" smallint, "MonthlyOption" smallint, "MonthlyDayOfMonth" smallint, "MonthlyOccurence" smallint,
    "MonthlyDayOfWeek" smallint, "LastModifiedUserId" integer, "LastModifiedTime" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT t.ScheduledTaskID, t.ScheduledTaskTypeId, t.Frequency, t.StartTime, t.WeeklyDayOfWeek, t.MonthlyOption,
        t.MonthlyDayOfMonth, t.MonthlyOccurence, t.MonthlyDayOfWeek, t.LastModifiedUserId, t.LastModifiedTime
    FROM tblScheduledTask t WHERE t.ScheduledTaskID = $1
$$;

-- Updates the task, or adds it when there is no task with this id (a new task has id 0); returns the task's id.
CREATE FUNCTION spUpdateMaintenanceProperties("scheduledTaskID" integer, "scheduledTaskTypeID" integer,
    "frequency" integer, "startTime" text, "weeklyDayOfWeek" integer, "monthlyOption" integer,
    "monthlyDayOfMonth" integer, "monthlyOccurence" integer, "monthlyDayOfWeek" integer, "lastModifiedUserId" integer,
    "lastModifiedTime" timestamp) RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id integer;
BEGIN
    UPDATE tblScheduledTask t SET ScheduledTaskTypeId = "scheduledTaskTypeID", Frequency = "frequency",
        StartTime = "startTime", WeeklyDayOfWeek = coalesce("weeklyDayOfWeek", 0),
        MonthlyOption = coalesce("monthlyOption", 0), MonthlyDayOfMonth = coalesce("monthlyDayOfMonth", 0),
        MonthlyOccurence = coalesce("monthlyOccurence", 0), MonthlyDayOfWeek = coalesce("monthlyDayOfWeek", 0),
        LastModifiedUserId = "lastModifiedUserId", LastModifiedTime = "lastModifiedTime"
    WHERE t.ScheduledTaskID = "scheduledTaskID" RETURNING t.ScheduledTaskID INTO id;
    IF id IS NULL THEN
        INSERT INTO tblScheduledTask AS t (ScheduledTaskTypeId, Frequency, StartTime, WeeklyDayOfWeek, MonthlyOption,
            MonthlyDayOfMonth, MonthlyOccurence, MonthlyDayOfWeek, LastModifiedUserId, LastModifiedTime)
        VALUES ("scheduledTaskTypeID", "frequency", "startTime", coalesce("weeklyDayOfWeek", 0),
            coalesce("monthlyOption", 0), coalesce("monthlyDayOfMonth", 0), coalesce("monthlyOccurence", 0),
            coalesce("monthlyDayOfWeek", 0), "lastModifiedUserId", "lastModifiedTime")
        RETURNING t.ScheduledTaskID INTO id;
    END IF;
    RETURN id;
END $$;

CREATE FUNCTION spDeleteMaintenance("scheduledTaskId" integer) RETURNS void LANGUAGE sql AS $$
    DELETE FROM tblScheduledTask WHERE ScheduledTaskID = $1
$$;
