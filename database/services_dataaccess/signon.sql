-- 021 SignOnDataAccessObject: the licence sign-ons. A sign-on is live while TimeOut >= currentTime; roles are
-- UserRole bits, so a sign-on matches a role when their bits meet.
CREATE FUNCTION spManagementServiceCreateSignOn("sessionId" text, "roleId" integer, "timeOut" integer,
    "userName" text, "currentTime" timestamp) RETURNS void LANGUAGE sql AS $$
    DELETE FROM tblSignOn s USING tblUser u
    WHERE u.UserId = s.UserId AND s.UniqueIdentifier = $1 AND s.EffectiveRole = $2 AND lower(u.Username) = lower($4);
    INSERT INTO tblSignOn (UniqueIdentifier, EffectiveRole, TimeOut, UserId)
    SELECT $1, $2, $5 + make_interval(mins => $3), u.UserId FROM tblUser u
    WHERE lower(u.Username) = lower($4) AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1;
$$;

CREATE FUNCTION spManagementServiceRollSignOn("sessionId" text, "roleId" integer, "timeOut" integer,
    "userName" text, "currentTime" timestamp) RETURNS void LANGUAGE sql AS $$
    UPDATE tblSignOn s SET TimeOut = $5 + make_interval(mins => $3) FROM tblUser u
    WHERE u.UserId = s.UserId AND s.UniqueIdentifier = $1 AND (s.EffectiveRole & $2) <> 0 AND lower(u.Username) = lower($4)
$$;

CREATE FUNCTION spManagementServiceDeleteSignOn("id" bigint) RETURNS void LANGUAGE sql AS $$
    DELETE FROM tblSignOn WHERE Id = $1
$$;

-- Sign-ons of the role whose time has run out (their licences are to be recovered).
CREATE FUNCTION spManagementServiceGetSignOnTimeOut("roleId" integer, "currentTime" timestamp)
RETURNS TABLE("id" bigint, "UniqueIdentifier" text, "EffectiveRole" integer, "TimeOut" timestamp, "UserId" integer)
LANGUAGE sql STABLE AS $$
    SELECT s.Id, s.UniqueIdentifier, s.EffectiveRole, s.TimeOut, s.UserId FROM tblSignOn s
    WHERE (s.EffectiveRole & $1) <> 0 AND s.TimeOut < $2 ORDER BY s.Id
$$;

CREATE FUNCTION spManagementServiceGetSignOnTimeOutPerUserSession("sessionId" text, "userId" integer,
    "currentTime" timestamp)
RETURNS TABLE("id" bigint, "UniqueIdentifier" text, "EffectiveRole" integer, "TimeOut" timestamp, "UserId" integer,
    "Username" text)
LANGUAGE sql STABLE AS $$
    SELECT s.Id, s.UniqueIdentifier, s.EffectiveRole, s.TimeOut, s.UserId, u.Username
    FROM tblSignOn s JOIN tblUser u ON u.UserId = s.UserId
    WHERE s.UniqueIdentifier = $1 AND s.UserId = $2 AND s.TimeOut >= $3 ORDER BY s.Id
$$;

CREATE FUNCTION spManagementServiceGetSignOnTimeOutPerSession("sessionId" text)
RETURNS TABLE("id" bigint, "UniqueIdentifier" text, "EffectiveRole" integer, "TimeOut" timestamp, "UserId" integer,
    "Username" text, "Password" text)
LANGUAGE sql STABLE AS $$
    SELECT s.Id, s.UniqueIdentifier, s.EffectiveRole, s.TimeOut, s.UserId, u.Username, u.Password
    FROM tblSignOn s JOIN tblUser u ON u.UserId = s.UserId WHERE s.UniqueIdentifier = $1 ORDER BY s.Id
$$;

-- The live sign-ons (licences in use).
CREATE FUNCTION spManagementServiceGetAllSignOnTimeOut("currentTime" timestamp)
RETURNS TABLE("id" bigint, "UniqueIdentifier" text, "EffectiveRole" integer, "TimeOut" timestamp, "UserId" integer)
LANGUAGE sql STABLE AS $$
    SELECT s.Id, s.UniqueIdentifier, s.EffectiveRole, s.TimeOut, s.UserId FROM tblSignOn s
    WHERE s.TimeOut >= $1 ORDER BY s.Id
$$;

CREATE FUNCTION spManagementServiceGetAllSignOnTimeOutRole("roleId" integer, "currentTime" timestamp)
RETURNS TABLE("id" bigint, "UniqueIdentifier" text, "EffectiveRole" integer, "TimeOut" timestamp, "UserId" integer)
LANGUAGE sql STABLE AS $$
    SELECT s.Id, s.UniqueIdentifier, s.EffectiveRole, s.TimeOut, s.UserId FROM tblSignOn s
    WHERE (s.EffectiveRole & $1) <> 0 AND s.TimeOut >= $2 ORDER BY s.Id
$$;
