/*
 * Reads and updates user credentials and account data through stored procedures on the database
 * named by the "CallData ConnectionString" setting. Each instance creates one
 * DatabaseAccessBlockManager that all its methods share. Each method builds a DatabaseSPParameter
 * array from its inputs, runs one procedure through ExecuteScalar, ExecuteReader or
 * ExecuteNonQuery, and converts the result. Passwords travel as SecureString and are turned into
 * plain strings, or back, through SecurityCommon only at the parameter or column. Every method,
 * the constructor included, logs any exception as an Error entry and rethrows it unchanged.
 */
namespace Galdevia.SBCC.Services.DataAccess
{
    using System;
    using System.Data;
    using System.Security;

    using Core;

    using BusinessLogic.Entities;

    using Galdevia.SBCC.DataAccess;

    using Diagnostics;
    using Security;

    /// <summary>
    /// The authentication data access object.
    /// </summary>
    public sealed class AuthenticationDataAccessObject
    {
        /// <summary>
        /// The database.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;      
  
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDataAccessObject"/> class.
        /// </summary>
        public AuthenticationDataAccessObject()
        {
            // If the manager cannot be built from the "CallData ConnectionString" setting, the
            // failure is logged and rethrown, so no instance ever exists without a database
            // manager.
            try
            {
                database = new DatabaseAccessBlockManager("CallData ConnectionString");
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // A bare throw keeps the original stack trace; every catch block in this class
                // uses the same log-then-rethrow pattern.
                throw;
            }
        }
   
        /// <summary>
        /// Gets the stored password of the specified user name.
        /// </summary>
        /// <param name="userName">User Name to authenticate.</param>
        /// <returns>The stored password of the user.</returns>
        public string Authenticate(string userName)
        {
            try
            {
                // The user name is sent as a 50-character String input parameter; GetRoles,
                // GetUserId, SetUserBase and the by-username reset send it the same way.
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "username", DbType.String, ParameterDirection.Input, 50, userName)
                                                       };
                // The scalar from spManagementServiceGetPassword goes through
                // DatabaseAccessUtility.GetValue with the string type before the cast, and the
                // stored value is returned as is; no comparison against a supplied password
                // happens in this method.
                return (string)DatabaseAccessUtility.GetValue(typeof(string), database.ExecuteScalar("spManagementServiceGetPassword", parameters));
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the roles for the specified user.
        /// </summary>
        /// <param name="userName">User name.</param>
        /// <returns>Roles for the user.</returns>
        public UserRole GetRoles(string userName)
        {
            try
            {
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "username", DbType.String, ParameterDirection.Input, 50, userName)
                                                       };
                // Unlike Authenticate, the scalar is cast straight to UserRole without GetValue,
                // so the procedure must return a value this cast accepts; otherwise the cast
                // exception is logged and rethrown like a database error.
                UserRole roles = (UserRole)this.database.ExecuteScalar("spManagementServiceGetUserRoles", parameters);
                return roles;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the time out expected.
        /// </summary>
        /// <param name="user">User for whom the session timeout has to be discovered.</param>
        /// <returns>Timeout datetime.</returns>
        public DateTime GetTimeOut(UserBase user)
        {
            try
            {
                // The null check sits inside the try, so the ArgumentNullException is also written
                // to the log before it reaches the caller.
                if (user == null)
                {
                    throw new ArgumentNullException("user", "User object cannot be null");
                }

                // The session id is limited to 32 characters and the current role is sent as its
                // integer value, so the lookup is keyed by user, session and role together.
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "username", DbType.String, ParameterDirection.Input, 50, user.Username),
                                                           new DatabaseSPParameter(
                                                               "sessionId", DbType.String, ParameterDirection.Input, 32, user.SessionId),
                                                           new DatabaseSPParameter("roleId", DbType.Int32, ParameterDirection.Input, (int)user.CurrentRole)
                                                       };
                // The scalar goes through GetValue with the DateTime type and is then unboxed, so
                // the procedure's result must come back as a DateTime; despite the variable name,
                // this value is what the method returns as the timeout.
                DateTime lastLoggedIn = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), database.ExecuteScalar("spManagementServiceGetTimeOut", parameters));
                return lastLoggedIn;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the user id.
        /// </summary>
        /// <param name="userName">User name .</param>
        /// <returns>Id of the user.</returns>
        public int GetUserId(string userName)
        {
            try
            {
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "username", DbType.String, ParameterDirection.Input, 50, userName)
                                                       };
                // The scalar is unboxed directly to int without GetValue, so
                // spManagementServiceGetUserId must return an Int32; any other result ends in an
                // exception that is logged and rethrown.
                return (int)database.ExecuteScalar("spManagementServiceGetUserId", parameters);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Sets the user base.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="userName">Name of the user.</param>
        public void SetUserBase(ref UserBase user, string userName)
        {
            try
            {
                // The user object is filled in place, so it must already exist; the ref modifier
                // is never used to replace it with a new object.
                if (user == null)
                {
                    throw new ArgumentNullException("user", "User object cannot be null");
                }

                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter(
                                                               "username", DbType.String, ParameterDirection.Input, 50, userName)
                                                       };
                using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetUserBase", parameters))
                {
                    // Every returned row overwrites the same fields, so with several rows the last
                    // one wins, and with no rows the user keeps the values it already had.
                    while (reader.Read())
                    {
                        user.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]); 
                        user.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Fullname"]); 
                        user.Email = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailId"]); 
                        // Column names must match exactly as written, including "EmailId" for
                        // Email and "UserID" for the id.
                        user.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserID"]);  
                        // The stored password is read as a string and wrapped with
                        // SecurityCommon.CreateSecureString; ToString is called on GetValue's
                        // result, so that result must not be null.
                        user.SecurePassword = SecurityCommon.CreateSecureString(DatabaseAccessUtility.GetValue(typeof(string), reader["Password"]).ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Changes the password for the user.
        /// </summary>
        /// <param name="userId">Id of the user.</param>
        /// <param name="password">Secure password string.</param>
        public void ChangePassword(int userId, SecureString password)
        {
            try
            {  
                // The new password is turned back into a plain string with
                // SecurityCommon.RecoverSecureString only to fill the 50-character parameter; the
                // user is addressed by numeric id, not by name.
                DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                       {
                                                           new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId),
                                                           new DatabaseSPParameter(
                                                               "password", DbType.String, ParameterDirection.Input, 50,
                                                                   SecurityCommon.RecoverSecureString(password))
                                                       };
                this.database.ExecuteNonQuery("spManagementServiceChangePassword", parameters);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Reset password for a user.
        /// </summary>
        /// <param name="emailAddressOrUsername">The email address or the user name of the user.</param>
        /// <param name="password">The password.</param>
        /// <param name="usernameReset">True for Username reset, False otherwise.</param>
        /// <returns>Returns Username associated with the email account.</returns>
        public string ResetPassword(string emailAddressOrUsername, SecureString password, bool usernameReset)
        {
            try
            {
                // The flag chooses both the procedure and how the first argument is read: true
                // treats it as a user name, false as an email address.
                if (usernameReset)
                {
                    DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                           {
                                                               new DatabaseSPParameter(
                                                                   "username", DbType.String, ParameterDirection.Input, 50,
                                                                       emailAddressOrUsername), 
                                                               new DatabaseSPParameter(
                                                                   "password", DbType.String, ParameterDirection.Input, 50,
                                                                       SecurityCommon.RecoverSecureString(password))
                                                           };
                    this.database.ExecuteNonQuery("spManagementServiceResetPasswordByUsername", parameters);
                    // The by-username procedure runs as a non-query, so the name returned is
                    // simply the input echoed back unchanged.
                    return emailAddressOrUsername;
                }
                else
                {
                    DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
                                                           {
                                                               new DatabaseSPParameter(
                                                                   "emailAddress", DbType.String, ParameterDirection.Input, 50,
                                                                       emailAddressOrUsername), 
                                                               new DatabaseSPParameter(
                                                                   "password", DbType.String, ParameterDirection.Input, 50,
                                                                       SecurityCommon.RecoverSecureString(password))
                                                           };
                    // Here the user name comes from the procedure itself and is cast directly to
                    // string; a null scalar yields null, while any non-string value makes the cast
                    // throw.
                    string userName =
                        (string)this.database.ExecuteScalar("spManagementServiceResetPassword", parameters);
                    return userName;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
