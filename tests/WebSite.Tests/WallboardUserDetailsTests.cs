using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// Management/Supervisors/WallboardUserDetails.aspx: the wallboard user's name and password change (the page resets
    /// the password through the management service's ResetPassword), and the new ones log the wallboard user on: the
    /// management service's GetLoginRoles takes them (the real-time service then denies the wallboard licence, which only
    /// a switch grants) where the old password is refused.
    /// </summary>
    [Collection("site")]
    public class WallboardUserDetailsTests
    {
        private const string Form = "ctl00$mainContent$";

        internal static string FailureText(string username, string password)
        {
            Browser browser = new Browser();
            browser.LogOn(username, password);
            Match field = Regex.Match(browser.Html, "<input[^>]*FailureText\"[^>]*>");
            return WebUtility.HtmlDecode(Regex.Match(field.Value, "value=\"([^\"]*)\"").Groups[1].Value);
        }

        [Fact]
        public void WallboardUserIsRenamedAndItsNewPasswordLogsOn()
        {
            string wallboard = TestDatabase.UniqueName("wst-wb-");
            string renamed = TestDatabase.UniqueName("wst-wb-");
            try
            {
                Browser admin = PageTests.LogOnAdministrator();
                admin.Get("/Management/Supervisors/CreateWallboardUser.aspx");
                admin.Post(Form + "UserName", wallboard, Form + "Password", "Wb-1", Form + "ConfirmPassword", "Wb-1", Form + "ButtonCreate", "Create");
                PageTests.SupervisorCommand(admin, wallboard, "Modify");
                Assert.Contains("/Management/Supervisors/WallboardUserDetails.aspx", admin.Url);

                admin.Post(Form + "UserName", renamed, Form + "Password", "Wb-2", Form + "ConfirmPassword", "Wb-2", Form + "ButtonUpdate", "Update");

                Assert.Equal(PageText.Resource("INFO_MESSAGE_35") + ". " + PageText.Resource("INFO_MESSAGE_39"), PageText.Shown(admin.Html, "SuccessText"));
                Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM tblUser WHERE Username = @p0 AND Roles = 8 AND DestroyDate IS NULL", renamed));
                Assert.StartsWith(PageText.Resource("ERROR_MESSAGE_3"), FailureText(renamed, "Wb-2"));
                Assert.Equal(PageText.Resource("CONTROLLER_ERROR_4"), FailureText(renamed, "Wb-1"));
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblWallboardDefinition WHERE WallboardName = ANY(@p0)", (object)new[] { wallboard, renamed });
            }
        }
    }
}
