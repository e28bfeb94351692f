/*
 * Checks that every password entry on several management and account pages renders as a
 * password-type input, by logging an administrator onto each page and scanning its HTML.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>Every input the pages take a password from is a password field.</summary>
    [Collection("site")]
    public class PasswordFieldTests
    {
        [Fact]
        public void PasswordInputsArePasswordFields()
        {
            int supervisorId;
            // The new supervisor's id fills the details page's userId query string.
            TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            Browser admin = PageTests.LogOnAdministrator();
            foreach (string page in new[] { "/Management/Supervisors/SupervisorsSummary.aspx", "/Management/Supervisors/CreateSupervisor.aspx",
                "/Management/Supervisors/CreateWallboardUser.aspx", "/Authenticated/ChangePassword.aspx",
                "/Supervisor/Account/SupervisorDetails.aspx?userId=" + supervisorId })
            {
                admin.Get(page);
                // Captures the type of inputs whose name ends in $Password, $NewPassword,
                // $ConfirmPassword or $ConfirmNewPassword; type must come right before name to
                // match.
                string[] types = Regex.Matches(admin.Html, "<input type=\"(\\w+)\" name=\"[^\"]*\\$(?:Confirm)?(?:New)?Password\"").Cast<Match>()
                    .Select(input => input.Groups[1].Value).ToArray();
                // At least two are required, so a pattern that matches nothing cannot pass
                // Assert.All on an empty array.
                Assert.True(types.Length >= 2, page + " shows " + types.Length + " password inputs");
                Assert.All(types, type => Assert.Equal("password", type));
            }
        }
    }
}
