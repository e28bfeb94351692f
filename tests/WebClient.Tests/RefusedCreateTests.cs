using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// A create the management service refuses (its answer: the refusal's result code and a negative id) reaches the
    /// pages' managers as the ServiceException type 038's WebController reads for it, and stores no user.
    /// </summary>
    [Collection("services")]
    public class RefusedCreateTests
    {
        private const int SupervisorRole = 2, SuperAdminRole = 4, WallboardRole = 8;
        // the management service's number of supervisor and of wallboard user accounts (025, no setting in its web.config)
        private const int MaxAccounts = 30;

        private static long Rows(string username)
        {
            return (long)TestDatabase.Scalar("SELECT count(*) FROM tblUser WHERE Username = @p0", username);
        }

        /// <summary>Users of the role up to the service's number of accounts; returns their ids.</summary>
        private static int[] FillUp(int role)
        {
            return (int[])TestDatabase.Scalar("WITH n AS (INSERT INTO tblUser (Username, Roles) SELECT 'wct-full-' || md5(random()::text), @p0 "
                + "FROM generate_series(1, @p1 - (SELECT count(*)::integer FROM tblUser WHERE (Roles & @p0) <> 0 AND DestroyDate IS NULL)) RETURNING UserId) "
                + "SELECT coalesce(array_agg(UserId), '{}') FROM n", role, MaxAccounts);
        }

        private static void Delete(int[] userIds)
        {
            TestDatabase.Scalar("DELETE FROM tblUser WHERE UserId = ANY(@p0)", userIds);
        }

        [Fact]
        public void RefusedSupervisorIsANameOrEmailInUseOrTheSessionLimit()
        {
            int adminId;
            Browser admin = ManagementServiceManagerTests.LogOnAdministrator(out adminId);
            string name = TestDatabase.Unique("wct-sup-"), other = TestDatabase.Unique("wct-sup-");
            Assert.StartsWith("Success ", admin.Run("createsupervisor", "name", name));

            // DuplicateLogin, DuplicateEmail
            Assert.Equal("ServiceException UsernameOrEmailAlreadyExists", admin.Run("createsupervisor", "name", name, "email", other + "@example.test"));
            Assert.Equal("ServiceException UsernameOrEmailAlreadyExists", admin.Run("createsupervisor", "name", other, "email", name + "@example.test"));
            // KnownError: the data layer's answer when the number of supervisors is reached
            int[] full = FillUp(SupervisorRole);
            try
            {
                Assert.Equal("ServiceException SessionLimitReached", admin.Run("createsupervisor", "name", other));
            }
            finally
            {
                Delete(full);
            }
            Assert.Equal(1L, Rows(name));
            Assert.Equal(0L, Rows(other));
        }

        [Fact]
        public void RefusedWallboardUserIsUserMaxAccountsOverride()
        {
            int adminId;
            Browser admin = ManagementServiceManagerTests.LogOnAdministrator(out adminId);
            string name = TestDatabase.Unique("wct-wb-"), other = TestDatabase.Unique("wct-wb-");
            Assert.StartsWith("Success ", admin.Run("createwallboarduser", "name", name));

            // UsernameInUse; TooManySupervisors (the data layer's answer when the number of wallboard users is reached)
            Assert.Equal("ServiceException UserMaxAccountsOverride", admin.Run("createwallboarduser", "name", name));
            int[] full = FillUp(WallboardRole);
            try
            {
                Assert.Equal("ServiceException UserMaxAccountsOverride", admin.Run("createwallboarduser", "name", other));
            }
            finally
            {
                Delete(full);
            }
            Assert.Equal(1L, Rows(name));
            Assert.Equal(0L, Rows(other));
        }

        [Fact]
        public void RefusedAdministratorIsANameOrEmailInUseOrTheExistingAdministrator()
        {
            // the create page's call, before anyone is logged on
            Browser browser = new Browser();
            string user = TestDatabase.Unique("wct-"), name = TestDatabase.Unique("wct-admin-"), second = TestDatabase.Unique("wct-admin-");
            TestDatabase.CreateUser(user, "hash-" + user, SupervisorRole);
            // a new installation: the live administrators are put aside while the test runs
            int[] administrators = (int[])TestDatabase.Scalar("WITH a AS (UPDATE tblUser SET DestroyDate = localtimestamp "
                + "WHERE (Roles & @p0) <> 0 AND DestroyDate IS NULL RETURNING UserId) SELECT coalesce(array_agg(UserId), '{}') FROM a", SuperAdminRole);
            try
            {
                // DuplicateLogin, DuplicateEmail
                Assert.Equal("ServiceException UsernameOrEmailAlreadyExists", browser.Run("createsuperadmin", "name", user, "email", name + "@example.test"));
                Assert.Equal("ServiceException UsernameOrEmailAlreadyExists", browser.Run("createsuperadmin", "name", name, "email", user + "@example.test"));
                Assert.StartsWith("Success ", browser.Run("createsuperadmin", "name", name, "email", name + "@example.test"));
                // DuplicateAdmin
                Assert.Equal("ServiceException LastSuperAdminCreated", browser.Run("createsuperadmin", "name", second, "email", second + "@example.test"));
            }
            finally
            {
                TestDatabase.Scalar("UPDATE tblUser SET DestroyDate = localtimestamp WHERE Username = @p0 AND DestroyDate IS NULL", name);
                TestDatabase.Scalar("UPDATE tblUser SET DestroyDate = NULL WHERE UserId = ANY(@p0)", administrators);
            }
            Assert.Equal(1L, Rows(user));
            Assert.Equal(1L, Rows(name));
            Assert.Equal(0L, Rows(second));
        }
    }
}
