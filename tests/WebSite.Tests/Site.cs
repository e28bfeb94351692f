using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WebSite.Tests
{
    /// <summary>
    /// The web client site (038) started as README says, once for all tests, with the services it uses on this area's
    /// ports: the real-time statistics service program (9920; it answers the role licences), the management site (9911,
    /// pointed at 9920), the historical reporting site (9912), the printer discovery site (9914) and the site itself (9900,
    /// pointed at these four) - each site served from a copy of its web folder whose web.config names the test's addresses.
    /// </summary>
    public sealed class Site : IDisposable
    {
        internal const int SitePort = 9900, ManagementPort = 9911, HistoricalPort = 9912, PrinterPort = 9914, RealtimePort = 9920;
        internal static readonly string Root = FindRoot();
        private readonly Process m_realtime;

        public Site()
        {
            string exe = Path.Combine(Root, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            string realtime = "http://127.0.0.1:" + RealtimePort + "/GaldeviaSbccRTSvc/";
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + realtime + "Service /management:" + realtime + "Management");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_realtime = Process.Start(start);
            m_realtime.OutputDataReceived += (sender, e) => { };
            m_realtime.BeginOutputReadLine();
            WaitFor(realtime + "Service?wsdl");

            StartSite("Galdevia.SBCC.Services.ManagementService/web", ManagementPort,
                config => config.Replace("http://localhost:8135/GaldeviaSbccRTSvc/", realtime));
            StartSite("Galdevia.SBCC.Services.HistoricalReportingService/web", HistoricalPort, config => config);
            StartSite("Galdevia.SBCC.PrinterDiscovery.BusinessLogic/web", PrinterPort, config => config);
            // the site sends every request to Anonymous/CreateAdmin.aspx while no administrator exists (the state after
            // installation); the tests' administrators come later, so one is made before the site starts
            int administratorId;
            TestDatabase.CreateUser("wst-", "pw", TestDatabase.SuperAdminRole, out administratorId);
            StartSite("Galdevia.SBCC.WebClient.FrontEnd/web", SitePort, config => config
                .Replace("http://127.0.0.1:8110/", "http://127.0.0.1:" + ManagementPort + "/")
                .Replace("http://127.0.0.1:8111/", "http://127.0.0.1:" + HistoricalPort + "/")
                .Replace("http://127.0.0.1:8140/", "http://127.0.0.1:" + PrinterPort + "/")
                .Replace("http://localhost:8135/GaldeviaSbccRTSvc/", realtime));
            // the first requests compile the site
            new Browser().OpenLogonPage();
        }

        public void Dispose()
        {
            foreach (int port in new[] { SitePort, PrinterPort, HistoricalPort, ManagementPort }) StopSite(port);
            try
            {
                if (!m_realtime.HasExited)
                {
                    m_realtime.Kill();
                    m_realtime.WaitForExit(5000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            TestDatabase.DestroyUsers();
        }

        private static void WaitFor(string url)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    using (new WebClient().OpenRead(url)) return;
                }
                catch (WebException)
                {
                    if (DateTime.Now > deadline) throw;
                    Thread.Sleep(500);
                }
            }
        }

        private static string Copy(int port)
        {
            return Path.Combine(Path.GetTempPath(), "website-tests-site-" + port);
        }

        /// <summary>Serves a copy of a site folder (with its web.config changed) through scripts/site.sh.</summary>
        private static void StartSite(string webFolder, int port, Func<string, string> changeConfig)
        {
            string dir = Copy(port);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            string source = Path.Combine(Root, webFolder);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(dir, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            string config = Path.Combine(dir, "web.config");
            File.WriteAllText(config, changeConfig(File.ReadAllText(config)));
            Run("scripts/site.sh '" + dir + "' " + port);
        }

        private static void StopSite(int port)
        {
            string pidFile = Path.Combine(Path.GetTempPath(), "sbcc-site-" + port, "fastcgi.pid"); // where scripts/site.sh keeps it
            int pid = File.Exists(pidFile) ? int.Parse(File.ReadAllText(pidFile).Trim()) : 0;
            Run("scripts/site.sh '" + Copy(port) + "' " + port + " stop");
            try
            {
                using (Process server = Process.GetProcessById(pid))
                {
                    if (!server.WaitForExit(5000)) server.Kill();
                }
            }
            catch (ArgumentException)
            {
            }
        }

        private static void Run(string script)
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", script)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(script + " failed: " + output);
            }
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Galdevia.sln")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    [Xunit.CollectionDefinition("site")]
    public class SiteCollection : Xunit.ICollectionFixture<Site>
    {
    }

    /// <summary>
    /// A browser on the site: cookies, the form fields of the last page (posted back with __VIEWSTATE and
    /// __EVENTVALIDATION), and a user agent the site supports (Internet Explorer 8; others go to the browser warning).
    /// </summary>
    internal sealed class Browser
    {
        private CookieContainer m_cookies = new CookieContainer();
        internal string Url { get; private set; } = string.Empty;
        internal string Html { get; private set; }
        internal string ContentType { get; private set; }
        /// <summary>The last post was sent twice (its first answer was lost): what it did, it did twice.</summary>
        internal bool Resent { get; private set; }

        internal string Get(string path)
        {
            return Send(path, null);
        }

        /// <summary>Posts the last page's form back with the given fields (names as rendered) changed.</summary>
        internal string Post(params string[] fields)
        {
            Dictionary<string, string> form = Fields();
            for (int i = 0; i + 1 < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            Match action = Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"");
            Uri target = new Uri(new Uri(Url), WebUtility.HtmlDecode(action.Groups[1].Value));
            // (UrlEncode: Uri.EscapeDataString refuses the large view states of some pages)
            return Send(target.PathAndQuery, string.Join("&", form.Select(f => WebUtility.UrlEncode(f.Key) + "=" + WebUtility.UrlEncode(f.Value))));
        }

        /// <summary>The text and hidden fields of the last page with their values.</summary>
        internal Dictionary<string, string> Fields()
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
            {
                string type = Attribute(input.Value, "type") ?? "text";
                string name = Attribute(input.Value, "name");
                if (name != null && (type == "hidden" || type == "text" || type == "password"))
                    form[name] = Attribute(input.Value, "value") ?? string.Empty;
            }
            return form;
        }

        /// <summary>Calls a page's page method as its script does (PageMethods: JSON posted to page/method); the last page stays.</summary>
        internal string CallPageMethod(string path, string json)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Site.SitePort + path);
            request.CookieContainer = m_cookies;
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            byte[] data = Encoding.UTF8.GetBytes(json);
            using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream())) return reader.ReadToEnd();
        }

        internal bool Authenticated
        {
            get { return m_cookies.GetCookies(new Uri("http://127.0.0.1:" + Site.SitePort + "/"))[".SBCCAUTH"] != null; }
        }

        /// <summary>Logs on through Login.aspx as the page's script does: the password's hex SHA-256 in PasswordHash.</summary>
        internal void LogOn(string username, string password)
        {
            string hash;
            using (var sha = System.Security.Cryptography.SHA256.Create())
                hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("x2")));
            // Mono now and then raises a stray ThreadAbortException in a thread-pool thread that runs the log-on's service
            // call (logged as "Thread was being aborted"), and the page ends on the error page: log on once more then.
            for (int attempt = 1; attempt <= 2; attempt++)
            {
                OpenLogonPage();
                Post("LoginViewControl$userLogonControl$UserName", username, "LoginViewControl$userLogonControl$PasswordHash", hash,
                    "LoginViewControl$userLogonControl$LoginButton", "Login");
                if (!Url.Contains("/ErrorReporting/DisplayError.aspx")) break;
            }
        }

        /// <summary>The browser closed and opened again: its session cookies go, the persistent ones stay.</summary>
        internal void Restart()
        {
            CookieContainer kept = new CookieContainer();
            foreach (Cookie cookie in m_cookies.GetCookies(new Uri("http://127.0.0.1:" + Site.SitePort + "/")))
            {
                if (cookie.Expires != DateTime.MinValue) kept.Add(cookie);
            }
            m_cookies = kept;
        }

        /// <summary>Opens Login.aspx; asked again while the site's start (Global.Application_BeginRequest, on its first request
        /// and after a restart of the application) ends on the error page, e.g. while a service it asks is not answering yet.</summary>
        internal void OpenLogonPage()
        {
            for (int i = 0; i < 5 && !Url.EndsWith("/Login.aspx"); i++) Get("/Login.aspx");
        }

        private static string Attribute(string tag, string name)
        {
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Sends the request again when the site answers 502 (Mono's FastCGI server now and then ends a request
        /// without its answer, "unexpected FastCGI record: 3" in nginx's log; the request itself was carried out).</summary>
        private string Send(string path, string body)
        {
            Resent = false;
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return SendOnce(path, body);
                }
                catch (WebException e)
                {
                    HttpWebResponse response = e.Response as HttpWebResponse;
                    if (attempt == 3 || response == null || response.StatusCode != HttpStatusCode.BadGateway) throw;
                    Resent = body != null;
                    Thread.Sleep(1000);
                }
            }
        }

        private string SendOnce(string path, string body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Site.SitePort + path);
            request.CookieContainer = m_cookies;
            request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; Trident/4.0)";
            request.Timeout = 120000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] data = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                Url = response.ResponseUri.ToString();
                ContentType = response.ContentType;
                Html = reader.ReadToEnd();
            }
            return Html;
        }
    }

    /// <summary>
    /// Users the tests make under unique names (the database is shared); they and their views are destroyed at the end. Passwords are
    /// stored as the management service compares them: Base64(SHA-256(UTF-8 password)).
    /// </summary>
    internal static class TestDatabase
    {
        internal const int AgentRole = 1, SupervisorRole = 2, SuperAdminRole = 4;
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";
        private static readonly List<string> m_users = new List<string>();

        /// <summary>A unique user name, destroyed at the end whoever creates the user.</summary>
        internal static string UniqueName(string prefix)
        {
            string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
            lock (m_users) m_users.Add(name);
            return name;
        }

        internal static string CreateUser(string prefix, string password, int roles, out int userId)
        {
            string name = UniqueName(prefix);
            string stored;
            using (var sha = System.Security.Cryptography.SHA256.Create())
                stored = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password)));
            userId = (int)Scalar("INSERT INTO tblUser (Username, Password, Roles, FullName, EmailID) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING UserId",
                name, stored, roles, "Full " + name, name + "@example.test");
            return name;
        }

        internal static void DestroyUsers()
        {
            lock (m_users)
            {
                Scalar("UPDATE tblSupervisorView SET DestroyDate = localtimestamp WHERE DestroyDate IS NULL AND SupervisorId IN (SELECT UserId FROM tblUser WHERE Username = ANY(@p0))", (object)m_users.ToArray());
                Scalar("UPDATE tblUser SET DestroyDate = localtimestamp WHERE Username = ANY(@p0) AND DestroyDate IS NULL", (object)m_users.ToArray());
                m_users.Clear();
            }
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    return command.ExecuteScalar();
                }
            }
        }
    }
}
