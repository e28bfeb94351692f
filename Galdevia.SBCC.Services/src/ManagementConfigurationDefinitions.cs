namespace Galdevia.SBCC.Services
{
    /// <summary>
    /// These are the strings used to refer to the management service application settings in the configuration file.
    /// </summary>
    public static class ManagementConfigurationDefinitions
    {
        /// <summary>
        /// How long (in minutes) is a user login valid for?
        /// </summary>
        public const string LoginTTLMinsSettingKey = "LoginTTLMins";
        /// <summary>
        /// How long (in minutes) is a user session signed on to a report valid for? 
        /// </summary>
        public const string UserTimeOutMinsSettingKey = "UserTimeOutMins";
        /// <summary>
        /// How many supervisors can be logged in at one time?
        /// </summary>
        public const string MaxSupervisorsSettingKey = "A8EA6ED3-8BCE-425d-905E-664B74319C7D";
        /// <summary>
        /// Should the program run in developer mode (all features are available without a license key)
        /// </summary>
        public const string LicensingDeveloperModeSettingKey = "75DA4184-F2B2-4474-9382-6458F9A210D8";
        /// <summary>
        /// Defines <see cref="LicensingDeveloperModeSettingKey"/> as a developer.
        /// </summary>
        public const string LicensingDeveloperModeSettingValue = "64277961-1291-47b1-8AAF-6392277DE903";
        /// <summary>
        /// Should the program run in limited developer mode (all features can be modified from.ini file without a license key)
        /// </summary>
        public const string LicensingLimitedDeveloperModeSettingKey = "4200D075-96E1-4a13-9279-A1FCB44A5ACE";
        /// <summary>
        /// Is the priority of an application allowed to be changed?
        /// </summary>
        public const string PriorityChangeEnabledSettingKey = "PriorityChangeEnabled";
        /// <summary>
        /// Should the client prefer to re-use an expiring session rather than sign the user on afresh?
        /// </summary>
        public const string SessionRecoveryEnabledSettingKey = "SessionRecoveryEnabled";
        /// <summary>
        /// How long between tilings before a SBCC Wallboard is allowed to cancel its lock and allow others to control it?
        /// </summary>
        public const string WallboardLockTimeSecsSettingKey = "WallboardLockTimeSecs";
        /// <summary>
        /// How many Wallboards may be tiled at one time?
        /// </summary>
        public const string MaxWallboardsSettingKey = "5C71D31B-16ED-4f92-94F2-67B24961C21E";
    }
}
