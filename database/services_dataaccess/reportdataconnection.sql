-- 021/002 ReportDataConnectionDataAccessObject: report connections register their server process so that a
-- cancelled report can be stopped. The process id is a small number (the callers keep it in a short) that maps
-- to the PostgreSQL backend of the connection.
CREATE TABLE tblReportProcess (ProcessId smallint PRIMARY KEY, BackendPid integer NOT NULL,
    CreateDate timestamp NOT NULL DEFAULT localtimestamp);
CREATE SEQUENCE seqReportProcess AS smallint MINVALUE 51 MAXVALUE 32767 CYCLE;

CREATE FUNCTION spGetProcessId() RETURNS smallint LANGUAGE sql AS $$
    DELETE FROM tblReportProcess r
    WHERE r.BackendPid = pg_backend_pid() OR NOT EXISTS (SELECT 1 FROM pg_stat_activity a WHERE a.pid = r.BackendPid);
    INSERT INTO tblReportProcess (ProcessId, BackendPid) VALUES (nextval('seqReportProcess'), pg_backend_pid())
    ON CONFLICT (ProcessId) DO UPDATE SET BackendPid = excluded.BackendPid, CreateDate = excluded.CreateDate
    RETURNING ProcessId;
$$;

-- Ends the server process of a report connection (ending it cancels the report query running on it).
CREATE FUNCTION spKillProcessId("processId" integer) RETURNS void LANGUAGE sql AS $$
    SELECT pg_terminate_backend(r.BackendPid) FROM tblReportProcess r
    WHERE r.ProcessId = $1 AND r.BackendPid <> pg_backend_pid();
    DELETE FROM tblReportProcess WHERE ProcessId = $1;
$$;

-- Drops the cached query plans of this session (SQL Server's procedure cache has no shared PostgreSQL twin).
CREATE FUNCTION spClearCache() RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    DISCARD PLANS;
END $$;
