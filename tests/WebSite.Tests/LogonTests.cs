/*
 * Logs on through the site's Login.aspx with users made in the database for each test, and checks
 * the outcome. It reads the page's failure text, or for a successful log-on it counts the sign-on
 * row. Tests in the "site" collection share the running site, the management service and the
 * real-time service they are checked against.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// Log-on through the site's Login.aspx (Logon page and its Login control), against the running management
    /// service whose role licences come from the running real-time service.
    /// </summary>
    [Collection("site")]
    public class LogonTests
    {
        /// <summary>
        /// Finds the input whose markup holds FailureText" and returns its value, HTML-decoded.
        /// With no such input, both matches fail and the result is an empty string.
        /// </summary>
        private static string FailureText(Browser browser)
        {
            Match field = Regex.Match(browser.Html, "<input[^>]*FailureText\"[^>]*>");
            Match value = Regex.Match(field.Value, "value=\"([^\"]*)\"");
            return System.Net.WebUtility.HtmlDecode(value.Groups[1].Value);
        }

        [Fact]
        public void LogonPageOpens()
        {
            Browser browser = new Browser();
            browser.OpenLogonPage();

            Assert.EndsWith("/Login.aspx", browser.Url);
            // The posted field name of the user name box is what a log-on must fill in, so its
            // presence shows the Login control rendered.
            Assert.Contains("LoginViewControl$userLogonControl$UserName", browser.Fields().Keys);
            Assert.Contains("LoginViewControl_userLogonControl_LoginButton", browser.Html);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-", "right", TestDatabase.SuperAdminRole, out userId);
            Browser browser = new Browser();

            browser.LogOn(username, "wrong");

            Assert.False(browser.Authenticated);
            Assert.EndsWith("/Login.aspx", browser.Url);
            // The refusal keeps the user on Login.aspx and fills the failure text with the
            // wrong-password message.
            Assert.Equal("The user name or password is incorrect.", FailureText(browser));
        }

        [Fact]
        public void SupervisorWithoutASwitchIsRefusedItsLicence()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out userId);
            Browser browser = new Browser();

            browser.LogOn(username, "pw");

            // only a switch grants the supervisor licence (the real-time service's rule); no switch is registered here
            Assert.False(browser.Authenticated);
            // Only the start of the message is checked, since the text may go on after its first
            // sentence.
            Assert.StartsWith("No licence is available for any of your roles.", FailureText(browser));
        }

        [Fact]
        public void AdministratorLogsOnWithTheRealtimeServicesLicence()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out userId);
            Browser browser = new Browser();

            browser.LogOn(username, "pw");

            Assert.True(browser.Authenticated);
            // A successful log-on writes exactly one sign-on row for the new user.
            Assert.Equal(1L, TestDatabase.Scalar("SELECT count(*) FROM tblSignOn WHERE UserId = @p0", userId));
        }
    }
}
