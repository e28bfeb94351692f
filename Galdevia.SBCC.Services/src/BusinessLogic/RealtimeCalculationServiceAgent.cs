/*
 * Forwards licence requests to the real-time statistics service over a WCF channel. The
 * constructor chooses an address and builds a factory and proxy over BasicHttpBinding. Each public
 * method calls the proxy with ALL_SWITCHES as the switch identifier. Dispose aborts the factory,
 * so calls should come before it.
 */
using System;
using System.Configuration;
using System.ServiceModel;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    /// <summary>
    /// Client of the licence operations of the real-time statistics service, which hands role
    /// licences out on behalf of the switch.
    /// </summary>
    public sealed class RealtimeCalculationServiceAgent : IDisposable
    {
        private const string DEFAULT_ADDRESS = "http://localhost:8135/GaldeviaSbccRTSvc/Service";
        private const string ADDRESS_SETTING_KEY = "RealtimeWebServiceHostedAddress";
        private const int ALL_SWITCHES = -1;

        /// <summary>
        /// WCF builds each message's action from this Namespace and Name, so both must match the
        /// service's contract exactly.
        /// </summary>
        [ServiceContract(Namespace = "http://Galdevia.com/Sbcc/RealTimeStat/2008/01", Name = "GaldeviaSbccRealTimeStatContract")]
        public interface ILicenceContract
        {
            [OperationContract]
            bool ConsumeLicence(int switchIdentifier, int role, string sessionIdentifier, string userName);

            [OperationContract]
            bool ReleaseLicence(int switchIdentifier, int role, string sessionIdentifier, string userName, bool force, bool manualInit);

            [OperationContract]
            int LicenceTotal(int switchIdentifier, int role);
        }

        private ChannelFactory<ILicenceContract> m_factory;
        private readonly ILicenceContract m_proxy;

        /// <summary>
        /// The address is read from the RealtimeWebServiceHostedAddress setting when useConfiguration
        /// is set, else the default local address is used.
        /// </summary>
        public RealtimeCalculationServiceAgent(bool useConfiguration)
        {
            string address = DEFAULT_ADDRESS;
            // A missing or empty setting keeps the default address, as does passing false.
            if (useConfiguration && !String.IsNullOrEmpty(ConfigurationManager.AppSettings[ADDRESS_SETTING_KEY]))
            {
                address = ConfigurationManager.AppSettings[ADDRESS_SETTING_KEY];
            }
            // The binding keeps its default size quotas, unlike the dashboard agent's raised
            // limits.
            m_factory = new ChannelFactory<ILicenceContract>(new BasicHttpBinding(), new EndpointAddress(address));
            m_proxy = m_factory.CreateChannel();
        }

        public bool ConsumeLicence(int role, string sessionIdentifier, string userName)
        {
            return m_proxy.ConsumeLicence(ALL_SWITCHES, role, sessionIdentifier, userName);
        }

        public bool ReleaseLicence(int role, string sessionIdentifier, string userName, bool manualInit)
        {
            // Force is always sent as false, so callers cannot force a release.
            return m_proxy.ReleaseLicence(ALL_SWITCHES, role, sessionIdentifier, userName, false, manualInit);
        }

        public int LicenceTotal(int role)
        {
            return m_proxy.LicenceTotal(ALL_SWITCHES, role);
        }

        public void Dispose()
        {
            // Aborting the factory and nulling the field makes a second Dispose do nothing. The
            // readonly proxy stays set, but its factory is gone.
            if (m_factory != null)
            {
                m_factory.Abort();
                m_factory = null;
            }
        }
    }
}
