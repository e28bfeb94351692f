-- 026 SupervisorViewDataAccessObject, HuntGroupDataAccessObject, TrunkGroupDataAccessObject,
-- DashboardDataAccessObject: supervisor views, their statistics, settings and hunt groups, the hunt groups and
-- trunk groups a supervisor watches, and dashboards. Bridges are ended (DestroyDate) rather than deleted.

-- Adds the view (viewID 0 or unknown) or updates it; returns its ViewID. A new view gets default settings.
CREATE FUNCTION spManagementServiceSetSupervisorView("viewID" integer, "supervisorID" integer, "name" text,
    "enableAlarms" integer, "isDefault" integer, "hasSubTotal" integer, "hasTotal" integer,
    "topAlarmViewerTypeID" integer, "bottomAlarmViewerTypeID" integer) RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id integer;
BEGIN
    UPDATE tblSupervisorView v SET SupervisorID = "supervisorID", Name = coalesce("name", ''),
        EnableAlarms = coalesce("enableAlarms", 0) <> 0, IsDefault = coalesce("isDefault", 0) <> 0,
        HasSubTotal = coalesce("hasSubTotal", 0) <> 0, HasTotal = coalesce("hasTotal", 0) <> 0,
        TopAlarmViewerTypeID = coalesce("topAlarmViewerTypeID", 0),
        BottomAlarmViewerTypeID = coalesce("bottomAlarmViewerTypeID", 0)
    WHERE v.ViewID = "viewID" AND v.DestroyDate IS NULL RETURNING v.ViewID INTO id;
    IF id IS NULL THEN
        INSERT INTO tblSupervisorView AS v (SupervisorID, Name, EnableAlarms, IsDefault, HasSubTotal, HasTotal,
            TopAlarmViewerTypeID, BottomAlarmViewerTypeID)
        VALUES ("supervisorID", coalesce("name", ''), coalesce("enableAlarms", 0) <> 0, coalesce("isDefault", 0) <> 0,
            coalesce("hasSubTotal", 0) <> 0, coalesce("hasTotal", 0) <> 0, coalesce("topAlarmViewerTypeID", 0),
            coalesce("bottomAlarmViewerTypeID", 0))
        RETURNING v.ViewID INTO id;
        INSERT INTO tblViewSetting (ViewID) VALUES (id);
    END IF;
    RETURN id;
END $$;

CREATE FUNCTION spManagementServiceGetSupervisorViews("supervisorId" integer)
RETURNS TABLE("ViewID" integer, "SupervisorID" integer, "Name" text, "EnableAlarms" boolean, "IsDefault" boolean,
    "HasSubTotal" boolean, "HasTotal" boolean, "TopAlarmViewerTypeID" smallint, "BottomAlarmViewerTypeID" smallint)
LANGUAGE sql STABLE AS $$
    SELECT v.ViewID, v.SupervisorID, v.Name, v.EnableAlarms, v.IsDefault, v.HasSubTotal, v.HasTotal,
        v.TopAlarmViewerTypeID, v.BottomAlarmViewerTypeID
    FROM tblSupervisorView v WHERE v.SupervisorID = $1 AND v.DestroyDate IS NULL ORDER BY v.IsDefault DESC, v.ViewID
$$;

CREATE FUNCTION spManagementServiceSetSupervisorViewSettings("viewID" integer, "aSAThreshold" integer,
    "lostcallThreshold" integer, "allAgentsBusyAlarm" boolean, "noAgentsLoggedOnAlarm" boolean,
    "minTalkTime" integer, "maxTalkTime" integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblViewSetting (ViewID, ASAThreshold, LostcallThreshold, AllAgentsBusyAlarm, NoAgentsLoggedOnAlarm,
        MinTalkTime, MaxTalkTime, IsModified)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), coalesce($4, false), coalesce($5, false), coalesce($6, 0),
        coalesce($7, 0), true)
    ON CONFLICT (ViewID) DO UPDATE SET ASAThreshold = excluded.ASAThreshold, LostcallThreshold = excluded.LostcallThreshold,
        AllAgentsBusyAlarm = excluded.AllAgentsBusyAlarm, NoAgentsLoggedOnAlarm = excluded.NoAgentsLoggedOnAlarm,
        MinTalkTime = excluded.MinTalkTime, MaxTalkTime = excluded.MaxTalkTime, IsModified = true
$$;

CREATE FUNCTION spManagementServiceGetSupervisorViewSettings("viewID" integer)
RETURNS TABLE("ViewId" integer, "ASAThreshold" smallint, "LostcallThreshold" smallint, "MinTalkTime" smallint,
    "MaxTalkTime" smallint)
LANGUAGE sql STABLE AS $$
    SELECT s.ViewID, s.ASAThreshold, s.LostcallThreshold, s.MinTalkTime, s.MaxTalkTime FROM tblViewSetting s
    WHERE s.ViewID = $1
$$;

CREATE FUNCTION spManagementServiceSetViewSettingsStateThreshold("viewID" integer, "agentActivity" integer,
    "activityThreshold" integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblViewSettingsStateThreshold (ViewID, AgentActivityID, ActivityThreshold) VALUES ($1, $2, coalesce($3, 0))
    ON CONFLICT (ViewID, AgentActivityID) DO UPDATE SET ActivityThreshold = excluded.ActivityThreshold
$$;

CREATE FUNCTION spManagementServiceSetViewSettingsHGStateThreshold("viewID" integer, "stateID" integer,
    "stateThreshold" integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblViewSettingsHGStateThreshold (ViewID, StateID, StateThreshold) VALUES ($1, $2, coalesce($3, 0))
    ON CONFLICT (ViewID, StateID) DO UPDATE SET StateThreshold = excluded.StateThreshold
$$;

CREATE FUNCTION spManagementServiceGetViewSettingsStateThreshold("viewID" integer)
RETURNS TABLE("AgentActivityID" smallint, "ActivityThreshold" smallint) LANGUAGE sql STABLE AS $$
    SELECT t.AgentActivityID, t.ActivityThreshold FROM tblViewSettingsStateThreshold t WHERE t.ViewID = $1 ORDER BY 1
$$;

CREATE FUNCTION spManagementServiceGetViewSettingsHGStateThreshold("viewID" integer)
RETURNS TABLE("StateID" smallint, "StateThreshold" smallint) LANGUAGE sql STABLE AS $$
    SELECT t.StateID, t.StateThreshold FROM tblViewSettingsHGStateThreshold t WHERE t.ViewID = $1 ORDER BY 1
$$;

CREATE FUNCTION spManagementServiceGetStatLookup()
RETURNS TABLE("StatID" smallint, "StatName" text, "StatGroups" smallint, "HasScope" boolean,
    "ScopeDefaultInternal" boolean, "ScopeDefaultExternal" boolean, "HasASAThreshold" boolean,
    "HasGOSThreshold" boolean, "HasAlarms" boolean, "AlarmType" smallint, "AlarmThresholdMinimum" smallint,
    "AlarmThresholdMaximum" smallint, "HasStateAlarms" boolean, "HasExtendedInformation" boolean,
    "TotalTypeId" smallint, "HasScopeOverflowed" boolean, "ScopeDefaultOverflowed" boolean, "IsPercentage" boolean,
    "HelpFile" text, "IsFloatingPoint" boolean, "HelpID" smallint, "HasTalkThresholds" boolean,
    "AlarmGroups" smallint, "IsTimespan" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.StatID, s.StatName, s.StatGroups, s.HasScope, s.ScopeDefaultInternal, s.ScopeDefaultExternal,
        s.HasASAThreshold, s.HasGOSThreshold, s.HasAlarms, s.AlarmType, s.AlarmThresholdMinimum,
        s.AlarmThresholdMaximum, s.HasStateAlarms, s.HasExtendedInformation, s.TotalTypeId, s.HasScopeOverflowed,
        s.ScopeDefaultOverflowed, s.IsPercentage, s.HelpFile, s.IsFloatingPoint, s.HelpID, s.HasTalkThresholds,
        s.AlarmGroups, s.IsTimespan
    FROM tblRTStatLookup s ORDER BY s.StatID
$$;

-- The statistics a view component (0 hunt groups, 1 agents) shows, in its order.
CREATE FUNCTION spManagementServiceGetStatLookupView("viewId" integer, "viewComponent" integer)
RETURNS TABLE("StatID" smallint, "StatName" text, "StatGroups" smallint, "SortOrder" integer, "HasScope" boolean,
    "ScopeDefaultInternal" boolean, "ScopeDefaultExternal" boolean, "HasASAThreshold" boolean,
    "HasGOSThreshold" boolean, "HasAlarms" boolean, "AlarmType" smallint, "AlarmThresholdMinimum" smallint,
    "AlarmThresholdMaximum" smallint, "HasStateAlarms" boolean, "HasExtendedInformation" boolean,
    "TotalTypeId" smallint, "HasScopeOverflowed" boolean, "ScopeDefaultOverflowed" boolean, "IsPercentage" boolean,
    "HelpFile" text, "IsFloatingPoint" boolean, "HelpID" smallint, "HasTalkThresholds" boolean,
    "AlarmGroups" smallint, "IsTimespan" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.StatID, s.StatName, s.StatGroups, b.SortOrder, s.HasScope, s.ScopeDefaultInternal, s.ScopeDefaultExternal,
        s.HasASAThreshold, s.HasGOSThreshold, s.HasAlarms, s.AlarmType, s.AlarmThresholdMinimum,
        s.AlarmThresholdMaximum, s.HasStateAlarms, s.HasExtendedInformation, s.TotalTypeId, s.HasScopeOverflowed,
        s.ScopeDefaultOverflowed, s.IsPercentage, s.HelpFile, s.IsFloatingPoint, s.HelpID, s.HasTalkThresholds,
        s.AlarmGroups, s.IsTimespan
    FROM tblStatViewBridge b JOIN tblRTStatLookup s ON s.StatID = b.StatID
    WHERE b.ViewID = $1 AND b.ViewComponent = $2 AND b.DestroyDate IS NULL ORDER BY b.SortOrder, s.StatID
$$;

CREATE FUNCTION spManagementServiceSetStatLookupViewBridge("viewId" integer, "viewComponent" integer,
    "statId" integer, "sortOrder" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblStatViewBridge SET SortOrder = coalesce($4, 0)
    WHERE ViewID = $1 AND ViewComponent = $2 AND StatID = $3 AND DestroyDate IS NULL;
    INSERT INTO tblStatViewBridge (ViewID, ViewComponent, StatID, SortOrder)
    SELECT $1, $2, $3, coalesce($4, 0) WHERE NOT EXISTS (SELECT 1 FROM tblStatViewBridge b
        WHERE b.ViewID = $1 AND b.ViewComponent = $2 AND b.StatID = $3 AND b.DestroyDate IS NULL);
$$;

CREATE FUNCTION spManagementServiceDestroyStatLookupViewBridge("viewId" integer, "viewComponent" integer,
    "statId" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblStatViewBridge SET DestroyDate = localtimestamp
    WHERE ViewID = $1 AND ViewComponent = $2 AND StatID = $3 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceSetStatParameters("viewid" integer, "viewComponent" integer, "statId" integer,
    "name" text, "value" text) RETURNS void LANGUAGE sql AS $$
    UPDATE tblStatParameter SET ParameterValue = coalesce($5, '')
    WHERE ViewId = $1 AND ViewComponent = $2 AND StatId = $3 AND ParameterName = $4;
    INSERT INTO tblStatParameter (ViewId, ViewComponent, StatId, ParameterName, ParameterValue)
    SELECT $1, $2, $3, $4, coalesce($5, '') WHERE NOT EXISTS (SELECT 1 FROM tblStatParameter p
        WHERE p.ViewId = $1 AND p.ViewComponent = $2 AND p.StatId = $3 AND p.ParameterName = $4);
$$;

CREATE FUNCTION spManagementServiceGetStatParameters("viewId" integer, "viewComponent" integer, "statId" integer)
RETURNS TABLE("ViewID" integer, "ViewComponent" smallint, "StatId" smallint, "ParameterName" text,
    "ParameterValue" text)
LANGUAGE sql STABLE AS $$
    SELECT p.ViewId, p.ViewComponent, p.StatId, p.ParameterName, p.ParameterValue FROM tblStatParameter p
    WHERE p.ViewId = $1 AND p.ViewComponent = $2 AND p.StatId = $3 ORDER BY p.ParameterName
$$;

-- Hunt groups
CREATE FUNCTION spManagementServiceGetHuntGroups()
RETURNS TABLE("HGID" integer, "SwitchID" integer, "Name" text, "Extension" text) LANGUAGE sql STABLE AS $$
    SELECT h.HGID, h.SwitchID, h.Name, h.Extension FROM tblHuntGroup h WHERE h.DestroyDate IS NULL ORDER BY h.Name
$$;

CREATE FUNCTION spManagementServiceGetHuntGroupsSupervisor("userId" integer)
RETURNS TABLE("HGID" integer, "SwitchID" integer, "Name" text) LANGUAGE sql STABLE AS $$
    SELECT h.HGID, h.SwitchID, h.Name FROM tblHGSupervisorBridge b JOIN tblHuntGroup h ON h.HGID = b.HGID
    WHERE b.SupervisorID = $1 AND b.DestroyDate IS NULL AND h.DestroyDate IS NULL ORDER BY h.Name
$$;

CREATE FUNCTION spManagementServiceSetHuntGroupSupervisorBridge("userId" integer, "huntGroupId" integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblHGSupervisorBridge (SupervisorID, HGID) SELECT $1, $2
    WHERE NOT EXISTS (SELECT 1 FROM tblHGSupervisorBridge b WHERE b.SupervisorID = $1 AND b.HGID = $2
                      AND b.DestroyDate IS NULL)
$$;

CREATE FUNCTION spManagementServiceDeleteHuntGroupSupervisorBridge("userId" integer, "huntGroupId" integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblHGSupervisorBridge SET DestroyDate = localtimestamp
    WHERE SupervisorID = $1 AND HGID = $2 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceGetHuntGroupsView("viewId" integer)
RETURNS TABLE("HGID" integer, "SwitchID" integer, "Name" text, "Extension" text, "SortOrder" integer)
LANGUAGE sql STABLE AS $$
    SELECT h.HGID, h.SwitchID, h.Name, h.Extension, b.SortOrder FROM tblHGViewBridge b JOIN tblHuntGroup h ON h.HGID = b.HGID
    WHERE b.ViewID = $1 AND b.DestroyDate IS NULL AND h.DestroyDate IS NULL ORDER BY b.SortOrder, h.Name
$$;

CREATE FUNCTION spManagementServiceSetHuntgroupViewBridge("viewId" integer, "huntGroupId" integer,
    "sortOrder" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblHGViewBridge SET SortOrder = coalesce($3, 0), IsModified = true
    WHERE ViewID = $1 AND HGID = $2 AND DestroyDate IS NULL;
    INSERT INTO tblHGViewBridge (ViewID, HGID, SortOrder) SELECT $1, $2, coalesce($3, 0)
    WHERE NOT EXISTS (SELECT 1 FROM tblHGViewBridge b WHERE b.ViewID = $1 AND b.HGID = $2 AND b.DestroyDate IS NULL);
$$;

CREATE FUNCTION spManagementServiceDeleteHuntGroupView("viewId" integer, "huntGroupId" integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblHGViewBridge SET DestroyDate = localtimestamp WHERE ViewID = $1 AND HGID = $2 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceGetCSRsInHuntGroup("huntGroupId" integer)
RETURNS TABLE("UserId" integer, "UserName" text, "FullName" text, "SwitchID" integer, "Extension" text,
    "Roles" integer)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.FullName, u.SwitchID, u.Extension, u.Roles
    FROM tblAgentHGBridge b JOIN tblUser u ON u.UserId = b.AgentID
    WHERE b.HGID = $1 AND b.DestroyDate IS NULL AND u.DestroyDate IS NULL ORDER BY u.FullName
$$;

CREATE FUNCTION spManagementServiceGetHuntGroupsForCSR("userId" integer)
RETURNS TABLE("HGID" integer, "SwitchID" integer, "Name" text, "Extension" text) LANGUAGE sql STABLE AS $$
    SELECT h.HGID, h.SwitchID, h.Name, h.Extension FROM tblAgentHGBridge b JOIN tblHuntGroup h ON h.HGID = b.HGID
    WHERE b.AgentID = $1 AND b.DestroyDate IS NULL AND h.DestroyDate IS NULL ORDER BY h.Name
$$;

CREATE FUNCTION spManagementServiceGetHuntGroupStates()
RETURNS TABLE("HGStateID" smallint, "HGState" text) LANGUAGE sql STABLE AS $$
    SELECT s.HGStateID, s.HGState FROM tblHGStateLookup s ORDER BY 1
$$;

-- Trunk groups
CREATE FUNCTION spManagementServiceGetTrunkGroups()
RETURNS TABLE("TrunkGroupID" smallint, "SwitchID" integer, "Name" text) LANGUAGE sql STABLE AS $$
    SELECT t.TrunkGroupID, t.SwitchID, t.Name FROM tblTrunkGroup t WHERE t.DestroyDate IS NULL ORDER BY t.Name
$$;

CREATE FUNCTION spManagementServiceGetTrunkGroupsSupervisor("userId" integer)
RETURNS TABLE("TrunkGroupID" smallint, "SwitchID" integer, "Name" text) LANGUAGE sql STABLE AS $$
    SELECT t.TrunkGroupID, t.SwitchID, t.Name FROM tblTrunkSupervisorBridge b JOIN tblTrunkGroup t ON t.TrunkGroupID = b.TrunkGroupID
    WHERE b.SupervisorID = $1 AND b.DestroyDate IS NULL AND t.DestroyDate IS NULL ORDER BY t.Name
$$;

CREATE FUNCTION spManagementServiceSetTrunkGroupSupervisorBridge("userId" integer, "trunkGroupId" integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblTrunkSupervisorBridge (TrunkGroupID, SupervisorID) SELECT $2, $1
    WHERE NOT EXISTS (SELECT 1 FROM tblTrunkSupervisorBridge b WHERE b.SupervisorID = $1 AND b.TrunkGroupID = $2
                      AND b.DestroyDate IS NULL)
$$;

CREATE FUNCTION spManagementServiceDeleteTrunkGroupSupervisorBridge("userId" integer, "trunkGroupId" integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblTrunkSupervisorBridge SET DestroyDate = localtimestamp
    WHERE SupervisorID = $1 AND TrunkGroupID = $2 AND DestroyDate IS NULL
$$;

-- Dashboards: one pane per supervisor and location, one goal per supervisor.
CREATE FUNCTION spManagementServiceGetDashboardPanes("supervisorId" integer)
RETURNS TABLE("UserId" integer, "LocationId" smallint, "TypeId" smallint, "PaneDefinition" text)
LANGUAGE sql STABLE AS $$
    SELECT p.UserId, p.LocationId, p.TypeId, p.PaneDefinition FROM tblDashboardPane p WHERE p.UserId = $1 ORDER BY 2
$$;

CREATE FUNCTION spManagementServiceSetDashboardPane("supervisorId" integer, "locationId" integer, "typeId" integer,
    "definition" text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblDashboardPane (UserId, LocationId, TypeId, PaneDefinition) VALUES ($1, $2, $3, $4)
    ON CONFLICT (UserId, LocationId) DO UPDATE SET TypeId = excluded.TypeId, PaneDefinition = excluded.PaneDefinition
$$;

CREATE FUNCTION spManagementServiceGetDashboardGoal("supervisorId" integer)
RETURNS TABLE("UserId" integer, "StatID" smallint, "HGID" integer, "GoalValue" double precision)
LANGUAGE sql STABLE AS $$
    SELECT g.UserId, g.StatID, g.HGID, g.GoalValue FROM tblDashboardGoal g WHERE g.UserId = $1
$$;

CREATE FUNCTION spManagementServiceSetDashboardGoal("supervisorId" integer, "statId" integer, "huntGroupId" integer,
    "goalValue" double precision) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblDashboardGoal (UserId, StatID, HGID, GoalValue) VALUES ($1, $2, $3, $4)
    ON CONFLICT (UserId) DO UPDATE SET StatID = excluded.StatID, HGID = excluded.HGID, GoalValue = excluded.GoalValue
$$;
