/*
 * Sends one Enterprise Library LogEntry through the TraceProcessor singleton and follows the
 * resulting trace through TracingDataAccessObject: listing, filtering, details and removal. A
 * unique TraceSource and user name let the queries pick out this test's trace among the others in
 * the shared database. Because the processor builds traces on its own thread, the test keeps
 * flushing with SaveErrors and re-querying until the trace appears.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Diagnostics.DataAccess;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Xunit;
using Trace = Galdevia.SBCC.Diagnostics.Trace;

namespace Database.Tests
{
    /// <summary>058's trace processor and tracing data-access object against database/diagnostics_dataaccess.</summary>
    public class DiagnosticsDataAccessTests : DatabaseTest
    {
        [Fact]
        public void WrittenTraceIsReadBackWithItsDetailsAndRemoved()
        {
            string source = TestData.Unique("dbt-source-");
            string user = TestData.Unique("dbt-user-");
            LogEntry entry = new LogEntry();
            entry.Message = "Lost the switch";
            entry.Title = "Connect";
            entry.Severity = TraceEventType.Error;
            entry.ActivityId = Guid.NewGuid();
            entry.MachineName = "box1";
            entry.ExtendedProperties.Add("UserName", user);
            entry.ExtendedProperties.Add("Operation", "Reconnect");
            entry.ExtendedProperties.Add("Switch", "10.0.0.1");
            TraceProcessor processor = TraceProcessor.Instance;
            // Set on the shared singleton before AddTrace, so that the entry is stored under this
            // test's unique source.
            processor.TraceSource = source;
            processor.AddTrace(entry, "General");

            // The processor turns entries into traces on its own thread; SaveErrors writes what it has so far.
            List<Trace> traces = new List<Trace>();
            // Up to 300 polls of 100 ms, about 30 s, stopping as soon as one trace is found.
            for (int i = 0; i < 300 && traces.Count == 0; i++)
            {
                Thread.Sleep(100);
                processor.SaveErrors();
                // Empty strings and DateTime.MinValue leave those filters open, so only the source
                // narrows this query; at most 10 traces are returned.
                traces = TracingDataAccessObject.GetTraces(string.Empty, string.Empty, source, string.Empty, DateTime.MinValue, string.Empty, 10).TraceCollection;
            }
            Trace trace = Assert.Single(traces);
            Assert.Equal("Lost the switch", trace.Description);
            // The entry's Severity, Error, becomes the trace Category.
            Assert.Equal("Error", trace.Category);
            Assert.Equal(user, trace.UserName);
            // The Operation extended property becomes the correlation activity name, and
            // ActivityId is stored as its GUID string.
            Assert.Equal("Reconnect", trace.Correlation.ActivityName);
            Assert.Equal(entry.ActivityId.ToString(), trace.Correlation.ActivityId);
            Assert.Equal("10.0.0.1", trace.ExtendedProperties["Switch"]);
            Assert.Contains(user, TracingDataAccessObject.GetTraceUsers());
            // Filters on category, source, user and the text "switch", which appears in the
            // description; all of them match the single trace.
            Assert.Single(TracingDataAccessObject.GetTraces(string.Empty, "Error", source, user, DateTime.MinValue, "switch", 10).TraceCollection);
            Assert.Empty(TracingDataAccessObject.GetTraces(string.Empty, "Warning", source, string.Empty, DateTime.MinValue, string.Empty, 10).TraceCollection);

            // The list query does not carry MachineName or the entry Title, so they are checked
            // through the details call.
            Trace details = TracingDataAccessObject.GetTraceDetails(trace.TraceId);
            Assert.Equal("box1", details.MachineName);
            Assert.Equal("Connect", details.TraceAction);

            TracingDataAccessObject.RemoveTrace(trace.TraceId);
            // After RemoveTrace the same source-filtered query returns nothing.
            Assert.Empty(TracingDataAccessObject.GetTraces(string.Empty, string.Empty, source, string.Empty, DateTime.MinValue, string.Empty, 10).TraceCollection);
        }
    }
}
