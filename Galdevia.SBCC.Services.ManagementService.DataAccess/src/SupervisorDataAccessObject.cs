/*
 * Reads and writes supervisor accounts by calling stored procedures through a
 * DatabaseAccessBlockManager that each instance builds once in its constructor. The listing and
 * single-record reads pass every result row through LoadSupervisor, which maps named columns onto
 * a Supervisor entity. Create and update turn entity properties into typed input parameters and
 * return the procedure's scalar result as an int, while delete returns nothing. The database
 * manager is the only state the methods share, and they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using CallDetailEntities = Galdevia.SBCC.Services.BusinessLogic.Entities;
using DataAccessUtility = Galdevia.SBCC.DataAccess.DatabaseAccessUtility;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    public sealed class SupervisorDataAccessObject
    {
        /// <summary>
        /// Shared by every method and assigned only in the constructor, so all calls on one
        /// instance go through the same manager.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;
        public SupervisorDataAccessObject()
        {
            // The connection name is passed as a literal string, so each new instance creates its
            // own manager for that same name.
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        public List<CallDetailEntities.Supervisor> ListAllSupervisors()
        {
            List<CallDetailEntities.Supervisor> supervisors = new List<CallDetailEntities.Supervisor>();
            // Null is passed as the parameter array because this procedure is called with no
            // parameters. The using block disposes the reader even if LoadSupervisor throws
            // partway through the rows.
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetAllSupervisors", null))
            {
                while (reader.Read())
                {
                    // Each row becomes a new Supervisor, so an empty result set yields an empty
                    // list rather than null.
                    supervisors.Add(LoadSupervisor(reader));
                }
            }

            return supervisors;
        }

        /// <summary>
        /// The null check runs before any database work, so a null supervisor never reaches the
        /// procedure. maxSupervisors is only forwarded to the procedure as maxNumberOf and is not
        /// checked here.
        /// </summary>
        public int CreateSupervisor(CallDetailEntities.Supervisor supervisor, int maxSupervisors)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor object cannot be null");
            }

            // The numbers 50, 60 and 32 are the declared sizes of the string parameters. Boolean
            // settings are sent as Byte and the archive-days value as Int16, which matches the
            // short that LoadSupervisor reads back. The password is turned into a string from
            // SecurePassword by SecurityCommon before it is sent.
            DatabaseSPParameter[] spParameters =
            {
                new DatabaseSPParameter("maxNumberOf", DbType.Int32, ParameterDirection.Input, maxSupervisors),
                new DatabaseSPParameter("username", DbType.String, ParameterDirection.Input, 50, supervisor.Username),
                new DatabaseSPParameter("password", DbType.String, ParameterDirection.Input, 50, SecurityCommon.RecoverSecureString(supervisor.SecurePassword)),
                new DatabaseSPParameter("roles", DbType.Int32, ParameterDirection.Input, supervisor.UserRole),
                new DatabaseSPParameter("fullName", DbType.String, ParameterDirection.Input, 60, supervisor.FullName),
                new DatabaseSPParameter("emailID", DbType.String, ParameterDirection.Input, 50, supervisor.Email),
                new DatabaseSPParameter("extension", DbType.String, ParameterDirection.Input, 32, supervisor.Extension),
                new DatabaseSPParameter("selfAdministrate", DbType.Byte, ParameterDirection.Input, supervisor.SelfAdministrateViews),
                new DatabaseSPParameter("enabled", DbType.Byte, ParameterDirection.Input, supervisor.Enabled),
                new DatabaseSPParameter("resetStatistics", DbType.Byte, ParameterDirection.Input, supervisor.ResetStatistics),
                new DatabaseSPParameter("audio", DbType.Byte, ParameterDirection.Input, supervisor.Audio),
                new DatabaseSPParameter("helpTooltips", DbType.Byte, ParameterDirection.Input, supervisor.HelpTooltips),
                new DatabaseSPParameter("highlightStatistics", DbType.Byte, ParameterDirection.Input, supervisor.HighlightStatistics),
                new DatabaseSPParameter("forceAgentState", DbType.Byte, ParameterDirection.Input, supervisor.ForceAgentState),
                new DatabaseSPParameter("recentReportsArchiveDays", DbType.Int16, ParameterDirection.Input, supervisor.RecentReportsArchiveDays),
                new DatabaseSPParameter("openReportsInNewWindow", DbType.Byte, ParameterDirection.Input, supervisor.OpenReportsInNewWindow),
                new DatabaseSPParameter("showLoggedOffAgents", DbType.Byte, ParameterDirection.Input, supervisor.ShowLoggedOffAgents)
            };

            // Convert.ToInt32 returns 0 when the scalar is null but throws InvalidCastException
            // when it is DBNull, so a procedure that selects no value behaves differently from one
            // that selects a database NULL.
            int userId =
                Convert.ToInt32(
                    this.database.ExecuteScalar(
                        "[spManagementServiceCreateSupervisor]", 
                        spParameters));

            return userId;
        }

        /// <summary>
        /// Unlike create, this sends no username, password or limit. The row is chosen by UserId,
        /// and only roles, contact details and the boolean and archive settings are passed.
        /// </summary>
        public int UpdateSupervisor(CallDetailEntities.Supervisor supervisor)
        {
            if (supervisor == null)
            {
                throw new ArgumentNullException("supervisor", "Supervisor object cannot be null");
            }

            DatabaseSPParameter[] spParameters =
                    {
                        new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, supervisor.UserId),
                        new DatabaseSPParameter("roles", DbType.Int32, ParameterDirection.Input, supervisor.UserRole),
                        new DatabaseSPParameter("fullName", DbType.String, ParameterDirection.Input, 60, supervisor.FullName),
                        new DatabaseSPParameter("emailID", DbType.String, ParameterDirection.Input, 50, supervisor.Email),
                        new DatabaseSPParameter("extension", DbType.String, ParameterDirection.Input, 32, supervisor.Extension),
                        new DatabaseSPParameter("selfAdministrate", DbType.Byte, ParameterDirection.Input, supervisor.SelfAdministrateViews),
                        new DatabaseSPParameter("enabled", DbType.Byte, ParameterDirection.Input, supervisor.Enabled),
                        new DatabaseSPParameter("resetStatistics", DbType.Byte, ParameterDirection.Input, supervisor.ResetStatistics),
                        new DatabaseSPParameter("audio", DbType.Byte, ParameterDirection.Input, supervisor.Audio),
                        new DatabaseSPParameter("helpTooltips", DbType.Byte, ParameterDirection.Input, supervisor.HelpTooltips),
                        new DatabaseSPParameter("highlightStatistics", DbType.Byte, ParameterDirection.Input, supervisor.HighlightStatistics),
                        new DatabaseSPParameter("ForceAgentState", DbType.Byte, ParameterDirection.Input, supervisor.ForceAgentState),
                        new DatabaseSPParameter("RecentReportsArchiveDays", DbType.Int16, ParameterDirection.Input, supervisor.RecentReportsArchiveDays),
                        new DatabaseSPParameter("openReportsInNewWindow", DbType.Byte, ParameterDirection.Input, supervisor.OpenReportsInNewWindow),
                        new DatabaseSPParameter("showLoggedOffAgents", DbType.Byte, ParameterDirection.Input, supervisor.ShowLoggedOffAgents)
                    };

            // The scalar result is converted the same way as in CreateSupervisor: null gives 0,
            // and DBNull throws.
            int userId =
                Convert.ToInt32(
                    this.database.ExecuteScalar(
                        "[spManagementServiceUpdateSupervisor]", 
                        spParameters));

            return userId;
        }

        /// <summary>
        /// The procedure's effect is not reported back, because ExecuteNonQuery's return value is
        /// discarded.
        /// </summary>
        public void DeleteSupervisor(int userId)
        {
            DatabaseSPParameter[] spParameters =
                    {
                        new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
                    };

            this.database.ExecuteNonQuery("spManagementServiceDestroySupervisor", spParameters);
        }

        public CallDetailEntities.Supervisor GetSupervisor(int userId)
        {
            // This default object is what callers get when the procedure returns no row, so an
            // unknown userId yields an empty Supervisor rather than null.
            CallDetailEntities.Supervisor supervisor = new CallDetailEntities.Supervisor();

            DatabaseSPParameter[] spParameters =
                {
                    new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
                };

            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetSupervisor", spParameters))
            {
                // Every returned row overwrites the previous one, so if the procedure returned
                // several rows, the last one would be the result.
                while (reader.Read())
                {
                    supervisor = LoadSupervisor(reader);
                }
            }

            return supervisor;
        }

        /// <summary>
        /// Reads only the reader's current row, so callers must call Read first and get true. Each
        /// column is looked up by name and passed to DataAccessUtility.GetValue along with the
        /// target type, then cast to that type. Renaming a column in a procedure's result set
        /// breaks both read paths.
        /// </summary>
        private static CallDetailEntities.Supervisor LoadSupervisor(IDataRecord reader)
        {
            CallDetailEntities.Supervisor supervisor = new CallDetailEntities.Supervisor();

            supervisor.UserId = (int)DataAccessUtility.GetValue(typeof(int), reader["UserId"]);
            supervisor.Username = (string)DataAccessUtility.GetValue(typeof(string), reader["Username"]);
            // The stored Roles value is read as an int, turned into its decimal text and parsed
            // into UserRole; for example, a stored 4 becomes "4" before ParseEnum.Parse sees it.
            supervisor.UserRole = 
                Core.ParseEnum.Parse<CallDetailEntities.UserRole>(
                    ((int)DataAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString());
            supervisor.FullName = 
                (string)DataAccessUtility.GetValue(typeof(string), reader["Fullname"]);
            supervisor.Email = 
                (string)DataAccessUtility.GetValue(typeof(string), reader["EmailId"]);
            supervisor.Extension = 
                (string)DataAccessUtility.GetValue(typeof(string), reader["Extension"]);
            // CreateDate and DestroyDate are cast straight to DateTime, so the non-nullable cast
            // relies on whatever GetValue returns for an empty column.
            supervisor.CreateDate = 
                (DateTime)DataAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
            supervisor.DestroyDate = 
                (DateTime)DataAccessUtility.GetValue(typeof(DateTime), reader["DestroyDate"]);
            supervisor.SelfAdministrateViews = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["SelfAdministrateViews"]);
            supervisor.Enabled = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["Enabled"]);
            supervisor.ResetStatistics = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["ResetStatistics"]);
            supervisor.Audio = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["Audio"]);
            supervisor.HelpTooltips = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["HelpTooltips"]);
            supervisor.HighlightStatistics = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["HighlightStatistics"]);
            supervisor.ForceAgentState = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["ForceAgentState"]);
            // Read as short, the same width that create and update send as Int16, so values
            // outside the range -32768 to 32767 cannot round-trip.
            supervisor.RecentReportsArchiveDays = 
                (short)DataAccessUtility.GetValue(typeof(short), reader["RecentReportsArchiveDays"]);
            supervisor.OpenReportsInNewWindow = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["OpenReportsInNewWindow"]);
            // This is the last column mapped. Any column in the result set that is not named here
            // is ignored.
            supervisor.ShowLoggedOffAgents = 
                (bool)DataAccessUtility.GetValue(typeof(bool), reader["ShowLoggedOffAgents"]);

            return supervisor;
        }
    }
}
