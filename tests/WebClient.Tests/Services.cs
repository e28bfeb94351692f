/*
 * Starts the back-end services that the web client's managers call, once for all tests in the
 * "services" collection. The real-time statistics program comes first, and the constructor waits
 * until its WSDL answers before the management site is started. The management site's real-time
 * address is rewritten to point at it. The historical reporting site and the Jobs.ashx test
 * application come next. Each site is a fresh copy in the temp folder, served by scripts/site.sh
 * and later stopped by port. Dispose stops everything in reverse order and soft-deletes the users
 * the tests created. Browser runs application jobs in one cookie session, and TestDatabase makes
 * and removes uniquely named users in the shared database.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace WebClient.Tests
{
    /// <summary>
    /// The services the web client's managers call, started once for all tests on this area's ports: the
    /// real-time statistics service program (9820), the management service site (9811, its real-time
    /// address pointed at 9820: role licences come from there) and the historical reporting site (9812).
    /// </summary>
    public sealed class Services : IDisposable
    {
        internal const int RealtimePort = 9820, ManagementPort = 9811, HistoricalPort = 9812, ApplicationPort = 9830;
        /// <summary>
        /// Worked out once for the whole run. It is null when no folder above the test binaries
        /// holds Galdevia.sln, and every path built from it then fails.
        /// </summary>
        internal static readonly string Root = FindRoot();
        private readonly Process m_realtime;

        public Services()
        {
            string exe = Path.Combine(Root, "Galdevia.Sbcc.RealTimeStatsDataService", "bin", "Galdevia.Sbcc.RealTimeStatsDataService.exe");
            string address = "http://127.0.0.1:" + RealtimePort + "/GaldeviaSbccRTSvc/";
            // The service gets its service and management endpoints as two addresses under the
            // same base, which is the base WaitFor polls and the management site is pointed at.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" /address:" + address + "Service /management:" + address + "Management");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            // MONO_IOMAP=all makes Mono resolve file paths without regard to case or path
            // separators.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            m_realtime = Process.Start(start);
            // The empty handler with asynchronous reading keeps draining the service's output, so
            // a full pipe can't stall the service.
            m_realtime.OutputDataReceived += (sender, e) => { };
            m_realtime.BeginOutputReadLine();
            // The management site is only started once the real-time service answers, because the
            // management service takes its role licences from it.
            WaitFor(address + "Service?wsdl");

            // Replace leaves the config unchanged if the default real-time address isn't in it,
            // and the management site then points at port 8135.
            StartSite("Galdevia.SBCC.Services.ManagementService/web", ManagementPort,
                config => config.Replace("http://localhost:8135/GaldeviaSbccRTSvc/Service", address + "Service"));
            StartSite("Galdevia.SBCC.Services.HistoricalReportingService/web", HistoricalPort, config => config);
            // the test application: Jobs.ashx over the web client's libraries (this test's bin)
            string application = Path.Combine(Path.GetTempPath(), "webclient-tests-site-" + ApplicationPort);
            if (Directory.Exists(application)) Directory.Delete(application, true);
            Directory.CreateDirectory(Path.Combine(application, "bin"));
            // Only the top-level files of the site folder are copied, Jobs.ashx among them.
            string site = Path.Combine(Root, "tests", "WebClient.Tests", "site");
            foreach (string file in Directory.GetFiles(site)) File.Copy(file, Path.Combine(application, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                // The .dll.config files go along so the copied libraries keep their client
                // settings.
                if (file.EndsWith(".dll") || file.EndsWith(".dll.config")) File.Copy(file, Path.Combine(application, "bin", Path.GetFileName(file)));
            }
            // the libraries built against netstandard need its facade beside them for the page compiler
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "Facades", "netstandard.dll"), Path.Combine(application, "bin", "netstandard.dll"), true);
            Run("scripts/site.sh '" + application + "' " + ApplicationPort);
        }

        public void Dispose()
        {
            // Sites are stopped in the reverse order of starting, and the real-time service, which
            // the management site depends on, goes last.
            StopSite(ApplicationPort);
            StopSite(HistoricalPort);
            StopSite(ManagementPort);
            // HasExited and Kill throw InvalidOperationException when the process has already
            // ended, and that case is ignored.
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
            // Runs after the sites are down, so no test request can still be making users.
            TestDatabase.DestroyUsers();
        }

        /// <summary>
        /// Polls the URL every 500 ms until a request opens. Once 60 seconds have passed, the next
        /// WebException is rethrown to the caller.
        /// </summary>
        private static void WaitFor(string url)
        {
            DateTime deadline = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    using (new System.Net.WebClient().OpenRead(url))
                    {
                        return;
                    }
                }
                catch (WebException)
                {
                    if (DateTime.Now > deadline) throw;
                    Thread.Sleep(500);
                }
            }
        }

        /// <summary>Serves a copy of a site folder (with its web.config changed) through scripts/site.sh.</summary>
        internal static void StartSite(string webFolder, int port, Func<string, string> changeConfig)
        {
            // The folder name depends only on the port, so StopSite can find the copy again, and a
            // restart on the same port replaces the old copy.
            string dir = Path.Combine(Path.GetTempPath(), "webclient-tests-site-" + port);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            string source = Path.Combine(Root, webFolder);
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            // Only top-level files and the files directly in bin are copied; other subfolders of
            // the site are left out.
            foreach (string file in Directory.GetFiles(source)) File.Copy(file, Path.Combine(dir, Path.GetFileName(file)));
            foreach (string file in Directory.GetFiles(Path.Combine(source, "bin"))) File.Copy(file, Path.Combine(dir, "bin", Path.GetFileName(file)));
            string config = Path.Combine(dir, "web.config");
            // The source must have a web.config in its top level, or ReadAllText throws here.
            File.WriteAllText(config, changeConfig(File.ReadAllText(config)));
            Run("scripts/site.sh '" + dir + "' " + port);
        }

        internal static void StopSite(int port)
        {
            // The pid is read before the stop script runs, so the server can still be waited for
            // and killed afterwards. When there is no pid file, pid is 0.
            string pidFile = Path.Combine(Path.GetTempPath(), "sbcc-site-" + port, "fastcgi.pid"); // where scripts/site.sh keeps it
            int pid = File.Exists(pidFile) ? int.Parse(File.ReadAllText(pidFile).Trim()) : 0;
            Run("scripts/site.sh '" + Path.Combine(Path.GetTempPath(), "webclient-tests-site-" + port) + "' " + port + " stop");
            // A pid that no longer names a process makes GetProcessById throw ArgumentException,
            // which counts as already stopped. Otherwise the server gets 5 seconds to exit before
            // it is killed.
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

        /// <summary>
        /// The script string is passed to bash as its arguments and runs from Root, so script paths
        /// are relative to the solution folder.
        /// </summary>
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

        /// <summary>
        /// Climbs from the test's base directory until a folder holds Galdevia.sln, and returns
        /// null after passing the file system root.
        /// </summary>
        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !File.Exists(Path.Combine(dir, "Galdevia.sln")))
            {
                // The trailing separator must go first: Path.GetDirectoryName of "/a/b/" is
                // "/a/b", so without the trim the loop would never climb.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return dir;
        }
    }

    /// <summary>
    /// A browser session of the test application: each call runs one job of Jobs.ashx in the session.
    /// </summary>
    internal sealed class Browser
    {
        /// <summary>
        /// A single container per Browser carries the ASP.NET session cookie from one job to the
        /// next.
        /// </summary>
        private readonly CookieContainer m_cookies = new CookieContainer();

        internal string Run(string job, params string[] parameters)
        {
            string url = "http://127.0.0.1:" + Services.ApplicationPort + "/Jobs.ashx?job=" + job;
            // Parameters come in name/value pairs, and a trailing name without a value is ignored.
            // For example, ("cstaagent", "extension", "201", "on", "true") gives
            // ...?job=cstaagent&extension=201&on=true. Only the values are escaped.
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                url += "&" + parameters[i] + "=" + Uri.EscapeDataString(parameters[i + 1]);
            }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = m_cookies;
            // Two minutes, so that jobs reaching the services behind the application don't time
            // out.
            request.Timeout = 120000;
            try
            {
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                // With no response at all, such as a refused connection or a timeout, the original
                // exception goes up unchanged.
                if (e.Response == null) throw;
                using (StreamReader reader = new StreamReader(e.Response.GetResponseStream()))
                {
                    // the error page: its exception lines
                    string text = System.Text.RegularExpressions.Regex.Replace(reader.ReadToEnd(), "<[^>]*>", string.Empty);
                    // Splits on line feed and keeps at most 12 lines that mention an exception, an
                    // element or a Galdevia stack frame, so a failed job shows its cause in the
                    // test message.
                    throw new InvalidOperationException(string.Join("\n", text.Split(new[] { (char)10 }).Where(l => l.Contains("Exception") || l.Contains("element") || l.Contains(" at Galdevia")).Take(12)));
                }
            }
        }
    }

    /// <summary>
    /// Tests marked [Collection("services")] share the one Services instance, which xUnit builds
    /// before the first of them and disposes after the last.
    /// </summary>
    [Xunit.CollectionDefinition("services")]
    public class ServicesCollection : Xunit.ICollectionFixture<Services>
    {
    }

    /// <summary>
    /// Users the tests make under unique names (the database is shared); they are destroyed at the end.
    /// </summary>
    internal static class TestDatabase
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";
        /// <summary>
        /// Names given out by Unique since the last DestroyUsers. It is locked because tests of
        /// several classes may call Unique.
        /// </summary>
        private static readonly System.Collections.Generic.List<string> m_users = new System.Collections.Generic.List<string>();

        internal static string Unique(string prefix)
        {
            // The prefix is followed by the first 12 hex digits of a new GUID, so repeated runs
            // against the shared database don't collide on user names.
            string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
            lock (m_users) m_users.Add(name);
            return name;
        }

        /// <summary>
        /// Only users named through Unique are covered, and a user that already has a DestroyDate
        /// keeps it.
        /// </summary>
        internal static void DestroyUsers()
        {
            lock (m_users)
            {
                // The cast makes the string array the single value @p0, which ANY matches against.
                // Without it, the array would be taken as the params array itself, one value per
                // name.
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
                    // Values bind in order to @p0, @p1 and so on, and a null value is sent as a
                    // database NULL.
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    // Each call opens its own connection and returns the first column of the first
                    // row, or null when the statement returns no rows.
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>A user with the given role bits and password hash (the web client sends the hash); returns its id.</summary>
        internal static int CreateUser(string username, string passwordHash, int roles)
        {
            // FullName and EmailID are made from the username, and the new UserId returned by the
            // insert is cast to int.
            return (int)Scalar("INSERT INTO tblUser (Username, Password, Roles, FullName, EmailID) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING UserId",
                username, passwordHash, roles, "Full " + username, username + "@example.test");
        }
    }
}
