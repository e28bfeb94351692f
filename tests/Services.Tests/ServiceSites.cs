using System;
using System.Diagnostics;
using System.IO;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Services.Tests
{
    /// <summary>
    /// Starts a service site of the work tree (its web/ folder, through scripts/site.sh) on a port of this
    /// area's range (9500-9599), from a copy of the site (its whole web folder) whose web.config the test may change, and stops it.
    /// </summary>
    internal sealed class ServiceSite : IDisposable
    {
        internal static readonly string Root = FindRoot();
        private readonly string m_dir;
        private readonly int m_port;

        internal ServiceSite(string webFolder, int port, Func<string, string> changeConfig = null)
        {
            m_port = port;
            m_dir = Path.Combine(Path.GetTempPath(), "services-tests-site-" + port);
            if (Directory.Exists(m_dir))
            {
                Directory.Delete(m_dir, true);
            }
            string source = Path.Combine(Root, webFolder);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = m_dir + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            if (changeConfig != null)
            {
                string config = Path.Combine(m_dir, "web.config");
                File.WriteAllText(config, changeConfig(File.ReadAllText(config)));
            }
            Run("scripts/site.sh " + Quote(m_dir) + " " + port);
        }

        internal string Url(string path)
        {
            return "http://127.0.0.1:" + m_port + "/" + path;
        }

        /// <summary>
        /// Stops the site; the Mono FastCGI server it started is killed if it outlives the stop.
        /// </summary>
        public void Dispose()
        {
            string pidFile = "/tmp/sbcc-site-" + m_port + "/fastcgi.pid";
            int pid = File.Exists(pidFile) ? int.Parse(File.ReadAllText(pidFile).Trim()) : 0;
            Run("scripts/site.sh " + Quote(m_dir) + " " + m_port + " stop");
            try
            {
                using (Process server = Process.GetProcessById(pid))
                {
                    if (!server.WaitForExit(5000))
                    {
                        server.Kill();
                        server.WaitForExit(5000);
                    }
                }
            }
            catch (ArgumentException)
            {
                // already gone
            }
        }

        private static string Quote(string value)
        {
            return "'" + value + "'";
        }

        private void Run(string script)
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
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(script + " failed: " + output);
                }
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

    /// <summary>
    /// Rows the tests make for themselves, under unique names (the database is shared with the other areas).
    /// </summary>
    internal static class TestDatabase
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";

        private static readonly System.Collections.Generic.List<string> m_users = new System.Collections.Generic.List<string>();

        /// <summary>A unique name; users made under it are removed (destroyed) by DestroyUsers.</summary>
        internal static string Unique(string prefix)
        {
            string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
            lock (m_users)
            {
                m_users.Add(name);
            }
            return name;
        }

        /// <summary>
        /// Destroys the live users the tests made (user counts are limited per role).
        /// </summary>
        internal static void DestroyUsers()
        {
            lock (m_users)
            {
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
                    for (int i = 0; i < values.Length; i++)
                    {
                        command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    }
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// A user with the given role bits (UserRole) and password; returns its id.
        /// </summary>
        internal static int CreateUser(string username, string password, int roles)
        {
            return (int)Scalar("INSERT INTO tblUser (Username, Password, Roles, FullName, EmailID) VALUES (@p0, @p1, @p2, @p3, @p4) RETURNING UserId",
                username, password, roles, "Full " + username, username + "@example.test");
        }
    }
}
