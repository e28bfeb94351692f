// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging.Logger: each category of
// an entry is a System.Diagnostics TraceSource of that name, configured in the application's
// <system.diagnostics><sources> (switch and listeners); the entry goes to its listeners as trace data.
using System.Collections.Generic;
using System.Diagnostics;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly Dictionary<string, TraceSource> s_sources = new Dictionary<string, TraceSource>();

        public static void Write(LogEntry log)
        {
            if (log == null || log.Categories == null) return;
            foreach (string category in log.Categories)
            {
                TraceSource source = GetSource(category ?? string.Empty);
                source.TraceData(log.Severity, log.EventId, log);
            }
        }

        private static TraceSource GetSource(string category)
        {
            lock (s_sources)
            {
                TraceSource source;
                if (!s_sources.TryGetValue(category, out source))
                {
                    source = new TraceSource(category);
                    s_sources.Add(category, source);
                }
                return source;
            }
        }
    }
}
