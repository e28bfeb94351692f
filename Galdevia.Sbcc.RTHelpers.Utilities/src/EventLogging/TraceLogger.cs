namespace Galdevia.Sbcc.EventLogging
{
    using System;
    using System.Diagnostics;
    using System.Text;

    /// <summary>
    /// The trace output of the data analyser, its connectors and the PBX status client. Each area
    /// writes through its own TraceSource, named as the method, so the application config file can
    /// switch an area on and give it listeners. Like RealtimeUtilities, every source starts at
    /// Critical for the areas and at Warning for the exception and warning log.
    /// </summary>
    public static class TraceLogger
    {
        private static readonly TraceSource _errorLog = new TraceSource("ErrorLog", SourceLevels.Warning);
        private static readonly TraceSource _assertion = new TraceSource("Assertion", SourceLevels.Critical);
        private static readonly TraceSource _dataConnectorManager = new TraceSource("DataConnectorManagerTrace", SourceLevels.Critical);
        private static readonly TraceSource _dataConnector = new TraceSource("DataConnectorTrace", SourceLevels.Critical);
        private static readonly TraceSource _calls = new TraceSource("CallsTrace", SourceLevels.Critical);
        private static readonly TraceSource _rtceAgent = new TraceSource("RTCEAgentTrace", SourceLevels.Critical);
        private static readonly TraceSource _rtceVerboseAgent = new TraceSource("RTCEVerboseAgentTrace", SourceLevels.Critical);
        private static readonly TraceSource _rtceCall = new TraceSource("RTCECallTrace", SourceLevels.Critical);
        private static readonly TraceSource _rtceVerboseCall = new TraceSource("RTCEVerboseCallTrace", SourceLevels.Critical);
        private static readonly TraceSource _ssi = new TraceSource("SSITrace", SourceLevels.Critical);
        private static readonly TraceSource _ssiDir = new TraceSource("SSIDirTrace", SourceLevels.Critical);
        private static readonly TraceSource _network = new TraceSource("NetworkTrace", SourceLevels.Critical);
        private static readonly TraceSource _licence = new TraceSource("LicenceTrace", SourceLevels.Critical);
        private static readonly TraceSource _transfer = new TraceSource("TransferTrace", SourceLevels.Critical);
        private static readonly TraceSource _timer = new TraceSource("TimerTrace", SourceLevels.Critical);
        private static readonly TraceSource _updates = new TraceSource("UpdatesTrace", SourceLevels.Critical);
        private static readonly TraceSource _updatesVerbose = new TraceSource("UpdatesVerboseTrace", SourceLevels.Critical);
        private static readonly TraceSource _deletes = new TraceSource("DeletesTrace", SourceLevels.Critical);

        /// <summary>True when the "Assertion" source passes Information: callers then run their consistency checks.</summary>
        public static bool tsAssertionEnabled;

        /// <summary>True when the "RTCEVerboseCallTrace" source passes Information: callers then build the long call texts.</summary>
        public static bool tsRTCVerboseCallTracingEnabled;

        static TraceLogger()
        {
            ReadSwitches();
        }

        private static void ReadSwitches()
        {
            tsAssertionEnabled = _assertion.Switch.ShouldTrace(TraceEventType.Information);
            tsRTCVerboseCallTracingEnabled = _rtceVerboseCall.Switch.ShouldTrace(TraceEventType.Information);
        }

        /// <summary>
        /// Rereads the diagnostics section of the config file (switch levels and listeners of every
        /// source) and the two flags that follow from it.
        /// </summary>
        public static void Refresh()
        {
            Trace.Refresh();
            ReadSwitches();
        }

        /// <summary>Appends the type, message and stack of an exception and of each inner exception.</summary>
        public static void ExceptionText(StringBuilder sb, Exception e)
        {
            for (Exception current = e; current != null; current = current.InnerException)
            {
                if (current != e)
                {
                    sb.AppendLine("--- inner exception ---");
                }
                sb.Append(current.GetType().FullName).Append(": ").AppendLine(current.Message);
                if (current.StackTrace != null)
                {
                    sb.AppendLine(current.StackTrace);
                }
            }
        }

        public static void LogException(Exception e)
        {
            if (e == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            ExceptionText(sb, e);
            Write(_errorLog, TraceEventType.Error, sb.ToString());
        }

        public static void LogExceptionMessage(string message)
        {
            Write(_errorLog, TraceEventType.Error, message);
        }

        public static void LogSevereWarning(string message)
        {
            Write(_errorLog, TraceEventType.Error, message);
        }

        public static void LogWarning(string message)
        {
            Write(_errorLog, TraceEventType.Warning, message);
        }

        public static void DataConnectorManagerTrace(string message) { Write(_dataConnectorManager, TraceEventType.Information, message); }

        public static void DataConnectorTrace(string message) { Write(_dataConnector, TraceEventType.Information, message); }

        public static void CallsTrace(string message) { Write(_calls, TraceEventType.Information, message); }

        public static void RTCEAgentTrace(string message) { Write(_rtceAgent, TraceEventType.Information, message); }

        public static void RTCEVerboseAgentTrace(string message) { Write(_rtceVerboseAgent, TraceEventType.Verbose, message); }

        public static void RTCECallTrace(string message) { Write(_rtceCall, TraceEventType.Information, message); }

        public static void RTCEVerboseCallTrace(string message) { Write(_rtceVerboseCall, TraceEventType.Verbose, message); }

        public static void SSITrace(string message) { Write(_ssi, TraceEventType.Information, message); }

        public static void SSIDirTrace(string message) { Write(_ssiDir, TraceEventType.Information, message); }

        public static void NetworkTrace(string message) { Write(_network, TraceEventType.Information, message); }

        public static void LicenceTrace(string message) { Write(_licence, TraceEventType.Information, message); }

        public static void TransferTrace(string message) { Write(_transfer, TraceEventType.Information, message); }

        public static void TimerTrace(string message) { Write(_timer, TraceEventType.Information, message); }

        public static void UpdatesTrace(string message) { Write(_updates, TraceEventType.Information, message); }

        public static void UpdatesVerboseTrace(string message) { Write(_updatesVerbose, TraceEventType.Verbose, message); }

        public static void DeletesTrace(string message) { Write(_deletes, TraceEventType.Information, message); }

        /// <summary>A time stamp leads each line; a failing listener never breaks the caller.</summary>
        private static void Write(TraceSource source, TraceEventType type, string message)
        {
            if (!source.Switch.ShouldTrace(type))
            {
                return;
            }
            try
            {
                source.TraceEvent(type, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
                source.Flush();
            }
            catch (Exception)
            {
            }
        }
    }
}
