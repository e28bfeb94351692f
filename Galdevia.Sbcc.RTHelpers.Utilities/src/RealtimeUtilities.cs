/*
 * Creates one TraceSource per service area when the class is first used, and hands each one out
 * through a getter-only static property. This lets code in different parts of the service write to
 * the same source object and its listeners. Each source takes its level and listeners from the
 * diagnostics config section whose source name matches the string given here.
 * RefreshConfigFileSettigs reapplies that section to the live sources. The nested TraceLogEntry
 * enums supply numeric event ids, with each area in its own block of hundreds.
 */
namespace Galdevia.Sbcc.RTHelpers.Utilities
{
    using System.Diagnostics;

    /// <summary>
    /// Holds one shared TraceSource per service area, created once by the static constructor and
    /// never replaced afterwards, so every caller of a property gets the same instance for the life
    /// of the process.
    /// </summary>
    public static class RealtimeUtilities
    {
        /// <summary>
        /// The runtime runs this once, before the first access to any static member of the class,
        /// and guards that run with its own lock. Threads that touch the class at the same moment
        /// therefore still share one set of sources.
        /// </summary>
        static RealtimeUtilities()
        {
            // Each source starts at Critical, so only critical events pass unless the application
            // config file sets a switch for that source name. The name strings must match the
            // names used in config, not the property names.
            _callListTraceSource = new TraceSource("CallListTrace", SourceLevels.Critical);
            _callEndsTraceSource = new TraceSource("CallEndsTrace", SourceLevels.Critical);
            // This config name is BackGroundTasksTrace, with a capital G and the word Tasks, and
            // BackGroundTraceSource returns it.
            _backgroundTasksTraceSource = new TraceSource("BackGroundTasksTrace", SourceLevels.Critical);
            // CallEventTraceSource returns this source, so config must name it CallEventProcessing
            // rather than anything ending in Trace.
            _callEventTraceSource = new TraceSource("CallEventProcessing", SourceLevels.Critical);
            _statFulfilmentTraceSource = new TraceSource("StatFulfilment", SourceLevels.Critical);
            _cacheTraceSource = new TraceSource("CacheTrace", SourceLevels.Critical);
            // RealtimeTraceSource returns this source, which config addresses as RealtimeHost.
            _realtimeTraceSource = new TraceSource("RealtimeHost", SourceLevels.Critical);
            _agentActivityTraceSource = new TraceSource("AgentActivity", SourceLevels.Critical);
            // AgentActivtyHuntGroupTraceSource returns this source, whose config name is
            // AgentHuntGroupStatus.
            _agentActivityHuntGroupTraceSource = new TraceSource("AgentHuntGroupStatus", SourceLevels.Critical);
            // Hunt-group availability has its own source, separate from AgentHuntGroupStatus, so
            // the two can be switched on independently.
            _agentHuntGroupAvailabilityTraceSource = new TraceSource("AgentHuntGroupAvailability", SourceLevels.Critical);
            _cacheConfigurationTraceSource = new TraceSource("CacheConfiguration", SourceLevels.Critical);
            // Alarms and AlarmResult are separate sources, each with its own switch.
            _alarmsTraceSource = new TraceSource("Alarms", SourceLevels.Critical);
            // The "VerboseTimers" source is exposed through the VerboseTimers property, which has
            // no TraceSource suffix.
            _verboseTimersTraceSource = new TraceSource("VerboseTimers", SourceLevels.Critical);
            _timeInStateTraceSource = new TraceSource("TimeInState", SourceLevels.Critical);
            _agentInitTraceSource = new TraceSource("AgentInit", SourceLevels.Critical);
            _alarmResultTraceSource = new TraceSource("AlarmResult", SourceLevels.Critical);
            _licenseRequestTraceSource = new TraceSource("LicenseRequest", SourceLevels.Critical);
            _agentASATraceSource = new TraceSource("AgentASA", SourceLevels.Critical);
            _dataTierTraceSource = new TraceSource("DataTier", SourceLevels.Critical);
            _proxyManagementTraceSource = new TraceSource("ProxyManagement", SourceLevels.Critical);
            _switchManagementTraceSource = new TraceSource("SwitchManagement", SourceLevels.Critical);
            _callWaitingTraceSource = new TraceSource("CallWaiting", SourceLevels.Critical);
        }

        /// <summary>
        /// These fields are not readonly. They hold the same instance for the process lifetime only
        /// because nothing in this class writes them after the static constructor.
        /// </summary>
        private static TraceSource _callListTraceSource;
        private static TraceSource _callEndsTraceSource;
        private static TraceSource _backgroundTasksTraceSource;
        private static TraceSource _callEventTraceSource;
        private static TraceSource _statFulfilmentTraceSource;
        private static TraceSource _cacheTraceSource;
        private static TraceSource _realtimeTraceSource;
        private static TraceSource _agentActivityTraceSource;
        private static TraceSource _agentActivityHuntGroupTraceSource;
        private static TraceSource _agentHuntGroupAvailabilityTraceSource;
        private static TraceSource _cacheConfigurationTraceSource;
        private static TraceSource _alarmsTraceSource;
        private static TraceSource _verboseTimersTraceSource;
        private static TraceSource _timeInStateTraceSource;
        private static TraceSource _agentInitTraceSource;
        private static TraceSource _alarmResultTraceSource;
        private static TraceSource _licenseRequestTraceSource;
        private static TraceSource _agentASATraceSource;
        private static TraceSource _dataTierTraceSource;
        private static TraceSource _proxyManagementTraceSource;
        private static TraceSource _switchManagementTraceSource;
        private static TraceSource _callWaitingTraceSource;

        /// <summary>
        /// Trace.Refresh rereads the diagnostics section of the config file and reapplies switch
        /// levels and listeners to existing TraceSource instances, so logging can be retuned
        /// without a restart.
        /// </summary>
        public static void RefreshConfigFileSettigs()
        {
            // Calling this method triggers the static constructor first, so every source above
            // exists by the time Refresh runs and picks up the reread settings.
            Trace.Refresh();
        }

        public static TraceSource CallListTraceSource
        {
            get
            {
                // No null check is needed, because the static constructor has assigned this field
                // before any getter can run.
                return _callListTraceSource;
            }
        }

        public static TraceSource CallEndsTraceSource
        {
            get
            {
                return _callEndsTraceSource;
            }
        }

        /// <summary>
        /// The property name drops the word Tasks, but the source it returns is configured as
        /// BackGroundTasksTrace.
        /// </summary>
        public static TraceSource BackGroundTraceSource
        {
            get
            {
                return _backgroundTasksTraceSource;
            }
        }

        public static TraceSource CallEventTraceSource
        {
            get
            {
                return _callEventTraceSource;
            }
        }

        public static TraceSource StatFulfilmentTraceSource
        {
            get
            {
                return _statFulfilmentTraceSource;
            }
        }

        public static TraceSource CacheTraceSource
        {
            get
            {
                return _cacheTraceSource;
            }
        }

        public static TraceSource RealtimeTraceSource
        {
            get
            {
                return _realtimeTraceSource;
            }
        }

        /// <summary>
        /// The property name is spelled AgentActivty. Callers bind to that spelling, so renaming it
        /// breaks them.
        /// </summary>
        public static TraceSource AgentActivtyTraceSource
        {
            get
            {
                return _agentActivityTraceSource;
            }
        }

        /// <summary>
        /// This returns the AgentHuntGroupStatus source, not the AgentHuntGroupAvailability source,
        /// despite the similar names.
        /// </summary>
        public static TraceSource AgentActivtyHuntGroupTraceSource
        {
            get
            {
                return _agentActivityHuntGroupTraceSource;
            }
        }
        public static TraceSource AgentHuntGroupAvailabilityTraceSource
        {
            get
            {
                return _agentHuntGroupAvailabilityTraceSource;
            }
        }

        public static TraceSource CacheConfigurationTraceSource
        {
            get
            {
                return _cacheConfigurationTraceSource;
            }
        }

        public static TraceSource AlarmsTraceSource
        {
            get
            {
                return _alarmsTraceSource;
            }
        }

        public static TraceSource VerboseTimers
        {
            get
            {
                return _verboseTimersTraceSource;
            }
        }

        public static TraceSource TimeInStateTraceSource
        {
            get
            {
                return _timeInStateTraceSource;
            }
        }

        public static TraceSource AgentInitTraceSource
        {
            get
            {
                return _agentInitTraceSource;
            }
        }

        public static TraceSource AlarmResultTraceSource
        {
            get
            {
                return _alarmResultTraceSource;
            }
        }

        public static TraceSource LicenseRequestTraceSource
        {
            get
            {
                return _licenseRequestTraceSource;
            }
        }

        /// <summary>
        /// This source is configured under the name AgentASA, with the same capitals as the
        /// property.
        /// </summary>
        public static TraceSource AgentASATraceSource
        {
            get
            {
                return _agentASATraceSource;
            }
        }

        public static TraceSource DataTierTraceSource
        {
            get
            {
                return _dataTierTraceSource;
            }
        }

        public static TraceSource ProxyManagementTraceSource
        {
            get
            {
                return _proxyManagementTraceSource;
            }
        }

        public static TraceSource SwitchManagementTraceSource
        {
            get
            {
                return _switchManagementTraceSource;
            }
        }
        /// <summary>
        /// This source is configured under the name CallWaiting, without a Trace suffix.
        /// </summary>
        public static TraceSource CallWaitingTraceSource
        {
            get
            {
                return _callWaitingTraceSource;
            }
        }

        /// <summary>
        /// Event ids of the trace entries the statistics cache writes, one enum per trace area.
        /// </summary>
        public static class TraceLogEntry
        {
            /// <summary>
            /// Members after the first explicit value count up by one, so
            /// AgentActivtyHuntGroup_IsAgentMemberOfHG_Exception is 2.
            /// </summary>
            public enum AgentActitivyHuntGroup
            {
                AgentActivtyHuntGroup = 1,
                AgentActivtyHuntGroup_IsAgentMemberOfHG_Exception
            }

            /// <summary>
            /// NewHGMembershipMatched is 101, AssignedAgentAvailabiltyToStats is 102 and
            /// NewHGMembershipCreated is 103. Inserting a member in the middle would shift the ids
            /// of every member after it.
            /// </summary>
            public enum AgentHuntGroup
            {
                AddAgentsHuntGroupMembership = 100,
                AddAgentsHuntGroupMembership_NewHGMembershipMatched,
                AddAgentsHuntGroupMembership_AssignedAgentAvailabiltyToStats,
                AddAgentsHuntGroupMembership_NewHGMembershipCreated
            }

            public enum AgentInitLogEntryID
            {
                AddAgentToCache = 200,
                /// <summary>
                /// This member is 201, a different id from the AgentHuntGroup member with the same
                /// name, which is 100. Callers must pick the enum, not just the name.
                /// </summary>
                AddAgentsHuntGroupMembership
            }

            /// <summary>
            /// CacheService_Exception is 301, IncrementAgentAnswered is 302 and
            /// IncrementAgentCallInitatedConnected is 303.
            /// </summary>
            public enum CacheService
            {
                CacheService = 300,
                CacheService_Exception,
                IncrementAgentAnswered,
                IncrementAgentCallInitatedConnected
            }

            /// <summary>
            /// Each enum starts its own hundred, so ids from different areas stay distinct as long
            /// as no enum grows past 100 members.
            /// </summary>
            public enum StatisticsCacheLogEntryID
            {
                /// <summary>
                /// This is the only member, with the id 400.
                /// </summary>
                GetAgentAnsweredCallsPerHuntGroup = 400
            }
        }
    }
}
