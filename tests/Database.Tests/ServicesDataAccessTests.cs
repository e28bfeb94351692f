/*
 * Exercises the services' data-access objects against a live database through DatabaseTest:
 * authentication lookups and password changes, sign-on time-outs, and report connections whose
 * server process can be killed. Each test makes its own supervisor with CreateSupervisor and uses
 * TestData.Unique for names, so no test relies on another's rows. The assertions check what each
 * method returns and how the calls chain: a changed or reset password is what the next
 * Authenticate returns, and a rolled time-out moves a sign-on from the licensed lists to the
 * timed-out ones.
 */
using System;
using System.Data.Common;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.DataAccess;
using Xunit;

namespace Database.Tests
{
    /// <summary>021's data-access objects against the database functions of database/services_dataaccess.</summary>
    public class ServicesDataAccessTests : DatabaseTest
    {
        [Fact]
        public void UserIsAuthenticatedAndChangesAndResetsItsPassword()
        {
            AuthenticationDataAccessObject dao = new AuthenticationDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-a");

            Assert.Equal("hash-a", dao.Authenticate(supervisor.Username));
            // The upper-case lookup returning the same hash shows that Authenticate matches
            // usernames without regard to case.
            Assert.Equal("hash-a", dao.Authenticate(supervisor.Username.ToUpperInvariant()));
            Assert.Equal(supervisor.UserId, dao.GetUserId(supervisor.Username));
            Assert.Equal(UserRole.Supervisor, dao.GetRoles(supervisor.Username));
            UserBase user = new UserBase();
            // SetUserBase fills the passed UserBase in place through ref, here with the
            // supervisor's id and email.
            dao.SetUserBase(ref user, supervisor.Username);
            Assert.Equal(supervisor.UserId, user.UserId);
            Assert.Equal(supervisor.Email, user.Email);

            dao.ChangePassword(supervisor.UserId, SecurityCommon.CreateSecureString("hash-b"));
            Assert.Equal("hash-b", dao.Authenticate(supervisor.Username));
            // ResetPassword finds the user by email and returns its username, which is checked
            // against the supervisor's.
            Assert.Equal(supervisor.Username, dao.ResetPassword(supervisor.Email, SecurityCommon.CreateSecureString("hash-c"), false));
            Assert.Equal("hash-c", dao.Authenticate(supervisor.Username));
            // An unknown username yields an empty string rather than null or an exception.
            Assert.Equal(string.Empty, dao.Authenticate(TestData.Unique("nobody-")));
        }

        [Fact]
        public void SignOnIsLicensedUntilItTimesOut()
        {
            SignOnDataAccessObject dao = new SignOnDataAccessObject();
            Supervisor supervisor = CreateSupervisor("hash-s");
            UserBase user = new UserBase();
            user.Username = supervisor.Username;
            user.SessionId = TestData.Unique("session");
            user.CurrentRole = UserRole.Supervisor;
            // CreateTimeOut opens a sign-on 20 minutes ahead; the InRange check below brackets it
            // between 19 and 21 minutes to allow for clock drift and run time.
            dao.CreateTimeOut(user, 20);

            SignOn signOn = Assert.Single(dao.GetLicensedPerUserSession(user.SessionId, supervisor.UserId));
            Assert.Equal(UserRole.Supervisor, signOn.CurrentRole);
            Assert.Equal(supervisor.Username, signOn.Username);
            Assert.InRange(signOn.TimeOut, DateTime.Now.AddMinutes(19), DateTime.Now.AddMinutes(21));
            Assert.Contains(dao.GetAllLicensedUsersByRole(UserRole.Supervisor), s => s.Id == signOn.Id);
            Assert.DoesNotContain(dao.GetAllTimeOutUsersByRole(UserRole.Supervisor), s => s.Id == signOn.Id);

            // Rolling by -1 puts the time-out in the past, so the session is no longer licensed
            // and the sign-on is listed as timed out, but only under its own role.
            dao.RollTimeOut(user, -1);
            Assert.Empty(dao.GetLicensedPerUserSession(user.SessionId, supervisor.UserId));
            Assert.Contains(dao.GetAllTimeOutUsersByRole(UserRole.Supervisor), s => s.Id == signOn.Id);
            Assert.DoesNotContain(dao.GetAllTimeOutUsersByRole(UserRole.CSR), s => s.Id == signOn.Id);

            // Deleting by the sign-on's id leaves nothing for the session.
            dao.DeleteTimeOut(signOn.Id);
            Assert.Empty(dao.GetPerSession(user.SessionId));
        }

        [Fact]
        public void ReportConnectionGetsAProcessThatCanBeKilled()
        {
            ReportDataConnectionDataAccessObject.ReportDataConnection connection = new ReportDataConnectionDataAccessObject.ReportDataConnection();
            connection.OpenConnection(1);
            Assert.True(connection.ProcessId > 50);

            // KillProcess ends the server process behind this connection, so any further command
            // on the same connection has to fail.
            ReportDataConnectionDataAccessObject.KillProcess(connection.ProcessId);
            using (DbCommand command = connection.Connection.CreateCommand())
            {
                command.CommandText = "SELECT 1";
                Assert.ThrowsAny<Exception>(() => command.ExecuteScalar());
            }
        }
    }
}
