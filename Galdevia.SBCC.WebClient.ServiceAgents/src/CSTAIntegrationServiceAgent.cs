/*
 * Wraps a generated WCF client for the CSTA integration service. The constructor reads the service
 * address from appSettings, builds the proxy through ProxyFactory with a new UserNameSecurityData,
 * and optionally sets the proxy's operation timeout. Each method puts its arguments into the
 * matching request and body types and forwards them to the proxy. The agent owns the proxy until
 * Dispose closes it and sets it to null, after which any call would dereference null.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Agent of the CSTA integration service (appSettings CSTAIntegrationWebServiceAddress); the calls carry
    /// no user credentials.
    /// </summary>
    public sealed class CSTAIntegrationServiceAgent : ServiceAgentBase, ICSTAIntegrationServiceAgent
    {
        private CSTAIntegrationServiceClient serviceProxy;

        /// <summary>
        /// A timeoutMs of zero or less keeps the proxy's own operation timeout, while for example
        /// 5000 sets it to 5 seconds.
        /// </summary>
        public CSTAIntegrationServiceAgent(int timeoutMs)
        {
            try
            {
                string serviceAddress = ConfigurationManager.AppSettings["CSTAIntegrationWebServiceAddress"];
                // A missing key throws an ApplicationException, which the catch below logs and
                // then rethrows like any failure in creating the proxy.
                if (serviceAddress == null)
                {
                    throw new System.ApplicationException("CSTA integration service URL was not available");
                }
                serviceProxy = ProxyFactory.CreateProxy<CSTAIntegrationServiceClient, CSTAIntegrationService>(serviceAddress, new UserNameSecurityData());
                if (timeoutMs > 0)
                {
                    serviceProxy.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds(timeoutMs);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }
        }

        public void Dispose()
        {
            // The null check makes a second Dispose do nothing.
            if (serviceProxy != null)
            {
                CloseProxy(serviceProxy.InnerChannel);
                serviceProxy = null;
            }
            GC.SuppressFinalize(this);
        }

        public bool Initialize(string hostname, string username, System.Security.SecureString password)
        {
            // The SecureString is turned back into its value through
            // SecurityCommon.RecoverSecureString for the request body, and the method returns the
            // service's InitializeResult flag.
            return serviceProxy.Initialize(new InitializeRequest(new InitializeRequestBody(hostname, username, SecurityCommon.RecoverSecureString(password)))).Body.InitializeResult;
        }

        public void LoginAgent(string extensionNumber, bool login)
        {
            // The same call logs in or logs out, depending on login, and returns nothing.
            serviceProxy.LoginAgent(new LoginAgentRequest(new LoginAgentRequestBody(extensionNumber, login)));
        }

        public void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable)
        {
            serviceProxy.HuntGroupEnableAgent(new HuntGroupEnableAgentRequest(new HuntGroupEnableAgentRequestBody(extensionNumber, queueName, enable)));
        }

        public void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb)
        {
            serviceProxy.SetDoNotDisturbAgent(new SetDoNotDisturbAgentRequest(new SetDoNotDisturbAgentRequestBody(extensionNumber, doNotDisturb)));
        }

        public void DropCall(string extensionNumber)
        {
            serviceProxy.DropCall(new DropCallRequest(new DropCallRequestBody(extensionNumber)));
        }
    }
}
