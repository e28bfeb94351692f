-- 026 SettingDataAccessObject, MonitoringDataAccessObject, SwitchDataAccessObject: system settings, database
-- monitoring and the switches (phone systems) the DataAnalyser connects to.
CREATE FUNCTION spManagementServiceGetSystemSetting("name" text) RETURNS text LANGUAGE sql STABLE AS $$
    SELECT s.SettingValue FROM tblSystemSetting s WHERE s.SettingName = $1
$$;

CREATE FUNCTION spManagementServiceSetSystemSetting("name" text, "value" text) RETURNS void LANGUAGE sql AS $$
    INSERT INTO tblSystemSetting (SettingName, SettingValue) VALUES ($1, $2)
    ON CONFLICT (SettingName) DO UPDATE SET SettingValue = excluded.SettingValue
$$;

CREATE FUNCTION spManagementServiceGetAllSystemSettings()
RETURNS TABLE("SettingName" text, "SettingValue" text) LANGUAGE sql STABLE AS $$
    SELECT s.SettingName, s.SettingValue FROM tblSystemSetting s ORDER BY s.SettingName
$$;

-- The database monitor's capacity alarms (spDatabaseMonitorMain raises them).
CREATE FUNCTION spManagementServiceGetMonitoringAlarms()
RETURNS TABLE("AlarmID" integer, "CreateDate" timestamp, "CapacityPercentage" double precision, "Archived" boolean,
    "Monitored" boolean)
LANGUAGE sql STABLE AS $$
    SELECT a.AlarmID, a.CreateDate, a.CapacityPercentage, a.Archived, a.Monitored FROM tblDatabaseMonitorAlarm a
    WHERE a.DestroyDate IS NULL ORDER BY a.CreateDate DESC
$$;

-- The version of this database's schema.
CREATE FUNCTION spManagementServiceGetSchemaVersion() RETURNS text LANGUAGE sql STABLE AS $$
    SELECT v.DatabaseVersion FROM tblVersion v ORDER BY v.VersionID DESC LIMIT 1
$$;

-- The version of the database server.
CREATE FUNCTION spManagementServiceGetDatabaseVersion() RETURNS text LANGUAGE sql STABLE AS $$
    SELECT version()
$$;

CREATE FUNCTION spManagementServiceListAllSwitches()
RETURNS TABLE("SwitchId" integer, "FirmwareVersion" text, "IP" text, "Name" text, "LastConfigMerge" timestamp,
    "CreateDate" timestamp, "MacAddressUpper" bigint, "MacAddressLower" bigint, "DAIP" text, "DomainName" text,
    "SSIUsername" text)
LANGUAGE sql STABLE AS $$
    SELECT s.SwitchID, s.FirmwareVersion, s.IP, s.Name, s.LastConfigMerge, s.CreateDate, s.MacAddressUpper,
        s.MacAddressLower, s.DAIP, s.DomainName, s.SSIUserName
    FROM tblSwitch s WHERE s.DestroyDate IS NULL ORDER BY s.SwitchID
$$;

CREATE FUNCTION spManagementServiceDeleteSwitch("switchId" integer) RETURNS void LANGUAGE sql AS $$
    UPDATE tblSwitch SET DestroyDate = localtimestamp WHERE SwitchID = $1 AND DestroyDate IS NULL
$$;

-- Stores the switch's address and SSI log-on and marks it pending (StatusID 1), so that the DataAnalyser
-- reconnects with the new settings.
CREATE FUNCTION spUpdateSwitchWithPendingStatus("switchId" integer, "ip" text, "SSIUsername" text,
    "SSIPassword" text, "locationLatitude" double precision, "locationLongitude" double precision,
    "locationPublic" boolean, "locationDescription" text) RETURNS void LANGUAGE sql AS $$
    UPDATE tblSwitch SET IP = coalesce($2, IP), SSIUserName = coalesce($3, ''), SSIPassword = $4,
        LocationLatitude = coalesce($5, 0), LocationLongitude = coalesce($6, 0), LocationPublic = coalesce($7, false),
        LocationDescription = $8, StatusID = 1, IsModified = true
    WHERE SwitchID = $1
$$;

CREATE FUNCTION spUpdateSwitchLocation("switchId" integer, "locationLatitude" double precision,
    "locationLongitude" double precision, "locationPublic" boolean, "locationDescription" text)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblSwitch SET LocationLatitude = coalesce($2, 0), LocationLongitude = coalesce($3, 0),
        LocationPublic = coalesce($4, false), LocationDescription = $5
    WHERE SwitchID = $1
$$;
