using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Npgsql;

// The classes start their own sites and programs: one at a time, as the other site tests run.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Broker.Tests
{
    /// <summary>
    /// What the tests of this area share: the work tree, the database, Mono's file event log, and the
    /// programs, each run from a copy of its exe beside a config written by the test (its own bin
    /// folder is on MONO_PATH).
    /// </summary>
    internal static class TestHost
    {
        internal const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc";

        private static readonly Lazy<string> m_root = new Lazy<string>(() =>
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Galdevia.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        });

        private static readonly Lazy<string> m_eventLog = new Lazy<string>(() =>
        {
            string dir = Path.Combine(Path.GetTempPath(), "broker-tests-eventlog-" + Process.GetCurrentProcess().Id);
            Run("bash", "scripts/eventlog.sh \"" + dir + "\"", null, 60000);
            return dir;
        });

        internal static string Root { get { return m_root.Value; } }

        internal static string EventLogDir { get { return m_eventLog.Value; } }

        internal static NpgsqlConnection OpenDatabase()
        {
            // Not enlisted: Mono's WCF client can leave an ambient transaction on a pool thread that a later
            // test runs on, and a row written inside it would stay invisible to the programs.
            NpgsqlConnection connection = new NpgsqlConnection(ConnectionString + ";Enlist=false");
            connection.Open();
            return connection;
        }

        internal static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = OpenDatabase())
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        internal static string ConfigXml(string appSettings)
        {
            return "<?xml version=\"1.0\"?><configuration><appSettings>" + appSettings + "</appSettings><connectionStrings>"
                + "<add name=\"CallData ConnectionString\" connectionString=\"" + ConnectionString + "\" /></connectionStrings></configuration>";
        }

        internal static string Setting(string key, string value)
        {
            return "<add key=\"" + key + "\" value=\"" + value + "\" />";
        }

        /// <summary>Copies the program's exe to a new folder and writes its config there.</summary>
        internal static ProcessStartInfo Program(string exeRelativePath, string configXml, string arguments)
        {
            string exe = Path.Combine(Root, exeRelativePath);
            string dir = Path.Combine(Path.GetTempPath(), "broker-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string copy = Path.Combine(dir, Path.GetFileName(exe));
            File.Copy(exe, copy);
            File.WriteAllText(copy + ".config", configXml);

            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + copy + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(exe);
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + EventLogDir;
            return info;
        }

        /// <summary>Runs a program to its end and returns its exit code; output goes to the test log.</summary>
        internal static int RunToEnd(ProcessStartInfo info, int timeoutMs)
        {
            using (Process process = Process.Start(info))
            {
                process.OutputDataReceived += delegate { };
                process.ErrorDataReceived += delegate { };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                if (!process.WaitForExit(timeoutMs))
                {
                    process.Kill();
                    throw new TimeoutException(info.FileName + " " + info.Arguments + " did not end within " + timeoutMs + " ms");
                }
                return process.ExitCode;
            }
        }

        internal static string Run(string file, string arguments, string environment, int timeoutMs)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
            if (environment != null) info.EnvironmentVariables[environment.Split('=')[0]] = environment.Substring(environment.IndexOf('=') + 1);
            using (Process process = Process.Start(info))
            {
                StringBuilder output = new StringBuilder();
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                if (!process.WaitForExit(timeoutMs)) { process.Kill(); throw new TimeoutException(file + " " + arguments); }
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(file + " " + arguments + " failed: " + output);
                return output.ToString();
            }
        }

        /// <summary>Event log entries written by one source (Mono's file event log: one file per entry).</summary>
        internal static string EventLogText(string sourceName)
        {
            string dir = Path.Combine(EventLogDir, "Application");
            StringBuilder text = new StringBuilder();
            foreach (string file in Directory.GetFiles(dir, "*.log"))
            {
                string entry = File.ReadAllText(file);
                if (entry.Contains("Source: " + sourceName + "\n")) text.AppendLine(entry);
            }
            return text.ToString();
        }

        internal static bool WaitFor(Func<bool> condition, int timeoutMs)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            while (DateTime.UtcNow < end)
            {
                if (condition()) return true;
                Thread.Sleep(200);
            }
            return condition();
        }
    }
}
