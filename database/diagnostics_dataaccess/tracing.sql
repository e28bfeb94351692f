-- 058 TraceProcessor and TracingDataAccessObject ("Tracing ConnectionString"): the diagnostic traces the
-- components write, and their reading, removal and archiving. They live in schema dbo (see schema).
CREATE FUNCTION dbo.Tracing_AddTraces("ActivityID" text, "ActivityName" text, "TraceDateTime" timestamp,
    "TraceCategory" text, "TraceDescription" text, "StackTrace" text, "DetailedErrorDescription" text,
    "traceSource" text, "traceProcess" text, "traceAction" text, "extendedInformation" text, "machinename" text,
    "username" text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO dbo.Traces (ActivityID, ActivityName, TraceDateTime, TraceCategory, TraceDescription, StackTrace,
        DetailedErrorDescription, TraceSource, TraceProcess, TraceAction, ExtendedInformation, MachineName, UserName)
    VALUES ($1, $2, coalesce($3, localtimestamp), $4, $5, $6, $7, $8, $9, $10, $11, $12, $13)
$$;

-- The newest MaxTraces traces matching every criterion given (NULL: any); TraceDateTime gives the earliest time
-- and TraceDescription a fragment of the description.
CREATE FUNCTION dbo.Tracing_GetTraces("ActivityID" text, "TraceCategory" text, "TraceSource" text, "UserName" text,
    "TraceDateTime" timestamp, "TraceDescription" text, "MaxTraces" integer)
RETURNS TABLE("ActivityID" text, "TraceId" integer, "TraceSource" text, "TraceCategory" text, "TraceDescription" text,
    "TraceDateTime" timestamp, "UserName" text, "ActivityName" text, "TraceAction" text,
    "DetailedErrorDescription" text, "TraceProcess" text, "StackTrace" text, "MachineName" text,
    "ExtendedInformation" text)
LANGUAGE sql STABLE AS $$
    SELECT t.ActivityID, t.TraceId, t.TraceSource, t.TraceCategory, t.TraceDescription, t.TraceDateTime, t.UserName,
        t.ActivityName, t.TraceAction, t.DetailedErrorDescription, t.TraceProcess, t.StackTrace, t.MachineName,
        t.ExtendedInformation
    FROM dbo.Traces t
    WHERE ($1 IS NULL OR t.ActivityID = $1) AND ($2 IS NULL OR t.TraceCategory = $2)
      AND ($3 IS NULL OR t.TraceSource = $3) AND ($4 IS NULL OR t.UserName = $4)
      AND ($5 IS NULL OR t.TraceDateTime >= $5) AND ($6 IS NULL OR strpos(t.TraceDescription, $6) > 0)
    ORDER BY t.TraceDateTime DESC, t.TraceId DESC LIMIT CASE WHEN $7 > 0 THEN $7 END
$$;

CREATE FUNCTION dbo.Tracing_GetTraceDetails("TraceId" bigint)
RETURNS TABLE("ActivityID" text, "TraceSource" text, "TraceCategory" text, "TraceDescription" text,
    "TraceDateTime" timestamp, "UserName" text, "ActivityName" text, "TraceAction" text,
    "DetailedErrorDescription" text, "TraceProcess" text, "StackTrace" text, "MachineName" text,
    "ExtendedInformation" text)
LANGUAGE sql STABLE AS $$
    SELECT t.ActivityID, t.TraceSource, t.TraceCategory, t.TraceDescription, t.TraceDateTime, t.UserName,
        t.ActivityName, t.TraceAction, t.DetailedErrorDescription, t.TraceProcess, t.StackTrace, t.MachineName,
        t.ExtendedInformation
    FROM dbo.Traces t WHERE t.TraceId = $1
$$;

CREATE FUNCTION dbo.Tracing_GetActivities() RETURNS TABLE("ActivityID" text, "ActivityName" text)
LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.ActivityID, t.ActivityName FROM dbo.Traces t WHERE t.ActivityID IS NOT NULL ORDER BY 2, 1
$$;

CREATE FUNCTION dbo.Tracing_GetTraceSources() RETURNS TABLE("TraceSource" text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.TraceSource FROM dbo.Traces t WHERE t.TraceSource IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION dbo.Tracing_GetTraceCategories() RETURNS TABLE("TraceCategory" text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.TraceCategory FROM dbo.Traces t WHERE t.TraceCategory IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION dbo.Tracing_GetTraceUsers() RETURNS TABLE("UserName" text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.UserName FROM dbo.Traces t WHERE t.UserName IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION dbo.Tracing_GetTraceMachines() RETURNS TABLE("MachineName" text) LANGUAGE sql STABLE AS $$
    SELECT DISTINCT t.MachineName FROM dbo.Traces t WHERE t.MachineName IS NOT NULL ORDER BY 1
$$;

CREATE FUNCTION dbo.Tracing_RemoveTrace("TraceId" bigint) RETURNS void LANGUAGE sql AS $$
    DELETE FROM dbo.Traces WHERE TraceId = $1
$$;

-- Moves the traces older than nDays days into dbo.TracesArchive.
CREATE FUNCTION dbo.Tracing_ArchiveTraces("nDays" bigint) RETURNS void LANGUAGE sql AS $$
    WITH moved AS (DELETE FROM dbo.Traces WHERE TraceDateTime < localtimestamp - make_interval(days => $1::integer)
                   RETURNING *)
    INSERT INTO dbo.TracesArchive SELECT * FROM moved
$$;
