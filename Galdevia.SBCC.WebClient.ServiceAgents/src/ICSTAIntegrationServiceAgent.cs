using System;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// The calls of the CSTA integration service that the web client makes (agent control from the
    /// real-time views).
    /// </summary>
    public interface ICSTAIntegrationServiceAgent : IDisposable
    {
        bool Initialize(string hostname, string username, System.Security.SecureString password);

        void LoginAgent(string extensionNumber, bool login);

        void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable);

        void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb);

        void DropCall(string extensionNumber);
    }
}
