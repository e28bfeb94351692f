using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// A new installation: with no administrator the site sends every page to Anonymous/CreateAdmin.aspx, whose form
    /// creates the administrator through the management service and logs it on.
    /// </summary>
    [Collection("site")]
    public class CreateAdminTests
    {
        private const string Form = "ctl00$mainContent$";

        /// <summary>
        /// The database without a live administrator while the test runs (the fixture's and any other are set aside and
        /// given back at the end), and the site restarted (scripts/site.sh) around it: the site asks whether an
        /// administrator exists once, at its start.
        /// </summary>
        private sealed class NewInstallation : IDisposable
        {
            private readonly object m_setAside;

            internal NewInstallation()
            {
                m_setAside = TestDatabase.Scalar("WITH a AS (UPDATE tblUser SET DestroyDate = localtimestamp WHERE (Roles & 4) <> 0 "
                    + "AND DestroyDate IS NULL RETURNING UserId) SELECT array_agg(UserId) FROM a");
                Restart();
            }

            public void Dispose()
            {
                if (!(m_setAside is DBNull)) TestDatabase.Scalar("UPDATE tblUser SET DestroyDate = NULL WHERE UserId = ANY(@p0)", m_setAside);
                Restart();
            }

            private static void Restart()
            {
                string copy = Path.Combine(Path.GetTempPath(), "website-tests-site-" + Site.SitePort);
                foreach (string step in new[] { " stop", "" })
                {
                    ProcessStartInfo start = new ProcessStartInfo("bash", "scripts/site.sh '" + copy + "' " + Site.SitePort + step)
                    {
                        WorkingDirectory = Site.Root,
                        UseShellExecute = false
                    };
                    using (Process script = Process.Start(start)) script.WaitForExit();
                }
            }
        }

        /// <summary>The log-on page as a new user opens it: the restarted site sends it on to CreateAdmin.aspx.</summary>
        private static Browser OpenCreateAdmin()
        {
            Browser browser = new Browser();
            for (int i = 0; i < 10 && !browser.Url.EndsWith("/Anonymous/CreateAdmin.aspx"); i++)
            {
                if (i > 0) System.Threading.Thread.Sleep(2000);
                browser.Get("/Login.aspx");
            }
            Assert.EndsWith("/Anonymous/CreateAdmin.aspx", browser.Url);
            return browser;
        }

        [Fact]
        public void AdministratorIsCreatedAndLogsOn()
        {
            string username = TestDatabase.UniqueName("wst-adm-");
            using (new NewInstallation())
            {
                Browser browser = OpenCreateAdmin();
                browser.Post(Form + "UserName", username, Form + "Password", "Pw-1", Form + "ConfirmPassword", "Pw-1",
                    Form + "FullName", "First Administrator", Form + "Extension", "2001", Form + "Email", username + "@example.test",
                    Form + "ButtonCreate", "Create");

                Assert.True(browser.Authenticated);
                Assert.Equal("4 First Administrator 2001 " + username + "@example.test", TestDatabase.Scalar(
                    "SELECT Roles || ' ' || FullName || ' ' || Extension || ' ' || EmailID FROM tblUser WHERE Username = @p0 AND DestroyDate IS NULL", username));
                Browser again = new Browser();
                again.LogOn(username, "Pw-1");
                Assert.True(again.Authenticated);
            }
        }

        /// <summary>
        /// The page's validators refuse an empty user name and a confirmation that differs with their messages: in a
        /// browser before the form is sent, and on a post made anyway (which the server validates too). The page's
        /// handler does not consult them (first-commit code-behind), so this post also carries a password the policy
        /// refuses (printable characters only): the handler's own check keeps it from creating the account.
        /// </summary>
        [Fact]
        public void EmptyUserNameAndDifferentConfirmationAreRefused()
        {
            using (new NewInstallation())
            {
                Browser browser = OpenCreateAdmin();
                browser.Post(Form + "UserName", "", Form + "Password", "not printable", Form + "ConfirmPassword", "different",
                    Form + "FullName", "First Administrator", Form + "Extension", "2001", Form + "Email", "first@example.test",
                    Form + "ButtonCreate", "Create");

                Assert.EndsWith("/Anonymous/CreateAdmin.aspx", browser.Url);
                Assert.Equal(PageText.Resource("ERROR_MESSAGE_1"), PageText.Shown(browser.Html, "UserNameRequired"));
                Assert.Equal(PageText.Resource("VALIDATION_MESSAGE_16"), PageText.Shown(browser.Html, "CompareValidator1"));
                Assert.StartsWith(PageText.Resource("ERROR_MESSAGE_9"), PageText.Shown(browser.Html, "LabelFailure"));
                Assert.False(browser.Authenticated);
                Assert.Equal(0L, TestDatabase.Scalar("SELECT count(*) FROM tblUser WHERE (Roles & 4) <> 0 AND DestroyDate IS NULL"));
            }
        }
    }
}
