using System;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.DataAccess;

namespace Database.Tests
{
    /// <summary>
    /// Rows the tests create for themselves, under unique names: the database is shared with the other areas' tests.
    /// </summary>
    internal static class TestData
    {
        internal static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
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
}
