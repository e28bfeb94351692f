/*
 * Runs the historical reporting and printer discovery services end to end over SOAP. Each test
 * class stands up its own service site on a fixed port and disposes it afterwards. The reporting
 * tests create a user per test instance and call the service with that user's credentials to check
 * listing, saving, owner-only loading and a refused wrong password. One test reaches by reflection
 * into the deployed business logic assembly. The printer test compares the service's printer list
 * with this machine's and expects task creation to be refused.
 */
using System;
using System.Data;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// The historical reporting service's jobs over SOAP, with a user's own credentials.
    /// </summary>
    public class HistoricalReportingServiceTests : IDisposable
    {
        /// <summary>
        /// Ports differ per site: 9510 for management, 9511 here and 9512 for printer discovery.
        /// </summary>
        private readonly ServiceSite m_site = new ServiceSite("Galdevia.SBCC.Services.HistoricalReportingService/web", 9511);
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own uniquely named
        /// user.
        /// </summary>
        private readonly string m_username = TestDatabase.Unique("svt-hr-");
        private readonly int m_userId;
        private readonly HistoricalReportingClient m_client;

        public HistoricalReportingServiceTests()
        {
            // Role 4 is the value ManagementServiceTests names SuperAdmin; the returned id is what
            // the service calls take as userId.
            m_userId = TestDatabase.CreateUser(m_username, "secret", 4);
            m_client = new HistoricalReportingClient(m_site.Url("HistoricalReportingService.asmx"), m_username, "secret");
        }

        public void Dispose()
        {
            // The site goes first; the users are then removed through TestDatabase.DestroyUsers.
            m_site.Dispose();
            TestDatabase.DestroyUsers();
        }

        [Fact]
        public void ReportsAreListedAndAParameterSetIsSavedAndLoadedByItsOwnerOnly()
        {
            DataSet reports = m_client.ListReports(m_userId);
            // Cast comes from RowsExtension below, because DataRowCollection offers no generic
            // enumeration for a predicate.
            Assert.Contains(reports.Tables["StandardReports"].Rows.Cast(), row => (string)row["ReportTitle"] == "Graph Report");

            ReportSavedParameters saved = new ReportSavedParameters
            {
                ReportId = (int)StandardReports.CallSummaryReport, SavedReportName = TestDatabase.Unique("svt-rep-"), UserId = m_userId,
                Target = ReportTargets.HuntGroup, Filter = ReportFilters.All, Group = ReportGroups.Hour, StartTime = "08:00", EndTime = "18:00",
                StartDate = DateTime.Today.AddDays(-7), EndDate = DateTime.Today, TargetValue = "Sales", ReportLanguage = "en-US",
                ASAThreshold = 20, LostCallThreshold = 5, MinTalkTime = 3, MaxTalkTime = 600, LastModifiedDate = DateTime.Now
            };
            // A positive id is taken as proof that the set was stored.
            int reportParameterId = m_client.SaveReportParameters(saved);
            Assert.True(reportParameterId > 0);

            ReportSavedParameters loaded = m_client.LoadSavedReportParameterSet(reportParameterId, m_userId);
            Assert.Equal(saved.SavedReportName, loaded.SavedReportName);
            Assert.Equal(ReportGroups.Hour, loaded.Group);
            Assert.Equal("Sales", loaded.TargetValue);
            Assert.Equal(20, loaded.ASAThreshold);
            Assert.Equal(600, loaded.MaxTalkTime);
            // A fresh listing for the same user must also show the set under SavedReports.
            Assert.Contains(m_client.ListReports(m_userId).Tables["SavedReports"].Rows.Cast(), row => (int)row["ReportParameterId"] == reportParameterId);

            // A user id 100000 above the owner's must not get the set back; either no object or
            // one with id 0 counts as refused.
            ReportSavedParameters other = m_client.LoadSavedReportParameterSet(reportParameterId, m_userId + 100000);
            Assert.True(other == null || other.ReportParameterId == 0);
        }

        [Fact]
        public void ParameterFileOfAReportIsNotItsReportFile()
        {
            // The type is loaded by path and name from the site's bin folder, so this test depends
            // on that deployed layout.
            Type manager = System.Reflection.Assembly.LoadFrom(System.IO.Path.Combine(ServiceSite.Root,
                "Galdevia.SBCC.Services.HistoricalReportingService/web/bin/Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic.dll"))
                .GetType("Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic.ReportManager");
            // Both helpers are static and non-public, so they need these flags; the same
            // one-element argument array is passed to each.
            System.Reflection.BindingFlags internalStatic = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
            object[] report = { "CallDetailsReport" };

            Assert.NotEqual(manager.GetMethod("GetXMLFilePath", internalStatic).Invoke(null, report),
                manager.GetMethod("GetParameterFilePath", internalStatic).Invoke(null, report));
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            HistoricalReportingClient client = new HistoricalReportingClient(m_site.Url("HistoricalReportingService.asmx"), m_username, "wrong");
            Assert.Throws<SoapHeaderException>(() => client.ListReports(m_userId));
        }
    }

    /// <summary>
    /// The printer discovery service at the address its clients use, with the service's own credentials.
    /// </summary>
    public class PrinterDiscoveryServiceTests : IDisposable
    {
        /// <summary>
        /// Port 9512 must match the address that Client builds below.
        /// </summary>
        private readonly ServiceSite m_site = new ServiceSite("Galdevia.SBCC.PrinterDiscovery.BusinessLogic/web", 9512);

        public void Dispose()
        {
            m_site.Dispose();
        }

        private PrinterDiscoveryClient Client(string password)
        {
            // Uses the soap.tcp transport on loopback with a fixed service account name; only the
            // password varies between callers.
            return new PrinterDiscoveryClient("soap.tcp://127.0.0.1:9512/SBCCPrinterDiscovery", "SERVICE_USERNAME_PLACEHOLDER", password);
        }

        [Fact]
        public void PrintersAreListedAndTaskCreationIsRefusedByTheSchedulersPlatformCheck()
        {
            // The counts only agree when the service sees the same installed printers as this
            // process, which holds when both run on this machine.
            Assert.Equal(System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count, Client("SERVICE_PASSWORD_PLACEHOLDER").FindPrinters().Count);
            Assert.Throws<SoapHeaderException>(() => Client("wrong").FindPrinters());

            ScheduleTask task = new ScheduleTask { TaskName = "SBCCReportSchedulerTask", TaskID = 7, TaskExecutable = "Galdevia.SBCC.ReportSchedulerTask.exe", StartTime = "07:30", Frequency = (int)ScheduleFrequency.Daily };
            // The task only has to reach the scheduler step; the fault text must name the Win32
            // platform check.
            SoapException refused = Assert.Throws<SoapException>(() => Client("SERVICE_PASSWORD_PLACEHOLDER").CreateSchedulerTask(task));
            Assert.Contains("Invalid Win32 platform encountered", refused.Message);
        }
    }

    internal static class RowsExtension
    {
        /// <summary>
        /// Yields each row typed as DataRow, lazily as the caller enumerates, so xUnit's generic
        /// Assert.Contains can take a predicate over the rows.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow row in rows)
            {
                yield return row;
            }
        }
    }
}
