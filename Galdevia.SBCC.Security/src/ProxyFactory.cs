/*
 * Creates a typed WCF client proxy. Its binding adds username and addressing headers, raises
 * message size and serializer limits to their maximum, and picks HTTPS transport security or none
 * from the URI scheme. The proxy type must have a public constructor taking a Binding and an
 * EndpointAddress; that constructor is found by reflection and invoked.
 */
using System;
using System.Xml;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Galdevia.SBCC.Security
{
    public class ProxyFactory
    {
        private const String UriParameterName = "uri";

        /// <summary>
        /// Constructor signature looked up on the proxy type. The derived proxy class must declare
        /// a constructor of this shape.
        /// </summary>
        private static readonly Type[] RequiredConstructorParameterTypes = new Type[] { typeof(Binding), typeof(EndpointAddress) };

        public static Proxy CreateProxy<Proxy, Contract>(String uri, UserNameSecurityData data)
            where Proxy : ClientBase<Contract>, new()
            where Contract : class
        {
            // An empty string is rejected here too, although the exception type is
            // ArgumentNullException.
            if (String.IsNullOrEmpty(uri))
                throw new ArgumentNullException(UriParameterName, "URI must be non-null and non-empty");
            
            //Endpoint
            EndpointAddress endpointAddress = new EndpointAddress(uri);

            // Create the binding element
            BasicHttpSecurityBinding customBinding = new BasicHttpSecurityBinding(data);

            // need this as serialization limit is 65536 - when wsdl of services acces from TS
            customBinding.MaxReceivedMessageSize = Int32.MaxValue;
            customBinding.MaxBufferSize = Int32.MaxValue;
            customBinding.MaxBufferPoolSize = Int32.MaxValue;

            // Serialization failure due to # of items in the DataMember referenced items.
            ChannelFactory<Contract> channelFactory = new ChannelFactory<Contract>(customBinding, endpointAddress);
            // For each operation that uses the data contract serializer, raises the per-operation
            // object-graph item limit. Operations without that behavior are left as they are.
            foreach (OperationDescription op in channelFactory.Endpoint.Contract.Operations)
            {
                DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }

            // Max raises reader limits such as string length, array length and depth to their
            // largest values.
            XmlDictionaryReaderQuotas quotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            customBinding.ReaderQuotas = quotas;
            
            // The string is parsed again as an absolute URI, so a relative string passes the
            // emptiness check but fails here. Any scheme other than https, including http, leaves
            // transport security off.
            Uri binding = new Uri(uri, UriKind.Absolute);
            //Based on Scheme - set up for HTTPS or none
            if (binding.Scheme.ToLower().Equals("https"))
                customBinding.Security.Mode = BasicHttpSecurityMode.Transport;
            else
                customBinding.Security.Mode = BasicHttpSecurityMode.None;

            //proxy construction
            ConstructorInfo ctor = typeof(Proxy).GetConstructor(RequiredConstructorParameterTypes);

            Object[] parameters = new Object[] { customBinding, endpointAddress };
            // ctor is null when the proxy lacks the (Binding, EndpointAddress) constructor, and
            // this call then fails.
            Proxy proxy = ctor.Invoke(parameters) as Proxy;

            // Item limit on the proxy's own contract operations.
            foreach (OperationDescription op in proxy.Endpoint.Contract.Operations)
            {
                // Applies the item limit again on the proxy's own endpoint, because the proxy
                // holds its own contract description.
                DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }

            return proxy;
        }
    }
}
