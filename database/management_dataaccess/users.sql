-- 026 SupervisorDataAccessObject, SuperAdminDataAccessObject, CSRDataAccessObject: the users the management
-- service administers. Roles are UserRole bits (1 CSR, 2 Supervisor, 4 SuperAdmin, 8 Wallboard); flags come as
-- 0/1 (the callers pass them as bytes). Deleting a user sets its DestroyDate, so reports keep their names.
-- Create results: the new UserId, or -1 the user name is taken, -2 the e-mail address is taken, -3 the
-- licensed number of users of the role (maxNumberOf) is reached.
CREATE FUNCTION fnUserCheck(p_username text, p_email text, p_role integer, p_max integer) RETURNS integer
LANGUAGE sql STABLE AS $$
    SELECT CASE
        WHEN EXISTS (SELECT 1 FROM tblUser u WHERE lower(u.Username) = lower(p_username) AND u.DestroyDate IS NULL) THEN -1
        WHEN coalesce(p_email, '') <> '' AND EXISTS (SELECT 1 FROM tblUser u
             WHERE lower(u.EmailID) = lower(p_email) AND u.DestroyDate IS NULL) THEN -2
        WHEN p_max IS NOT NULL AND (SELECT count(*) FROM tblUser u
             WHERE (u.Roles & p_role) <> 0 AND u.DestroyDate IS NULL) >= p_max THEN -3
        ELSE 0 END
$$;

CREATE FUNCTION spManagementServiceGetAllSupervisors()
RETURNS TABLE("UserId" integer, "Username" text, "Roles" integer, "Fullname" text, "EmailId" text, "Extension" text,
    "CreateDate" timestamp, "DestroyDate" timestamp, "SelfAdministrateViews" boolean, "Enabled" boolean,
    "ResetStatistics" boolean, "Audio" boolean, "HelpTooltips" boolean, "HighlightStatistics" boolean,
    "ForceAgentState" boolean, "RecentReportsArchiveDays" smallint, "OpenReportsInNewWindow" boolean,
    "ShowLoggedOffAgents" boolean)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.Roles, u.FullName, u.EmailID, u.Extension, u.CreateDate, u.DestroyDate,
        u.SelfAdministrateViews, u.Enabled, u.ResetStatistics, u.Audio, u.HelpTooltips, u.HighlightStatistics,
        u.ForceAgentState, u.RecentReportsArchiveDays, u.OpenReportsInNewWindow, u.ShowLoggedOffAgents
    FROM tblUser u WHERE (u.Roles & 2) <> 0 AND u.DestroyDate IS NULL ORDER BY u.Username
$$;

CREATE FUNCTION spManagementServiceGetSupervisor("userId" integer)
RETURNS TABLE("UserId" integer, "Username" text, "Roles" integer, "Fullname" text, "EmailId" text, "Extension" text,
    "CreateDate" timestamp, "DestroyDate" timestamp, "SelfAdministrateViews" boolean, "Enabled" boolean,
    "ResetStatistics" boolean, "Audio" boolean, "HelpTooltips" boolean, "HighlightStatistics" boolean,
    "ForceAgentState" boolean, "RecentReportsArchiveDays" smallint, "OpenReportsInNewWindow" boolean,
    "ShowLoggedOffAgents" boolean)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.Roles, u.FullName, u.EmailID, u.Extension, u.CreateDate, u.DestroyDate,
        u.SelfAdministrateViews, u.Enabled, u.ResetStatistics, u.Audio, u.HelpTooltips, u.HighlightStatistics,
        u.ForceAgentState, u.RecentReportsArchiveDays, u.OpenReportsInNewWindow, u.ShowLoggedOffAgents
    FROM tblUser u WHERE u.UserId = $1
$$;

CREATE FUNCTION spManagementServiceCreateSupervisor("maxNumberOf" integer, "username" text, "password" text,
    "roles" integer, "fullName" text, "emailID" text, "extension" text, "selfAdministrate" integer, "enabled" integer,
    "resetStatistics" integer, "audio" integer, "helpTooltips" integer, "highlightStatistics" integer,
    "forceAgentState" integer, "recentReportsArchiveDays" integer, "openReportsInNewWindow" integer,
    "showLoggedOffAgents" integer) RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE result integer := fnUserCheck("username", "emailID", 2, "maxNumberOf");
BEGIN
    IF result = 0 THEN
        INSERT INTO tblUser AS u (Username, Password, Roles, FullName, EmailID, Extension, SelfAdministrateViews,
            Enabled, ResetStatistics, Audio, HelpTooltips, HighlightStatistics, ForceAgentState,
            RecentReportsArchiveDays, OpenReportsInNewWindow, ShowLoggedOffAgents)
        VALUES ("username", "password", "roles", coalesce("fullName", ''), coalesce("emailID", ''),
            coalesce("extension", ''), coalesce("selfAdministrate", 0) <> 0, coalesce("enabled", 1) <> 0,
            coalesce("resetStatistics", 0) <> 0, "audio" <> 0, "helpTooltips" <> 0, coalesce("highlightStatistics", 0) <> 0,
            coalesce("forceAgentState", 0) <> 0, coalesce("recentReportsArchiveDays", 0),
            coalesce("openReportsInNewWindow", 0) <> 0, coalesce("showLoggedOffAgents", 0) <> 0)
        RETURNING u.UserId INTO result;
    END IF;
    RETURN result;
END $$;

-- Returns the UserId, or -1 when there is no such live user.
CREATE FUNCTION spManagementServiceUpdateSupervisor("userId" integer, "roles" integer, "fullName" text,
    "emailID" text, "extension" text, "selfAdministrate" integer, "enabled" integer, "resetStatistics" integer,
    "audio" integer, "helpTooltips" integer, "highlightStatistics" integer, "ForceAgentState" integer,
    "RecentReportsArchiveDays" integer, "openReportsInNewWindow" integer, "showLoggedOffAgents" integer)
RETURNS integer LANGUAGE sql AS $$
    WITH w AS (UPDATE tblUser SET Roles = $2, FullName = coalesce($3, ''), EmailID = coalesce($4, ''),
        Extension = coalesce($5, ''), SelfAdministrateViews = coalesce($6, 0) <> 0, Enabled = coalesce($7, 1) <> 0,
        ResetStatistics = coalesce($8, 0) <> 0, Audio = $9 <> 0, HelpTooltips = $10 <> 0,
        HighlightStatistics = coalesce($11, 0) <> 0, ForceAgentState = coalesce($12, 0) <> 0,
        RecentReportsArchiveDays = coalesce($13, 0), OpenReportsInNewWindow = coalesce($14, 0) <> 0,
        ShowLoggedOffAgents = coalesce($15, 0) <> 0
        WHERE UserId = $1 AND DestroyDate IS NULL RETURNING UserId)
    SELECT coalesce((SELECT UserId FROM w), -1)
$$;

CREATE FUNCTION spManagementServiceDestroySupervisor("userId" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblUser SET DestroyDate = localtimestamp WHERE UserId = $1 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceCreateSuperAdmin("username" text, "password" text, "roles" integer,
    "fullName" text, "emailID" text, "extension" text) RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE result integer := fnUserCheck("username", "emailID", 4, NULL);
BEGIN
    IF result = 0 THEN
        INSERT INTO tblUser AS u (Username, Password, Roles, FullName, EmailID, Extension)
        VALUES ("username", "password", "roles", coalesce("fullName", ''), coalesce("emailID", ''), coalesce("extension", ''))
        RETURNING u.UserId INTO result;
    END IF;
    RETURN result;
END $$;

CREATE FUNCTION spManagementServiceUpdateSuperAdmin("userId" integer, "roles" integer, "fullName" text,
    "emailID" text, "extension" text) RETURNS integer LANGUAGE sql AS $$
    WITH w AS (UPDATE tblUser SET Roles = $2, FullName = coalesce($3, ''), EmailID = coalesce($4, ''),
        Extension = coalesce($5, '') WHERE UserId = $1 AND DestroyDate IS NULL RETURNING UserId)
    SELECT coalesce((SELECT UserId FROM w), -1)
$$;

-- The number of live super admins.
CREATE FUNCTION spManagementServiceVerifySuperAdmin() RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT count(*)::integer FROM tblUser u WHERE (u.Roles & 4) <> 0 AND u.DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceGetSuperAdmin()
RETURNS TABLE("UserId" integer, "Username" text, "Roles" integer, "Fullname" text, "EmailId" text, "Extension" text)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.Roles, u.FullName, u.EmailID, u.Extension FROM tblUser u
    WHERE (u.Roles & 4) <> 0 AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1
$$;

-- CSRs (agents) with each hunt group they belong to (one row per agent and hunt group; HGId 0 for none).
CREATE FUNCTION spManagementServiceGetAllCSRs()
RETURNS TABLE("UserId" integer, "UserName" text, "FullName" text, "SwitchID" integer, "Extension" text,
    "Roles" integer, "HGId" integer, "HGExtension" text, "HuntgroupName" text)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.FullName, u.SwitchID, u.Extension, u.Roles, coalesce(h.HGID, 0), h.Extension, h.Name
    FROM tblUser u
    LEFT JOIN tblAgentHGBridge b ON b.AgentID = u.UserId AND b.DestroyDate IS NULL
    LEFT JOIN tblHuntGroup h ON h.HGID = b.HGID AND h.DestroyDate IS NULL
    WHERE (u.Roles & 1) <> 0 AND u.DestroyDate IS NULL ORDER BY u.FullName, h.Name
$$;

CREATE FUNCTION spManagementServiceGetActivities()
RETURNS TABLE("ActivityID" smallint, "Priority" smallint, "Activity" text, "System" boolean)
LANGUAGE sql STABLE AS $$
    SELECT a.ActivityID, a.Priority, a.Activity, a.System FROM tblActivityLookup a ORDER BY a.Priority
$$;

CREATE FUNCTION spManagementServiceGetCSR("userId" integer)
RETURNS TABLE("UserId" integer, "SwitchId" integer, "Username" text, "Roles" integer, "Fullname" text,
    "EmailId" text, "Extension" text, "CreateDate" timestamp, "DestroyDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.SwitchID, u.Username, u.Roles, u.FullName, u.EmailID, u.Extension, u.CreateDate, u.DestroyDate
    FROM tblUser u WHERE u.UserId = $1 AND (u.Roles & 1) <> 0
$$;

CREATE FUNCTION spManagementServiceUpdateCSR("userId" integer, "switchId" integer, "roles" integer,
    "fullName" text, "emailID" text, "extension" text) RETURNS integer LANGUAGE sql AS $$
    WITH w AS (UPDATE tblUser SET SwitchID = $2, Roles = $3, FullName = coalesce($4, ''), EmailID = coalesce($5, ''),
        Extension = coalesce($6, '') WHERE UserId = $1 AND DestroyDate IS NULL RETURNING UserId)
    SELECT coalesce((SELECT UserId FROM w), -1)
$$;
