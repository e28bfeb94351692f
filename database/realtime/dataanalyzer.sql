-- 050 DataAccessorDataAnalyzer (the real-time engine's data tier for the DataAnalyser side): the phone-system
-- configuration the engine starts from (switches, hunt groups, agents and their hunt groups, the views'
-- thresholds) and what it records (switches, agents and hunt groups new to it, agents joining hunt groups, calls and
-- their ends, agent activities, statistics resets).
CREATE FUNCTION spRealTimeGetSwitches("includeDestroyed" boolean DEFAULT false)
RETURNS TABLE("SwitchID" integer, "Name" text, "IP" text, "DAIP" text, "FirmwareVersion" text, "DomainName" text,
    "SSIUserName" text, "SSIPassword" text, "MacAddressUpper" bigint, "MacAddressLower" bigint, "StatusID" integer,
    "CreateDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT s.SwitchID, s.Name, s.IP, s.DAIP, s.FirmwareVersion, s.DomainName, s.SSIUserName, s.SSIPassword,
        s.MacAddressUpper, s.MacAddressLower, s.StatusID, s.CreateDate
    FROM tblSwitch s WHERE s.DestroyDate IS NULL OR coalesce($1, false) ORDER BY s.SwitchID
$$;

-- Stores a switch a DataAnalyser found and the service did not know (its AddSwitchToDatabase), with the
-- phone-system log-on it connects with; returns its SwitchID.
CREATE FUNCTION spRealTimeAddSwitch("name" text, "IP" text, "DAIP" text, "firmwareVersion" text, "domainName" text,
    "macAddressUpper" bigint, "macAddressLower" bigint, "statusID" integer, "SSIUserName" text DEFAULT NULL,
    "SSIPassword" text DEFAULT NULL, OUT "SwitchID" integer) LANGUAGE sql AS $$
    INSERT INTO tblSwitch (Name, IP, DAIP, FirmwareVersion, DomainName, MacAddressUpper, MacAddressLower, StatusID,
        SSIUserName, SSIPassword)
    VALUES ($1, $2, $3, $4, $5, coalesce($6, 0), coalesce($7, 0), coalesce($8, 0), coalesce($9, ''), $10) RETURNING SwitchID
$$;

-- The log-on of a stored switch sent again with its id.
CREATE FUNCTION spRealTimeUpdateSwitchLogOn("switchID" integer, "SSIUserName" text, "SSIPassword" text) RETURNS void
LANGUAGE sql AS $$
    UPDATE tblSwitch SET SSIUserName = coalesce($2, ''), SSIPassword = $3 WHERE SwitchID = $1
$$;

-- The hunt groups, led by hunt group 0 ("Non Hunt Group") under which the statistics cache keeps its totals.
CREATE FUNCTION spRealTimeGetHuntGroups()
RETURNS TABLE("HGID" integer, "SwitchID" integer, "Name" text, "Extension" text, "CreateDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT 0, 0, 'Non Hunt Group', '', localtimestamp::timestamp
    UNION ALL
    (SELECT h.HGID, h.SwitchID, h.Name, h.Extension, h.CreateDate FROM tblHuntGroup h WHERE h.DestroyDate IS NULL
     ORDER BY h.HGID)
$$;

CREATE FUNCTION spRealTimeGetAgents()
RETURNS TABLE("AgentID" integer, "SwitchID" integer, "Username" text, "FullName" text, "EmailID" text,
    "Extension" text, "CreateDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT u.UserId, coalesce(u.SwitchID, 0), u.Username, u.FullName, u.EmailID, u.Extension, u.CreateDate
    FROM tblUser u WHERE (u.Roles & 1) <> 0 AND u.DestroyDate IS NULL ORDER BY u.UserId
$$;

-- Store an agent (as a user with the CSR role, UserRole bit 1) and a hunt group a DataAnalyser found and the service
-- did not know; each returns the new id. An agent sent without a full name (the DataAnalyser sends none for the users
-- it finds in the switch's directory) is stored under its user name, as the DataAnalyser names it elsewhere: the
-- reports and the management service's CSR list name agents by their full name.
CREATE FUNCTION spRealTimeAddAgent("switchID" integer, "username" text, "fullName" text, "emailID" text,
    "extension" text, OUT "AgentID" integer) LANGUAGE sql AS $$
    INSERT INTO tblUser (SwitchID, Username, Roles, FullName, EmailID, Extension)
    VALUES ($1, $2, 1, coalesce(nullif($3, ''), $2, ''), coalesce($4, ''), coalesce($5, '')) RETURNING UserId
$$;

CREATE FUNCTION spRealTimeAddHuntGroup("switchID" integer, "name" text, "extension" text, OUT "HGID" integer)
LANGUAGE sql AS $$
    INSERT INTO tblHuntGroup (SwitchID, Name, Extension) VALUES ($1, $2, coalesce($3, '')) RETURNING HGID
$$;

CREATE FUNCTION spRealTimeGetAgentHGBridge() RETURNS TABLE("AgentID" integer, "HGID" integer)
LANGUAGE sql STABLE AS $$
    SELECT b.AgentID, b.HGID FROM tblAgentHGBridge b WHERE b.DestroyDate IS NULL ORDER BY 1, 2
$$;

CREATE FUNCTION spRealTimeAddAgentToHG("agentID" integer, "HGID" integer) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblAgentHGBridge (AgentID, HGID) SELECT $1, $2
    WHERE NOT EXISTS (SELECT 1 FROM tblAgentHGBridge b WHERE b.AgentID = $1 AND b.HGID = $2 AND b.DestroyDate IS NULL)
$$;

CREATE FUNCTION spRealTimeAddCall("switchID" integer, "categoryID" integer, "callID" integer, "numberDialled" text,
    "DDI" text, "CLI" text, "callerName" text, "createDate" timestamp, "isBroken" boolean, OUT "CallListID" bigint)
LANGUAGE sql AS $$
    INSERT INTO tblCallList (SwitchID, CategoryID, CallID, NumberDialled, DDI, CLI, CallerName, CreateDate, IsBroken)
    VALUES ($1, coalesce($2, 0), coalesce($3, 0), $4, $5, $6, $7, coalesce($8, localtimestamp), coalesce($9, false))
    RETURNING CallListID
$$;

-- A completed call (one with its CallListID): its row takes what the call carries now, and the ends it carries
-- (spRealTimeAddCallEnd) replace those stored for it, so a call written again keeps one set of ends.
CREATE FUNCTION spRealTimeUpdateCall("CallListID" bigint, "categoryID" integer, "numberDialled" text, "DDI" text,
    "CLI" text, "callerName" text, "destroyDate" timestamp, "isBroken" boolean, "digitsToCO" text,
    "isCallRecorded" boolean, "callbackRequested" boolean, "isTransferSetup" boolean)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblCallList SET CategoryID = coalesce($2, CategoryID), NumberDialled = coalesce($3, NumberDialled),
        DDI = coalesce($4, DDI), CLI = coalesce($5, CLI), CallerName = coalesce($6, CallerName),
        DestroyDate = coalesce($7, DestroyDate), IsBroken = coalesce($8, IsBroken), DigitsToCO = coalesce($9, DigitsToCO),
        IsCallRecorded = coalesce($10, IsCallRecorded), CallbackRequested = coalesce($11, CallbackRequested),
        IsTransferSetup = coalesce($12, IsTransferSetup)
    WHERE CallListID = $1;
    DELETE FROM tblCallEnd WHERE CallListID = $1;
$$;

-- One end (leg) of a stored call; a hunt group, agent or extension id of 0 or less is none (NULL), as the reports
-- read it.
CREATE FUNCTION spRealTimeAddCallEnd("CallListID" bigint, "switchID" integer, "createDate" timestamp,
    "destroyDate" timestamp, "stateCreateDate" timestamp, "queueStartTime" timestamp, "HGID" integer, "agentID" integer,
    "extensionID" integer, "VMChannelID" integer, "trunkChannelID" integer, "accountCode" text, "stateID" integer,
    "isVoicemail" boolean, "isOverflowed" boolean, "overflowedFromHGID" integer, "isManualTransfer" boolean,
    "isAnswered" boolean, "isRefused" boolean, "isLost" boolean, "isHGCall" boolean, "isRoutingToVoicemail" boolean,
    "isAnsweredOther" boolean, "transferFromAgentID" integer, "transferToNumber" text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblCallEnd (CallListID, SwitchID, CreateDate, DestroyDate, StateCreateDate, QueueStartTime, HGID, AgentID,
        ExtensionID, VMChannelID, TrunkChannelID, AccountCode, StateId, IsVoicemail, IsOverflowed, OverflowedFromHGID,
        IsManualTransfer, IsAnswered, IsRefused, IsLost, IsHGCall, IsRoutingToVoicemail, IsAnsweredOther,
        TransferFromAgentID, TransferToNumber)
    VALUES ($1, $2, coalesce($3, localtimestamp), $4, $5, $6, CASE WHEN $7 > 0 THEN $7 END, CASE WHEN $8 > 0 THEN $8 END,
        CASE WHEN $9 > 0 THEN $9 END, $10, $11, $12, $13, coalesce($14, false), coalesce($15, false), coalesce($16, 0),
        coalesce($17, false), coalesce($18, false), coalesce($19, false), coalesce($20, false), coalesce($21, false),
        coalesce($22, false), coalesce($23, false), CASE WHEN $24 > 0 THEN $24 END, $25)
$$;

-- An agent activity; returns its AgentActivityID. An ended activity whose start was stored without an end (an
-- activity without a call is stored before it ends) ends that row, so each activity keeps one row. A call list id of
-- 0 or less is no call (0).
CREATE FUNCTION spRealTimeAddAgentActivity("agentID" integer, "HGID" integer, "activityID" integer,
    "startDate" timestamp, "endDate" timestamp, "CallListID" bigint, "reasonCode" text, "reasonDescription" text,
    "isForced" boolean, "supervisorID" integer, "numberDialled" text, OUT "AgentActivityID" bigint)
LANGUAGE sql AS $$
    WITH ended AS (
        UPDATE tblAgentActivity SET EndDate = $5
        WHERE $5 IS NOT NULL AND AgentID = $1 AND ActivityID = $3 AND StartDate = $4 AND EndDate IS NULL
        RETURNING AgentActivityID),
    added AS (
        INSERT INTO tblAgentActivity (AgentID, HGID, ReasonCode, ReasonDescription, ActivityID, StartDate, EndDate,
            CallListID, IsForced, SupervisorID, NumberDialled)
        SELECT $1, coalesce($2, 0), $7, $8, $3, $4, $5, CASE WHEN $6 > 0 THEN $6 ELSE 0 END, coalesce($9, false),
            coalesce($10, 0), $11
        WHERE NOT EXISTS (SELECT 1 FROM ended)
        RETURNING AgentActivityID)
    SELECT AgentActivityID FROM ended UNION ALL SELECT AgentActivityID FROM added LIMIT 1
$$;

CREATE FUNCTION spRealTimeSetLastStatsReset("resetDate" timestamp, "userId" integer, "resetType" integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblLastStatReset (ResetDate, UserId, ResetType) VALUES (coalesce($1, localtimestamp), coalesce($2, 0), $3)
$$;

-- Each view's thresholds for each of its hunt groups.
CREATE FUNCTION spRealTimeGetViewThresholds()
RETURNS TABLE("ViewID" integer, "HGID" integer, "ASAThreshold" integer, "LostcallThreshold" integer,
    "MinTalkTime" integer, "MaxTalkTime" integer)
LANGUAGE sql STABLE AS $$
    SELECT b.ViewID, b.HGID, s.ASAThreshold, s.LostcallThreshold, s.MinTalkTime, s.MaxTalkTime
    FROM tblHGViewBridge b JOIN tblViewSetting s ON s.ViewID = b.ViewID
    JOIN tblSupervisorView v ON v.ViewID = b.ViewID AND v.DestroyDate IS NULL
    WHERE b.DestroyDate IS NULL ORDER BY 1, 2
$$;
