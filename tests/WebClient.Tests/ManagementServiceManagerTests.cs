using System;
using System.Linq;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The management jobs of the pages, through ManagementServiceManager in an ASP.NET request of the test
    /// application, against the running management service (whose role licences come from the running real-time
    /// service: the administrator is licensed by the service's own rule).
    /// </summary>
    [Collection("services")]
    public class ManagementServiceManagerTests
    {
        private const int AgentRole = 1, SupervisorRole = 2, SuperAdminRole = 4;

        /// <summary>A browser session logged on as a new administrator.</summary>
        internal static Browser LogOnAdministrator(out int userId)
        {
            string username = TestDatabase.Unique("wct-");
            userId = TestDatabase.CreateUser(username, "hash-" + username, SuperAdminRole);
            Browser browser = new Browser();
            Assert.StartsWith(userId + " SuperAdmin True", browser.Run("logon", "user", username, "hash", "hash-" + username));
            return browser;
        }

        private static long SignOns(int userId)
        {
            return (long)TestDatabase.Scalar("SELECT count(*) FROM tblSignOn WHERE UserId = @p0", userId);
        }

        [Fact]
        public void LogOnTakesTheRoleLicencesAndLogOffGivesThemBack()
        {
            int userId;
            Browser browser = LogOnAdministrator(out userId);
            Assert.Equal(1, SignOns(userId));

            Assert.Equal("logged off", browser.Run("logoff"));
            Assert.Equal(0, SignOns(userId));
        }

        [Fact]
        public void LogOnWithAWrongPasswordIsAnAuthenticationFailure()
        {
            string username = TestDatabase.Unique("wct-");
            TestDatabase.CreateUser(username, "hash-" + username, SuperAdminRole);

            string answer = new Browser().Run("logon", "user", username, "hash", "wrong");
            // the type's value has two names (NotAuthorized is the web client's): either may be printed
            Assert.StartsWith("ServiceException ", answer);
            Assert.Equal(Galdevia.SBCC.Diagnostics.ServiceException.ServiceExceptionType.CallFailedAuthentication,
                Enum.Parse(typeof(Galdevia.SBCC.Diagnostics.ServiceException.ServiceExceptionType), answer.Substring("ServiceException ".Length)));
        }

        [Fact]
        public void AskedBeforeLogOnTheServiceAnswersWithoutAUser()
        {
            // an administrator exists; the log-on page asks through the manager's anonymous agent (no user's token)
            string username = TestDatabase.Unique("wct-");
            TestDatabase.CreateUser(username, "hash-" + username, SuperAdminRole);

            Assert.Equal("True", new Browser().Run("superadmincreated"));
        }

        [Fact]
        public void SupervisorIsCreatedListedAndUpdated()
        {
            int adminId;
            Browser admin = LogOnAdministrator(out adminId);
            string name = TestDatabase.Unique("wct-sup-");

            string[] created = admin.Run("createsupervisor", "name", name).Split(' ');
            Assert.Equal("Success", created[0]);
            Assert.Contains(created[1] + " " + name + " Web Supervisor", admin.Run("supervisors").Split('\n'));

            Assert.Equal("Success Renamed Supervisor", admin.Run("renamesupervisor", "id", created[1], "fullname", "Renamed Supervisor"));
        }

        [Fact]
        public void AgentsAndHuntGroupsAreListedAndAnAgentUpdated()
        {
            int adminId;
            Browser admin = LogOnAdministrator(out adminId);
            string agentName = TestDatabase.Unique("wct-agent-");
            int agentId = TestDatabase.CreateUser(agentName, null, AgentRole);

            // a hunt group of the switch, as the DataAnalyser registers it
            string huntGroupName = TestDatabase.Unique("wct-hg-");
            int huntGroupId = (int)TestDatabase.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name, Extension) VALUES (0, @p0, '7001') RETURNING HGID", huntGroupName);
            try
            {
                Assert.Contains(huntGroupId + " " + huntGroupName, admin.Run("huntgroups").Split('\n'));
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblHuntGroup WHERE HGID = @p0", huntGroupId);
            }
            Assert.Contains(agentId + " " + agentName, admin.Run("agents").Split('\n'));
            Assert.EndsWith(" Renamed Agent", admin.Run("renameagent", "id", agentId.ToString(), "fullname", "Renamed Agent"));
        }

        [Fact]
        public void HistoricalReportsAreListed()
        {
            int adminId;
            Browser admin = LogOnAdministrator(out adminId);
            string username = (string)TestDatabase.Scalar("SELECT Username FROM tblUser WHERE UserId = @p0", adminId);

            string[] reports = admin.Run("reports", "user", username, "hash", "hash-" + username, "userid", adminId.ToString()).Split('\n');
            Assert.Contains(reports, r => r.EndsWith(" Call Details Report"));
        }

        [Fact]
        public void RealtimeViewIsRegisteredAndItsStatisticsRead()
        {
            int adminId;
            Browser admin = LogOnAdministrator(out adminId);

            // statistic 2 (calls answered) of the all-groups totals (hunt group 0) in view 1
            string[] results = admin.Run("realtimeview", "stat", "2", "huntgroup", "0", "view", "1", "userid", adminId.ToString()).Split('\n');

            Assert.Equal(new[] { "2 0 0" }, results);
        }
    }
}
