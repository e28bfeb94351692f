/*
 * Integration tests render the call details report end to end, against a hosted reporting site and
 * a live test database. The constructor creates a user, a hunt group with a unique name and two
 * answered calls on it, then builds a client for the site; Dispose deletes those rows and disposes
 * the site. Render saves a parameter set and reloads it, then opens a report connection and
 * fetches the content. The tests parse that content as XML and check its Title attribute, its
 * Parameter elements and the rows of its Table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// A standard report rendered by the historical reporting service as the web client asks for it
    /// (InitializeReportFileContent, then GetReportFileContent with a saved parameter set) from the
    /// site's shipped template, over two recorded calls of a hunt group of the test's own.
    /// </summary>
    public class StandardReportRenderingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new class instance for every test, so each test hosts and disposes its
        /// own site on port 9511.
        /// </summary>
        private readonly ServiceSite m_site = new ServiceSite("Galdevia.SBCC.Services.HistoricalReportingService/web", 9511);
        /// <summary>
        /// Unique names keep these rows apart from those of other runs and let the report select
        /// exactly this hunt group.
        /// </summary>
        private readonly string m_username = TestDatabase.Unique("svt-rr-");
        private readonly string m_queue = TestDatabase.Unique("svt-queue-");
        private readonly int m_userId;
        private readonly int m_huntGroupId;
        private readonly List<long> m_callIds = new List<long>();
        private readonly HistoricalReportingClient m_client;

        public StandardReportRenderingTests()
        {
            m_userId = TestDatabase.CreateUser(m_username, "secret", 4);
            m_client = new HistoricalReportingClient(m_site.Url("HistoricalReportingService.asmx"), m_username, "secret");
            // RETURNING makes the INSERT yield the generated HGID, which Scalar hands back.
            m_huntGroupId = (int)TestDatabase.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name) VALUES (1, @p0) RETURNING HGID", m_queue);
            // two minutes ago, but not before midnight: the reports below end at 23:59 of a day
            DateTime callTime = DateTime.Now.AddMinutes(-2);
            // For example, at 00:01 now minus two minutes is 23:59 yesterday, so callTime becomes
            // 00:00 today.
            if (callTime < DateTime.Today) callTime = DateTime.Today;
            foreach (string cli in new[] { "0111", "0222" })
            {
                long callId = (long)TestDatabase.Scalar(
                    "INSERT INTO tblCallList (SwitchID, CategoryID, CLI, CreateDate) VALUES (1, 2, @p0, @p1) RETURNING CallListID", cli, callTime);
                // Each call queues at callTime, changes state 5 seconds later and ends 65 seconds
                // after callTime. 65 − 5 gives the 60 TalkSeconds the first test expects.
                TestDatabase.Scalar("INSERT INTO tblCallEnd (CallListID, SwitchID, HGID, IsAnswered, QueueStartTime, StateCreateDate, DestroyDate) "
                    + "VALUES (@p0, 1, @p1, true, @p2, @p3, @p4)", callId, m_huntGroupId, callTime, callTime.AddSeconds(5), callTime.AddSeconds(65));
                m_callIds.Add(callId);
            }
        }

        /// <summary>
        /// Call end rows are deleted before the call list rows they reference by CallListID. The
        /// hunt group and the user's saved report parameters go next, and the users are destroyed
        /// last.
        /// </summary>
        public void Dispose()
        {
            m_site.Dispose();
            // The array is passed as the single @p0 value, which ANY(@p0) matches against each
            // CallListID.
            TestDatabase.Scalar("DELETE FROM tblCallEnd WHERE CallListID = ANY(@p0)", (object)m_callIds.ToArray());
            TestDatabase.Scalar("DELETE FROM tblCallList WHERE CallListID = ANY(@p0)", (object)m_callIds.ToArray());
            TestDatabase.Scalar("DELETE FROM tblHuntGroup WHERE HGID = @p0", m_huntGroupId);
            TestDatabase.Scalar("DELETE FROM tblReportParameter WHERE UserId = @p0", m_userId);
            TestDatabase.DestroyUsers();
        }

        /// <summary>Saves a Call Details Report parameter set for the test's hunt group and renders it.</summary>
        private XElement Render(DateTime startDate, DateTime endDate)
        {
            ReportSavedParameters saved = new ReportSavedParameters
            {
                ReportId = (int)StandardReports.CallDetailsReport, SavedReportName = TestDatabase.Unique("svt-rep-"), UserId = m_userId,
                Target = ReportTargets.HuntGroup, TargetValue = m_queue, Filter = ReportFilters.All, Group = ReportGroups.Ungrouped,
                StartDate = startDate, EndDate = endDate, StartTime = "00:00", EndTime = "23:59", IncludeSaturdays = true,
                IncludeSundays = true, ReportLanguage = "en-US", LastModifiedDate = DateTime.Now
            };
            // SaveReportParameters returns the new parameter id. Reloading that id gives the set
            // as the service stored it, so the render uses the server's copy and not the local
            // object.
            ReportSavedParameters loaded = m_client.LoadSavedReportParameterSet(m_client.SaveReportParameters(saved), m_userId);
            // Every render needs a fresh connection id from the site.
            string connectionId = m_client.InitializeReportFileContent();
            byte[] content = m_client.GetReportFileContent(loaded, connectionId, 1);
            // A response that is not XML makes XDocument.Load throw, which fails the test.
            return XDocument.Load(new MemoryStream(content)).Root;
        }

        private static string Parameter(XElement report, string name)
        {
            // Single throws if the named Parameter is missing or appears twice, so each check also
            // proves exactly one such element exists. A missing Value attribute gives null.
            return (string)report.Elements("Parameter").Single(p => (string)p.Attribute("Name") == name).Attribute("Value");
        }

        [Fact]
        public void ReportHoldsItsTitleParametersAndTheCallsOfThePeriod()
        {
            XElement report = Render(DateTime.Today.AddDays(-1), DateTime.Today);

            Assert.Equal("Call Details Report", (string)report.Attribute("Title"));
            Assert.Equal(m_queue, Parameter(report, "TargetValue"));
            Assert.Equal("Full " + m_username, Parameter(report, "SupervisorName"));
            Assert.Equal("HuntGroup", Parameter(report, "Target"));
            XElement table = report.Element("Table");
            Assert.Equal("spCallDetailReport", (string)table.Attribute("Name"));
            // The CLIs are sorted so the order in which the report lists the calls does not
            // matter.
            Assert.Equal(new[] { "0111", "0222" }, table.Descendants("CLI").Select(c => c.Value).OrderBy(c => c));
            Assert.All(table.Descendants("HuntGroup"), h => Assert.Equal(m_queue, h.Value));
            Assert.All(table.Descendants("TalkSeconds"), t => Assert.Equal("60", t.Value));
        }

        [Fact]
        public void PeriodWithoutCallsGivesTheReportWithNoRows()
        {
            // A two-day window about 400 days back holds none of the calls the constructor
            // inserted.
            XElement report = Render(DateTime.Today.AddDays(-400), DateTime.Today.AddDays(-399));

            Assert.Equal("Call Details Report", (string)report.Attribute("Title"));
            Assert.Equal(m_queue, Parameter(report, "TargetValue"));
            XElement table = report.Element("Table");
            Assert.Equal("spCallDetailReport", (string)table.Attribute("Name"));
            // The title and parameters are still present; only the call rows are absent.
            Assert.Empty(table.Descendants("CallListID"));
        }

        [Fact]
        public void MoreReportsThanTheSitesReportConnectionsOpenOneAfterAnother()
        {
            // the site allows 4 report connections at once (MaximumReportDataConnections); a finished render returns its own
            for (int i = 0; i < 6; i++)
            {
                // Six sequential renders are more than the four concurrent connections, so the
                // loop only passes if each finished render frees its connection before the next
                // one starts.
                XElement report = Render(DateTime.Today.AddDays(-1), DateTime.Today);
                Assert.Equal(new[] { "0111", "0222" }, report.Element("Table").Descendants("CLI").Select(c => c.Value).OrderBy(c => c));
            }
        }
    }
}
