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

-- Stores the switch's address and SSI log-on (adding the switch when it is new) and marks it pending (StatusID 1)
-- so that the DataAnalyser reconnects with the new settings.
CREATE FUNCTION spUpdateSwitchWithPendingStatus("switchId" integer, "ip" text, "SSIUsername" text,
    "SSIPassword" text, "locationLatitude" double precision, "locationLongitude" double precision,
    "locationPublic" boolean, "locationDescription" text) RETURNS void LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
    UPDATE tblSwitch s SET IP = coalesce("ip", s.IP), SSIUserName = coalesce("SSIUsername", ''), SSIPassword = "SSIPassword",
        LocationLatitude = coalesce("locationLatitude", 0), LocationLongitude = coalesce("locationLongitude", 0),
        LocationPublic = coalesce("locationPublic", false), LocationDescription = "locationDescription",
        StatusID = 1, IsModified = true, DestroyDate = NULL
    WHERE s.SwitchID = "switchId";
    IF NOT FOUND THEN
        INSERT INTO tblSwitch (IP, SSIUserName, SSIPassword, LocationLatitude, LocationLongitude, LocationPublic,
            LocationDescription, StatusID)
        VALUES (coalesce("ip", ''), coalesce("SSIUsername", ''), "SSIPassword", coalesce("locationLatitude", 0),
            coalesce("locationLongitude", 0), coalesce("locationPublic", false), "locationDescription", 1);
    END IF;
END $$;

CREATE FUNCTION spUpdateSwitchLocation("switchId" integer, "locationLatitude" double precision,
    "locationLongitude" double precision, "locationPublic" boolean, "locationDescription" text)
RETURNS void LANGUAGE sql AS $$
    UPDATE tblSwitch SET LocationLatitude = coalesce($2, 0), LocationLongitude = coalesce($3, 0),
        LocationPublic = coalesce($4, false), LocationDescription = $5
    WHERE SwitchID = $1
$$;
