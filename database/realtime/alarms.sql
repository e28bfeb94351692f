-- 050 DataAccessorClient (the real-time statistics engine): the lookups it loads at start and the alarms it keeps
-- (definitions per view and statistic, and the history of each alarm raised and cleared).
CREATE FUNCTION spGetStatLookup() RETURNS TABLE("StatID" smallint, "StatName" text) LANGUAGE sql STABLE AS $$
    SELECT s.StatID, s.StatName FROM tblRTStatLookup s ORDER BY 1
$$;

CREATE FUNCTION spGetStatGroupLookup() RETURNS TABLE("StatGroupID" smallint, "StatGroupName" text)
LANGUAGE sql STABLE AS $$
    SELECT g.StatGroupID, g.StatGroupName FROM tblStatGroupLookup g ORDER BY 1
$$;

CREATE FUNCTION spGetCategoryLookup() RETURNS TABLE("CategoryID" smallint, "Category" text) LANGUAGE sql STABLE AS $$
    SELECT c.CategoryID, c.Category FROM tblCategoryLookup c ORDER BY 1
$$;

-- Adds the alarm definition, or updates the levels of the live one with the same statistic, group, view (and,
-- for time-in-state alarms, state, agent and hunt group). Result: 0 added, 1 updated.
CREATE FUNCTION spAddAlarm("StatID" integer, "StatGroupID" integer, "ViewID" integer, "AlarmType" integer,
    "CautionLevel" double precision, "CriticalLevel" double precision, "EntityState" integer DEFAULT NULL,
    "AgentID" integer DEFAULT NULL, "HuntGroupID" integer DEFAULT NULL, OUT "AlarmID" integer, OUT "Result" integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE tblAlarm a SET Type = "AlarmType", CautionLevel = "CautionLevel", CriticalLevel = "CriticalLevel"
    WHERE a.StatID = "StatID" AND a.StatGroupID = "StatGroupID" AND a.ViewID = "ViewID" AND a.DestroyDate IS NULL
      AND a.StateID IS NOT DISTINCT FROM "EntityState" AND a.AgentID IS NOT DISTINCT FROM "AgentID"
      AND a.HuntGroupID IS NOT DISTINCT FROM "HuntGroupID"
    RETURNING a.AlarmID INTO "AlarmID";
    IF "AlarmID" IS NOT NULL THEN
        "Result" := 1;
    ELSE
        INSERT INTO tblAlarm AS a (StatID, StatGroupID, ViewID, Type, CautionLevel, CriticalLevel, StateID, AgentID,
            HuntGroupID)
        VALUES ("StatID", "StatGroupID", "ViewID", "AlarmType", "CautionLevel", "CriticalLevel", "EntityState",
            "AgentID", "HuntGroupID")
        RETURNING a.AlarmID INTO "AlarmID";
        "Result" := 0;
    END IF;
END $$;

CREATE FUNCTION spGetAlarms()
RETURNS TABLE("AlarmID" integer, "StatID" smallint, "StatGroupID" smallint, "ViewID" integer,
    "CriticalLevel" double precision, "CautionLevel" double precision, "Type" smallint, "StateID" integer,
    "AgentID" integer, "HuntGroupID" integer)
LANGUAGE sql STABLE AS $$
    SELECT a.AlarmID, a.StatID, a.StatGroupID, a.ViewID, a.CriticalLevel, a.CautionLevel, a.Type, a.StateID, a.AgentID,
        a.HuntGroupID
    FROM tblAlarm a WHERE a.DestroyDate IS NULL ORDER BY a.AlarmID
$$;

-- Alarm definitions end (DestroyDate) rather than go, so that the alarm report keeps their history.
CREATE FUNCTION spDeleteAlarm("StatID" integer, "StatGroupID" integer, "ViewID" integer) RETURNS void
LANGUAGE sql AS $$
    UPDATE tblAlarm SET DestroyDate = localtimestamp
    WHERE StatID = $1 AND StatGroupID = $2 AND ViewID = $3 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spDeleteAlarmById("alarmID" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblAlarm SET DestroyDate = localtimestamp WHERE AlarmID = $1 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spUpdateAlarmThresholds("alarmID" integer, "cautionValue" double precision,
    "criticalValue" double precision) RETURNS void LANGUAGE sql AS $$
    UPDATE tblAlarm SET CautionLevel = $2, CriticalLevel = $3 WHERE AlarmID = $1
$$;

-- Records an alarm raised on a target; returns the new detail's id.
CREATE FUNCTION spAddAlarmDetails("alarmID" integer, "targetName" text, "cautionValue" double precision,
    "criticalValue" double precision, "triggerValue" double precision, "triggerStatus" integer,
    "triggerDate" timestamp, OUT "alarmDetailID" integer, "callId" integer DEFAULT NULL, "reasonValue" text DEFAULT NULL)
LANGUAGE sql AS $$
    INSERT INTO tblAlarmDetail (AlarmID, TargetName, CautionValue, CriticalValue, TriggerValue, TriggerStatus,
        TriggerDate, CallId, ReasonDescription)
    VALUES ($1, coalesce($2, ''), $3, $4, coalesce($5, 0), $6, coalesce($7, localtimestamp), $8, $9)
    RETURNING AlarmDetailsID
$$;

-- Records that the alarm was cleared (or reset by hand).
CREATE FUNCTION spUpdateAlarmDetails("alarmDetailsID" integer, "clearValue" double precision, "clearDate" timestamp,
    "isManullyReset" boolean, "callId" integer DEFAULT NULL, "reasonValue" text DEFAULT NULL) RETURNS void
LANGUAGE sql AS $$
    UPDATE tblAlarmDetail SET ClearValue = $2, ClearDate = coalesce($3, localtimestamp), IsManuallyReset = $4,
        CallId = coalesce($5, CallId), ReasonDescription = coalesce($6, ReasonDescription)
    WHERE AlarmDetailsID = $1
$$;
