using System.Collections.Generic;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// Simplification of identifiers for use across components
    /// </summary>
    public static class SBCCErrorIdentifiers
    {
        #region Constants                

        #region Event Log entry details

        /// <summary>
        /// Each numeric event id is paired with the resource string on the next line. The ids are
        /// public mutable static fields, not const.
        /// </summary>
        public static int SBCCInformationDataAnalyserToIPOffice = 1001;

        /// <summary>
        /// Resource strings are read once, when the type is initialised, so a later change of
        /// Resources.Culture does not affect these fields.
        /// </summary>
        public static string SBCCInformationStringDataAnalyserToIPOffice = Properties.Resources.event1001;

        public static int SBCCInformationDataAnalyserToRTCE = 1002;

        public static string SBCCInformationStringDataAnalyserToRTCE = Properties.Resources.event1002;

        public static int SBCCInformationDataAnalyserStarted = 1006;

        public static string SBCCInformationStringDataAnalyserStarted = Properties.Resources.event1006;

        public static int SBCCFailureDataAnalyserToIPOffice = 2001;

        /// <summary>
        /// This format string takes {0}, the switch name or IP address, in LinkLogger.
        /// </summary>
        public static string SBCCFailureStringDataAnalyserToIPOffice = Properties.Resources.event2001;

        public static int SBCCFailureDataAnalyserToRTCE = 2002;

        public static string SBCCFailureStringDataAnalyserToRTCE = Properties.Resources.event2002;

        public static int SBCCErrorDataAnalyserStopped = 2009;

        public static string SBCCErrorStringDataAnalyserStopped = Properties.Resources.event2009;

        public static int SBCCInformationDataAnalyserEstablishedWithIPOffice = 3001;

        public static string SBCCInformationStringDataAnalyserEstablishedWithIPOffice = Properties.Resources.event3001;

        public static int SBCCInformationDataAnalyserInitialisingRealTime = 3002;

        public static string SBCCInformationStringDataAnalyserInitialisingRealTime = Properties.Resources.event3002;

        public static int SBCCInformationDataAnalyserServiceInitialising = 3006;

        public static string SBCCInformationStringDataAnalyserServiceInitialising = Properties.Resources.event3006;

        public static int SBCCInformationDataAnalyserConnectingToRTCE = 4002;

        public static string SBCCInformationStringDataAnalyserConnectingToRTCE = Properties.Resources.event4002;

        #endregion Event Log entry details

        #region Event Viewer entry details

        /// <summary>
        /// Default error used when assigning a fault
        /// </summary>
        public static int SBCCErrorDefault = 8001;

        /// <summary>
        /// Used when a file is unable to be opened
        /// </summary>
        public static int SBCCErrorFiles = 8002;

        /// <summary>
        /// Used when the data analyser is unable to create an encoder from transmitted xml data.
        /// </summary>
        public static int SBCCErrorDataAnalyserCannotCreateEncoder = 8003;

        /// <summary>
        /// Shown when an installation error occurs
        /// </summary>
        public static int SBCCErrorInstallation = 8004;

        /// <summary>
        /// Shown when information is posted about connecting to a component
        /// </summary>
        public static int SBCCNotificationConnecting = 8005;

        /// <summary>
        /// 2020 falls in the failure range beside 2001, 2002 and 2009, away from the 8000-series
        /// ids above.
        /// </summary>
        public static int SBCCIncompatibleIPOffice = 2020;

        public static string SBCCIncompatibleIPOfficeString = Properties.Resources.event2020;

        /// <summary>
        /// This is a shared static that can be assigned from anywhere, with no lock, unlike the
        /// per-switch map below.
        /// </summary>
        public static EventLogCategory lastRTCEConnectionCategory = EventLogCategory.Unknown;

        public static StoppingCategory lastStoppingCategory = StoppingCategory.Orderly;

        /// <summary>
        /// Holds the last recorded link state per switch IP address. It is reached only under
        /// switchLinkStateLock.
        /// </summary>
        private static readonly Dictionary<string, EventLogCategory> switchLinkState = new Dictionary<string, EventLogCategory>();

        private static readonly object switchLinkStateLock = new object();

        /// <summary>
        /// Returns the last switch connection state recorded for the supplied switch and records the new state.
        /// If no state has been recorded for the switch, the new state is recorded and Unknown is returned
        /// </summary>
        /// <param name="switchIpAddress">The switch to check</param>
        /// <param name="newCategory">The state to record</param>
        /// <returns>The last state recorded before the new one</returns>
        public static EventLogCategory lastSwitchConnectionCategory(string switchIpAddress, EventLogCategory newCategory)
        {
            EventLogCategory value;
            lock(switchLinkStateLock)
            {
                // Reading the old value and storing the new one happen under one lock, so two
                // threads cannot both see the same old state and both log.
                if (switchLinkState.ContainsKey(switchIpAddress))
                {
                    if (switchLinkState.TryGetValue(switchIpAddress, out value))
                    {
                        switchLinkState[switchIpAddress] = newCategory;
                    }
                    return value;
                }
                else
                {
                    // A first sight of a switch returns Unknown, which never equals Recovered or
                    // Failed, so the first event for each switch is always logged. A null address
                    // makes Add throw.
                    switchLinkState.Add(switchIpAddress, newCategory);
                    return EventLogCategory.Unknown;
                }
            }            
        }

        #endregion Event Viewer entry details

        #endregion Constants

    }
}
