/*
 * A SOAP web service that applies the usernameTokenPolicy to its calls. A static constructor reads
 * the PriorityChangeEnabled and SessionRecoveryEnabled settings once for every instance, and may
 * raise the process priority. Each instance builds its own business objects. The Create methods
 * pass their arguments to the matching Update methods and return that response. GetLastException
 * reports a stored exception, and the static Close method shuts down licensing.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ManagementService.BusinessLogic;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Galdevia.SBCC.Services.ManagementService.Implementation
{
    /// <summary>
    /// Management Service Class
    /// </summary>
    [WebService(
         Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10",
         Name = "ManagementService",
         Description = "Galdevia SBCC Management Service")]
    [WebServiceBinding(
         Name = "ManagementService",
         ConformsTo = WsiProfiles.BasicProfile1_1,
         EmitConformanceClaims = true)]
    [Microsoft.Web.Services3.Policy("usernameTokenPolicy")]
    public partial class ManagementService : WebService, IManagementServiceContract
    {
        /// <summary>
        /// Session recovery is on unless the SessionRecoveryEnabled setting says otherwise.
        /// </summary>
        private const bool m_defaultRecoveryEnabled = true;

        /// <summary>
        /// Denial texts that name the role a caller must hold to perform an operation.
        /// </summary>
        private const string superAdminRequired = "You must be the Administrator to perform this operation"; 

        private const string superAdminOrSupervisorRequired = "You must be the Administrator or a Supervisor to perform this operation";

        private const string superAdminOrTargetSupervisorRequired =
            "You must be the Administrator or the targeted Supervisor to perform this operation";

        private const string superAdminOrSupervisorOrTargetAgentRequired =
            "You must be the Administrator, a Supervisor or the targeted Agent to perform this operation";

        private const string wallboardRequired = "You must be the Wallboard User to perform this operation";


        private const string superAdminOrSupervisorOrWallboardRequired =
            "You must be the Administrator, a Supervisor or the Wallboard User to perform this operation";

        private const string supervisorRequired = "You must be a Supervisor to perform this operation";

        /// <summary>
        /// Priority change stays off unless the PriorityChangeEnabled setting turns it on.
        /// </summary>
        private const bool defaultPriorityChangeEnabled = false;

        /// <summary>
        /// The constructor creates these, so each service instance has its own set.
        /// </summary>
        private readonly SupervisorBusinessObject supervisorBO;
        private readonly SuperAdminBusinessObject superAdminBO;
        private readonly AuthenticationBusinessObject authenticationBO;
        private readonly SupervisorViewBusinessObject supervisorViewBO;
        private readonly WallboardBusinessObject wallboardBo;
        private readonly DashboardBusinessObject dashboardBo;

        /// <summary>
        /// Set only in the static constructor and shared by all instances.
        /// </summary>
        private static readonly bool priorityChangeEnabled;
        private static readonly bool m_recoveryEnabled;

        // last exception, kept for error reporting
        private static Exception m_lastException;

        /// <summary>
        /// Runs once per AppDomain before first use. The defaults are assigned first, so a missing
        /// key keeps its default.
        /// </summary>
        static ManagementService()
        {
            priorityChangeEnabled = defaultPriorityChangeEnabled;
            m_recoveryEnabled = m_defaultRecoveryEnabled;
            try
            {
                // Boolean.Parse accepts only "true" or "false", in any case. Text such as "1" or
                // "yes" throws FormatException, which is logged and rethrown. The type then fails
                // to initialize and stays unusable in this AppDomain.
                if (ConfigurationManager.AppSettings["PriorityChangeEnabled"] != null)
                {
                    priorityChangeEnabled = Boolean.Parse(ConfigurationManager.AppSettings["PriorityChangeEnabled"]);
                }

                if (ConfigurationManager.AppSettings["SessionRecoveryEnabled"] != null)
                {
                    m_recoveryEnabled = Boolean.Parse(ConfigurationManager.AppSettings["SessionRecoveryEnabled"]);
                }

                // Checked after both settings are read, so the priority changes only when the
                // setting enabled it.
                if (priorityChangeEnabled)
                {
                    ProcessPriorityHelper.SetPriority();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public ManagementService()
        {
            supervisorBO = new SupervisorBusinessObject();
            authenticationBO = new AuthenticationBusinessObject();
            supervisorViewBO = new SupervisorViewBusinessObject();
            superAdminBO = new SuperAdminBusinessObject();

            wallboardBo = new WallboardBusinessObject();

            dashboardBo = new DashboardBusinessObject();
        }

        /// <summary>
        /// Static, so it can be called without a service instance. Licensing failures are logged as
        /// warnings and then still rethrown to the caller.
        /// </summary>
        public static void Close()
        {
            try
            {
                Galdevia.SBCC.Services.BusinessLogic.LicensingBusinessObject.Close();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Warning, ex.ToString());
                throw;
            }
        }

        #region public API

        /// <summary>
        /// Creating and updating share one path: the arguments go unchanged to the update method,
        /// and its response is returned as is.
        /// </summary>
        public ServiceResponseBase CreateHuntGroupView(int viewId, int huntGroupId, int sortOrder)
        {
            return UpdateHuntGroupView(viewId, huntGroupId, sortOrder);
        }

        public ServiceResponseBase CreateStatLookupView(int viewId, int viewComponent, int statId, int sortOrder)
        {
            return UpdateStatLookupView(viewId, viewComponent, statId, sortOrder);
        }

        public ServiceResponseBase CreateStatParameter(StatParameter parameter)
        {
            return UpdateStatParameter(parameter);
        }

        /// <summary>
        /// Returns the stored exception's full ToString text, including type, message and stack
        /// trace, or an empty string when none is stored.
        /// </summary>
        public string GetLastException()
        {
            if (m_lastException != null)
            {
                return m_lastException.ToString();
            }
            return String.Empty;
        }
        #endregion
    }
}
