-- 026 (and 033) WallboardDataAccessObject: wallboard definitions, their locks, the wallboard users and the
-- messages shown on wallboards.
CREATE FUNCTION spManagementServiceGetAllWallboards()
RETURNS TABLE("WallboardID" integer, "WallboardName" text, "UserID" integer, "ViewID" integer,
    "WallboardDefinition" text, "CreateDate" timestamp, "UniqueID" uuid)
LANGUAGE sql STABLE AS $$
    SELECT w.WallboardID, w.WallboardName, w.UserID, w.ViewID, w.WallboardDefinition, w.CreateDate, w.UniqueID
    FROM tblWallboardDefinition w ORDER BY w.WallboardName
$$;

-- Wallboards nobody holds: no lock, or a lock that has run out by currentTime.
CREATE FUNCTION spManagementServiceGetAllWallboardsUnlocked("currentTime" timestamp)
RETURNS TABLE("WallboardID" integer, "WallboardName" text, "UserID" integer, "ViewID" integer,
    "WallboardDefinition" text, "CreateDate" timestamp, "UniqueID" uuid)
LANGUAGE sql STABLE AS $$
    SELECT w.WallboardID, w.WallboardName, w.UserID, w.ViewID, w.WallboardDefinition, w.CreateDate, w.UniqueID
    FROM tblWallboardDefinition w LEFT JOIN tblWallboardLock l ON l.WallboardID = w.WallboardID
    WHERE l.WallboardLockTime IS NULL OR l.WallboardLockTime <= $1 ORDER BY w.WallboardName
$$;

CREATE FUNCTION spManagementServiceGetWallboardsSupervisor("userId" integer)
RETURNS TABLE("WallboardID" integer, "WallboardName" text, "UserID" integer, "ViewID" integer,
    "WallboardDefinition" text, "CreateDate" timestamp, "UniqueID" uuid)
LANGUAGE sql STABLE AS $$
    SELECT w.WallboardID, w.WallboardName, w.UserID, w.ViewID, w.WallboardDefinition, w.CreateDate, w.UniqueID
    FROM tblWallboardDefinition w WHERE w.UserID = $1 ORDER BY w.WallboardName
$$;

CREATE FUNCTION spManagementServiceGetWallboard("wallboardId" integer)
RETURNS TABLE("WallboardID" integer, "WallboardName" text, "UserID" integer, "ViewID" integer,
    "WallboardDefinition" text, "CreateDate" timestamp, "UniqueID" uuid)
LANGUAGE sql STABLE AS $$
    SELECT w.WallboardID, w.WallboardName, w.UserID, w.ViewID, w.WallboardDefinition, w.CreateDate, w.UniqueID
    FROM tblWallboardDefinition w WHERE w.WallboardID = $1
$$;

CREATE FUNCTION spManagementServiceCreateWallboard("wallboardName" text, "userID" integer, "viewID" integer,
    "wallboardDefinition" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO tblWallboardDefinition (WallboardName, UserID, ViewID, WallboardDefinition)
    VALUES (coalesce($1, ''), $2, $3, $4) RETURNING WallboardID
$$;

-- Renames and re-points the wallboard; its definition is replaced only when updateDefinition is set. The wallboard
-- user carries the wallboard's name (its log-on name, which the wallboard user page resets the password by).
CREATE FUNCTION spManagementServiceUpdateWallboard("wallboardID" integer, "wallboardName" text, "userID" integer,
    "viewID" integer, "wallboardDefinition" text, "updateDefinition" boolean) RETURNS void LANGUAGE sql AS $$
    UPDATE tblWallboardDefinition SET WallboardName = coalesce($2, WallboardName), UserID = $3, ViewID = $4,
        WallboardDefinition = CASE WHEN $6 THEN $5 ELSE WallboardDefinition END
    WHERE WallboardID = $1;
    UPDATE tblUser SET Username = coalesce($2, Username) WHERE UserId = $3 AND (Roles & 8) <> 0 AND DestroyDate IS NULL
$$;

CREATE FUNCTION spManagementServiceGetWallboardLock("wallboardID" integer) RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT l.WallboardLockTime FROM tblWallboardLock l WHERE l.WallboardID = $1
$$;

CREATE FUNCTION spManagementServiceSetWallboardLock("wallboardID" integer, "wallboardLockTime" timestamp)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblWallboardLock (WallboardID, WallboardLockTime) VALUES ($1, $2)
    ON CONFLICT (WallboardID) DO UPDATE SET WallboardLockTime = excluded.WallboardLockTime
$$;

-- Wallboard users are users with the Wallboard role (8); PasswordHash is their stored password.
CREATE FUNCTION spManagementServiceGetAllWallboardUsers()
RETURNS TABLE("UserID" integer, "Username" text, "Roles" integer, "PasswordHash" text) LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.Roles, u.Password FROM tblUser u
    WHERE (u.Roles & 8) <> 0 AND u.DestroyDate IS NULL ORDER BY u.UserId
$$;

-- The wallboard user that a wallboard, known by its unique id, signs on with.
CREATE FUNCTION spManagementServiceGetWallboardByUniqueID("uniqueID" uuid)
RETURNS TABLE("UserID" integer, "Username" text, "Roles" integer, "PasswordHash" text) LANGUAGE sql STABLE AS $$
    SELECT u.UserId, u.Username, u.Roles, u.Password FROM tblUser u
    WHERE (u.Roles & 8) <> 0 AND u.DestroyDate IS NULL
      AND EXISTS (SELECT 1 FROM tblWallboardDefinition w WHERE w.UniqueID = $1)
    ORDER BY u.UserId
$$;

-- Returns the new UserId, or (as 025 WallboardBusinessObject reads it) -1 the licensed number of wallboard users
-- is reached, -2 the user name is taken.
CREATE FUNCTION spManagementServiceCreateWallboardUser("maxNumberOf" integer, "username" text, "password" text)
RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE result integer := CASE fnUserCheck("username", NULL, 8, "maxNumberOf") WHEN -1 THEN -2 WHEN -3 THEN -1 ELSE 0 END;
BEGIN
    IF result = 0 THEN
        INSERT INTO tblUser AS u (Username, Password, Roles) VALUES ("username", "password", 8)
        RETURNING u.UserId INTO result;
    END IF;
    RETURN result;
END $$;

CREATE FUNCTION spManagementServiceDestroyWallboardUser("userId" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblUser SET DestroyDate = localtimestamp WHERE UserId = $1 AND (Roles & 8) <> 0 AND DestroyDate IS NULL
$$;

-- The id of the (first) live wallboard user, 0 when there is none.
CREATE FUNCTION spManagementServiceVerifyWallboardUser() RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT coalesce(min(u.UserId), 0) FROM tblUser u WHERE (u.Roles & 8) <> 0 AND u.DestroyDate IS NULL
$$;

CREATE FUNCTION spWallBoardMessageAddMessage("WallboardDefinitionID" integer, "WallboardTaskName" text,
    "WallboardMessage" text, "Frequency" integer, "StartTime" text, "EndTime" text, "ExpiryDate" timestamp,
    "WeeklyDayOfWeek" integer, "MonthlyOption" integer, "MonthlyDayOfMonth" integer, "MonthlyOccurence" integer,
    "MonthlyDayOfWeek" integer, "UserId" integer, "MessageColour" text) RETURNS integer LANGUAGE sql AS $$
    INSERT INTO tblWallboardMessage (WallboardDefinitionID, WallboardTaskName, WallboardMessage, Frequency, StartTime,
        EndTime, ExpiryDate, WeeklyDayOfWeek, MonthlyOption, MonthlyDayOfMonth, MonthlyOccurence, MonthlyDayOfWeek,
        UserId, MessageColour)
    VALUES ($1, $2, coalesce($3, ''), coalesce($4, 0), coalesce($5, ''), coalesce($6, ''), $7, coalesce($8, 0),
        coalesce($9, 0), coalesce($10, 0), coalesce($11, 0), coalesce($12, 0), $13, $14)
    RETURNING WallboardMessageID
$$;

CREATE FUNCTION spWallBoardMessageUpdateMessage("WallboardMessageId" integer, "WallboardDefinitionID" integer,
    "WallboardTaskName" text, "WallboardMessage" text, "Frequency" integer, "StartTime" text, "EndTime" text,
    "ExpiryDate" timestamp, "WeeklyDayOfWeek" integer, "MonthlyOption" integer, "MonthlyDayOfMonth" integer,
    "MonthlyOccurence" integer, "MonthlyDayOfWeek" integer, "UserId" integer, "MessageColour" text)
RETURNS integer LANGUAGE sql AS $$
    UPDATE tblWallboardMessage SET WallboardDefinitionID = $2, WallboardTaskName = $3, WallboardMessage = coalesce($4, ''),
        Frequency = coalesce($5, 0), StartTime = coalesce($6, ''), EndTime = coalesce($7, ''), ExpiryDate = $8,
        WeeklyDayOfWeek = coalesce($9, 0), MonthlyOption = coalesce($10, 0), MonthlyDayOfMonth = coalesce($11, 0),
        MonthlyOccurence = coalesce($12, 0), MonthlyDayOfWeek = coalesce($13, 0), UserId = $14, MessageColour = $15,
        LastModifiedDate = localtimestamp
    WHERE WallboardMessageID = $1 RETURNING WallboardMessageID
$$;

-- One message, or every message when wallboardMessageId is 0.
CREATE FUNCTION spWallBoardMessageGetMessage("wallboardMessageId" integer)
RETURNS TABLE("WallboardMessageID" integer, "WallboardName" text, "WallboardDefinitionID" integer,
    "WallboardTaskName" text, "WallboardMessage" text, "Frequency" smallint, "StartTime" text, "EndTime" text,
    "ExpiryDate" timestamp, "WeeklyDayOfWeek" smallint, "MonthlyOption" smallint, "MonthlyDayOfMonth" smallint,
    "MonthlyOccurence" smallint, "MonthlyDayOfWeek" smallint, "UserId" integer, "LastModifiedDate" timestamp,
    "MessageColour" text)
LANGUAGE sql STABLE AS $$
    SELECT m.WallboardMessageID, w.WallboardName, m.WallboardDefinitionID, m.WallboardTaskName, m.WallboardMessage,
        m.Frequency, m.StartTime, m.EndTime, m.ExpiryDate, m.WeeklyDayOfWeek, m.MonthlyOption, m.MonthlyDayOfMonth,
        m.MonthlyOccurence, m.MonthlyDayOfWeek, m.UserId, m.LastModifiedDate, m.MessageColour
    FROM tblWallboardMessage m LEFT JOIN tblWallboardDefinition w ON w.WallboardID = m.WallboardDefinitionID
    WHERE coalesce($1, 0) = 0 OR m.WallboardMessageID = $1 ORDER BY m.WallboardMessageID
$$;

-- The wallboard's messages that have not expired and whose daily StartTime-EndTime ('HH:MM') window is open now.
CREATE FUNCTION spWallBoardMessageGetCurrentMessages("wallboardId" integer)
RETURNS TABLE("WallboardMessageID" integer, "WallboardName" text, "WallboardDefinitionID" integer,
    "WallboardTaskName" text, "WallboardMessage" text, "Frequency" smallint, "StartTime" text, "EndTime" text,
    "ExpiryDate" timestamp, "WeeklyDayOfWeek" smallint, "MonthlyOption" smallint, "MonthlyDayOfMonth" smallint,
    "MonthlyOccurence" smallint, "MonthlyDayOfWeek" smallint, "UserId" integer, "LastModifiedDate" timestamp,
    "MessageColour" text)
LANGUAGE sql STABLE AS $$
    SELECT m.WallboardMessageID, w.WallboardName, m.WallboardDefinitionID, m.WallboardTaskName, m.WallboardMessage,
        m.Frequency, m.StartTime, m.EndTime, m.ExpiryDate, m.WeeklyDayOfWeek, m.MonthlyOption, m.MonthlyDayOfMonth,
        m.MonthlyOccurence, m.MonthlyDayOfWeek, m.UserId, m.LastModifiedDate, m.MessageColour
    FROM tblWallboardMessage m LEFT JOIN tblWallboardDefinition w ON w.WallboardID = m.WallboardDefinitionID
    WHERE m.WallboardDefinitionID = $1 AND m.ExpiryDate >= localtimestamp
      AND CASE WHEN m.StartTime ~ '^\d{1,2}:\d{2}$' AND m.EndTime ~ '^\d{1,2}:\d{2}$'
               THEN to_char(localtime, 'HH24:MI') BETWEEN lpad(m.StartTime, 5, '0') AND lpad(m.EndTime, 5, '0') ELSE true END
    ORDER BY m.WallboardMessageID
$$;

CREATE FUNCTION spWallboardMessageDeleteMessage("wallboardMessageId" integer) RETURNS void LANGUAGE sql AS $$
    DELETE FROM tblWallboardMessage WHERE WallboardMessageID = $1
$$;
