namespace Galdevia.Sbcc.EventLogging
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Writes the data analyser's entries to the Application event log under its own source, and
    /// the same text to the "EventLog" TraceSource, so that the entry is seen where no event log
    /// can be written (no rights to create the source, or no event log at all).
    /// </summary>
    public static class EventLogger
    {
        public const string SourceName = "Galdevia IPOCCR Data Analyzer Service";

        private const string LogName = "Application";

        private static readonly TraceSource _eventTrace = new TraceSource("EventLog", SourceLevels.Warning);

        /// <summary>
        /// The text of the entry is the message; where a message still holds a {0} place holder it
        /// takes the name, and an empty message gives the name alone. The switch address, when
        /// given, follows the text.
        /// </summary>
        /// <param name="logCategory">category of the entry in the event log</param>
        /// <param name="message">entry text or format string</param>
        /// <param name="name">the machine, switch or server the entry is about</param>
        /// <param name="type">entry type</param>
        /// <param name="eventId">event id (SBCCErrorIdentifiers)</param>
        /// <param name="category">the link state being reported</param>
        /// <param name="switchAddress">the switch the entry is about, or empty</param>
        public static void WriteToEventLog(EventLogCategory logCategory, string message, string name, EventLogEntryType type, int eventId, EventLogCategory category, string switchAddress)
        {
            string text;
            if (string.IsNullOrEmpty(message))
            {
                text = name;
            }
            else if (message.Contains("{0}"))
            {
                text = string.Format(message, name);
            }
            else
            {
                text = message;
            }
            if (!string.IsNullOrEmpty(switchAddress))
            {
                text += " [" + switchAddress + "]";
            }

            TraceEventType traceType = type == EventLogEntryType.Error ? TraceEventType.Error
                : type == EventLogEntryType.Warning ? TraceEventType.Warning : TraceEventType.Information;
            try
            {
                _eventTrace.TraceEvent(traceType, eventId, category + ": " + text);
                _eventTrace.Flush();
            }
            catch (Exception)
            {
            }

            try
            {
                if (!EventLog.SourceExists(SourceName))
                {
                    EventLog.CreateEventSource(SourceName, LogName);
                }
                EventLog.WriteEntry(SourceName, text, type, eventId, (short)(logCategory == EventLogCategory.Unknown ? category : logCategory));
            }
            catch (Exception ex)
            {
                TraceLogger.LogExceptionMessage("Event log entry not written: " + ex.Message + " - " + text);
            }
        }
    }
}
