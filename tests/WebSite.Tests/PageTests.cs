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
        internal static Browser LogOnAdministrator()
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

        /// <summary>Newest first (sorting by creation date twice), then the row's command: the grid's event for the row, as
        /// the row's buttons post it (Mono renders the delete column's image button without the grid's script).</summary>
        internal static void SupervisorCommand(Browser admin, string username, string command)
        {
            const string grid = "ctl00$mainContent$SupervisorsGridView";
            // (a create sent twice, see Browser.Resent, stays on its page)
            if (admin.Resent) admin.Get("/Management/Supervisors/SupervisorsSummary.aspx");
            for (int i = 0; i < 2 && !admin.Html.Contains(">" + username + "<"); i++)
                admin.Post("__EVENTTARGET", grid, "__EVENTARGUMENT", "Sort$CreateDate");
            string row = Regex.Matches(admin.Html, "<tr.*?</tr>", RegexOptions.Singleline).Cast<Match>().First(r => r.Value.Contains(">" + username + "<")).Value;
            admin.Post("__EVENTTARGET", grid, "__EVENTARGUMENT", command + "$" + Regex.Match(row, "Modify\\$(\\d+)").Groups[1].Value);
        }

        [Fact]
        public void SupervisorIsCreatedAndItsFirstViewOpensInTheRealtimeViewer()
        {
            Browser admin = LogOnAdministrator();
            string supervisor = TestDatabase.UniqueName("wst-new-");
            AssertOpens(admin, "/Management/Supervisors/CreateSupervisor.aspx");

            // the wizard's steps (account, queues, views with their default names, historical), then Finish
            const string wizard = "ctl00$mainContent$WizardCtrl$";
            admin.Post(wizard + "UserName", supervisor, wizard + "Password", "pw1", wizard + "ConfirmPassword", "pw1",
                wizard + "FullName", "New Supervisor", wizard + "Extension", "5555", wizard + "Email", supervisor + "@example.test",
                wizard + "StartNavigationTemplateContainerID$StartNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "StepNavigationTemplateContainerID$StepNextButton", "Next");
            admin.Post(wizard + "FinishNavigationTemplateContainerID$FinishButton", "Finish");
            int supervisorId = (int)TestDatabase.Scalar("SELECT UserId FROM tblUser WHERE Username = @p0 AND Roles = 2", supervisor);
            string firstView = (string)TestDatabase.Scalar("SELECT Name FROM tblSupervisorView WHERE SupervisorId = @p0 ORDER BY ViewId LIMIT 1", supervisorId);

            SupervisorCommand(admin, supervisor, "Views");

            Assert.EndsWith("/Supervisor/RealtimeReports/RealtimeViewer.aspx?userId=" + supervisorId, admin.Url);
            Assert.Contains(firstView, admin.Html);
        }

        [Fact]
        public void WallboardUserIsCreatedWithTheDefaultWallboardDefinition()
        {
            Browser admin = LogOnAdministrator();
            string wallboard = TestDatabase.UniqueName("wst-wb-");
            try
            {
                AssertOpens(admin, "/Management/Supervisors/CreateWallboardUser.aspx");
                admin.Post("ctl00$mainContent$UserName", wallboard, "ctl00$mainContent$Password", "pw1",
                    "ctl00$mainContent$ConfirmPassword", "pw1", "ctl00$mainContent$ButtonCreate", "Create");

                // (a create sent twice ends on the create page: the second finds the name taken)
                if (!admin.Resent) Assert.Contains("/Management/Supervisors/SupervisorsSummary.aspx", admin.Url);
                // the user's view and the definition 030's manager wrote (the default one: no tiles, colours as A, R, G, B)
                string definition = (string)TestDatabase.Scalar("SELECT d.WallboardDefinition FROM tblWallboardDefinition d JOIN tblUser u "
                    + "ON u.UserId = d.UserId JOIN tblSupervisorView v ON v.ViewId = d.ViewId AND v.SupervisorId = u.UserId WHERE u.Username = @p0", wallboard);
                Assert.Contains("<ForegroundColor>", definition);
                Assert.Contains("<A>0</A>", definition);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblWallboardDefinition WHERE WallboardName = @p0", wallboard);
            }
        }

        [Fact]
        public void SupervisorIsEditedFromTheSupervisorsPage()
        {
            int supervisorId;
            string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            Browser admin = LogOnAdministrator();
            AssertOpens(admin, "/Management/Supervisors/SupervisorsSummary.aspx");

            SupervisorCommand(admin, supervisor, "Modify");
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
