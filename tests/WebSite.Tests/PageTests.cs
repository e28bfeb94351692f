using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// The administrator's pages (the administrator is licensed by the real-time service's own rule; a supervisor
    /// needs a switch's licence, so the supervisor pages are not reached here): they open without the error page,
    /// and a supervisor is edited from the supervisors page.
    /// </summary>
    [Collection("site")]
    public class PageTests
    {
        private static Browser LogOnAdministrator()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out userId);
            Browser browser = new Browser();
            browser.LogOn(username, "pw");
            Assert.True(browser.Authenticated);
            return browser;
        }

        private static void AssertOpens(Browser browser, string page)
        {
            browser.Get(page);
            Assert.True(browser.Url.EndsWith(page), page + " ended on " + browser.Url);
        }

        [Fact]
        public void DiagnosticsPagesOpen()
        {
            Browser admin = LogOnAdministrator();
            foreach (string page in new[] { "Debug", "DebugRTCE", "DiagnosticArchive", "DiagnosticDetails", "DiagnosticSettings",
                "DiagnosticSummary", "RealtimeCacheSetup", "RealtimeReset", "RealtimeSnapshot" })
            {
                AssertOpens(admin, "/Authenticated/Diagnostics/" + page + ".aspx");
            }
        }

        [Fact]
        public void EveryPageOfTheAdministratorOpens()
        {
            Browser admin = LogOnAdministrator();
            foreach (string page in new[] { "/Anonymous/BrowserWarning.aspx", "/Anonymous/CreateAdmin.aspx", "/Anonymous/ForgotPassword.aspx",
                "/Anonymous/LogoffPrevious.aspx", "/Anonymous/Mobile/MobileForgotPassword.aspx", "/Authenticated/ChangePassword.aspx",
                "/CallMapping/EnterMap.aspx", "/CallMapping/MappingEnd.aspx", "/Management/Supervisors/CreateSupervisor.aspx",
                "/Management/Supervisors/CreateWallboardUser.aspx", "/Management/Supervisors/SupervisorsSummary.aspx",
                "/Management/Supervisors/WallboardUserDetails.aspx", "/Wallboard/SessionEnd.aspx" })
            {
                AssertOpens(admin, page);
            }
        }

        [Fact]
        public void SupervisorIsEditedFromTheSupervisorsPage()
        {
            int supervisorId;
            string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            Browser admin = LogOnAdministrator();
            AssertOpens(admin, "/Management/Supervisors/SupervisorsSummary.aspx");

            // newest first: sorting by creation date twice
            const string grid = "ctl00$mainContent$SupervisorsGridView";
            for (int i = 0; i < 2 && !admin.Html.Contains(">" + supervisor + "<"); i++)
                admin.Post("__EVENTTARGET", grid, "__EVENTARGUMENT", "Sort$CreateDate");
            string row = Regex.Matches(admin.Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().First(r => r.Value.Contains(">" + supervisor + "<")).Value;
            admin.Post("__EVENTTARGET", grid, "__EVENTARGUMENT", Regex.Match(row, "Modify\\$\\d+").Value);
            Assert.Contains("/Supervisor/Account/SupervisorDetails.aspx?userId=" + supervisorId, admin.Url);

            // the wizard's steps (account, queues, views, historical), then Finish
            const string wizard = "ctl00$mainContent$WizardCtrl$";
            admin.Post(wizard + "FullName", "Renamed Supervisor", wizard + "Extension", "4321",
                wizard + "StartNavigationTemplateContainerID$StartNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "FinishNavigationTemplateContainerID$FinishButton", "Finish");

            Assert.Equal("Renamed Supervisor 4321", TestDatabase.Scalar("SELECT FullName || ' ' || Extension FROM tblUser WHERE UserId = @p0", supervisorId));
        }
    }
}
