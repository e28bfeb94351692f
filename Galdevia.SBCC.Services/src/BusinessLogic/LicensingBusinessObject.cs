/*
 * Decides whether a user may take a license for their current role, in a mode fixed once by the
 * static constructor from two app settings. In full developer mode every request is granted. In
 * limited developer mode an in-memory counter allows one holder per role. Otherwise the shared
 * realtime service agent consumes and releases licenses. A grant records a sign-on timeout. A
 * refusal triggers CheckForTimedOutUsers, which releases and deletes stale sign-ons for the role,
 * and then a retry. Close disposes the shared agent, so it belongs after the last licensing call.
 */
using System;
using System.Collections.Generic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Core;
using System.Diagnostics;
using System.Configuration;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    public class LicensingBusinessObject
    {
        /// <summary>
        /// Per-instance access to sign-on timeout records, used for grants and for timed-out
        /// cleanup.
        /// </summary>
        SignOnDataAccessObject m_signOnDAO;
        /// <summary>
        /// Shared by all instances and by the static methods. It is created in the static
        /// constructor and released by Close.
        /// </summary>
        static RealtimeCalculationServiceAgent m_realtimeServiceAgent;
        private const int DEVELOPER_MODE_LIMITED_LICENSES = 1;
        private static readonly bool m_developerMode;
        private static readonly bool m_limitedDeveloperMode;
        /// <summary>
        /// Remaining licenses per role, keyed by role name. It is filled only in limited developer
        /// mode, with every UserRole name except None.
        /// </summary>
        private static readonly Dictionary<string, int> m_developerModeLimitedLicenses = new Dictionary<string, int>();
        /// <summary>
        /// Who holds each role's license in limited mode, compared by username and session via
        /// DeveloperLicenseConsumed.Equals.
        /// </summary>
        private static readonly Dictionary<string, List<DeveloperLicenseConsumed>> m_developerModeLimitedLicensesConsumed = new Dictionary<string,List<DeveloperLicenseConsumed>>();

        /// <summary>
        /// Runs once before first use. If it throws, later uses of the type fail with
        /// TypeInitializationException.
        /// </summary>
        static LicensingBusinessObject()
        {
            try
            {
                if (ConfigurationManager.AppSettings["75DA4184-F2B2-4474-9382-6458F9A210D8"] != null && ConfigurationManager.AppSettings["75DA4184-F2B2-4474-9382-6458F9A210D8"].Equals("<developer-mode-key>"))
                {
                    m_developerMode = true;
                }
                // Full developer mode wins: the second setting is only checked when the first did
                // not match, so the two modes never both hold.
                if (!m_developerMode && ConfigurationManager.AppSettings["4200D075-96E1-4a13-9279-A1FCB44A5ACE"] != null && ConfigurationManager.AppSettings["4200D075-96E1-4a13-9279-A1FCB44A5ACE"].Equals("<developer-mode-key>"))
                {
                    m_limitedDeveloperMode = true;

                    // For example, every role name other than None gets a counter of 1 and an
                    // empty holder list.
                    foreach (string role in UserRole.GetNames(typeof(UserRole)))
                    {
                        if (!role.Equals(UserRole.None.ToString()))
                        {
                            m_developerModeLimitedLicenses.Add(role, DEVELOPER_MODE_LIMITED_LICENSES);
                            m_developerModeLimitedLicensesConsumed.Add(role,new List<DeveloperLicenseConsumed>());
                        }
                    }
                }
                // Created in every mode, although the developer modes never ask it for licenses.
                m_realtimeServiceAgent = new RealtimeCalculationServiceAgent(true);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public LicensingBusinessObject()
        {
            try
            {
                m_signOnDAO = new SignOnDataAccessObject();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static void Close()
        {
            if (m_realtimeServiceAgent != null)
            {
                m_realtimeServiceAgent.Dispose();
                m_realtimeServiceAgent = null;
            }
        }

        /// <summary>
        /// Returns true when a license was granted. In that case a sign-on timeout of timeoutMins
        /// is stored for the user.
        /// </summary>
        public bool GetLicense(UserBase user, int timeoutMins)
        {
            try
            {
                if (user == null)
                {
                    throw new ArgumentNullException("user", "User object cannot be null");
                }

                bool bLicensed;

                Dictionary<string, object> logValues = new Dictionary<string, object>();
                logValues.Add("Role", user.CurrentRole);
                logValues.Add("SessionId", user.SessionId);
                logValues.Add("Username", user.Username);

                if (m_developerMode)
                {
                    bLicensed = true;
                }
                else if (m_limitedDeveloperMode)
                {
                    // Example: a counter of 1 grants and drops to 0, so a second request for the
                    // same role is refused.
                    if (m_developerModeLimitedLicenses[user.CurrentRole.ToString()]>0)
                    {
                        bLicensed = true;
                        m_developerModeLimitedLicenses[user.CurrentRole.ToString()]--;

                        DeveloperLicenseConsumed licenseHolder = new DeveloperLicenseConsumed(user.Username, user.SessionId);
                        // A repeated holder is not added twice, but the counter has still been
                        // decremented. With a debugger attached, execution pauses there.
                        if (!m_developerModeLimitedLicensesConsumed[user.CurrentRole.ToString()].Contains(licenseHolder))
                        {
                            m_developerModeLimitedLicensesConsumed[user.CurrentRole.ToString()].Add(licenseHolder);
                        }
                        else
                        {
                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                        }
                    }
                    else
                    {
                        bLicensed = false;
                    }
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Attempting to consume license", logValues);

                    // The role enum is passed to the agent as its integer value.
                    bLicensed = m_realtimeServiceAgent.ConsumeLicence((int)user.CurrentRole, user.SessionId, user.Username);
                }

                if (bLicensed)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Consumed license", logValues);

                    // If we have bagged a license then add an entry to SignOn;
                    m_signOnDAO.CreateTimeOut(user, timeoutMins);

                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Created sign on entry", logValues);
                }
                else
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Failed to consume license", logValues);

                    // Run through the users who dont have a valid token, timer
                    // check if there are any users for the role requested
                    // remove any licenses that belong to timed out users and try again.
                    bool bFoundTimedOut = CheckForTimedOutUsers(user.CurrentRole);

                    // The same dictionary is reused, so this log entry carries the earlier fields
                    // plus FoundTimedOut.
                    logValues.Add("FoundTimedOut", bFoundTimedOut);
                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Checking for timed out licenses", logValues);

                    if (bFoundTimedOut)
                    {
                        // Retries only after at least one stale license was released. Otherwise
                        // the refusal is returned.
                        return GetLicense(user, timeoutMins);
                    }
                }

                return bLicensed;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Static so CheckForTimedOutUsers can release on behalf of stored sign-ons. In both
        /// developer modes it returns true. In service mode it returns false if any role failed to
        /// release.
        /// </summary>
        public static bool ReleaseLicense(UserBase user, bool manualInit)
        {
            try
            {
                bool forcedRelease = true;
                if (m_limitedDeveloperMode)
                {
                    // The counter is raised only while below the limit, so it never exceeds 1,
                    // even when a role is released without having been granted.
                    if (m_developerModeLimitedLicenses[user.CurrentRole.ToString()] < DEVELOPER_MODE_LIMITED_LICENSES)
                    {
                        m_developerModeLimitedLicenses[user.CurrentRole.ToString()]++;

                        DeveloperLicenseConsumed licenseHolder = new DeveloperLicenseConsumed(user.Username, user.SessionId);
                        if (m_developerModeLimitedLicensesConsumed[user.CurrentRole.ToString()].Contains(licenseHolder))
                        {
                            m_developerModeLimitedLicensesConsumed[user.CurrentRole.ToString()].Remove(licenseHolder);
                        }
                        else
                        {
                            if (Debugger.IsAttached)
                            {
                                Debugger.Break();
                            }
                        }
                    }
                }
                else if (!m_developerMode)
                {
                    // The current role is split into its role strings and released one call at a
                    // time. With two roles, one failure makes the result false, but the other role
                    // is still released.
                    List<string> roleList = UserRoleHelper.ToStringArray(user.CurrentRole);

                    foreach (string roleString in roleList)
                    {
                        UserRole role = ParseEnum.Parse<UserRole>(roleString);

                        Dictionary<string, object> logValues = new Dictionary<string, object>();
                        logValues.Add("Role", role);
                        logValues.Add("SessionId", user.SessionId);
                        logValues.Add("Username", user.Username);

                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Attempting to release license", logValues);

                        // LBS: Only has the capability to release a single role per call
                        bool bReleased = m_realtimeServiceAgent.ReleaseLicence((int)role, user.SessionId, user.Username, manualInit);

                        if (bReleased)
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Released license", logValues);
                        }
                        else
                        {
                            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Failed to release license", logValues);
                            forcedRelease = false;
                        }
                    }

                }

                return forcedRelease;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Limited developer mode reports 1, full developer mode reports 0, and service mode asks
        /// the agent.
        /// </summary>
        public static int GetLicenseTotal(UserRole role)
        {
            int licenceTotal = 0;

            if (m_limitedDeveloperMode)
            {
                licenceTotal = DEVELOPER_MODE_LIMITED_LICENSES;
            }
            else if (!m_developerMode)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Checking for total license count", "Role", role);

                // LBS:  Only allows us to get the licence total for one role.
                licenceTotal = m_realtimeServiceAgent.LicenceTotal((int)role);

                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Retrieved total license count", "Role", role, "Total", licenceTotal);
            }

            return licenceTotal;
        }

        public bool ValidateRole(UserRole role)
        {
            return true;
        }

        /// <summary>
        /// Returns true if at least one timed-out sign-on for the role was released. Only those
        /// released have their sign-on row deleted and their cached user, keyed by session id,
        /// removed. The others stay for a later attempt.
        /// </summary>
        private bool CheckForTimedOutUsers(UserRole role)
        {
            bool bFound = false;
            List<SignOn> timedOutList = m_signOnDAO.GetAllTimeOutUsersByRole(role);

            LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Checking for timed out licenses", "Count", timedOutList.Count);

            foreach (SignOn signon in timedOutList)
            {
                bool bReset = ReleaseLicense(signon, false);

                if (bReset)
                {
                    m_signOnDAO.DeleteTimeOut(signon.Id);

                    SimpleCacheManager<string, UserBase>.Instance.RemoveItem(signon.SessionId);

                    Dictionary<string, object> logValues = new Dictionary<string, object>();
                    logValues.Add("Role", role);
                    logValues.Add("SessionId", signon.SessionId);
                    logValues.Add("Username", signon.Username);

                    LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "Recovered timed out license", logValues);

                    bFound = true;
                }
            }

            return bFound;
        }

        internal class DeveloperLicenseConsumed
        {
            internal string SessionId;
            internal string Username;

            internal DeveloperLicenseConsumed(string username, string sessionId)
            {
                this.Username = username;
                this.SessionId = sessionId;
            }

            /// <summary>
            /// Null or any other type compares unequal, and execution pauses when a debugger is
            /// attached.
            /// </summary>
            public override bool Equals(object obj)
            {
                DeveloperLicenseConsumed test = obj as DeveloperLicenseConsumed;
                if (test != null)
                {
                    return (Username == test.Username && SessionId == test.SessionId);
                }
                else
                {
                    if (Debugger.IsAttached)
                    {
                        Debugger.Break();
                    }
                    return false;
                }
            }


            /// <summary>
            /// Equal username and session pairs give equal sums, which keeps this consistent with
            /// Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return Username.GetHashCode() + SessionId.GetHashCode();
            }
        }
    }
}
