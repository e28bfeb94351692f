namespace CCRWallboardMessageBroker
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using Galdevia.SBCC.WallboardMessageBroker.BusinessLogic;
    using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

    /// <summary>
    /// Host of MessageExchange.svc, the broker's entry for senders (the message task scheduler's
    /// WSHttpBinding without security). Its endpoint is made here because Mono's WCF reads neither
    /// wsHttpBinding nor customBinding configuration from web.config.
    /// </summary>
    public class MessageExchangeHostFactory : ServiceHostFactory
    {
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(typeof(MessageExchange), baseAddresses);
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            host.AddServiceEndpoint(typeof(IMessageExchange), binding, "");
            return host;
        }
    }
}
