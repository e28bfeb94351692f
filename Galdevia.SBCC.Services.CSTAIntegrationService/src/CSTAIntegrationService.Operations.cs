/*
 * Keeps the service's one connection to the CSTA provider and passes agent and call operations to
 * it. Initialize retries Connect under a lock and stores either the new manager or the last
 * failure. Every other operation goes through Manager, so Initialize must succeed first.
 */
using System;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic;
using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.Implementation
{
    /// <summary>
    /// The operations of the CSTA integration contract, on the one connection to the CSTA provider.
    /// </summary>
    public partial class CSTAIntegrationService
    {
        /// <summary>
        /// Connects (again) to the provider at "host:port"; false when no attempt succeeds, the last
        /// failure being kept for the other operations to report.
        /// </summary>
        public bool Initialize(string hostname, string username, string password)
        {
            // Only concurrent Initialize calls are serialised; the agent and call operations never
            // take this lock and use whichever manager is current.
            lock (m_syncInitialize)
            {
                Disconnect();
                // Attempts run back to back with no delay, and a limit of zero or less skips the
                // loop so false returns without any attempt.
                for (int attempt = 1; attempt <= m_applicationStartAttempts; attempt++)
                {
                    try
                    {
                        m_cstaManager = Connect(hostname, username, password);
                        m_cstaManagerInitializeException = null;
                        LoggingManager.Instance.AddEntry(TraceEventType.Information, "Connected to CSTA provider", "Host", hostname);
                        return true;
                    }
                    catch (Exception ex)
                    {
                        // Each failure overwrites the previous one, so with three failed attempts
                        // only the third exception is kept for Manager to report.
                        m_cstaManagerInitializeException = ex;
                        LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to connect to CSTA provider: " + ex.Message, "Attempt", attempt);
                    }
                }
                return false;
            }
        }

        public void LoginAgent(string extensionNumber, bool login)
        {
            // Passing a null queue name is what separates a plain login from HuntGroupEnableAgent,
            // which sends its queue to the same call.
            Manager.SetAgentState(extensionNumber, login, null);
        }

        public void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable)
        {
            Manager.SetAgentState(extensionNumber, enable, queueName);
        }

        public void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb)
        {
            Manager.SetDoNotDisturb(extensionNumber, doNotDisturb);
        }

        public void DropCall(string extensionNumber)
        {
            Manager.DropCall(extensionNumber);
        }

        private static CSTAManager Manager
        {
            get
            {
                // Reading the field once means the null check and the returned value see the same
                // manager even if Initialize replaces it meanwhile.
                CSTAManager manager = m_cstaManager;
                if (manager == null)
                {
                    throw new CSTAIntegrationServiceException("Not connected to the CSTA provider", m_cstaManagerInitializeException);
                }
                return manager;
            }
        }
    }
}
