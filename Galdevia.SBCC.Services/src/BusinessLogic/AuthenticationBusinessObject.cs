using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.DataAccess;
using Microsoft.Web.Services3;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    /// <summary>
    /// Authenticates the users of the management service (the WSE username token), licenses their
    /// roles for a browser session, and ends those sessions.
    /// </summary>
    public class AuthenticationBusinessObject
    {
        private const int DEFAULT_USER_TIMEOUT_MINS = 20;

        /// <summary>
        /// Operations called before a licensed session exists; the SOAP extension lets them pass
        /// without finalising the authentication.
        /// </summary>
        private static readonly string[] m_serviceMethods =
            {
                "GetLoginRoles", "RecoverSession", "IsSuperAdminCreated", "CreateSuperAdmin",
                "IsWallboardUserCreated", "GetWallboardUserByUniqueID", "GetSchemaVersion", "GetDatabaseVersion",
                // the web client's anonymous agent: "calls that must work before login or without a user session"
                "ResetPassword", "GetSystemSetting", "GetSystemSettings"
            };

        /// <summary>
        /// The web client's other anonymous-agent calls (035 ManagementServiceManager, its status thread and
        /// WebController): they pass when sent without a user token; sent with one, they keep the checks of
        /// that user's session.
        /// </summary>
        private static readonly string[] m_anonymousAgentMethods =
            {
                "ForceLogout", "ListAllSwitches", "UpdateSwitchLocation", "GetMonitoringAlarms"
            };

        private readonly AuthenticationDataAccessObject m_authenticationDAO;
        private readonly SignOnDataAccessObject m_signOnDAO;
        private readonly int m_timeOutMins = DEFAULT_USER_TIMEOUT_MINS;

        public AuthenticationBusinessObject()
        {
            m_authenticationDAO = new AuthenticationDataAccessObject();
            m_signOnDAO = new SignOnDataAccessObject();
            if (ConfigurationManager.AppSettings[ManagementConfigurationDefinitions.UserTimeOutMinsSettingKey] != null)
            {
                m_timeOutMins = Convert.ToInt32(ConfigurationManager.AppSettings[ManagementConfigurationDefinitions.UserTimeOutMinsSettingKey]);
            }
        }

        /// <summary>
        /// True when the SOAP action names an operation that needs no licensed session.
        /// </summary>
        public static bool IsServiceMethod(string action)
        {
            if (String.IsNullOrEmpty(action))
            {
                return false;
            }
            string method = action.Trim('"').Substring(action.Trim('"').LastIndexOf('/') + 1);
            return Array.IndexOf(m_serviceMethods, method) >= 0
                || (Array.IndexOf(m_anonymousAgentMethods, method) >= 0 && RequestSoapContext.Current.IdentityToken == null);
        }

        /// <summary>
        /// Returns the stored password of the user, which the username token must carry; null for
        /// an unknown user, which refuses the token.
        /// </summary>
        public string Authenticate(string username, bool logUnknownUser)
        {
            string password = m_authenticationDAO.Authenticate(username);
            if (String.IsNullOrEmpty(password))
            {
                if (logUnknownUser)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unknown user", "Username", username);
                }
                return null;
            }
            return password;
        }

        /// <summary>
        /// Logs a user on for a browser session: each of the user's roles is licensed (and signed
        /// on) or denied.
        /// </summary>
        public UserBase GetLoginRoles(string username, string sessionId)
        {
            UserBase user = new UserBase();
            m_authenticationDAO.SetUserBase(ref user, username);
            user.UserRole = m_authenticationDAO.GetRoles(username);
            user.SessionId = sessionId;
            LicensingBusinessObject licensing = new LicensingBusinessObject();
            foreach (string roleName in UserRoleHelper.ToStringArray(user.UserRole))
            {
                UserRole role = ParseEnum.Parse<UserRole>(roleName);
                user.CurrentRole = role;
                if (licensing.GetLicense(user, m_timeOutMins))
                {
                    user.LicensedUserRole |= role;
                }
                else
                {
                    user.DeniedRole |= role;
                }
            }
            user.CurrentRole = user.LicensedUserRole;
            // The licence totals are the switch's; none is known here.
            user.DeniedRoleLicenses = string.Empty;
            user.SecurePassword = null;
            SimpleCacheManager<string, UserBase>.Instance.RemoveItem(sessionId);
            SimpleCacheManager<string, UserBase>.Instance.AddItem(sessionId, user);
            return user;
        }

        /// <summary>
        /// Returns the user of a session that still holds licences, or null.
        /// </summary>
        public UserBase RecoverSession(string sessionId)
        {
            List<SignOn> signOns = m_signOnDAO.GetPerSession(sessionId);
            if (0 == signOns.Count)
            {
                return null;
            }
            UserBase user = new UserBase();
            m_authenticationDAO.SetUserBase(ref user, signOns[0].Username);
            user.UserRole = m_authenticationDAO.GetRoles(user.Username);
            user.SessionId = sessionId;
            foreach (SignOn signOn in signOns)
            {
                user.LicensedUserRole |= signOn.CurrentRole;
            }
            user.CurrentRole = user.LicensedUserRole;
            user.SecurePassword = null;
            return user;
        }

        /// <summary>
        /// Completes the authentication of a call: returns the licensed roles of the user's session
        /// (empty when it holds none) and extends their time-out.
        /// </summary>
        public List<string> FinaliseAuthentication(string sessionId, string username, out int userId)
        {
            userId = m_authenticationDAO.GetUserId(username);
            UserRole licensed = UserRole.None;
            foreach (SignOn signOn in m_signOnDAO.GetLicensedPerUserSession(sessionId, userId))
            {
                licensed |= signOn.CurrentRole;
                m_signOnDAO.RollTimeOut(signOn, m_timeOutMins);
            }
            return UserRoleHelper.ToStringArray(licensed);
        }

        /// <summary>
        /// Ends a session: releases its licences and removes its sign-ons.
        /// </summary>
        public void Logout(string sessionId)
        {
            foreach (SignOn signOn in m_signOnDAO.GetPerSession(sessionId))
            {
                LicensingBusinessObject.ReleaseLicense(signOn, true);
                m_signOnDAO.DeleteTimeOut(signOn.Id);
            }
            SimpleCacheManager<string, UserBase>.Instance.RemoveItem(sessionId);
        }

        /// <summary>
        /// Logs out every session of a user that is being deleted.
        /// </summary>
        public static void DeleteUser(UserBase user)
        {
            SignOnDataAccessObject signOnDAO = new SignOnDataAccessObject();
            foreach (SignOn signOn in signOnDAO.GetAllLicensedUsers())
            {
                if (signOn.UserId == user.UserId)
                {
                    LicensingBusinessObject.ReleaseLicense(signOn, true);
                    signOnDAO.DeleteTimeOut(signOn.Id);
                    SimpleCacheManager<string, UserBase>.Instance.RemoveItem(signOn.SessionId);
                }
            }
        }

        public void ChangePassword(int userId, string newPassword)
        {
            m_authenticationDAO.ChangePassword(userId, SecurityCommon.CreateSecureString(newPassword));
        }

        /// <summary>
        /// Sets a new password by e-mail address or user name; returns the user name.
        /// </summary>
        public string ResetPassword(string emailAddressOrUsername, string newPassword, bool usernameReset)
        {
            return m_authenticationDAO.ResetPassword(emailAddressOrUsername, SecurityCommon.CreateSecureString(newPassword), usernameReset);
        }
    }
}
