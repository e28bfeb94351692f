using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.DashboardHelper;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Web client's implementation of the Dashboard Helper WCF Service agent. Provides access to
    /// all methods of the Service.
    /// </summary>
    public sealed class DashboardHelperServiceAgent : ServiceAgentBase, IDisposable
    {
        private const string m_defaultEndpointUrl = "http://localhost:8136/GaldeviaSbccDBH/Service";

        /// <summary>
        /// Service proxy object receiving the calls on the Web Service.
        /// </summary>
        private IDashboardHelperServiceInterface serviceProxy = null;

        /// <summary>
        /// Standard constructor for the class.
        /// </summary>
        public DashboardHelperServiceAgent()
        {
            try
            {
                string endpointUrl;

                // Only a missing key falls back to the default endpoint. An empty value is used as
                // it stands.
                if ( null != ConfigurationManager.AppSettings[ "DashboardHelperHostedAddress" ] )
                {
                    endpointUrl = ConfigurationManager.AppSettings[ "DashboardHelperHostedAddress" ];
                }
                else
                {
                    endpointUrl = m_defaultEndpointUrl;
                }

                EndpointAddress address = new EndpointAddress( endpointUrl );
                BasicHttpBinding httpBinding = new BasicHttpBinding();
                // 2147483647 is int.MaxValue, which lifts the size limits. In buffered mode
                // MaxBufferSize must equal MaxReceivedMessageSize, so both are raised together.
                httpBinding.MaxReceivedMessageSize = 2147483647;
                httpBinding.MaxBufferSize = 2147483647;
                httpBinding.MaxBufferPoolSize = 2147483647;
                // The reader quotas are set before the factory and channel are built from the binding.
                XmlDictionaryReaderQuotas xmlReaderQuotas = XmlDictionaryReaderQuotas.Max;
                httpBinding.ReaderQuotas = xmlReaderQuotas;

                ChannelFactory<IDashboardHelperServiceInterface> channelFactory = new ChannelFactory<IDashboardHelperServiceInterface>( httpBinding, address );

                // Operation behaviors are adjusted before CreateChannel, while the factory is not
                // yet opened.
                foreach ( OperationDescription op in channelFactory.Endpoint.Contract.Operations )
                {
                    DataContractSerializerOperationBehavior dataContractBehavior =  op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;

                    if ( dataContractBehavior != null )
                    {
                        // This allows reply object graphs of any item count, in line with the
                        // lifted size limits.
                        dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                    }
                }

                serviceProxy = channelFactory.CreateChannel();
            }
            catch ( Exception ex )
            {
                // Add to the log.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, ex.ToString() );
                throw;
            }
        }

        /// <summary>
        /// Destructor for the class.
        /// </summary>
        ~DashboardHelperServiceAgent()
        {
            if ( null != serviceProxy )
            {
                // The finalizer runs only when Dispose was never called, because Dispose
                // suppresses it. The as-cast yields null if the proxy is not an IClientChannel,
                // and CloseProxy only logs that case.
                CloseProxy( serviceProxy as IClientChannel );
                serviceProxy = null;
            }
        }

        /// <summary>
        /// Implements the IDisposable pattern. Should free both managed and unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if ( null != serviceProxy )
            {
                // Clearing the field makes repeated Dispose calls do nothing.
                CloseProxy( serviceProxy as IClientChannel );
                serviceProxy = null;
            }

            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Renders Alarms 3D cube.
        /// </summary>
        /// <param name="cubeParameters">Cube parameters to be rendered.</param>
        /// <returns>Returns full path of the JPG file.</returns>
        public string RenderAlarms3DCube( AlarmsCubeParameters cubeParameters )
        {
            try
            {
                // Only CommunicationException is converted. Other exceptions reach the caller
                // unchanged.
                return serviceProxy.RenderAlarms3DCube( cubeParameters );
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "DashboardHelperService.RenderAlarms3DCube failed", ce );
            }
        }

        /// <summary>
        /// Renders Statistics 3D cube.
        /// </summary>
        /// <param name="cubeParameters">Cube parameters to be rendered.</param>
        /// <returns>Returns full path of the JPG file.</returns>
        public string RenderStatistics3DCube( StatisticsCubeParameters cubeParameters )
        {
            try
            {
                return serviceProxy.RenderStatistics3DCube( cubeParameters );
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "DashboardHelperService.RenderStatistics3DCube failed", ce );
            }
        }

        /// <summary>
        /// Shutdown the service.
        /// </summary>
        public void ShutdownHelper()
        {
            try
            {
                serviceProxy.Shutdown();
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "DashboardHelperService.Shutdown failed", ce );
            }
        }

        /// <summary>
        /// Method to handle exception conversion.
        /// </summary>
        /// <param name="message">General message.</param>
        /// <param name="ex">Exception to be handled.</param>
        /// <returns>Exception to be thrown.</returns>
        private static ApplicationException HandleException( string message, Exception ex )
        {
            // Nothing answered at the configured address, so this is reported as the service being
            // unavailable.
            if ( ex is EndpointNotFoundException )
            {
                return new ServiceException( message, ServiceException.ServiceExceptionType.ServiceUnavailable );
            }
            else
            {
                // Other communication errors are wrapped without logging, with the original kept
                // as InnerException.
                return new ApplicationException( message, ex );
            }
        }
    }
}
