-- 008 DatabaseMonitorDataAccess (and 065 RebuildIndexes): keeps the database within its maximum size and its
-- indexes and statistics fresh.

-- Measures the database against maximumDatabaseSizeMB and returns the percentage used. At warningCapacity
-- percent it raises a monitoring alarm; at archiveCapacity percent it also removes the oldest
-- archiveOldestPercentage percent of the calls (with their legs) and of the agent activity.
CREATE FUNCTION spDatabaseMonitorMain("warningCapacityPercentage" integer, "archiveCapacityPercentage" integer,
    "archiveOldestPercentage" integer, "maximumDatabaseSizeMB" double precision, "debugMode" boolean,
    OUT "percentageReserved" double precision) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE archive boolean; ids bigint[];
BEGIN
    "percentageReserved" := 100.0 * pg_database_size(current_database()) / 1048576.0
        / greatest(coalesce("maximumDatabaseSizeMB", 0), 1);
    archive := "percentageReserved" >= coalesce("archiveCapacityPercentage", 100);
    IF archive THEN
        ids := ARRAY(SELECT c.CallListID FROM tblCallList c ORDER BY c.CreateDate
            LIMIT (SELECT ceil(count(*) * coalesce("archiveOldestPercentage", 0) / 100.0) FROM tblCallList));
        DELETE FROM tblCallEnd e WHERE e.CallListID = ANY (ids);
        DELETE FROM tblCallList c WHERE c.CallListID = ANY (ids);
        DELETE FROM tblAgentActivity a WHERE a.AgentActivityID = ANY (ARRAY(SELECT x.AgentActivityID
            FROM tblAgentActivity x ORDER BY x.StartDate
            LIMIT (SELECT ceil(count(*) * coalesce("archiveOldestPercentage", 0) / 100.0) FROM tblAgentActivity)));
    END IF;
    IF "percentageReserved" >= coalesce("warningCapacityPercentage", 100) THEN
        INSERT INTO tblDatabaseMonitorAlarm (CapacityPercentage, Archived, Monitored, ArchivedDate)
        VALUES ("percentageReserved", archive, true, CASE WHEN archive THEN localtimestamp END);
    END IF;
    IF "debugMode" THEN
        RAISE NOTICE 'database % MB of % MB (% %%), archived: %', pg_database_size(current_database()) / 1048576,
            "maximumDatabaseSizeMB", round("percentageReserved"::numeric, 2), archive;
    END IF;
END $$;

-- Refreshes the tables' indexes (1 reorganise, 2 rebuild: both rebuild them here) or only their planner
-- statistics (3). The tables are this database's own, listed from the catalogue.
CREATE FUNCTION spDatabaseMonitorRebuildIndexes("rebuildType" integer) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE t record;
BEGIN
    FOR t IN SELECT schemaname, tablename FROM pg_tables WHERE schemaname IN ('public', 'dbo') LOOP
        IF "rebuildType" = 3 THEN
            EXECUTE format('ANALYZE %I.%I', t.schemaname, t.tablename);
        ELSE
            EXECUTE format('REINDEX TABLE %I.%I', t.schemaname, t.tablename);
        END IF;
    END LOOP;
END $$;
