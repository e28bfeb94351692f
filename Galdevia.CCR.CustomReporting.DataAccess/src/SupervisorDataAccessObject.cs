/*
 * Reads supervisor accounts from the call database through two stored procedures.
 * ListAllSupervisors returns one Supervisor per row of spManagementServiceGetAllSupervisors, and
 * GetSupervisor looks up a single user id with spManagementServiceGetSupervisor. Both hand each
 * row to LoadSupervisor, which copies the columns into a new Supervisor. The Database handle is
 * built once in the constructor from the named connection string and shared by both queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// This class contains the methods used to read supervisors.
    /// </summary>
    public sealed class SupervisorDataAccessObject
    {
        /// <summary>
        /// Same connection entry name as the scheduler and setting readers, so all of them query
        /// one database.
        /// </summary>
        private const string MAIN_CONNECTION_STRING_NAME = "CallData ConnectionString";
        private readonly Database m_database;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Sets the <see cref="Database"/> object to the call database.
        /// </remarks>
        public SupervisorDataAccessObject()
        {
            // Resolved once per instance, so every query made through this object uses the same
            // configured Database.
            m_database = DatabaseFactory.CreateDatabase(MAIN_CONNECTION_STRING_NAME);
        }


        /// <summary>
        /// Get a list of all supervisors
        /// </summary>
        /// <returns>List of supervisors</returns>
        public List<Supervisor> ListAllSupervisors()
        {
            // An empty result set gives an empty list rather than null.
            List<Supervisor> supervisors = new List<Supervisor>();
            DbCommand dbCommand = m_database.GetStoredProcCommand("spManagementServiceGetAllSupervisors");

            // The using block disposes the reader even if LoadSupervisor throws partway through
            // the rows.
            using (IDataReader dataReader = m_database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // A fresh Supervisor is built for each row, so entries in the list share no
                    // object state.
                    supervisors.Add(LoadSupervisor(dataReader));
                }                
            }
            return supervisors;
        }

        /// <summary>
        /// Get information about specified supervisor
        /// </summary>
        /// <param name="userId">Supervisor Id</param>
        /// <returns>supervisor details</returns>
        public Supervisor GetSupervisor(int userId)
        {
            // This starts as a blank Supervisor, so when no row matches the method returns it
            // instead of null, unlike GetScheduleProperties; a null check will not detect an
            // unknown user id.
            Supervisor supervisor = new Supervisor();
            DbCommand dbCommand = m_database.GetStoredProcCommand("spManagementServiceGetSupervisor");

            // The parameter must be added before ExecuteReader runs the command, and its name must
            // match the procedure's parameter.
            m_database.AddInParameter(dbCommand, "userId", DbType.Int32, userId);

            using (IDataReader dataReader = m_database.ExecuteReader(dbCommand))
            {
                while (dataReader.Read())
                {
                    // Each row replaces supervisor, so if the procedure returns several rows the
                    // last one is returned.
                    supervisor = LoadSupervisor(dataReader);
                }
            }
            return supervisor;
        }

        /// <summary>
        /// Method used to map the database columns (via an <see cref="IDataRecord"/> instance) to the 
        /// data transfer object
        /// </summary>
        /// <param name="reader">Data record from reader</param>
        /// <returns>Populated transfer object</returns>
        private static Supervisor LoadSupervisor(IDataRecord reader)
        {
            Supervisor supervisor = new Supervisor();

            supervisor.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
            supervisor.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
            // Roles holds an int bit mask that is cast straight to the [Flags] UserRole, so
            // combined roles survive the cast; for example, 6 reads as Supervisor | SuperAdmin. A
            // value with bits outside 1, 2, 4 and 8 is kept as it is, without error.
            supervisor.UserRole = (UserRole)(int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"]);
            supervisor.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Fullname"]);
            supervisor.Email = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailId"]);
            supervisor.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
            supervisor.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
            supervisor.DestroyDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["DestroyDate"]);
            supervisor.SelfAdministrateViews = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["SelfAdministrateViews"]);
            supervisor.Enabled = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["Enabled"]);
            supervisor.ResetStatistics = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ResetStatistics"]);
            supervisor.Audio = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["Audio"]);
            supervisor.HelpTooltips = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HelpTooltips"]);
            supervisor.HighlightStatistics = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["HighlightStatistics"]);
            supervisor.ForceAgentState = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["ForceAgentState"]);
            // Unboxed as short to match the type passed to GetValue, then widened implicitly to
            // the int property; for example, 30 stays 30.
            supervisor.RecentReportsArchiveDays = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["RecentReportsArchiveDays"]);
            supervisor.OpenReportsInNewWindow = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["OpenReportsInNewWindow"]);
            supervisor.ShowLoggedOffAgents = (bool) DatabaseAccessUtility.GetValue(typeof(bool), reader["ShowLoggedOffAgents"]);

            return supervisor;
        }
    }
}
