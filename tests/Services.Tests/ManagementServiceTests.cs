/*
 * Exercises the management service over SOAP against a real real-time statistics process. The
 * class fixture starts that process once and configures the management site to call it. Tests that
 * need rights log on a freshly made administrator through GetLoginRoles and reuse that client,
 * which keeps sending the same session id in its header. Users come from TestDatabase and are
 * removed when the fixture is disposed. Rows a test writes directly with SQL are deleted or closed
 * in finally blocks. The tests cover logon and licensing, supervisors, agents, hunt group
 * assignment, supervisor views, wallboard users and wallboard messages.
 */
using System;
using System.Diagnostics;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Services;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Xunit;

namespace Services.Tests
{
    /// <summary>
    /// Starts, once for the tests of this class, the real-time statistics service (078, where the management
    /// service asks for role licences; no switch is registered with it) and the management service site
    /// pointed at it.
    /// </summary>
    public sealed class ManagementSiteFixture : IDisposable
    {
        /// <summary>
        /// Used for the process's /address and /management arguments and for the address patched
        /// into the site's configuration, in place of the port 8135 address used by default.
        /// </summary>
        private const string RealtimeAddress = "http://localhost:9530/GaldeviaSbccRTSvc/";
        /// <summary>
        /// Owned by the fixture: started in the constructor, killed and disposed in Dispose.
        /// </summary>
        private readonly Process m_realtime;
        internal readonly ServiceSite Site;

        public ManagementSiteFixture()
        {
            // Runs the executable under mono from the services root; output is redirected so the
            // ready prompt can be read below.
            m_realtime = Process.Start(new ProcessStartInfo("mono", "Galdevia.Sbcc.RealTimeStatsDataService/bin/Galdevia.Sbcc.RealTimeStatsDataService.exe /address:"
                + RealtimeAddress + "Service /management:" + RealtimeAddress + "Management")
            {
                WorkingDirectory = ServiceSite.Root, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            });
            // Blocks until the process prints its Press Enter prompt, which is taken as ready. If
            // the process exits first, ReadLine returns null and the Contains call throws, failing
            // the fixture.
            while (!m_realtime.StandardOutput.ReadLine().Contains("Press Enter"))
            {
            }
            // The lambda swaps the default real-time address for the one started above in the
            // configuration text ServiceSite passes it.
            Site = new ServiceSite("Galdevia.SBCC.Services.ManagementService/web", 9510,
                config => config.Replace("http://localhost:8135/GaldeviaSbccRTSvc/Service", RealtimeAddress + "Service"));
        }

        public void Dispose()
        {
            // The site is stopped before the process it calls is killed. Users created by every
            // test of the class are removed only here, at the end.
            Site.Dispose();
            m_realtime.Kill();
            m_realtime.Dispose();
            TestDatabase.DestroyUsers();
        }
    }

    /// <summary>
    /// The management service's jobs over SOAP. The administrator logs on for real (the real-time service grants
    /// the administrator licence without a switch); a supervisor's licence only a switch grants, so supervisors
    /// are shown refused.
    /// </summary>
    public class ManagementServiceTests : IClassFixture<ManagementSiteFixture>
    {
        /// <summary>
        /// Role values passed to TestDatabase.CreateUser; they are distinct bits, and a read-back
        /// role is later checked with a mask.
        /// </summary>
        private const int CSR = 1, Supervisor = 2, SuperAdmin = 4;
        private readonly ServiceSite m_site;

        /// <summary>
        /// xUnit makes one fixture for the class and hands it to each new test instance, so all
        /// tests share one site and one real-time process.
        /// </summary>
        public ManagementServiceTests(ManagementSiteFixture fixture)
        {
            m_site = fixture.Site;
        }

        private ManagementClient Client(string username, string password, string sessionId)
        {
            return new ManagementClient(m_site.Url("ManagementService.asmx"), username, password, sessionId);
        }

        /// <summary>An administrator logged on through GetLoginRoles; returns the client of that session.</summary>
        private ManagementClient LoggedOnAdministrator(out int userId)
        {
            // The password is built from the unique name, so each call makes a separate
            // administrator that no other test shares.
            string username = TestDatabase.Unique("svt-");
            userId = TestDatabase.CreateUser(username, "pw-" + username, SuperAdmin);
            // A unique session id per administrator keeps tests apart; the assertion fails early
            // if the real-time service did not grant the administrator licence.
            ManagementClient client = Client(username, "pw-" + username, TestDatabase.Unique("s"));
            Assert.Equal(UserRole.SuperAdmin, client.GetLoginRoles().LicensedUserRole);
            return client;
        }

        [Fact]
        public void LogOnChecksThePasswordAndLicensesTheRolesTheRealtimeServiceGrants()
        {
            string username = TestDatabase.Unique("svt-");
            TestDatabase.CreateUser(username, "secret", Supervisor);

            // Every client in this test uses session id s1; the wrong password is refused as a
            // header fault before any role is checked.
            SoapHeaderException refused = Assert.Throws<SoapHeaderException>(() => Client(username, "wrong", "s1").GetLoginRoles());
            Assert.Contains("could not be authenticated", refused.Message);

            // With the right password the logon succeeds, but the role comes back denied and
            // nothing licensed.
            UserBase user = Client(username, "secret", "s1").GetLoginRoles();
            Assert.Equal(username, user.Username);
            Assert.Equal(UserRole.Supervisor, user.DeniedRole);
            Assert.Equal(UserRole.None, user.LicensedUserRole);
            // Without a licensed role, data calls fail with the licence message in a
            // SoapException.
            SoapException unlicensed = Assert.Throws<SoapException>(() => Client(username, "secret", "s1").GetHuntGroups());
            Assert.Contains("No Licenses Available For Your Roles", unlicensed.Message);

            int adminId;
            // The same call succeeds for a licensed administrator.
            Assert.NotNull(LoggedOnAdministrator(out adminId).GetHuntGroups());
        }

        [Fact]
        public void SupervisorIsCreatedReadUpdatedAndDeleted()
        {
            int adminId;
            ManagementClient admin = LoggedOnAdministrator(out adminId);
            // Email is derived from the unique username, so it is unique too.
            Supervisor supervisor = new Supervisor { Username = TestDatabase.Unique("svt-sup-"), Password = "hash", FullName = "New Supervisor", Enabled = true };
            supervisor.Email = supervisor.Username + "@example.test";

            SupervisorResponse created = admin.CreateSupervisor(supervisor);
            Assert.Equal(CreateSupervisorResult.Success, created.CreateSupervisorResponse);
            // Sending the same supervisor again must report DuplicateLogin rather than create a
            // second one.
            Assert.Equal(CreateSupervisorResult.DuplicateLogin, admin.CreateSupervisor(supervisor).CreateSupervisorResponse);

            Supervisor read = admin.GetSupervisor(created.SupervisorId).SupervisorDetails;
            Assert.Equal("New Supervisor", read.FullName);
            // The role is masked because the stored value may carry other bits besides Supervisor.
            Assert.Equal(UserRole.Supervisor, read.UserRole & UserRole.Supervisor);

            read.FullName = "Renamed Supervisor";
            Assert.Equal(CreateSupervisorResult.Success, admin.UpdateSupervisor(read).CreateSupervisorResponse);
            Assert.Equal("Renamed Supervisor", admin.GetSupervisor(created.SupervisorId).SupervisorDetails.FullName);

            // Deletion is soft: the supervisor can still be read afterwards, and its DestroyDate
            // moves off DateTime.MinValue.
            Assert.NotNull(admin.DeleteSupervisor(read));
            Assert.NotEqual(DateTime.MinValue, admin.GetSupervisor(created.SupervisorId).SupervisorDetails.DestroyDate);
        }

        [Fact]
        public void AgentIsListedReadAndUpdated()
        {
            int adminId;
            // Despite its name, this is the administrator's client; the agent is made straight in
            // the database with a null password.
            ManagementClient supervisor = LoggedOnAdministrator(out adminId);
            int agentId = TestDatabase.CreateUser(TestDatabase.Unique("svt-agent-"), null, CSR);

            Assert.Contains(supervisor.ListAllCSRs(), csr => csr.UserId == agentId);
            CSR agent = supervisor.GetCSR(agentId);
            agent.FullName = "Renamed Agent";
            Assert.Equal(CreateCSRResult.Success, supervisor.UpdateCSR(agent).CreateCSRResponse);

            CSR updated = supervisor.GetCSR(agentId);
            Assert.Equal("Renamed Agent", updated.FullName);
            // Updating the name must leave the role as CSR.
            Assert.Equal(UserRole.CSR, updated.UserRole);
        }

        [Fact]
        public void HuntGroupIsAssignedToASupervisorAndRemoved()
        {
            int adminId, supervisorId;
            ManagementClient admin = LoggedOnAdministrator(out adminId);
            supervisorId = TestDatabase.CreateUser(TestDatabase.Unique("svt-"), null, Supervisor);
            string name = TestDatabase.Unique("svt-hg-");
            // The hunt group is inserted with SQL that returns the new HGID as the scalar; the
            // finally block deletes it by that id even if an assertion fails.
            int huntGroupId = (int)TestDatabase.Scalar("INSERT INTO tblHuntGroup (SwitchID, Name, Extension) VALUES (1, @p0, '200') RETURNING HGID", name);

            try
            {
                Assert.Contains(admin.GetHuntGroups(), hg => hg.HuntGroupId == huntGroupId && hg.Name == name);
                // Assign, check, remove, check again: the removal must show in the very next
                // listing.
                admin.CreateHuntGroupSupervisor(supervisorId, huntGroupId);
                Assert.Contains(admin.GetHuntGroupsSupervisor(supervisorId), hg => hg.HuntGroupId == huntGroupId);
                admin.DeleteHuntGroupSupervisor(supervisorId, huntGroupId);
                Assert.DoesNotContain(admin.GetHuntGroupsSupervisor(supervisorId), hg => hg.HuntGroupId == huntGroupId);
            }
            finally
            {
                TestDatabase.Scalar("DELETE FROM tblHuntGroup WHERE HGID = @p0", huntGroupId);
            }
        }

        [Fact]
        public void SupervisorViewSavedAsDefaultIsLoadedAsDefault()
        {
            int adminId;
            ManagementClient admin = LoggedOnAdministrator(out adminId);
            int supervisorId = TestDatabase.CreateUser(TestDatabase.Unique("svt-"), null, Supervisor);
            // A new supervisor has no views yet, so after this one is created Assert.Single
            // expects exactly one.
            SupervisorView view = new SupervisorView { SupervisorId = supervisorId, Name = TestDatabase.Unique("svt-view-"), IsDefault = true };

            try
            {
                int viewId = admin.CreateSupervisorView(view).ViewId;
                SupervisorView read = Assert.Single(admin.GetSupervisorViews(supervisorId));
                Assert.Equal(viewId, read.ViewId);
                Assert.True(read.IsDefault);
            }
            finally
            {
                // Closes every view of that supervisor by stamping DestroyDate; this runs even
                // when an assertion fails.
                TestDatabase.Scalar("UPDATE tblSupervisorView SET DestroyDate = localtimestamp WHERE SupervisorID = @p0", supervisorId);
            }
        }

        [Fact]
        public void WallboardUserIsCreatedListedAndDeleted()
        {
            int adminId;
            ManagementClient admin = LoggedOnAdministrator(out adminId);
            WallboardUser user = new WallboardUser { Username = TestDatabase.Unique("svt-wb-"), Password = "hash" };

            WallboardUserResponse created = admin.CreateWallboardUser(user);
            Assert.Equal(CreateWallboardUserResult.Success, created.CreateWallboardUserResponse);
            // A second create with the same username must come back as UsernameInUse.
            Assert.Equal(CreateWallboardUserResult.UsernameInUse, admin.CreateWallboardUser(user).CreateWallboardUserResponse);
            Assert.Contains(admin.ListAllWallboardUsers(), u => u.UserId == created.WallboardUserId && u.Username == user.Username);

            // Delete identifies the user by UserId, which the request object only learns from the
            // create response.
            user.UserId = created.WallboardUserId;
            admin.DeleteWallboardUser(user);
            Assert.DoesNotContain(admin.ListAllWallboardUsers(), u => u.UserId == created.WallboardUserId);
            // Deleting the same user a second time is expected to fault.
            Assert.Throws<SoapException>(() => admin.DeleteWallboardUser(user));
        }

        [Fact]
        public void WallboardMessageIsAddedReadUpdatedAndDeleted()
        {
            int adminId;
            ManagementClient admin = LoggedOnAdministrator(out adminId);
            // UserId is the administrator's own id from the logon helper, and the task name is
            // unique so the read-back can be matched.
            WallboardMessage message = new WallboardMessage
            {
                WallboardDefinitionId = 1, WallboardTaskName = TestDatabase.Unique("svt-msg-"), WallboardMessageText = "Hello",
                StartTime = "08:00", EndTime = "17:00", ExpiryDate = DateTime.Today.AddDays(7), Frequency = 1, UserId = adminId,
                MessageColour = "Red"
            };

            // Add returns the new message id, which every later call uses.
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
