using System;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>Authenticated/ChangePassword.aspx: the new password is stored and the page says so; one the password policy
    /// refuses (the site's policy: printable characters only) shows the failure and changes nothing.</summary>
    [Collection("site")]
    public class ChangePasswordTests
    {
        /// <summary>The form as the user fills it: the user name (Mono's ChangePassword leaves the box empty though the
        /// page sets its UserName), the current password, the new password twice. The current password is checked by a
        /// log-on, which meets Mono's stray ThreadAbortException now and then (see Browser.LogOn): sent once more then.</summary>
        private static void Change(Browser browser, string username, string current, string password)
        {
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                browser.Get("/Authenticated/ChangePassword.aspx");
                browser.Post(PageText.Input(browser, "$UserName"), username, PageText.Input(browser, "$CurrentPassword"), current,
                    PageText.Input(browser, "$NewPassword"), password, PageText.Input(browser, "$ConfirmNewPassword"), password,
                    PageText.Input(browser, "$ButtonOK"), "OK");
                if (!browser.Url.Contains("/ErrorReporting/DisplayError.aspx")) break;
            }
        }

        private static string Stored(string password)
        {
            using (SHA256 sha = SHA256.Create()) return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
        }

        [Fact]
        public void PasswordIsChangedOnlyWithTheCurrentPassword()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out userId);
            Browser admin = new Browser();
            admin.LogOn(username, "pw");

            Change(admin, username, "not-pw", "Changed-2");
            Assert.Equal(PageText.Resource("CONTROLLER_ERROR_4"), PageText.Shown(admin.Html, "LabelFailure"));
            Assert.Equal(Stored("pw"), TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", userId));

            Change(admin, username, "pw", "Changed-2");
            Assert.Equal(PageText.Resource("INFO_MESSAGE_1"), PageText.Shown(admin.Html, "LabelSuccess"));
            Assert.Equal(Stored("Changed-2"), TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", userId));
        }

        [Fact]
        public void PasswordIsChangedAndARefusedOneShowsTheFailure()
        {
            int userId;
            string username = TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out userId);
            Browser admin = new Browser();
            admin.LogOn(username, "pw");

            Change(admin, username, "pw", "Changed-1");
            Assert.Equal(PageText.Resource("INFO_MESSAGE_1"), PageText.Shown(admin.Html, "LabelSuccess"));
            string stored;
            using (SHA256 sha = SHA256.Create()) stored = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("Changed-1")));
            Assert.Equal(stored, TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", userId));

            Change(admin, username, "Changed-1", "not printable");
            Assert.StartsWith(PageText.Resource("ERROR_MESSAGE_6"), PageText.Shown(admin.Html, "LabelFailure"));
            Assert.Equal(string.Empty, PageText.Shown(admin.Html, "LabelSuccess"));
            Assert.Equal(stored, TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", userId));
        }
    }
}
