/*
 * Creates one WCF client channel to a dashboard helper service when constructed, and forwards
 * render and shutdown calls through it. The endpoint comes from the "DashboardHelperHostedAddress"
 * app setting, or the localhost default when that setting is absent. The binding and serializer
 * limits are raised so large replies are accepted. Only communication failures are translated by
 * HandleException. Dispose and the finalizer both pass the channel to CloseProxy and then null it.
 */
using System;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.DashboardHelper;
using System.Configuration;
using System.ServiceModel.Description;

namespace Galdevia.SBCC.Services.BusinessLogic
{
    public sealed class DashboardHelperServiceAgent : ServiceAgentBase, IDisposable
    {
        /// <summary>
        /// Used only when the DashboardHelperHostedAddress app setting is absent.
        /// </summary>
        private const string m_defaultEndpointUrl = "http://localhost:8136/GaldeviaSbccDBH/Service";
        /// <summary>
        /// Created once in the constructor. Nulling it after closing makes a later Dispose or
        /// finalizer call skip the close.
        /// </summary>
        private IDashboardHelperServiceInterface serviceProxy;

        public DashboardHelperServiceAgent()
        {
            try
            {
                string endpointUri;

                //if we have the hosttable service setting, to override the endpoint, then use that
                if (ConfigurationManager.AppSettings["DashboardHelperHostedAddress"] != null)
                    endpointUri = ConfigurationManager.AppSettings["DashboardHelperHostedAddress"];
                else
                    endpointUri = m_defaultEndpointUrl;

                var myEndpoint = new EndpointAddress(endpointUri);
                var myBinding = new BasicHttpBinding();
                // With the default binding limits, large rendered strings would be rejected on
                // receipt.
                myBinding.MaxReceivedMessageSize = int.MaxValue;
                myBinding.MaxBufferSize = int.MaxValue;
                myBinding.MaxBufferPoolSize = int.MaxValue;

                // Set up special reader quotas (before the factory and channel are built from the binding)
                var xmlDictReaderQuotas = XmlDictionaryReaderQuotas.Max;
                myBinding.ReaderQuotas = xmlDictReaderQuotas;
                var myChannelFactory = new ChannelFactory<IDashboardHelperServiceInterface>(myBinding, myEndpoint);

                // Operations that have no DataContractSerializerOperationBehavior keep their
                // defaults.
                foreach (OperationDescription op in myChannelFactory.Endpoint.Contract.Operations)
                {
                    DataContractSerializerOperationBehavior dataContractBehavior = op.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
                    if (dataContractBehavior != null)
                    {
                        dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;

                    }
                }

                serviceProxy = myChannelFactory.CreateChannel();
            }
            catch (Exception ex)
            {
                // Logs the failure, then a bare throw rethrows it with its original stack trace,
                // so no half-built agent is returned.
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~DashboardHelperServiceAgent()
        {
            //release all resources
            if (serviceProxy != null)
            {
                CloseProxy(serviceProxy as System.ServiceModel.IClientChannel);
                serviceProxy = null;
            }
        }

        public void Dispose()
        {
          
            //release all resources
            if (serviceProxy != null)
            {
                CloseProxy(serviceProxy as System.ServiceModel.IClientChannel);
                serviceProxy = null;
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only CommunicationException is caught. A TimeoutException, which is not a
        /// CommunicationException, reaches the caller unwrapped.
        /// </summary>
        public string RenderAlarms3DCube(AlarmsCubeParameters cubeParameters)
        {
            try
            {
                return serviceProxy.RenderAlarms3DCube(cubeParameters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("DashboardHelperService.RenderAlarms3DCube failed", ex);
            }
        }

        public string RenderStatistics3DCube(StatisticsCubeParameters cubeParameters)
        {
            try
            {
                return serviceProxy.RenderStatistics3DCube(cubeParameters);
            }
            catch (CommunicationException ex)
            {
                throw HandleException("DashboardHelperService.RenderStatistics3DCube failed", ex);
            }
        }

        public void ShutdownHelper()
        {
            try
            {
                serviceProxy.Shutdown();
            }
            catch (CommunicationException ex)
            {
                throw HandleException("DashboardHelperService.Shutdown failed", ex);
            }
        }

        /// <summary>
        /// EndpointNotFoundException becomes a ServiceException of type ServiceUnavailable, without
        /// the original as inner exception. Any other failure is wrapped in an ApplicationException
        /// that keeps it as inner.
        /// </summary>
        private static ApplicationException HandleException(string message, Exception ex)
        {
            if (ex is System.ServiceModel.EndpointNotFoundException)
            {
                ServiceException.ServiceExceptionType exType = ServiceException.ServiceExceptionType.ServiceUnavailable;

                return new ServiceException(message, exType);
            }

            return new ApplicationException(message, ex);
        }
    }
}
