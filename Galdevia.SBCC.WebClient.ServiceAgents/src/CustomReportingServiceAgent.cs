using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Security;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// Web client's implementation of the Custom Reporting Service agent. Provides access to
    /// all methods of the Web Service.
    /// </summary>
    public sealed class CustomReportingServiceAgent : ServiceAgentBase, ICustomReportingServiceAgent, IDisposable
    {
        private const string DEFAULT_URL = "http://localhost/CCRCustomReportingService/CustomReporting.asmx";
        private const string RENDER_PAGE_URL = "/RenderPending.aspx";

        // Service proxy object receiving the calls on the Web Service.
        private CustomReportingSoapClient serviceProxy = null;

        /// <summary>
        /// Initialize the service agent class.
        /// </summary>
        /// <param name="timeoutMs">Service layer timeout parameter.</param>
        public CustomReportingServiceAgent( int timeoutMs )
        {
            try
            {
                // Both security fields are passed to the proxy factory as null.
                UserNameSecurityData securityData = new UserNameSecurityData();
                securityData.Identity = null;
                securityData.BrowserSessionId = null;

                string urlValue;

                // Only a missing key falls back to DEFAULT_URL. An empty value is used as it
                // stands.
                if ( null != ConfigurationManager.AppSettings[ "CustomReportingWebServiceAddress" ] )
                {
                    urlValue = ConfigurationManager.AppSettings[ "CustomReportingWebServiceAddress" ];
                }
                else
                {
                    urlValue = DEFAULT_URL;
                }

                serviceProxy = ProxyFactory.CreateProxy<CustomReportingSoapClient, CustomReportingSoap>( urlValue, securityData );
                // This limit applies to each call on the channel. For example, 30000 gives 30
                // seconds per operation.
                serviceProxy.InnerChannel.OperationTimeout = TimeSpan.FromMilliseconds( timeoutMs );
            }
            catch ( Exception ex )
            {
                // Add to the log.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, ex.ToString() );
                // The error is logged, then rethrown with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Dispose of the class.
        /// </summary>
        public void Dispose()
        {
            // Close the proxy object.
            if ( null != serviceProxy )
            {
                // Close the connection.
                CloseProxy( serviceProxy.InnerChannel );
                // Clearing the field makes a second Dispose do nothing.
                serviceProxy = null;
            }

            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Method to get the configured hostname of the web service.
        /// </summary>
        /// <returns>Agent hostname.</returns>
        public string GetHostname()
        {
            try
            {
                Uri url = serviceProxy.Endpoint.Address.Uri;
                // Only the host part is returned. Scheme, port and path are dropped.
                return url.Host;
            }
            catch ( Exception ex )
            {
                // Add to the log.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, ex.ToString() );
                throw;
            }
        }

        /// <summary>
        /// Constructs the render page URL base from the web service URL.
        /// </summary>
        /// <returns>Render page URL base.</returns>
        public string GetRenderBaseURL()
        {
            try
            {
                // Construct RENDER_PAGE_URL by removing the asmx from the web service URL, and appending the relative URL of the page to the end
                string s = serviceProxy.Endpoint.Address.Uri.AbsoluteUri;
                // Everything after the last slash is replaced, so a URL ending in
                // /Dir/CustomReporting.asmx yields one ending in /Dir/RenderPending.aspx.
                int index = s.LastIndexOf( "/" );

                if ( -1 != index )
                {
                    s = s.Substring( 0, index );
                }

                return s + RENDER_PAGE_URL;
            }
            catch ( Exception ex )
            {
                // Add to the log.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, ex.ToString() );
                throw;
            }
        }

        /// <summary>
        /// Add report named in the report path to the pending rendering list.
        /// </summary>
        /// <param name="reportPath">The stored procedure name of the report to render.</param>
        /// <param name="parameters">The parameters used to render the report.</param>
        /// <param name="groups">Complete set of units and agent groups.</param>
        /// <param name="exportPath">Optional path to export report as a PDF.</param>
        /// <param name="supervisorID">The supervisor id of the browser's logged on supervisor.</param>
        /// <param name="reportTitle">Title of the report to display.</param>
        /// <param name="baseReportTitle">Base title of the report to appear on the report title.</param>
        /// <param name="autoSizeView">True if report is to be automatically sized.</param>
        /// <returns>Registration key for the request.</returns>
        public string RegisterReportPathForRendering( string reportPath, StandardParameters parameters, StatisticGroups groups, string exportPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView )
        {
            try
            {
                // Only CommunicationException and TimeoutException are converted. Any other exception
                // type reaches the caller unchanged.
                return serviceProxy.RegisterReportPathForRendering( reportPath, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView );
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "CustomReportingClient.RegisterReportPathForRendering failed", ce );
            }
            catch ( TimeoutException te )
            {
                // The operation timeout set in the constructor elapsed.
                throw HandleException( "CustomReportingClient.RegisterReportPathForRendering failed", te );
            }
        }

        /// <summary>
        /// Add report data to the pending rendering list.
        /// </summary>
        /// <param name="reportData">Serialized report data to render.</param>
        /// <param name="parameters">The parameters used to render the data.</param>
        /// <param name="groups">Complete set of units and agent groups.</param>
        /// <param name="exportPath">Optional path to export report as a PDF.</param>
        /// <param name="supervisorID">The supervisor id of the browser's logged on supervisor.</param>
        /// <param name="reportTitle">Title of the report to display.</param>
        /// <param name="baseReportTitle">Base title of the report to appear on the report title.</param>
        /// <param name="autoSizeView">True if report is to be automatically sized.</param>
        /// <returns>Registration key for the request.</returns>
        public string RegisterReportDataForRendering( byte[] reportData, StandardParameters parameters, StatisticGroups groups, string exportPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView )
        {
            try
            {
                return serviceProxy.RegisterReportDataForRendering( reportData, parameters, groups, exportPath, supervisorID, reportTitle, baseReportTitle, autoSizeView );
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "CustomReportingClient.RegisterReportDataForRendering failed", ce );
            }
            catch ( TimeoutException te )
            {
                // The operation timeout set in the constructor elapsed.
                throw HandleException( "CustomReportingClient.RegisterReportDataForRendering failed", te );
            }
        }

        /// <summary>
        /// Initialize the service.
        /// </summary>
        public void Initialize()
        {
            try
            {
                serviceProxy.Initialize();
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "CustomReportingClient.Initialize failed", ce );
            }
            catch ( TimeoutException te )
            {
                // The operation timeout set in the constructor elapsed.
                throw HandleException( "CustomReportingClient.Initialize failed", te );
            }
        }

        /// <summary>
        /// Cancel a report rendering request.
        /// </summary>
        /// <param name="registrationKey">Registration key of the request to cancel.</param>
        /// <exception cref="CommunicationException">A Fault Exception and client capable of capturing the information passed in the service's fault.</exception>
        public void CancelReportRendering( string registrationKey )
        {
            try
            {
                serviceProxy.CancelReportRendering( registrationKey );
            }
            catch ( CommunicationException ce )
            {
                // Some communication error.
                throw HandleException( "CustomReportingClient.CancelReportRendering failed", ce );
            }
            catch ( TimeoutException te )
            {
                // The operation timeout set in the constructor elapsed.
                throw HandleException( "CustomReportingClient.CancelReportRendering failed", te );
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
            // Access denial is tested first, so its text is never checked against the cancel or
            // timeout phrases.
            if ( ex is SecurityAccessDeniedException )
            {
                // Authorization exception.
                String accessDeniedMessage = ex.Message.ToLower();

                // Matching uses the lower-cased message, so it ignores case. Any other denial is
                // reported as invalid credentials.
                if ( accessDeniedMessage.Contains( "user logon not enabled" ) )
                {
                    return new ServiceException( message, ServiceException.ServiceExceptionType.LogonNotEnabled );
                }
                else
                {
                    return new ServiceException( message, ServiceException.ServiceExceptionType.InvalidUsernameOrPassword );
                }
            }

            // Check whether an operation being cancelled.
            String loweredMessage = ex.Message.ToLower();

            // The phrases are tried in order, so a message matching both is reported as a
            // cancellation, not a timeout.
            if ( loweredMessage.Contains( "operation cancelled by user" ) )
            {
                return new ServiceException( message, ServiceException.ServiceExceptionType.UserCancelledOperation );
            }
            else if ( ex is TimeoutException || loweredMessage.Contains( "operation has timed out" ) || loweredMessage.Contains( "the timeout period elapsed" ) || ex is InvalidOperationException )
            {
                return new ServiceException( message, ServiceException.ServiceExceptionType.TimeoutOnOperation );
            }
            else
            {
                // Unknown exception. Wrap it so we can add information about it.
                LoggingManager.Instance.AddEntry( TraceEventType.Error, ex.ToString() );
                // Only unrecognised failures are logged here. The mapped ServiceException cases
                // are returned without a log entry.
                return new ApplicationException( message, ex );
            }
        }
    }
}
