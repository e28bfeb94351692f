using System.Diagnostics;
using Galdevia.Sbcc.EventLogging;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// A set of functions used to log connection and failure messages for connections and
    /// failure into and out of the data analyser.
    /// </summary>
    public static class LinkLogger
    {
        /// <summary>
        /// Informs the event viewer listeners if an event of the same category was not the last one recorded
        /// </summary>
        public static void InformListenersOfConnectionToIPOffice(string ipAddress, string name)
        {
            // lastSwitchConnectionCategory records Recovered as the new state, so repeated
            // connections to the same switch log only once until a failure is recorded in between.
            if (SBCCErrorIdentifiers.lastSwitchConnectionCategory(ipAddress, EventLogCategory.Recovered) != EventLogCategory.Recovered)
            {
                string message = string.Empty;
                string displayname = string.Empty;
                if (string.IsNullOrEmpty(name))
                {
                    // The event text names the switch by its name when one is given, and by its IP
                    // address otherwise.
                    message = string.Format(SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserToIPOffice, ipAddress);
                }
                else
                {
                    message = string.Format(SBCCErrorIdentifiers.SBCCInformationStringDataAnalyserToIPOffice, name);
                }
                if (string.IsNullOrEmpty(name))
                {
                    displayname = ipAddress;
                }
                else
                {
                    displayname = name;
                }

                // The IP address is passed as the last argument as well as the display name, so
                // entries stay keyed to the switch even when a name is shown.
                EventLogger.WriteToEventLog(
                    EventLogCategory.informational,
                    message,
                    displayname,
                    EventLogEntryType.Information,
                    SBCCErrorIdentifiers.SBCCInformationDataAnalyserToIPOffice,
                    EventLogCategory.Recovered,
                    ipAddress);
            }
        }

        /// <summary>
        /// Informs the event viewer listeners if an event of the same category was not the last one recorded
        /// </summary>
        public static void InformListenersOfDisconnectionFromIPOffice(string ipAddress, string name)
        {
            // Records Failed as the new state, so a run of failures gives one event log entry, and
            // the first failure for an unseen switch is always logged.
            if (SBCCErrorIdentifiers.lastSwitchConnectionCategory(ipAddress, EventLogCategory.Failed) != EventLogCategory.Failed)
            {
                string message = string.Empty;
                if (string.IsNullOrEmpty(name))
                {
                    message = string.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToIPOffice, ipAddress);
                }
                else
                {
                    message = string.Format(SBCCErrorIdentifiers.SBCCFailureStringDataAnalyserToIPOffice, name);
                }

                string displayname = string.Empty;
                if (string.IsNullOrEmpty(name))
                {
                    displayname = ipAddress;
                }
                else
                {
                    displayname = name;
                }
                // The category is informational even though the entry type is Error.
                EventLogger.WriteToEventLog(
                    EventLogCategory.informational,
                    message,
                    displayname,
                    EventLogEntryType.Error,
                    SBCCErrorIdentifiers.SBCCFailureDataAnalyserToIPOffice,
                    EventLogCategory.Failed,
                    ipAddress);
            }
        }


    }
}
