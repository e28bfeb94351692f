-- 023 (and 002) ParameterDataAccessObject: saved report parameter sets. A set with ReportSchedule 1 (Automatic)
-- has a tblScheduledReport row holding its schedule (Unscheduled, 4, until the report scheduler sets one) and delivery.
CREATE FUNCTION spSaveReportParameters("baseReportId" integer, "savedReportName" text, "lastRunDate" timestamp,
    "nextRundate" timestamp, "lastModifiedDate" timestamp, "startDate" timestamp, "endDate" timestamp,
    "startTime" text, "endTime" text, "targetId" integer, "groupId" integer, "filterId" integer, "userId" integer,
    "reportSchedule" integer, "includeInternal" boolean, "includeSaturdays" boolean, "includeSundays" boolean,
    "targetValue" text, "reportLanguage" text, "reportPeriod" integer, "reportPeriodCount" integer,
    "printerName" text, "printNoOfCopies" integer, "emailList" text, "exportFormat" integer,
    "includeCurrentDay" boolean, "graphReportOptions" text, "asaThreshold" integer, "lostCallThreshold" integer,
    "MinTalkThreshold" integer, "MaxTalkThreshold" integer, "customReportName" text,
    "originalUserId" integer DEFAULT NULL, OUT "reportParameterId" integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    -- originalUserId (the owner of the set this one was copied from) needs no column: the copy belongs to userId.
    INSERT INTO tblReportParameter AS r (BaseReportId, SavedReportName, LastRunDate, NextRunDate, LastModifiedDate,
        StartDate, EndDate, StartTime, EndTime, TargetId, GroupId, FilterId, UserId, ReportSchedule, IncludeInternal,
        IncludeSaturdays, IncludeSundays, TargetValue, ReportLanguage, GraphReportOptions, ASAThreshold,
        LostCallThreshold, MinTalkThreshold, MaxTalkThreshold, CustomReportName)
    VALUES ("baseReportId", "savedReportName", "lastRunDate", "nextRundate", coalesce("lastModifiedDate", localtimestamp),
        coalesce("startDate", current_date), coalesce("endDate", current_date), coalesce("startTime", ''),
        coalesce("endTime", ''), coalesce("targetId", 0), coalesce("groupId", 0), coalesce("filterId", 0), "userId",
        coalesce("reportSchedule", 0), coalesce("includeInternal", false), coalesce("includeSaturdays", false),
        coalesce("includeSundays", false), coalesce("targetValue", ''), "reportLanguage", "graphReportOptions",
        "asaThreshold", "lostCallThreshold", "MinTalkThreshold", "MaxTalkThreshold", "customReportName")
    RETURNING r.ReportParameterId INTO "reportParameterId";
    IF "reportSchedule" = 1 THEN
        INSERT INTO tblScheduledReport (UserID, Frequency, ReportPeriod, ReportPeriodCount, PrinterName, EmailList, ExportFormat,
            PrintNoOfCopies, IncludeCurrentDay, ReportParameterId)
        VALUES ("userId", 4, coalesce("reportPeriod", 0), coalesce("reportPeriodCount", 0), "printerName", "emailList",
            coalesce("exportFormat", 0), "printNoOfCopies", "includeCurrentDay", "reportParameterId");
    END IF;
END $$;

CREATE FUNCTION spUpdateReportParameters("reportParameterId" integer, "baseReportId" integer, "savedReportName" text,
    "lastRunDate" timestamp, "nextRundate" timestamp, "lastModifiedDate" timestamp, "startDate" timestamp,
    "endDate" timestamp, "startTime" text, "endTime" text, "targetId" integer, "groupId" integer, "filterId" integer,
    "userId" integer, "reportSchedule" integer, "includeInternal" boolean, "includeSaturdays" boolean,
    "includeSundays" boolean, "targetValue" text, "reportLanguage" text, "graphReportOptions" text,
    "asaThreshold" integer, "lostCallThreshold" integer, "reportPeriod" integer, "reportPeriodCount" integer,
    "printerName" text, "printNoOfCopies" integer, "emailList" text, "exportFormat" integer,
    "includeCurrentDay" boolean, "MinTalkThreshold" integer, "MaxTalkThreshold" integer, "customReportName" text)
RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE tblReportParameter r SET BaseReportId = "baseReportId", SavedReportName = "savedReportName",
        LastRunDate = "lastRunDate", NextRunDate = "nextRundate",
        LastModifiedDate = coalesce("lastModifiedDate", localtimestamp), StartDate = coalesce("startDate", r.StartDate),
        EndDate = coalesce("endDate", r.EndDate), StartTime = coalesce("startTime", ''), EndTime = coalesce("endTime", ''),
        TargetId = coalesce("targetId", 0), GroupId = coalesce("groupId", 0), FilterId = coalesce("filterId", 0),
        UserId = "userId", ReportSchedule = coalesce("reportSchedule", 0),
        IncludeInternal = coalesce("includeInternal", false), IncludeSaturdays = coalesce("includeSaturdays", false),
        IncludeSundays = coalesce("includeSundays", false), TargetValue = coalesce("targetValue", ''),
        ReportLanguage = "reportLanguage", GraphReportOptions = "graphReportOptions", ASAThreshold = "asaThreshold",
        LostCallThreshold = "lostCallThreshold", MinTalkThreshold = "MinTalkThreshold",
        MaxTalkThreshold = "MaxTalkThreshold", CustomReportName = "customReportName"
    WHERE r.ReportParameterId = "reportParameterId";
    IF "reportSchedule" = 1 THEN
        UPDATE tblScheduledReport s SET UserID = "userId", ReportPeriod = coalesce("reportPeriod", 0),
            ReportPeriodCount = coalesce("reportPeriodCount", 0), PrinterName = "printerName", EmailList = "emailList",
            ExportFormat = coalesce("exportFormat", 0), PrintNoOfCopies = "printNoOfCopies",
            IncludeCurrentDay = "includeCurrentDay"
        WHERE s.ReportParameterId = "reportParameterId";
        IF NOT FOUND THEN
            INSERT INTO tblScheduledReport (UserID, Frequency, ReportPeriod, ReportPeriodCount, PrinterName, EmailList, ExportFormat,
                PrintNoOfCopies, IncludeCurrentDay, ReportParameterId)
            VALUES ("userId", 4, coalesce("reportPeriod", 0), coalesce("reportPeriodCount", 0), "printerName", "emailList",
                coalesce("exportFormat", 0), "printNoOfCopies", "includeCurrentDay", "reportParameterId");
        END IF;
    ELSE
        DELETE FROM tblScheduledReport s WHERE s.ReportParameterId = "reportParameterId";
    END IF;
END $$;

-- One of the user's saved sets, with its schedule.
CREATE FUNCTION spGetSavedReportParameters("reportParameterId" integer, "userId" integer)
RETURNS TABLE("ReportParameterId" integer, "UserId" integer, "BaseReportId" smallint, "SavedReportName" text,
    "ReportSchedule" smallint, "FilterId" integer, "TargetId" integer, "GroupId" integer, "StartDate" timestamp,
    "EndDate" timestamp, "StartTime" text, "EndTime" text, "LastModifiedDate" timestamp, "NextRunDate" timestamp,
    "LastRunDate" timestamp, "IncludeInternal" boolean, "IncludeSaturdays" boolean, "IncludeSundays" boolean,
    "TargetValue" text, "CustomReportName" text, "ReportLanguage" text, "IncludeCurrentDay" boolean,
    "ReportPeriod" smallint, "ReportPeriodCount" smallint, "PrinterName" text, "EmailList" text, "ExportFormat" smallint,
    "PrintNoOfCopies" smallint, "ScheduledReportID" integer, "GraphReportOptions" text, "ASAThreshold" integer,
    "LostCallThreshold" integer, "MaxTalkThreshold" integer, "MinTalkThreshold" integer)
LANGUAGE sql STABLE AS $$
    SELECT r.ReportParameterId, r.UserId, r.BaseReportId, r.SavedReportName, r.ReportSchedule, r.FilterId, r.TargetId,
        r.GroupId, r.StartDate, r.EndDate, r.StartTime, r.EndTime, r.LastModifiedDate, r.NextRunDate, r.LastRunDate,
        r.IncludeInternal, r.IncludeSaturdays, r.IncludeSundays, r.TargetValue, r.CustomReportName, r.ReportLanguage,
        s.IncludeCurrentDay, s.ReportPeriod, s.ReportPeriodCount, s.PrinterName, s.EmailList, s.ExportFormat,
        s.PrintNoOfCopies, s.ScheduledReportID, r.GraphReportOptions, r.ASAThreshold, r.LostCallThreshold,
        r.MaxTalkThreshold, r.MinTalkThreshold
    FROM tblReportParameter r LEFT JOIN tblScheduledReport s ON s.ReportParameterId = r.ReportParameterId
    WHERE r.ReportParameterId = $1 AND r.UserId = $2
$$;

-- The parameters a standard report offers (merged into 018 ReportParameters): report, targets, groups, filters.
CREATE FUNCTION spGetReportParameters("reportId" integer) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE c1 refcursor := 'Reports'; c2 refcursor := 'ReportTargets'; c3 refcursor := 'ReportGroups';
    c4 refcursor := 'ReportFilters';
BEGIN
    OPEN c1 FOR SELECT r.ReportID::integer AS "ReportID", r.ReportTitle AS "ReportTitle" FROM tblReport r
        WHERE r.ReportID = "reportId";
    RETURN NEXT c1;
    OPEN c2 FOR SELECT t.TargetId AS "TargetID", t.TargetName AS "TargetName" FROM tblReportTarget t ORDER BY 1;
    RETURN NEXT c2;
    OPEN c3 FOR SELECT g.GroupID AS "GroupID", g.GroupTitle AS "GroupName" FROM tblReportGroup g ORDER BY 1;
    RETURN NEXT c3;
    OPEN c4 FOR SELECT f.FilterID AS "FilterID", f.FilterName AS "FilterName" FROM tblReportFilter f ORDER BY 1;
    RETURN NEXT c4;
END $$;

-- The standard report's own row (its title, key and template).
CREATE FUNCTION spGetStandardReportParameters("reportID" integer)
RETURNS TABLE("ReportID" integer, "ReportTitle" text, "ReportKey" text, "ReportTemplateName" text)
LANGUAGE sql STABLE AS $$
    SELECT r.ReportID, r.ReportTitle, r.ReportKey, r.ReportTemplateName FROM tblReport r WHERE r.ReportID = $1
$$;

CREATE FUNCTION spSaveLastRunReport("reportName" text, "lastRunDate" timestamp, "reportScheduleType" integer,
    "successCode" integer, "userId" integer, "scheduledTaskTypeID" integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblLatestReport (ReportName, LastRunDate, ReportScheduleType, SuccessCode, UserID, ScheduledTaskTypeId)
    VALUES (coalesce($1, ''), coalesce($2, localtimestamp), $3, $4, $5, $6)
$$;

-- Deletes the user's saved set and its schedule; returns the schedule's id (0 if it had none) so the caller can
-- remove the scheduled task.
CREATE FUNCTION spDeleteSavedReport("reportParameterId" integer, "userId" integer, OUT "scheduleReportId" integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    DELETE FROM tblScheduledReport s USING tblReportParameter r
    WHERE s.ReportParameterId = r.ReportParameterId AND r.ReportParameterId = "reportParameterId" AND r.UserId = "userId"
    RETURNING s.ScheduledReportID INTO "scheduleReportId";
    DELETE FROM tblReportParameter r WHERE r.ReportParameterId = "reportParameterId" AND r.UserId = "userId";
    "scheduleReportId" := coalesce("scheduleReportId", 0);
END $$;
