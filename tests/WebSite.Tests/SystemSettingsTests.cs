using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// Supervisor/System/SystemSummary.aspx stores the SMTP settings the administrator enters (a port that is not a number
    /// is refused with its message), and with them Anonymous/ForgotPassword.aspx mails a supervisor a new password that
    /// logs it on; a request for an unknown address changes no password.
    /// </summary>
    [Collection("site")]
    public class SystemSettingsTests
    {
        private const string Form = "ctl00$mainContent$";
        private const int SmtpPort = 9925;

        /// <summary>A mail server on 127.0.0.1 that accepts every mail and keeps what was sent (recipients and data).</summary>
        private sealed class MailCatcher : IDisposable
        {
            private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, SmtpPort);
            internal readonly List<string> Mails = new List<string>();

            internal MailCatcher()
            {
                m_listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                        using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                        {
                            writer.WriteLine("220 catcher");
                            StringBuilder mail = new StringBuilder();
                            for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                            {
                                mail.AppendLine(line);
                                if (!line.StartsWith("DATA"))
                                {
                                    writer.WriteLine("250 OK");
                                    continue;
                                }
                                writer.WriteLine("354 go on");
                                for (line = reader.ReadLine(); line != null && line != "."; line = reader.ReadLine()) mail.AppendLine(line);
                                lock (Mails) Mails.Add(mail.ToString());
                                writer.WriteLine("250 OK");
                            }
                            writer.WriteLine("221 bye");
                        }
                    }
                }
                catch (Exception)
                {
                    // stopped
                }
            }

            public void Dispose()
            {
                m_listener.Stop();
            }
        }

        private static string Setting(string name)
        {
            return (string)TestDatabase.Scalar("SELECT SettingValue FROM tblSystemSetting WHERE SettingName = @p0", name);
        }

        /// <summary>The page's form posted with Update and the SMTP settings given; the administrator's extension, which the
        /// page demands, is filled in when the administrator has none (the tests' administrators are made without).</summary>
        private static void Update(Browser admin, string port)
        {
            string extension = admin.Fields()[Form + "Extension"];
            admin.Post(Form + "txtSMTPHostName", "127.0.0.1", Form + "txtSMTPPort", port, Form + "txtBoxOriginatorName", "SBCC Test",
                Form + "txtBoxOriginatorEmail", "sbcc@example.test", Form + "Extension", extension == "" ? "100" : extension,
                Form + "ButtonUpdatePreferences", "Update");
        }

        /// <summary>The page's answer to a request for the address: its success text (null on the error page).</summary>
        private static string ForgotPassword(string email)
        {
            Browser browser = new Browser();
            browser.Get("/Anonymous/ForgotPassword.aspx");
            browser.Post(PageText.Input(browser, "$UserName"), email, PageText.Input(browser, "$ButtonOK"), "OK");
            return browser.Url.EndsWith("/Anonymous/ForgotPassword.aspx") ? PageText.Shown(browser.Html, "LabelSuccess") : null;
        }

        [Fact]
        public void SmtpSettingsAreStoredAndForgotPasswordMailsANewPasswordThatLogsOn()
        {
            string[] names = { "SMTPHost", "SMTPPort", "SMTPOriginatorName", "SMTPOriginatorEmail" };
            Dictionary<string, string> saved = new Dictionary<string, string>();
            foreach (string name in names) saved[name] = Setting(name);
            try
            {
                using (MailCatcher catcher = new MailCatcher())
                {
                    Browser admin = PageTests.LogOnAdministrator();
                    admin.Get("/Supervisor/System/SystemSummary.aspx");
                    Update(admin, "25x");
                    Assert.Equal(PageText.Resource("VALIDATION_MESSAGE_32"), PageText.Shown(admin.Html, "RangeValidatorSMTPPort"));
                    Assert.Equal(saved["SMTPHost"], Setting("SMTPHost"));

                    Update(admin, SmtpPort.ToString());
                    Assert.StartsWith(PageText.Resource("INF0_MESSAGE_32"), PageText.Shown(admin.Html, "LabelSuccess"));
                    Assert.Equal("127.0.0.1 " + SmtpPort + " SBCC Test sbcc@example.test", string.Join(" ", Array.ConvertAll(names, Setting)));

                    int supervisorId;
                    string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
                    string stored = (string)TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", supervisorId);
                    // the page answers an unknown address as any other (the mail goes out) and resets no password
                    Assert.Equal(PageText.Resource("INFO_MESSAGE_25"), ForgotPassword("unknown-" + supervisor + "@example.test"));
                    Assert.Equal(stored, TestDatabase.Scalar("SELECT Password FROM tblUser WHERE UserId = @p0", supervisorId));

                    Assert.Equal(PageText.Resource("INFO_MESSAGE_25"), ForgotPassword(supervisor + "@example.test"));
                    List<string> mails = catcher.Mails.FindAll(m => m.Contains("RCPT TO:<" + supervisor + "@example.test>"));
                    Assert.Single(mails);
                    // the body: the resource's text with the new password in place of {0}
                    string[] body = PageText.Resource("FORGOT_EMAIL_BODY_HTML").Split(new[] { "{0}" }, StringSplitOptions.None);
                    string password = Regex.Match(mails[0], Regex.Escape(body[0]) + "(.+?)" + Regex.Escape(body[1]) + "\r?$", RegexOptions.Multiline).Groups[1].Value;
                    Assert.StartsWith(PageText.Resource("ERROR_MESSAGE_3"), WallboardUserDetailsTests.FailureText(supervisor, password));
                    Assert.Equal(PageText.Resource("CONTROLLER_ERROR_4"), WallboardUserDetailsTests.FailureText(supervisor, "pw"));
                }
            }
            finally
            {
                foreach (string name in names) TestDatabase.Scalar("UPDATE tblSystemSetting SET SettingValue = @p1 WHERE SettingName = @p0", name, saved[name]);
            }
        }
    }
}
