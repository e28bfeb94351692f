/*
 * Drives the supervisors list page as an administrator to delete and to copy a freshly created
 * supervisor, then checks the result directly in the database. Each test creates its own prefixed
 * supervisor, opens the list, triggers the row's command, and posts the popup's OK button along
 * with any fields it needs, all named under the shared Form prefix.
 */
using Xunit;

namespace WebSite.Tests
{
    /// <summary>The supervisors list's Delete (confirm popup, OK) and Copy (popup with the copy's account, OK).</summary>
    [Collection("site")]
    public class SupervisorsSummaryTests
    {
        /// <summary>
        /// Prefix for posted field names; each control's own name is appended.
        /// </summary>
        private const string Form = "ctl00$mainContent$";

        [Fact]
        public void SupervisorIsDeleted()
        {
            int supervisorId;
            string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Management/Supervisors/SupervisorsSummary.aspx");

            PageTests.SupervisorCommand(admin, supervisor, "Delete");
            // The confirm popup must show the chosen supervisor's name before OK is posted.
            Assert.Equal(supervisor, PageText.Shown(admin.Html, "LabelDeleteSupervisorName"));
            admin.Post(Form + "ButtonConfirmOK", "OK");

            // A deletion shows as a set DestroyDate on the row, which stays in tblUser.
            Assert.Equal(true, TestDatabase.Scalar("SELECT DestroyDate IS NOT NULL FROM tblUser WHERE UserId = @p0", supervisorId));
        }

        [Fact]
        public void SupervisorIsCopiedWithItsViews()
        {
            int supervisorId;
            string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            // Two views give the copy something to carry over.
            TestDatabase.Scalar("INSERT INTO tblSupervisorView (SupervisorId, Name) VALUES (@p0, 'Queues'), (@p0, 'Agents')", supervisorId);
            string copy = TestDatabase.UniqueName("wst-copy-");
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Management/Supervisors/SupervisorsSummary.aspx");

            PageTests.SupervisorCommand(admin, supervisor, "Copy");
            admin.Post(Form + "TextBoxCopyName", copy, Form + "Password", "pw2", Form + "ConfirmPassword", "pw2",
                Form + "TextBoxFullName", "Copied Supervisor", Form + "TextBoxEmail", copy + "@example.test", Form + "ButtonCopyOK", "OK");

            // The ORDER BY in string_agg makes the list alphabetical whatever the insert order,
            // and views with a DestroyDate are left out.
            Assert.Equal("Agents,Queues", TestDatabase.Scalar("SELECT string_agg(v.Name, ',' ORDER BY v.Name) FROM tblSupervisorView v "
                + "JOIN tblUser u ON u.UserId = v.SupervisorId WHERE u.Username = @p0 AND u.Roles = 2 AND v.DestroyDate IS NULL", copy));
            // The copy's name must appear as element text in the page returned after OK.
            Assert.Contains(">" + copy + "<", admin.Html);
        }
    }
}
