using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

namespace Broker.Tests
{
    /// <summary>
    /// The historical reporting service as far as the maintenance tasks use it: it records each
    /// AddLastRunReport request it receives (the service itself is another area's site).
    /// </summary>
    public sealed class RunReportRecorder : IDisposable
    {
        internal const string Url = "http://127.0.0.1:9731/HistoricalReportingService.asmx";
        private readonly HttpListener m_listener = new HttpListener();
        private readonly List<string> m_requests = new List<string>();

        public RunReportRecorder()
        {
            m_listener.Prefixes.Add(Url + "/");
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        internal string[] Requests { get { lock (m_requests) return m_requests.ToArray(); } }

        internal void Clear()
        {
            lock (m_requests) m_requests.Clear();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = m_listener.GetContext(); }
                catch (Exception) { return; }
                using (StreamReader reader = new StreamReader(context.Request.InputStream)) lock (m_requests) m_requests.Add(reader.ReadToEnd());
                byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                    + "<AddLastRunReportResponse xmlns=\"http://Galdevia.SBCC.Services.ServiceContracts/2007/10\" /></s:Body></s:Envelope>");
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            m_listener.Close();
        }
    }

    public class MaintenanceTaskTests : IClassFixture<RunReportRecorder>
    {
        private const int RealTimePort = 9722;
        private readonly RunReportRecorder recorder;

        public MaintenanceTaskTests(RunReportRecorder recorder)
        {
            this.recorder = recorder;
            recorder.Clear();
        }

        /// <summary>Runs a task as the task scheduler starts it: task name and task id.</summary>
        private static void RunTask(string task, string realTimeUrl)
        {
            string config = TestHost.ConfigXml(TestHost.Setting("RealtimeWebServiceHostedAddress", realTimeUrl)
                + TestHost.Setting("HistoricalReportingWebServiceAddress", RunReportRecorder.Url));
            string pidFile = Path.Combine(Path.GetTempPath(), "maint-tests-" + Guid.NewGuid().ToString("N"));
            Assert.Equal(0, TestHost.RunToEnd(RealTimeService.UnderVirtualDisplay(
                TestHost.Program("065_SBCCMaintTasks/bin/SBCCMaintTasks.exe", config, task + " 1"), pidFile), 240000));
            File.Delete(pidFile);
        }

        private static string SingleReport(RunReportRecorder recorder)
        {
            string[] requests = recorder.Requests;
            Assert.Single(requests);
            Assert.Contains("AddLastRunReport", requests[0]);
            Assert.Contains("<ReportScheduleType>Automatic</ReportScheduleType>", requests[0]);
            return requests[0];
        }

        [Fact]
        public void ResetStatsTaskResetsTheRealTimeStatisticsAndReportsSuccess()
        {
            Process service = RealTimeService.Start(RealTimePort);
            try
            {
                DateTime before = DateTime.Now;
                RunTask("SBCCResetStatsTask", RealTimeService.Url(RealTimePort));

                string report = SingleReport(recorder);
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
            RunTask("SBCCResetStatsTask", RealTimeService.Url(9723));

            string report = SingleReport(recorder);
            Assert.Contains("<TaskType>ResetRealtimeStatistics</TaskType>", report);
            Assert.Contains("<SuccessCode>ProcessingFailed</SuccessCode>", report);
        }

        [Fact]
        public void RebuildIndexesTaskRunsTheDatabaseProcedureAndReportsSuccess()
        {
            RunTask("SBCCRebuildIndexesTask", RealTimeService.Url(9723));

            string report = SingleReport(recorder);
            Assert.Contains("<TaskType>ReindexDatabase</TaskType>", report);
            Assert.Contains("<SuccessCode>Success</SuccessCode>", report);
        }
    }
}
