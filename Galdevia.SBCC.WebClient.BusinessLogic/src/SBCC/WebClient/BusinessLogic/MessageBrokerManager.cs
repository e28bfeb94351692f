/*
 * Routes wallboard instant messages, wallboard disconnects and broker connection setup to one
 * shared MessageBrokerServiceAgent, taken from a ServiceAgentFactory in the static constructor.
 * Close disposes that agent and nulls it, and nothing creates another, so any later send,
 * disconnect or Initialize call throws NullReferenceException.
 */
using System;
using Galdevia.SBCC.WebClient.ServiceAgents;
using System.Web.Configuration;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;


namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class MessageBrokerManager
    {
        private static readonly ServiceAgentFactory m_serviceAgentFactory;
        private static MessageBrokerServiceAgent m_serviceAgent;

        static MessageBrokerManager()
        {
            try
            {
                // create service agent factory
                m_serviceAgentFactory = new ServiceAgentFactory();
                m_serviceAgent = m_serviceAgentFactory.MessageBrokerServiceAgent;
            }

            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                // Rethrowing from a static constructor makes this access and every later use of
                // the type throw TypeInitializationException.
                throw;
            }
        }

        public static void Close()
        {
            if (m_serviceAgent != null)
            {
                m_serviceAgent.Dispose();
                // Nulling the field makes a second Close do nothing.
                m_serviceAgent = null;
            }
        }


        public static void SendInstantMessage(WallboardMessage message)
        {
            m_serviceAgent.SendInstantMessage(message);
        }

        public static void DisconnectWallboard(string sessionId)
        {
            m_serviceAgent.DisconnectWallboard(sessionId);
        }

        public static void Initialize()
        {
            // initiate a connection to the message broker
            m_serviceAgent.Initialize();
        }
    }
}
