using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WallboardMessageBroker.BusinessLogic
{
    /// <summary>
    /// Derive from this class to create custom service host factories.
    ///  The class can be used to create services with constructors that accept arguments.
    /// </summary>
    /// <typeparam name="T">a service contract defined with a ServiceContractAttribute</typeparam>
    /// <remarks>Derives from ServiceHostFactory: Mono's .svc handler takes the factory as one.</remarks>
    public abstract class MessageServiceHostFactory<T> : ServiceHostFactory where T : IMessageServiceContract, new()
    {
        /// <summary>
        /// Every host built by this factory serves calls through this single object. WCF requires a
        /// service passed as an instance to use single-instance context mode.
        /// </summary>
        private readonly T m_serviceInstance;

        /// <summary>
        /// Creates a new instance of ServiceHost for a specific service type with a specific base address.
        /// </summary>
        /// <param name="constructorString"></param>
        /// <param name="baseAddresses"></param>
        /// <returns></returns>
        public override ServiceHostBase CreateServiceHost(string constructorString, Uri[] baseAddresses)
        {
            ServiceHost host = new ServiceHost(m_serviceInstance, baseAddresses);

            // configure end-point for busines logic services
            HttpTransportBindingElement httpBindingElement = new HttpTransportBindingElement();
            BinaryMessageEncodingBindingElement binaryEncodingElement = new BinaryMessageEncodingBindingElement();
            PollingDuplexBindingElement pollDuplexBindingElement = new PollingDuplexBindingElement();
            pollDuplexBindingElement.InactivityTimeout = TimeSpan.FromMinutes(20);
            // The server poll timeout matches the inactivity timeout, so a wallboard's pending
            // poll can be held for up to 20 minutes.
            pollDuplexBindingElement.ServerPollTimeout = TimeSpan.FromMinutes(20);
            // When a session's queue of 8 undelivered messages is full, further sends to that
            // client have to wait.
            pollDuplexBindingElement.MaxPendingMessagesPerSession = 8;
            pollDuplexBindingElement.MaxPendingSessions = 4;

            // The order matters: WCF requires the transport element to be last, with the encoder
            // directly above it and the polling duplex channel on top.
            CustomBinding duplexBinding = new CustomBinding(
                new BindingElement[]
                {
                    pollDuplexBindingElement,
                    binaryEncodingElement, 
                    httpBindingElement,
                });

            // Kept equal to the 20-minute inactivity timeout so that idle duplex sessions are not
            // closed before polling gives up.
            duplexBinding.ReceiveTimeout = TimeSpan.FromMinutes(20);
            duplexBinding.OpenTimeout = TimeSpan.FromMinutes(1);
            duplexBinding.SendTimeout = TimeSpan.FromMinutes(1);
            duplexBinding.CloseTimeout = TimeSpan.FromMinutes(1);

            ServiceThrottlingBehavior throttlingBehavior = new ServiceThrottlingBehavior();
            throttlingBehavior.MaxConcurrentSessions = 50;
            // maximum nunmber of calls executing simulataneously
            throttlingBehavior.MaxConcurrentCalls = 16;
            // This equals 50 sessions plus 16 calls (50 + 16 = 66).
            throttlingBehavior.MaxConcurrentInstances = 66;

            //create and add throttling behavior
            host.Description.Behaviors.Add(throttlingBehavior);
            //create and add the service behavior for metadata exchange
            host.Description.Behaviors.Add(new ServiceMetadataBehavior());

            //create the main service end-point
            host.AddServiceEndpoint(typeof(IMessageServiceContract), duplexBinding, "");

            //create the end-point for metadata exchange
            host.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            // The entry is written once the endpoints are added, before the host is opened.
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Created wallboard message broker service host");
            return host;
        }

        protected MessageServiceHostFactory()
        {
            // For a reference type default(T) is null, so the instance comes from its
            // parameterless constructor; a value type keeps its default value.
            T obj = (default(T) != null) ? default(T) : Activator.CreateInstance<T>();
            m_serviceInstance = obj;
        }
    }

    /// <summary>
    /// Creates instances of MessageService
    /// </summary>
    public class MessageServiceFactory : MessageServiceHostFactory<MessageService>
    {
        /// <summary>
        /// Creates a new instance of MessageServiceFactory class.
        /// </summary>
        public MessageServiceFactory()
            : base()
        {
        }
    }

}
