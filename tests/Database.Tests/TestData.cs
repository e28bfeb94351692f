using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Npgsql;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.DataAccess;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Database.Tests
{
    /// <summary>
    /// Rows the tests create for themselves, under unique names: the database is shared with the other areas' tests.
    /// </summary>
    internal static class TestData
    {
        /// <summary>
        /// The data-access objects log to the event log under the product's sources; under Mono that is the file
        /// event log that scripts/eventlog.sh prepares, here in a folder of the test run.
        /// </summary>
        static TestData()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sbcc-database-tests-eventlog");
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "scripts", "eventlog.sh");
            using (Process process = Process.Start(new ProcessStartInfo("bash", "\"" + script + "\" \"" + dir + "\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + dir);
        }

        /// <summary>Runs the static set-up above; every test class calls it first.</summary>
        internal static void Prepare()
        {
        }

        internal static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Runs a statement with parameters @p0, @p1 ... on the database and returns the first column of its first
        /// row: for the rows that only the phone-system side writes (switches, hunt groups, agents, calls).
        /// </summary>
        internal static object Sql(string statement, params object[] values)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(
                ConfigurationManager.ConnectionStrings["CallData ConnectionString"].ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand(statement, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("p" + i, values[i]);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>Creates a supervisor through 026's data-access object and returns it with its new id.</summary>
        internal static Supervisor CreateSupervisor(string password)
        {
            Supervisor supervisor = new Supervisor();
            supervisor.Username = Unique("dbt-sup-");
            supervisor.SecurePassword = SecurityCommon.CreateSecureString(password);
            supervisor.UserRole = UserRole.Supervisor;
            supervisor.FullName = "Full " + supervisor.Username;
            supervisor.Email = supervisor.Username + "@example.test";
            supervisor.Extension = "4711";
            supervisor.SelfAdministrateViews = true;
            supervisor.Enabled = true;
            supervisor.Audio = true;
            supervisor.RecentReportsArchiveDays = 7;
            supervisor.ShowLoggedOffAgents = true;
            supervisor.UserId = new SupervisorDataAccessObject().CreateSupervisor(supervisor, int.MaxValue);
            return supervisor;
        }
    }

    /// <summary>
    /// Base of the test classes: prepares the environment and, when a test ends, destroys the users and other rows
    /// it made (the product refuses supervisors beyond its licensed number, and other areas' tests share the database).
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        private readonly List<int> m_users = new List<int>();
        private readonly List<KeyValuePair<string, object>> m_cleanUps = new List<KeyValuePair<string, object>>();

        protected DatabaseTest()
        {
            TestData.Prepare();
        }

        protected Supervisor CreateSupervisor(string password)
        {
            return Keep(TestData.CreateSupervisor(password));
        }

        protected Supervisor Keep(Supervisor supervisor)
        {
            Keep(supervisor.UserId);
            return supervisor;
        }

        protected int Keep(int userId)
        {
            m_users.Add(userId);
            return userId;
        }

        /// <summary>Runs the statement, with the given value as @p0, when the test ends.</summary>
        protected void Later(string statement, object value)
        {
            m_cleanUps.Add(new KeyValuePair<string, object>(statement, value));
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, object> cleanUp in m_cleanUps)
            {
                TestData.Sql(cleanUp.Key, cleanUp.Value);
            }
            foreach (int userId in m_users)
            {
                TestData.Sql("UPDATE tblUser SET DestroyDate = localtimestamp WHERE UserId = @p0 AND DestroyDate IS NULL", userId);
            }
        }
    }
}
