using System;
using System.Security;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Creates the service agents of the web client; each agent reads its service address from appSettings.
    /// </summary>
    public class ServiceAgentFactory
    {
        /// <summary>
        /// The historical reporting service's own account (placeholders, as the report scheduler task's; the
        /// installation creates the account).
        /// </summary>
        private const string m_historicalServiceUsername = "<HISTORICAL_SERVICE_USERNAME>";
        private const string m_historicalServicePassword = "<HISTORICAL_SERVICE_PASSWORD>";

        /// <summary>
        /// Anonymous management agent (calls allowed before logon).
        /// </summary>
        public IManagementServiceAgent GetManagementServiceAgent()
        {
            return new ManagementServiceAgent();
        }

        /// <summary>
        /// Management agent of a user and browser session.
        /// </summary>
        public IManagementServiceAgent GetManagementServiceAgent(LoginBase login, SecureString passwordHash, string browserSessionId)
        {
            return new ManagementServiceAgent(login, passwordHash, browserSessionId);
        }

        /// <summary>
        /// Historical reporting agent of the service's own account (no user logged on).
        /// </summary>
        public IHistoricalReportingAgent GetHistoricalServiceAgent()
        {
            return new HistoricalReportingServiceAgent(m_historicalServiceUsername, SecurityCommon.CreateSecureString(m_historicalServicePassword));
        }

        public IHistoricalReportingAgent GetHistoricalServiceAgent(string username, SecureString passwordHash)
        {
            return new HistoricalReportingServiceAgent(username, passwordHash);
        }

        public IHistoricalReportingAgent GetHistoricalServiceAgent(string username, SecureString passwordHash, int timeoutMs)
        {
            return new HistoricalReportingServiceAgent(username, passwordHash, timeoutMs, false);
        }

        public ICSTAIntegrationServiceAgent GetCSTAIntegrationServiceAgent(int timeoutMs)
        {
            return new CSTAIntegrationServiceAgent(timeoutMs);
        }

        public ICustomReportingServiceAgent GetCustomReportingServiceAgent(int timeoutMs)
        {
            return new CustomReportingServiceAgent(timeoutMs);
        }

        /// <summary>
        /// Client of the real-time statistics service (077) at appSettings RealtimeWebServiceHostedAddress.
        /// </summary>
        public Galdevia.Sbcc.WebClient.ServiceAgents.RealtimeCalculationServiceAgent RealtimeCalculationServiceAgent
        {
            get { return new Galdevia.Sbcc.WebClient.ServiceAgents.RealtimeCalculationServiceAgent(System.Configuration.ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"]); }
        }

        /// <summary>
        /// Agent of the wallboard message broker.
        /// </summary>
        public MessageBrokerServiceAgent MessageBrokerServiceAgent
        {
            get { return new MessageBrokerServiceAgent(); }
        }

        /// <summary>
        /// Agent of the dashboard helper.
        /// </summary>
        public DashboardHelperServiceAgent DashboardHelperServiceAgent
        {
            get { return new DashboardHelperServiceAgent(); }
        }

        /// <summary>
        /// Printer discovery agent of the configured host.
        /// </summary>
        public PrinterDiscoveryServiceAgent PrinterDiscoveryServiceAgent
        {
            get { return new PrinterDiscoveryServiceAgent(false); }
        }

        /// <summary>
        /// Printer discovery agent of another host (the service runs on each server).
        /// </summary>
        public PrinterDiscoveryServiceAgent GetPrinterDiscoveryServiceAgent(string hostname, bool suppressEvents)
        {
            PrinterDiscoveryServiceAgent agent = new PrinterDiscoveryServiceAgent(suppressEvents);
            agent.SetHostname(hostname);
            return agent;
        }
    }
}
