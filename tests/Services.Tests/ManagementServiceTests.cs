using System;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Services;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// Starts the management service site once for the tests of this class; its real-time service address
    /// (where role licences are asked for) points at a port where nothing listens.
    /// </summary>
    public sealed class ManagementSiteFixture : IDisposable
    {
        internal readonly ServiceSite Site = new ServiceSite("024_GaldeviaSBCCServicesManagementSe/web", 9510,
            config => config.Replace("http://localhost:8135/GaldeviaSbccRTSvc/Service", "http://127.0.0.1:9599/GaldeviaSbccRTSvc/Service"));

        public void Dispose()
        {
            Site.Dispose();
            TestDatabase.DestroyUsers();
        }
    }

    /// <summary>
    /// The management service's jobs over SOAP. Log-on stops at the licence check (no real-time service
    /// here); the other jobs begin behind it, from the sign-on rows a licensed log-on leaves.
    /// </summary>
    public class ManagementServiceTests : IClassFixture<ManagementSiteFixture>
    {
        private const int CSR = 1, Supervisor = 2, SuperAdmin = 4;
        private readonly ServiceSite m_site;

        public ManagementServiceTests(ManagementSiteFixture fixture)
        {
            m_site = fixture.Site;
        }

        private ManagementClient Client(string username, string password, string sessionId)
        {
            return new ManagementClient(m_site.Url("ManagementService.asmx"), username, password, sessionId);
        }

        /// <summary>A user with a licensed session for its roles; returns the client of that session.</summary>
        private ManagementClient SignedOn(int roles, out int userId)
        {
            string username = TestDatabase.Unique("svt-");
            string sessionId = TestDatabase.Unique("s");
            userId = TestDatabase.CreateUser(username, "pw-" + username, roles);
            TestDatabase.SignOn(userId, sessionId, roles);
            return Client(username, "pw-" + username, sessionId);
        }

        [Fact]
        public void LogOnChecksThePasswordAndAsksTheRealtimeServiceForTheRoleLicences()
        {
            string username = TestDatabase.Unique("svt-");
            TestDatabase.CreateUser(username, "secret", SuperAdmin);

            SoapHeaderException refused = Assert.Throws<SoapHeaderException>(() => Client(username, "wrong", "s1").GetLoginRoles());
            Assert.Contains("could not be authenticated", refused.Message);

            Assert.NotNull(Client(username, "secret", "s1").IsSuperAdminCreated());
            SoapException unlicensed = Assert.Throws<SoapException>(() => Client(username, "secret", "s1").GetLoginRoles());
            Assert.Contains("ConsumeLicence", unlicensed.Message);
        }

        [Fact]
        public void CallOfASessionWithoutLicencesIsRefused()
        {
            string username = TestDatabase.Unique("svt-");
            TestDatabase.CreateUser(username, "secret", SuperAdmin);
            SoapException refused = Assert.Throws<SoapException>(() => Client(username, "secret", "no-sign-on").GetHuntGroups());
            Assert.Contains("No Licenses Available For Your Roles", refused.Message);
        }

        [Fact]
        public void SupervisorIsCreatedReadUpdatedAndDeleted()
        {
            int adminId;
            ManagementClient admin = SignedOn(SuperAdmin, out adminId);
            Supervisor supervisor = new Supervisor { Username = TestDatabase.Unique("svt-sup-"), Password = "hash", FullName = "New Supervisor", Enabled = true };
            supervisor.Email = supervisor.Username + "@example.test";

            SupervisorResponse created = admin.CreateSupervisor(supervisor);
            Assert.Equal(CreateSupervisorResult.Success, created.CreateSupervisorResponse);
            Assert.Equal(CreateSupervisorResult.DuplicateLogin, admin.CreateSupervisor(supervisor).CreateSupervisorResponse);

            Supervisor read = admin.GetSupervisor(created.SupervisorId).SupervisorDetails;
            Assert.Equal("New Supervisor", read.FullName);
            Assert.Equal(UserRole.Supervisor, read.UserRole & UserRole.Supervisor);

            read.FullName = "Renamed Supervisor";
            Assert.Equal(CreateSupervisorResult.Success, admin.UpdateSupervisor(read).CreateSupervisorResponse);
            Assert.Equal("Renamed Supervisor", admin.GetSupervisor(created.SupervisorId).SupervisorDetails.FullName);

            Assert.NotNull(admin.DeleteSupervisor(read));
            Assert.NotEqual(DateTime.MinValue, admin.GetSupervisor(created.SupervisorId).SupervisorDetails.DestroyDate);
        }

        [Fact]
        public void SupervisorMayReadOnlyItselfAndMayNotCreateSupervisors()
        {
            int ownId, otherId;
            ManagementClient own = SignedOn(Supervisor, out ownId);
            SignedOn(Supervisor, out otherId);

            Assert.Equal(ownId, own.GetSupervisor(ownId).SupervisorDetails.UserId);
            SoapException other = Assert.Throws<SoapException>(() => own.GetSupervisor(otherId));
            Assert.Contains("the targeted Supervisor", other.Message);
            SoapException create = Assert.Throws<SoapException>(() => own.CreateSupervisor(new Supervisor { Username = TestDatabase.Unique("svt-") }));
            Assert.Contains("You must be the Administrator", create.Message);
        }

        [Fact]
        public void AgentIsListedReadAndUpdated()
        {
            int supervisorId;
            ManagementClient supervisor = SignedOn(Supervisor, out supervisorId);
            int agentId = TestDatabase.CreateUser(TestDatabase.Unique("svt-agent-"), null, CSR);

            Assert.Contains(supervisor.ListAllCSRs(), csr => csr.UserId == agentId);
            CSR agent = supervisor.GetCSR(agentId);
            agent.FullName = "Renamed Agent";
            agent.UserRole |= UserRole.Supervisor;
            Assert.Equal(CreateCSRResult.Success, supervisor.UpdateCSR(agent).CreateCSRResponse);

            CSR updated = supervisor.GetCSR(agentId);
            Assert.Equal("Renamed Agent", updated.FullName);
            Assert.Equal(UserRole.CSR, updated.UserRole);
        }

        [Fact]
        public void HuntGroupIsAssignedToASupervisorAndRemoved()
        {
            int adminId, supervisorId;
            ManagementClient admin = SignedOn(SuperAdmin, out adminId);
            SignedOn(Supervisor, out supervisorId);
            string name = TestDatabase.Unique("svt-hg-");
            int huntGroupId = (int)TestDatabase.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name, Extension) VALUES (1, @p0, '200') RETURNING HGID", name);

            Assert.Contains(admin.GetHuntGroups(), hg => hg.HuntGroupId == huntGroupId && hg.Name == name);
            admin.CreateHuntGroupSupervisor(supervisorId, huntGroupId);
            Assert.Contains(admin.GetHuntGroupsSupervisor(supervisorId), hg => hg.HuntGroupId == huntGroupId);
            admin.DeleteHuntGroupSupervisor(supervisorId, huntGroupId);
            Assert.DoesNotContain(admin.GetHuntGroupsSupervisor(supervisorId), hg => hg.HuntGroupId == huntGroupId);
        }

        [Fact]
        public void WallboardUserIsCreatedListedAndDeleted()
        {
            int adminId;
            ManagementClient admin = SignedOn(SuperAdmin, out adminId);
            WallboardUser user = new WallboardUser { Username = TestDatabase.Unique("svt-wb-"), Password = "hash" };

            WallboardUserResponse created = admin.CreateWallboardUser(user);
            Assert.Equal(CreateWallboardUserResult.Success, created.CreateWallboardUserResponse);
            Assert.Equal(CreateWallboardUserResult.UsernameInUse, admin.CreateWallboardUser(user).CreateWallboardUserResponse);
            Assert.Contains(admin.ListAllWallboardUsers(), u => u.UserId == created.WallboardUserId && u.Username == user.Username);

            user.UserId = created.WallboardUserId;
            admin.DeleteWallboardUser(user);
            Assert.DoesNotContain(admin.ListAllWallboardUsers(), u => u.UserId == created.WallboardUserId);
            Assert.Throws<SoapException>(() => admin.DeleteWallboardUser(user));
        }

        [Fact]
        public void WallboardMessageIsAddedReadUpdatedAndDeleted()
        {
            int adminId;
            ManagementClient admin = SignedOn(SuperAdmin, out adminId);
            WallboardMessage message = new WallboardMessage
            {
                WallboardDefinitionId = 1, WallboardTaskName = TestDatabase.Unique("svt-msg-"), WallboardMessageText = "Hello",
                StartTime = "08:00", EndTime = "17:00", ExpiryDate = DateTime.Today.AddDays(7), Frequency = 1, UserId = adminId,
                MessageColour = "Red"
            };

            int messageId = admin.WallboardMessageAdd(message);
            WallboardMessage read = admin.WallboardMessageGet(messageId);
            Assert.Equal("Hello", read.WallboardMessageText);
            Assert.Equal(message.WallboardTaskName, read.WallboardTaskName);

            read.WallboardMessageText = "Goodbye";
            admin.WallboardMessageUpdate(read);
            Assert.Equal("Goodbye", admin.WallboardMessageGet(messageId).WallboardMessageText);

            admin.WallboardMessageDelete(messageId);
            Assert.DoesNotContain(admin.WallboardMessageGetAll(), m => m.WallboardMessageId == messageId);
        }
    }
}
