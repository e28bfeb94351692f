using System;
using System.Linq;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The management jobs of the pages, through ManagementServiceManager as they call it, against the
    /// running management service (and the real-time service that hands out the role licences).
    /// </summary>
    [Collection("services")]
    public class ManagementServiceManagerTests
    {
        private const int SupervisorRole = 2, SuperAdminRole = 4;

        /// <summary>A new user logged on through the manager in a new request; returns its id.</summary>
        private static int LogOn(int roles, out string username)
        {
            username = TestDatabase.Unique("wct-");
            int userId = TestDatabase.CreateUser(username, "hash-" + username, roles);
            RequestContext.Begin();
            ManagementServiceManager.GetLoginRoles(username, RequestContext.Secure("hash-" + username));
            return userId;
        }

        private static long SignOns(int userId)
        {
            return (long)TestDatabase.Scalar("SELECT count(*) FROM tblSignOn WHERE UserId = @p0", userId);
        }

        [Fact]
        public void LogOnTakesTheRoleLicencesAndLogOffGivesThemBack()
        {
            string username = TestDatabase.Unique("wct-");
            int userId = TestDatabase.CreateUser(username, "hash-" + username, SuperAdminRole);
            RequestContext.Begin();

            UserBase user = ManagementServiceManager.GetLoginRoles(username, RequestContext.Secure("hash-" + username));

            Assert.Equal(userId, user.UserId);
            Assert.Equal(UserRole.SuperAdmin, user.LicensedUserRole & UserRole.SuperAdmin);
            Assert.NotNull(SessionState.ManagementServiceAgent);
            Assert.Equal(1, SignOns(userId));

            ManagementServiceManager.Logout();
            Assert.Equal(0, SignOns(userId));
        }

        [Fact]
        public void LogOnWithAWrongPasswordIsAnAuthenticationFailureAndKeepsNoAgent()
        {
            string username = TestDatabase.Unique("wct-");
            TestDatabase.CreateUser(username, "hash-" + username, SuperAdminRole);
            RequestContext.Begin();

            ServiceException refused = Assert.Throws<ServiceException>(() => ManagementServiceManager.GetLoginRoles(username, RequestContext.Secure("wrong")));

            Assert.Equal(ServiceException.ServiceExceptionType.CallFailedAuthentication, refused.Type);
            Assert.Null(SessionState.ManagementServiceAgent);
        }

        [Fact]
        public void SupervisorIsCreatedListedAndUpdated()
        {
            string admin;
            LogOn(SuperAdminRole, out admin);
            Supervisor supervisor = new Supervisor { Username = TestDatabase.Unique("wct-sup-"), Password = "hash", FullName = "Web Supervisor", Enabled = true };
            supervisor.Email = supervisor.Username + "@example.test";

            SupervisorResponse created = ManagementServiceManager.CreateSupervisor(supervisor);
            Assert.Equal(CreateSupervisorResult.Success, created.CreateSupervisorResponse);

            Supervisor listed = ManagementServiceManager.ListAllSupervisors(false).Single(s => s.Username == supervisor.Username);
            Assert.Equal(created.SupervisorId, listed.UserId);

            listed.FullName = "Renamed Web Supervisor";
            Assert.Equal(CreateSupervisorResult.Success, ManagementServiceManager.UpdateSupervisor(listed).CreateSupervisorResponse);
            Assert.Equal("Renamed Web Supervisor", ManagementServiceManager.GetSupervisor(listed).SupervisorDetails.FullName);
        }

        [Fact]
        public void AgentsAndHuntGroupsAreListedAndAnAgentUpdated()
        {
            string username;
            LogOn(SupervisorRole, out username);
            string agentName = TestDatabase.Unique("wct-agent-");
            int agentId = TestDatabase.CreateUser(agentName, null, 1);

            Assert.NotEmpty(ManagementServiceManager.GetHuntGroups());
            CSR agent = ManagementServiceManager.ListAllCSRs().Single(a => a.UserId == agentId);

            agent.FullName = "Renamed Agent";
            ManagementServiceManager.UpdateCSR(agent);
            Assert.Equal("Renamed Agent", ManagementServiceManager.GetCSR(agentId).FullName);
        }
    }
}
