/*
 * Runs the maintenance tasks program the way the task scheduler would and checks what it reports
 * to the shared historical reporting site. Each test instance records the highest run id when it
 * is created, and Dispose deletes every run recorded after it. That lets SingleReport require
 * exactly one new run, and tests never see each other's records. The reset-statistics task runs
 * once against a live real-time service and once against a port where nothing listens. The index
 * rebuild test passes that unused port too.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace Broker.Tests
{
    [Collection("historical reporting site")]
    public class MaintenanceTaskTests : IDisposable
    {
        private const int RealTimePort = 9722;
        private readonly HistoricalReportingSite m_historical;
        /// <summary>
        /// Read when the instance is built; xUnit builds a new instance for each test, so each test
        /// gets its own baseline.
        /// </summary>
        private readonly int m_lastRun = HistoricalReportingSite.LastRunId();

        public MaintenanceTaskTests(HistoricalReportingSite historical)
        {
            m_historical = historical;
        }

        public void Dispose()
        {
            HistoricalReportingSite.DeleteRunsSince(m_lastRun);
        }

        /// <summary>Runs a task as the task scheduler starts it: task name and task id.</summary>
        private static void RunTask(string task, string realTimeUrl)
        {
            string config = TestHost.ConfigXml(TestHost.Setting("RealtimeWebServiceHostedAddress", realTimeUrl)
                + TestHost.Setting("HistoricalReportingWebServiceAddress", HistoricalReportingSite.Url));
            // A fresh temp path for each run, handed to UnderVirtualDisplay and deleted once the
            // program has ended.
            string pidFile = Path.Combine(Path.GetTempPath(), "maint-tests-" + Guid.NewGuid().ToString("N"));
            // The task must exit with code 0 within four minutes, even in the failure test, where
            // the failure shows only in the report.
            Assert.Equal(0, TestHost.RunToEnd(RealTimeService.UnderVirtualDisplay(
                TestHost.Program("SBCCMaintTasks/bin/SBCCMaintTasks.exe", config, task + " 1"), pidFile), 240000));
            File.Delete(pidFile);
        }

        /// <summary>The one run the task reported, as GetAllLastRunTasks lists it (newest first).</summary>
        private string SingleReport()
        {
            Assert.Equal(1L, HistoricalReportingSite.RunsSince(m_lastRun));
            string report = m_historical.AllLastRunTasks().First();
            Assert.Contains("<ReportScheduleType>Automatic</ReportScheduleType>", report);
            return report;
        }

        [Fact]
        public void ResetStatsTaskResetsTheRealTimeStatisticsAndReportsSuccess()
        {
            Process service = RealTimeService.Start(RealTimePort);
            try
            {
                // Taken before the task starts, so a reset time at or after it (less one second)
                // can only come from this run.
                DateTime before = DateTime.Now;
                RunTask("SBCCResetStatsTask", RealTimeService.Url(RealTimePort));

                string report = SingleReport();
                Assert.Contains("<TaskType>ResetRealtimeStatistics</TaskType>", report);
                Assert.Contains("<SuccessCode>Success</SuccessCode>", report);
                Assert.True(RealTimeService.Client(RealTimePort).GetLastResetTime().ResetDate >= before.AddSeconds(-1));
            }
            finally
            {
                service.Kill();
            }
        }

        [Fact]
        public void ResetStatsTaskReportsAFailureWhenTheRealTimeServiceIsDown()
        {
            // Nothing is started on port 9723, so the task cannot reach a real-time service; it
            // must report ProcessingFailed and still exit with 0.
            RunTask("SBCCResetStatsTask", RealTimeService.Url(9723));

            string report = SingleReport();
            Assert.Contains("<TaskType>ResetRealtimeStatistics</TaskType>", report);
            Assert.Contains("<SuccessCode>ProcessingFailed</SuccessCode>", report);
        }

        [Fact]
        public void RebuildIndexesTaskRunsTheDatabaseProcedureAndReportsSuccess()
        {
            RunTask("SBCCRebuildIndexesTask", RealTimeService.Url(9723));

            string report = SingleReport();
            Assert.Contains("<TaskType>ReindexDatabase</TaskType>", report);
            Assert.Contains("<SuccessCode>Success</SuccessCode>", report);
        }
    }
}
