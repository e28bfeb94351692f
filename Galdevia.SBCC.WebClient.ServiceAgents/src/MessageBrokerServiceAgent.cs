/*
 * Wraps a single WCF channel to the wallboard message broker's IMessageExchange contract. The
 * constructor builds the channel factory and one proxy, which every later call shares; any failure
 * while building them is logged through LoggingManager and then rethrown. SendInstantMessage,
 * DisconnectWallboard and Initialize each forward straight to that proxy without catching
 * anything, so service faults and communication errors reach the caller unchanged. Dispose closes
 * the proxy through the base class's CloseProxy, then aborts the factory, and should be the last
 * call because it nulls both references.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Agent of the wallboard message broker's exchange service (appSettings WallboardMessageBrokerAddress,
    /// WSHttpBinding without security as the broker's MessageExchange.svc serves it): instant messages,
    /// disconnecting a wallboard, initialising the broker.
    /// </summary>
    public sealed class MessageBrokerServiceAgent : ServiceAgentBase, IDisposable
    {
        /// <summary>
        /// The factory stays alive only as long as the proxy it created; Dispose releases the proxy
        /// first and the factory second.
        /// </summary>
        private ChannelFactory<IMessageExchange> m_factory;
        private IMessageExchange m_proxy;

        public MessageBrokerServiceAgent()
        {
            try
            {
                string serviceAddress = ConfigurationManager.AppSettings["WallboardMessageBrokerAddress"];
                // A missing appSettings key yields null and is rejected here; an empty or
                // malformed value passes this check and fails in the EndpointAddress constructor
                // instead.
                if (serviceAddress == null)
                {
                    throw new System.ApplicationException("Wallboard message broker URL was not available");
                }
                WSHttpBinding binding = new WSHttpBinding();
                // The size limits and reader quotas are raised to their maximums, so large replies
                // or deeply nested messages are not rejected by the default limits.
                binding.MaxReceivedMessageSize = Int32.MaxValue;
                binding.MaxBufferPoolSize = Int32.MaxValue;
                binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
                binding.Security.Mode = SecurityMode.None;
                m_factory = new ChannelFactory<IMessageExchange>(binding, new EndpointAddress(serviceAddress));
                m_proxy = m_factory.CreateChannel();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // A bare throw keeps the original stack trace after the entry is logged, so
                // construction either fully succeeds or leaves no usable agent.
                throw;
            }
        }

        public void SendInstantMessage(WallboardMessage message)
        {
            m_proxy.SendInstantMessage(message);
        }

        public void DisconnectWallboard(string sessionId)
        {
            m_proxy.DisconnectWallboard(sessionId);
        }

        public void Initialize()
        {
            m_proxy.InitialiseWallboard();
        }

        public void Dispose()
        {
            // Each reference is nulled after it is released, so a second Dispose call does
            // nothing.
            if (m_proxy != null)
            {
                CloseProxy(m_proxy as IClientChannel);
                m_proxy = null;
            }
            if (m_factory != null)
            {
                // Abort, rather than Close, ends the factory at once without waiting for
                // outstanding channels.
                m_factory.Abort();
                m_factory = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
