/*
 * Tests the path from LoggingManager.AddEntry through the configured trace source into storage and
 * back through TracingDataAccessObject.GetTraces. Each entry gets a Guid-based text, so a search
 * on that text finds only that test's row. Storage isn't awaited, so the tests poll until the row
 * appears. All tests share LoggingManager.Instance, so each sets the source key and the tracing
 * switch itself.
 */
using System;
using System.Diagnostics;
using System.Threading;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Diagnostics.DataAccess;
using Xunit;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The diagnostics trace job: LoggingManager entries go through the logging block to the configured
/// DBTraceListener (App.config, source "StandInsTracing"), TraceProcessor stores them with dbo.Tracing_AddTraces
/// and TracingDataAccessObject reads them back.
/// </summary>
public class TracingTests
{
    [Fact]
    public void EntryIsStoredWithItsOperationAndPropertiesAndReadBack()
    {
        string text = "standins-" + Guid.NewGuid();
        string operation = "op-" + Guid.NewGuid();
        LoggingManager logging = LoggingManager.Instance;
        // The manager is one shared instance, so the source key and switch are set here rather
        // than relying on an earlier test.
        logging.TraceSourceCategoryKey = "StandInsTracing";
        logging.EnableTracing = true;

        logging.StartLogicalOperation(operation);
        logging.AddEntry(TraceEventType.Warning, text, "Queue", 7, "Routing");
        logging.StopLogicalOperation(operation);

        Traces traces = null;
        // Up to 150 tries 200 ms apart, about 30 s in all; the loop stops as soon as a matching
        // row comes back.
        for (int i = 0; i < 150 && (traces == null || traces.TraceCollection.Count == 0); i++)
        {
            Thread.Sleep(200);
            traces = TracingDataAccessObject.GetTraces("", "", "StandIns.Tests", "", DateTime.MinValue, text, 10);
        }

        Galdevia.SBCC.Diagnostics.Trace trace = Assert.Single(traces.TraceCollection);
        Assert.Equal(text, trace.Description);
        Assert.Equal("Warning", trace.Category);
        Assert.Equal("Routing", trace.TraceAction);
        Assert.Equal(operation, trace.Correlation.ActivityName);
        // Starting the operation gives it a real activity id, so an empty Guid here would mean no
        // correlation was recorded.
        Assert.NotEqual(Guid.Empty.ToString(), trace.Correlation.ActivityId);
        Assert.Equal("7", trace.ExtendedProperties["Queue"]);
    }

    [Fact]
    public void EntryKeepsItsThreadsOperationWhileAnotherThreadRunsOne()
    {
        string text = "standins-threads-" + Guid.NewGuid();
        string operation = "op-" + Guid.NewGuid(), other = "op-" + Guid.NewGuid();
        LoggingManager logging = LoggingManager.Instance;
        logging.TraceSourceCategoryKey = "StandInsTracing";
        logging.EnableTracing = true;
        Guid otherId = Guid.Empty;
        // The other operation is first started on a thread of its own so its id is known, then
        // again on a second thread while this thread's operation runs.
        Thread first = new Thread(() => { logging.StartLogicalOperation(other); otherId = LoggingManager.GetActivityId(other); });
        first.Start();
        first.Join();

        logging.StartLogicalOperation(operation);
        Thread second = new Thread(() => logging.StartLogicalOperation(other));
        second.Start();
        second.Join();
        logging.AddEntry(TraceEventType.Warning, text);
        logging.StopLogicalOperation(operation);
        logging.StopLogicalOperation(other);

        Traces traces = null;
        for (int i = 0; i < 150 && (traces == null || traces.TraceCollection.Count == 0); i++)
        {
            Thread.Sleep(200);
            traces = TracingDataAccessObject.GetTraces("", "", "StandIns.Tests", "", DateTime.MinValue, text, 10);
        }

        Galdevia.SBCC.Diagnostics.Trace trace = Assert.Single(traces.TraceCollection);
        Assert.Equal(operation, trace.Correlation.ActivityName);
        // The entry must carry this thread's activity, not the id the other thread got for its
        // operation.
        Assert.NotEqual(otherId.ToString(), trace.Correlation.ActivityId);
    }

    [Fact]
    public void EntryWithOnlyATraceActionIsStoredUnderThatAction()
    {
        string text = "standins-action-" + Guid.NewGuid();
        LoggingManager logging = LoggingManager.Instance;
        logging.TraceSourceCategoryKey = "StandInsTracing";
        logging.EnableTracing = true;

        // With three arguments, the third is stored as the trace action, with no property pair.
        logging.AddEntry(TraceEventType.Information, text, "Routing");

        Traces traces = null;
        for (int i = 0; i < 150 && (traces == null || traces.TraceCollection.Count == 0); i++)
        {
            Thread.Sleep(200);
            traces = TracingDataAccessObject.GetTraces("", "", "StandIns.Tests", "", DateTime.MinValue, text, 10);
        }

        Assert.Equal("Routing", Assert.Single(traces.TraceCollection).TraceAction);
    }

    [Fact]
    public void NothingIsStoredWhileTracingIsOff()
    {
        string text = "standins-off-" + Guid.NewGuid();
        LoggingManager logging = LoggingManager.Instance;
        logging.TraceSourceCategoryKey = "StandInsTracing";
        logging.EnableTracing = false;
        try
        {
            logging.AddEntry(TraceEventType.Error, text);
        }
        finally
        {
            // Restored in finally so later tests on the shared manager still trace even if
            // AddEntry throws.
            logging.EnableTracing = true;
        }

        // There is no row to poll for here: a fixed 1.5 s pause gives any wrongly stored entry
        // time to land before the single read.
        Thread.Sleep(1500);
        Assert.Empty(TracingDataAccessObject.GetTraces("", "", "StandIns.Tests", "", DateTime.MinValue, text, 10).TraceCollection);
    }
}
