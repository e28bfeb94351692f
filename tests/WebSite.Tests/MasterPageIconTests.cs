using Xunit;

namespace WebSite.Tests
{
    /// <summary>WebMaster.master's icons: the supervisor's (account, monitor, dashboard, reports, report scheduler, call
    /// mapping, graph) are turned on by the master's code for a supervisor only; an administrator gets the links it keeps.</summary>
    [Collection("site")]
    public class MasterPageIconTests
    {
        [Fact]
        public void AdministratorSeesOnlyTheIconsTheCodeTurnsOn()
        {
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Management/Supervisors/SupervisorsSummary.aspx");

            foreach (string icon in new[] { "LinkAccount", "LinkMonitor", "LinkDashboard", "LinkReports", "LinkSchedule", "LinkCallMapping",
                "LinkButtonGraph", "ImageDashboard", "LabelDashboard", "LabelAccountText" })
            {
                Assert.DoesNotContain("id=\"ctl00_" + icon + "\"", admin.Html);
            }
            Assert.Contains("id=\"ctl00_LinkChangePassword\"", admin.Html);
            Assert.Contains("id=\"ctl00_LinkLogoffUser\"", admin.Html);
        }
    }
}
