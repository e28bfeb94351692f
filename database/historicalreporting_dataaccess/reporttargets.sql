-- 023 ReportTargetDataAccessObject: what a report can be run for. Target numbers are the 018 ReportTargets
-- values + 1: 1 HuntGroup, 2 View, 3 CSR, 4 DDI, 5 CLI, 6 AccountCode, 7 CallReference, 8 Voicemail.
CREATE FUNCTION spGetAllSupervisors("UserId" integer DEFAULT NULL)
RETURNS TABLE("Userid" integer, "Username" text) LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username FROM tblUser u WHERE (u.Roles & 2) <> 0 AND u.DestroyDate IS NULL ORDER BY u.Username
$$;

-- The names the user may pick for a target: hunt groups (those bridged to the supervisor, or all when none is),
-- the supervisor's views, agents, and the DDIs, CLIs, account codes and call references of the recorded calls.
CREATE FUNCTION spGetTargetList("Target" integer DEFAULT NULL, "UserId" integer DEFAULT NULL)
RETURNS TABLE("TargetName" text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT n FROM (
        SELECT h.Name AS n FROM tblHuntGroup h WHERE $1 = 1 AND h.DestroyDate IS NULL
            AND (NOT EXISTS (SELECT 1 FROM tblHGSupervisorBridge b WHERE b.SupervisorID = $2 AND b.DestroyDate IS NULL)
                 OR EXISTS (SELECT 1 FROM tblHGSupervisorBridge b WHERE b.SupervisorID = $2 AND b.HGID = h.HGID
                            AND b.DestroyDate IS NULL))
        UNION SELECT v.Name FROM tblSupervisorView v WHERE $1 = 2 AND v.DestroyDate IS NULL AND v.SupervisorID = $2
        UNION SELECT u.FullName FROM tblUser u WHERE $1 = 3 AND (u.Roles & 1) <> 0 AND u.DestroyDate IS NULL
        UNION SELECT c.DDI FROM tblCallList c WHERE $1 = 4
        UNION SELECT c.CLI FROM tblCallList c WHERE $1 = 5
        UNION SELECT e.AccountCode FROM tblCallEnd e WHERE $1 = 6
        UNION SELECT c.ConnectedID FROM tblCallList c WHERE $1 = 7
        UNION SELECT m.Name FROM tblVoicemailChannel m WHERE $1 = 8) t
    WHERE n IS NOT NULL AND n <> '' ORDER BY n
$$;

CREATE FUNCTION spGetAllTargets() RETURNS TABLE("TargetID" integer, "TargetName" text) LANGUAGE sql STABLE AS $$
    SELECT t.TargetId, t.TargetName FROM tblReportTarget t ORDER BY t.TargetId
$$;

CREATE FUNCTION spGetTargetFilters() RETURNS TABLE("TargetID" integer, "FilterID" integer) LANGUAGE sql STABLE AS $$
    SELECT f.TargetID, f.FilterID FROM tblReportTargetFilter f ORDER BY 1, 2
$$;

-- The reports the user may run (merged into 018 ReportList): standard reports, saved sets, scheduled sets.
CREATE FUNCTION spListReports("userId" integer) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE c1 refcursor := 'StandardReports'; c2 refcursor := 'SavedReports'; c3 refcursor := 'ScheduledReports';
BEGIN
    OPEN c1 FOR SELECT r.ReportID::integer AS "ReportID", r.ReportTitle AS "ReportTitle" FROM tblReport r
        WHERE r.ReportID > 0 ORDER BY 1;
    RETURN NEXT c1;
    OPEN c2 FOR SELECT p.ReportParameterId AS "ReportParameterId", p.BaseReportId::integer AS "ReportID",
        p.SavedReportName AS "SavedReportName", p.CustomReportName AS "CustomReportName",
        p.LastModifiedDate AS "LastModifiedDate"
        FROM tblReportParameter p WHERE p.UserId = "userId" AND p.ReportSchedule = 0 ORDER BY p.SavedReportName;
    RETURN NEXT c2;
    OPEN c3 FOR SELECT s.ScheduledReportID AS "ScheduledReportID", p.ReportParameterId AS "ReportParamaterID",
        p.SavedReportName AS "SavedReportName", p.CustomReportName AS "CustomReportName", s.StartTime AS "StartTime",
        s.Frequency::integer AS "Frequency", s.DailyIncludesWeekend AS "DailyIncludesWeekend",
        s.WeeklyDayOfWeek::integer AS "WeeklyDayOfWeek", s.MonthlyOption::integer AS "MonthlyOption",
        s.MonthlyDayOfMonth::integer AS "MonthlyDayOfMonth", s.MonthlyOccurence::integer AS "MonthlyOccurence",
        s.MonthlyDayOfWeek::integer AS "MonthlyDayOfWeek", p.LastModifiedDate AS "LastModifiedDate"
        FROM tblScheduledReport s JOIN tblReportParameter p ON p.ReportParameterId = s.ReportParameterId
        WHERE p.UserId = "userId" ORDER BY p.SavedReportName;
    RETURN NEXT c3;
END $$;
