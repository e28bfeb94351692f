/*
 * Reads and writes sign-on timeout records through stored procedures on one database connection
 * manager. Each method builds an array of DatabaseSPParameter values and calls ExecuteReader or
 * ExecuteNonQuery on the shared manager. The read methods turn every result row into a SignOn and
 * return them in a list. CreateTimeOut and RollTimeOut also set the caller's UserBase.TimeOut in
 * memory once the write succeeds. Every method, the constructor included, logs any exception
 * through LoggingManager and then rethrows it, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.DataAccess
{
    /// <summary>
    /// Stateless apart from the database manager, so instances differ only in the connection they
    /// were built with; the methods can be called in any order.
    /// </summary>
    public sealed class SignOnDataAccessObject
    {
        /// <summary>
        /// Assigned once in the constructor and used by every method; it is never replaced
        /// afterwards.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;

        public SignOnDataAccessObject()
        {
            try
            {
                // The manager is created from the connection string name passed here; if creation
                // throws, the error is logged and no object is built.
                this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow so the full exception text, stack trace
                // included, is recorded even if a caller swallows it.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw rethrows the same exception with its original stack trace, unlike
                // throw ex, which would reset it.
                throw;
            }
        }

        /// <summary>
        /// Returns sign-on rows for one role from spManagementServiceGetSignOnTimeOut. It passes
        /// the role and the current local time, and maps five columns per row without Username or
        /// password.
        /// </summary>
        public List<SignOn> GetAllTimeOutUsersByRole(UserRole role)
        {
            try
            {
                List<SignOn> signOnList = new List<SignOn>();

                // The enum is cast to its int value for the roleId parameter; DateTime.Now is
                // local time, not UTC, so the procedure receives the server's local clock.
                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter("roleId", DbType.Int32, ParameterDirection.Input, (int)role), 
                        new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now)
                    };

                // The using block disposes the reader even when a column mapping throws partway
                // through the rows.
                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetSignOnTimeOut", databaseSpParameters))
                {
                    while (reader.Read())
                    {
                        SignOn signOn = new SignOn();

                        // Each column goes through DatabaseAccessUtility.GetValue with the wanted
                        // type, then an explicit cast; for value types this cast unboxes, so the
                        // returned object must match the requested type exactly.
                        signOn.Id = (long) DatabaseAccessUtility.GetValue(typeof (long), reader["id"]);
                        signOn.SessionId =
                            (string) DatabaseAccessUtility.GetValue(typeof (string), reader["UniqueIdentifier"]);
                        signOn.CurrentRole =
                            (UserRole) DatabaseAccessUtility.GetValue(typeof (Int32), reader["EffectiveRole"]);
                        signOn.TimeOut =
                            (DateTime) DatabaseAccessUtility.GetValue(typeof (DateTime), reader["TimeOut"]);
                        signOn.UserId = (Int32) DatabaseAccessUtility.GetValue(typeof (Int32), reader["UserId"]);
                        signOnList.Add(signOn);
                    }
                }

                // With no rows the result is an empty list, never null.
                return signOnList;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Same row mapping as GetAllTimeOutUsersByRole plus Username, filtered by session id and
        /// user id together, and also given the current time.
        /// </summary>
        public List<SignOn> GetLicensedPerUserSession(string sessionId, int userId)
        {
            try
            {
                List<SignOn> signOnList = new List<SignOn>();

                // The session id parameter is declared with size 32, and the user name in the
                // write methods with size 50; these sizes describe the parameter to the database
                // layer.
                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "sessionId",
                        DbType.String,
                        ParameterDirection.Input, 32, sessionId), new DatabaseSPParameter(
                        "userId",
                        DbType.Int32,
                        ParameterDirection.Input, userId), new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now)
                    };

                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetSignOnTimeOutPerUserSession", databaseSpParameters))
                {
                    while (reader.Read())
                    {
                        SignOn signOn = new SignOn();

                        signOn.Id = (long) DatabaseAccessUtility.GetValue(typeof (long), reader["id"]);
                        signOn.SessionId =
                            (string) DatabaseAccessUtility.GetValue(typeof (string), reader["UniqueIdentifier"]);
                        signOn.CurrentRole =
                            (UserRole) DatabaseAccessUtility.GetValue(typeof (Int32), reader["EffectiveRole"]);
                        signOn.TimeOut =
                            (DateTime) DatabaseAccessUtility.GetValue(typeof (DateTime), reader["TimeOut"]);
                        signOn.UserId = (Int32) DatabaseAccessUtility.GetValue(typeof (Int32), reader["UserId"]);
                        // Username is converted with ToString on the returned object rather than
                        // with a cast, unlike SessionId, which is cast to string.
                        signOn.Username =
                            DatabaseAccessUtility.GetValue(typeof (string), reader["Username"]).ToString();
                        signOnList.Add(signOn);
                    }
                }

                return signOnList;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Looks up rows for one session without sending the current time, and is the only read
        /// that also loads the password column.
        /// </summary>
        public List<SignOn> GetPerSession(string sessionId)
        {
            try
            {
                List<SignOn> signOnList = new List<SignOn>();

                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "sessionId",
                        DbType.String,
                        ParameterDirection.Input, 32, sessionId)
                    };

                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetSignOnTimeOutPerSession", databaseSpParameters))
                {
                    while (reader.Read())
                    {
                        SignOn signOn = new SignOn();

                        signOn.Id = (long) DatabaseAccessUtility.GetValue(typeof (long), reader["id"]);
                        signOn.SessionId =
                            (string) DatabaseAccessUtility.GetValue(typeof (string), reader["UniqueIdentifier"]);
                        signOn.CurrentRole =
                            (UserRole) DatabaseAccessUtility.GetValue(typeof (Int32), reader["EffectiveRole"]);
                        signOn.TimeOut =
                            (DateTime) DatabaseAccessUtility.GetValue(typeof (DateTime), reader["TimeOut"]);
                        signOn.UserId = (Int32) DatabaseAccessUtility.GetValue(typeof (Int32), reader["UserId"]);
                        signOn.Username =
                            DatabaseAccessUtility.GetValue(typeof (string), reader["Username"]).ToString();
                        // The password column is read as text and passed to
                        // SecurityCommon.CreateSecureString, so the SignOn holds it only in
                        // SecurePassword and not in a plain string property.
                        signOn.SecurePassword =
                            SecurityCommon.CreateSecureString(
                                DatabaseAccessUtility.GetValue(typeof (string), reader["Password"]).ToString());
                        signOnList.Add(signOn);
                    }
                }

                return signOnList;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Returns all rows from spManagementServiceGetAllSignOnTimeOut, passing only the current
        /// time; the mapping matches GetAllTimeOutUsersByRole.
        /// </summary>
        public List<SignOn> GetAllLicensedUsers()
        {
            try
            {
                List<SignOn> signOnList = new List<SignOn>();

                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "currentTime",
                        DbType.DateTime,
                        ParameterDirection.Input, DateTime.Now)
                    };

                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetAllSignOnTimeOut", databaseSpParameters))
                {
                    while (reader.Read())
                    {
                        SignOn signOn = new SignOn();

                        signOn.Id = (long) DatabaseAccessUtility.GetValue(typeof (long), reader["id"]);
                        signOn.SessionId =
                            (string) DatabaseAccessUtility.GetValue(typeof (string), reader["UniqueIdentifier"]);
                        signOn.CurrentRole =
                            (UserRole) DatabaseAccessUtility.GetValue(typeof (Int32), reader["EffectiveRole"]);
                        signOn.TimeOut =
                            (DateTime) DatabaseAccessUtility.GetValue(typeof (DateTime), reader["TimeOut"]);
                        signOn.UserId = (Int32) DatabaseAccessUtility.GetValue(typeof (Int32), reader["UserId"]);

                        signOnList.Add(signOn);
                    }
                }

                return signOnList;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Takes the same parameters and does the same mapping as GetAllTimeOutUsersByRole, and
        /// differs only in calling spManagementServiceGetAllSignOnTimeOutRole.
        /// </summary>
        public List<SignOn> GetAllLicensedUsersByRole(UserRole role)
        {
            try
            {
                List<SignOn> signOnList = new List<SignOn>();

                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "roleId",
                        DbType.Int32,
                        ParameterDirection.Input, (int)role), new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now)
                    };

                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetAllSignOnTimeOutRole", databaseSpParameters))
                {
                    while (reader.Read())
                    {
                        SignOn signOn = new SignOn();

                        signOn.Id = (long) DatabaseAccessUtility.GetValue(typeof (long), reader["id"]);
                        signOn.SessionId =
                            (string) DatabaseAccessUtility.GetValue(typeof (string), reader["UniqueIdentifier"]);
                        signOn.CurrentRole =
                            (UserRole) DatabaseAccessUtility.GetValue(typeof (Int32), reader["EffectiveRole"]);
                        signOn.TimeOut =
                            (DateTime) DatabaseAccessUtility.GetValue(typeof (DateTime), reader["TimeOut"]);
                        signOn.UserId = (Int32) DatabaseAccessUtility.GetValue(typeof (Int32), reader["UserId"]);

                        signOnList.Add(signOn);
                    }
                }

                return signOnList;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Writes a new sign-on record for the user and then records the expected expiry on the
        /// user object itself.
        /// </summary>
        public void CreateTimeOut(UserBase user, int timeOutMinutes)
        {
            try
            {
                // The null check is inside the try, so the ArgumentNullException is also logged
                // before it is rethrown.
                if (user == null)
                {
                    throw new ArgumentNullException("user", "User object cannot be null");
                }

                // Sends session id, role, timeout length in minutes, user name and the current
                // local time. timeOutMinutes is not range-checked here, so zero or negative values
                // reach the procedure unchanged.
                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "sessionId",
                        DbType.String,
                        ParameterDirection.Input, 32, user.SessionId),
                        new DatabaseSPParameter(
                        "roleId",
                        DbType.Int32,
                        ParameterDirection.Input, (int)user.CurrentRole),
                        new DatabaseSPParameter(
                        "timeOut",
                        DbType.Int32,
                        ParameterDirection.Input, timeOutMinutes), new DatabaseSPParameter(
                        "userName",
                        DbType.String,
                        ParameterDirection.Input, 50, user.Username), new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now)
                    };

                this.database.ExecuteNonQuery("spManagementServiceCreateSignOn", databaseSpParameters);

                // Runs only if ExecuteNonQuery did not throw. It reads the clock again, so the
                // stored expiry can be slightly later than currentTime plus the minutes; for
                // example, 20 minutes at 10:00:00 gives about 10:20:00, and zero minutes gives the
                // present moment.
                user.TimeOut = DateTime.Now.AddMinutes(timeOutMinutes);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Takes the same parameters and does the same in-memory update as CreateTimeOut, but calls
        /// spManagementServiceRollSignOn instead of the create procedure.
        /// </summary>
        public void RollTimeOut(UserBase user, int timeOutMinutes)
        {
            try
            {
                if (user == null)
                {
                    throw new ArgumentNullException("user", "User object cannot be null");
                }

                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "sessionId",
                        DbType.String,
                        ParameterDirection.Input, 32, user.SessionId),
                        new DatabaseSPParameter(
                        "roleId",
                        DbType.Int32,
                        ParameterDirection.Input,
                        (int) user.CurrentRole),
                        new DatabaseSPParameter(
                        "timeOut",
                        DbType.Int32,
                        ParameterDirection.Input, timeOutMinutes), new DatabaseSPParameter(
                        "userName",
                        DbType.String,
                        ParameterDirection.Input,
                        50, user.Username), new DatabaseSPParameter("currentTime", DbType.DateTime, ParameterDirection.Input, DateTime.Now)
                    };

                this.database.ExecuteNonQuery("spManagementServiceRollSignOn", databaseSpParameters);

                // The in-memory expiry is moved forward from the current time, not added to the
                // old TimeOut value; with 15 minutes at 09:50 it becomes about 10:05 whatever it
                // was before.
                user.TimeOut = DateTime.Now.AddMinutes(timeOutMinutes);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Deletes by the numeric record id, the same value the read methods put into SignOn.Id;
        /// there is no null check because a long cannot be null.
        /// </summary>
        public void DeleteTimeOut(long id)
        {
            try
            {
                DatabaseSPParameter[] databaseSpParameters =
                    {
                        new DatabaseSPParameter(
                        "id",
                        DbType.Int64,
                        ParameterDirection.Input, id)
                    };

                // No result or affected-row count is read, so deleting an id that does not exist
                // looks the same to the caller as a successful delete.
                this.database.ExecuteNonQuery("spManagementServiceDeleteSignOn", databaseSpParameters);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
