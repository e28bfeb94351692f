/*
 * Builds and caches WCF client channels to a management service and a licensing service on a
 * configurable host and port. StartManagementClient applies the host and port, builds the
 * management URL and probes the service with CurrentState. On success it stores the licensing
 * address that service reports and marks the object connected. Both client properties create their
 * channel lazily and reuse it until a host or port change drops it. Dispose only releases the
 * cached references.
 */
using System;
using System.ServiceModel;

using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.Licences;

namespace Galdevia.Sbcc.Management
{
    /* 
     * This class could be eliminated but it supports client based creation of proxy endpoints.
     */
    public class ManagementControl: IDisposable
    {
        #region private fields
        private string _licenceEndpoint = string.Empty;
        private string _managementEndpoint = string.Empty;

        /// <summary>
        /// Defaults used until a non-empty host or port is supplied.
        /// </summary>
        private string _systemAddress = "localhost";
        private string _systemPort = "8128";

        private bool _successfulConnection = false;

        private EndpointAddress _licenceEpAddress;
        private EndpointAddress _managementEpAddress;

        private ISbccLicenceContract _licenceClientContract = null;
        private ISbccManagementContract _managementClientContract = null;
        #endregion

        #region EntryPoint methods
        public bool StartManagementClient(string system, string port)
        {
            try
            {
                this.UpdateSystemValues(system, port);
                this.UpdateManagementEndPoint();

                // Reading ManagementClient builds the channel, and CurrentState is the real
                // network round trip; a null or empty state means the method returns false.
                if (!string.IsNullOrEmpty(this.ManagementClient.CurrentState()))
                {
                    this._licenceEndpoint = this.ManagementClient.LicencingServiceAddress();
                    _successfulConnection = true;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreachable host or malformed address, is logged and
                // reported as false rather than thrown.
                TraceLogger.LogException(ex);
                _successfulConnection = false;
            }

            return false;
        }

        /// <summary>
        /// Unlike StartManagementClient, this never contacts the service or changes Connected; it
        /// only recomputes the URL, discarding cached channels if it changed.
        /// </summary>
        public void RefreshConnection(string system, string port)
        {
            this.UpdateSystemValues(system, port);
            this.UpdateManagementEndPoint();

        }
        #endregion

        #region Private self-configuration
        /// <summary>
        /// Null or empty arguments keep the previous values, e.g. ("", "9000") keeps the current
        /// host and changes only the port to 9000.
        /// </summary>
        private void UpdateSystemValues(string system, string port)
        {
            if (!string.IsNullOrEmpty(system))
                _systemAddress = system;

            if (!string.IsNullOrEmpty(port))
                _systemPort = port;
        }

        /* Attempt to create a management end point using the details provided. */
        private void UpdateManagementEndPoint()
        {
            if (string.IsNullOrEmpty(this._managementEndpoint))
            {
                this._managementEndpoint = "http://" + _systemAddress + ":" + _systemPort + "/DataAnalyserService/DataAnalyserMonitoringService";
            }
            else
            {
                string newEndpoint = "http://" + _systemAddress + ":" + _systemPort + "/DataAnalyserService/DataAnalyserMonitoringService";
                if (!newEndpoint.Equals(_managementEndpoint))
                {
                    _managementEndpoint = newEndpoint;
                    // Clearing both channels forces the getters to build new ones;
                    // _licenceEndpoint itself is left unchanged.
                    _managementClientContract = null;
                    _licenceClientContract = null;
                }
            }
        }
        #endregion

        public void Dispose()
        {
            this._licenceClientContract = null;
            this._managementClientContract = null;
        }

        #region public fields
        public bool Connected
        {
            get { return _successfulConnection; }
        }

        public string LicenceEndpoint
        {
            get { return (_licenceEndpoint != null) ? _licenceEndpoint.ToString() : string.Empty; }
        }

        public ISbccLicenceContract LicenceClient
        {
            get
            {
                // Does the current license client contain an already valid entry that can be cached and reused?
                if (this._licenceClientContract != null)
                    return this._licenceClientContract;

                try
                {
                    // With no known address, the management service is asked for it; if that call
                    // throws, the exception is logged and null returned.
                    if (string.IsNullOrEmpty(this._licenceEndpoint))
                    {
                        /* Obtains the end point address that the licencing Service is using. */
                        _licenceEndpoint = this.ManagementClient.LicencingServiceAddress();
                    }

                    _licenceEpAddress = new EndpointAddress(_licenceEndpoint);
                    
                    WSHttpBinding httpBinding = new WSHttpBinding();

                    /* Set the web service binding to match the servers ie no secure messages.
                     * 
                     */
                    httpBinding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                    // Transport and message security are both off, so the client sends plain HTTP
                    // and must match a server configured the same way.
                    httpBinding.Security.Mode = System.ServiceModel.SecurityMode.None;
                    // Lifts the binding's default cap on incoming message size.
                    httpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                    _licenceClientContract = ChannelFactory<ISbccLicenceContract>.CreateChannel(httpBinding, _licenceEpAddress);
                    return this._licenceClientContract;
                }
                catch (Exception ex)
                {
                    TraceLogger.LogException(ex);
                }

                // Callers receive null, not an exception, when the channel could not be built.
                return null;

            }
        }

        public ISbccManagementContract ManagementClient
        {
            get
            {
                // Does the current managment client contain an already valid entry that can be cached and reused?
                if (this._managementClientContract != null)
                    return this._managementClientContract;

                // Ensures a URL exists even if StartManagementClient was never called, falling
                // back to localhost:8128; exceptions here are not caught and reach the caller.
                this.UpdateManagementEndPoint();

                _managementEpAddress = new EndpointAddress(_managementEndpoint);
                BasicHttpBinding httpBinding = new BasicHttpBinding();
                httpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                _managementClientContract = ChannelFactory<ISbccManagementContract>.CreateChannel(httpBinding, _managementEpAddress);
                return _managementClientContract;
            }
        }
        #endregion
    }
}
