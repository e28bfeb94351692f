/*
 * Wraps one shared custom-reporting service agent, created on first use of the class with a
 * per-call timeout taken from configuration. Every public method forwards to that agent.
 * RegisterReportForRendering sends either a report's path or its bytes, depending on whether the
 * service runs on the local host. Close disposes the agent, so it belongs after the other calls,
 * which use the field without a null check.
 */
using System;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class CustomReportingServiceManager
    {
        #region Private Static Variables
        private const string m_localHostname = @"LOCALHOST";
        private const string m_localIP = @"127.0.0.1";
        private static readonly ServiceAgentFactory m_serviceAgentFactory;
        /// <summary>
        /// Not readonly because Close sets it to null after disposing it.
        /// </summary>
        private static ICustomReportingServiceAgent m_anonymousServiceAgent;
        private static readonly int m_methodTimeoutMs = 7200000; //default method timeout of 2 hours
        #endregion Private Static Variables

        #region Static Constructors
        static CustomReportingServiceManager()
        {
            try
            {
                // The setting is optional; when present it must parse as an Int32, or Int32.Parse
                // throws.
                if(ConfigurationManager.AppSettings["CustomReportingWebServiceMethodTimeoutMs"] != null)
                {
                    m_methodTimeoutMs = Int32.Parse(ConfigurationManager.AppSettings["CustomReportingWebServiceMethodTimeoutMs"]);
                }

                m_serviceAgentFactory = new ServiceAgentFactory();
                m_anonymousServiceAgent = m_serviceAgentFactory.GetCustomReportingServiceAgent(m_methodTimeoutMs);
            }
            catch(Exception e)
            {
                // Any failure is logged and rethrown; a static constructor that throws leaves the
                // type unusable, and later accesses raise TypeInitializationException.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }
        #endregion Static Constructors

        #region Public Static Methods
        public static void Close()
        {
            // Repeated calls do nothing after the first, because the field is then null.
            if(m_anonymousServiceAgent != null)
            {
                m_anonymousServiceAgent.Dispose();
                m_anonymousServiceAgent = null;
            }
        }

        public static string GetCustomReportingRenderURL()
        {
            // Copying the field to a local keeps one agent reference for the whole call, whatever
            // happens to the field meanwhile.
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            return serviceAgent.GetRenderBaseURL();
        }

        public static string RegisterReportPathForRendering(
            string reportPath,
            StandardParameters parameters,
            StatisticGroups groups,
            string exportPath,
            Int32 supervisorID,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
        {
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            return serviceAgent.RegisterReportPathForRendering(reportPath, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);
        }

        public static string RegisterReportDataForRendering(
            byte[] reportData,
            StandardParameters parameters,
            StatisticGroups groups,
            string exportPath,
            Int32 supervisorID,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
        {
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            return serviceAgent.RegisterReportDataForRendering(reportData, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);
        }

        public static string RegisterReportForRendering(
            string reportPath, 
            StandardParameters parameters,
            StatisticGroups groups,
            string exportPath,
            Int32 supervisorID,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
        {
            // Stays null when the service is remote and reportPath is null or empty, so the method
            // then returns null without calling the service.
            string registrationKey = null;
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            string hostname = serviceAgent.GetHostname();

            if(m_localHostname.Equals(hostname.ToUpper()) || m_localIP.Equals(hostname.ToUpper()))
            {
                registrationKey = serviceAgent.RegisterReportPathForRendering(reportPath, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);
            }
            else if(!string.IsNullOrEmpty(reportPath))
            {
                FileStream file = null;
                try
                {
                    // A remote service cannot read this machine's path, so the file is opened
                    // read-only, allowing other readers, and its whole content is sent as bytes.
                    file = File.Open(reportPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    byte[] reportData = new byte[file.Length];
                    file.Read(reportData, 0, reportData.Length);

                    registrationKey = serviceAgent.RegisterReportDataForRendering(reportData, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView);                   
                }
                finally
                {
                    // The finally block closes the file even if reading or the service call
                    // throws.
                    if(file != null)
                    {
                        file.Close();
                        file.Dispose();
                    }
                }
            }

            return registrationKey;
        }

        public static void Initialize()
        {
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            serviceAgent.Initialize();
        }

        public static void CancelReportRendering(string registrationKey)
        {
            ICustomReportingServiceAgent serviceAgent = m_anonymousServiceAgent;
            serviceAgent.CancelReportRendering(registrationKey);
        }
        #endregion Public Static Methods
    }
}
