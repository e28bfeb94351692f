/*
 * Hosts an ASMX web service that conforms to WS-I Basic Profile 1.1 and requires the
 * usernameTokenPolicy WSE 3.0 policy. A static constructor reads two app settings once, falls back
 * to constants when they are absent, and may call ProcessPriorityHelper.SetPriority. Each instance
 * then holds its own four business objects for the service's methods.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Web.Services;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Microsoft.Web.Services3;

namespace Galdevia.SBCC.Services.HistoricalReportingService.Implementation
{
    [WebService(
            Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10",
            Name = "HistoricalReportingService",
            Description = "Galdevia SBCC Historical Reporting Service"),
     WebServiceBinding(Name = "HistoricalReportingService",
            ConformsTo = WsiProfiles.BasicProfile1_1,
            EmitConformanceClaims = true)]
    [PolicyAttribute("usernameTokenPolicy")]
    public partial class HistoricalReportingService : 
        WebService,  
        IHistoricalReportingServiceContract
    {
        #region constants
        /// <summary>
        /// One hour, kept when the WebMethodTimeoutSecs setting is absent.
        /// </summary>
        private const int defaultMethodTimeoutSecs = 3600;
        private const bool defaultPriorityChangeEnabled = false;
        #endregion

        private static readonly int methodTimeoutSecs;
        private static readonly bool priorityChangeEnabled;

        /// <summary>
        /// Runs once per application domain before first use; if it throws, later access to the
        /// type fails with TypeInitializationException.
        /// </summary>
        static HistoricalReportingService()
        {
            // Defaults go first so an absent key keeps them; readonly statics can be assigned only
            // here.
            methodTimeoutSecs = defaultMethodTimeoutSecs;
            priorityChangeEnabled = defaultPriorityChangeEnabled;
            try
            {
                // Obtain configured web method timeout in seconds
                if (ConfigurationManager.AppSettings["WebMethodTimeoutSecs"] != null)
                {
                    // A non-numeric value such as "abc" throws FormatException, which is logged
                    // and rethrown below.
                    methodTimeoutSecs = int.Parse(ConfigurationManager.AppSettings["WebMethodTimeoutSecs"]);
                }

                if (ConfigurationManager.AppSettings["PriorityChangeEnabled"] != null)
                {
                    // bool.Parse accepts "true" or "False" in any letter case, but "1" or "yes"
                    // throws.
                    priorityChangeEnabled = bool.Parse(ConfigurationManager.AppSettings["PriorityChangeEnabled"]);
                }

                if (priorityChangeEnabled)
                {
                    ProcessPriorityHelper.SetPriority();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw keeps the original stack trace.
                throw; // Rethrow original exception
            }
        }

        #region Private Members

        /// <summary>
        /// Each service instance creates its own set of these objects.
        /// </summary>
        private readonly ReportTargetBusinessObject reportTargetBusinessObject =
            new ReportTargetBusinessObject();

        private readonly ReportDataProcessor reportDataProcessorObject =
            new ReportDataProcessor();

        private readonly ParameterBusinessObject parameterBusinessObject =
            new ParameterBusinessObject();

        private readonly SchedulerBusinessObject schedulerBusinessObject =
            new SchedulerBusinessObject();
        #endregion

        public HistoricalReportingService()
        {
        }
     }
}
