-- 021 AuthenticationDataAccessObject: log-on lookups and password changes. Users are the live (not destroyed)
-- rows of tblUser; user names compare without regard to case, as SQL Server's default collation does.
CREATE FUNCTION spManagementServiceGetPassword("username" text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT u.Password FROM tblUser u WHERE lower(u.Username) = lower($1) AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1
$$;

CREATE FUNCTION spManagementServiceGetUserRoles("username" text) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT u.Roles FROM tblUser u WHERE lower(u.Username) = lower($1) AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1
$$;

CREATE FUNCTION spManagementServiceGetUserId("username" text) RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT u.UserId FROM tblUser u WHERE lower(u.Username) = lower($1) AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1
$$;

-- The time-out of the user's sign-on for this session and role.
CREATE FUNCTION spManagementServiceGetTimeOut("username" text, "sessionId" text, "roleId" integer)
RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT s.TimeOut FROM tblSignOn s JOIN tblUser u ON u.UserId = s.UserId
    WHERE lower(u.Username) = lower($1) AND s.UniqueIdentifier = $2 AND (s.EffectiveRole & $3) <> 0
    ORDER BY s.TimeOut DESC LIMIT 1
$$;

CREATE FUNCTION spManagementServiceGetUserBase("username" text)
RETURNS TABLE("Username" text, "Fullname" text, "EmailId" text, "UserID" integer, "Password" text)
LANGUAGE sql STABLE AS $$
    SELECT u.Username, u.FullName, u.EmailID, u.UserId, u.Password FROM tblUser u
    WHERE lower(u.Username) = lower($1) AND u.DestroyDate IS NULL ORDER BY u.UserId LIMIT 1
$$;

CREATE FUNCTION spManagementServiceChangePassword("userId" integer, "password" text) RETURNS void LANGUAGE sql AS $$
    UPDATE tblUser SET Password = $2 WHERE UserId = $1
$$;

CREATE FUNCTION spManagementServiceResetPasswordByUsername("username" text, "password" text) RETURNS void
LANGUAGE sql AS $$
    UPDATE tblUser SET Password = $2 WHERE lower(Username) = lower($1) AND DestroyDate IS NULL
$$;

-- Resets the password of the user with this e-mail address and returns the user name (no row if none: the caller's
-- ExecuteScalar then answers null, as for a procedure that selects no row).
CREATE FUNCTION spManagementServiceResetPassword("emailAddress" text, "password" text) RETURNS SETOF text
LANGUAGE sql AS $$
    UPDATE tblUser SET Password = $2
    WHERE UserId = (SELECT u.UserId FROM tblUser u WHERE $1 <> '' AND lower(u.EmailID) = lower($1) AND u.DestroyDate IS NULL
                    ORDER BY u.UserId LIMIT 1)
    RETURNING Username
$$;
