/*
 * Exposes a web service that talks to a CSTA provider through several web service endpoints and
 * keeps one shared CSTAManager in static state. The static constructor fixes the endpoint URLs,
 * timeouts and flags once per application domain. It starts from the built-in defaults and
 * overrides each one from app settings when its key is present. Connect builds a CSTAManager from
 * those settings, rewriting every endpoint URL to the given host and port, starts a session and
 * polls until the manager reports connected or the timeout runs out. Disconnect tears the shared
 * manager down and clears the field, so a repeated call does nothing.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Diagnostics;
using System.Configuration;
using System.Threading;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic;
using Galdevia.SBCC.Services.ServiceContracts;
using Microsoft.Web.Services3;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.Implementation
{
    [Policy("usernameTokenPolicy")]
    [WebServiceAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name = "CSTAIntegrationService", Description = "Galdevia SBCC CSTA Integration Service")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true, Name = "CSTAIntegrationService")]
    public partial class CSTAIntegrationService : System.Web.Services.WebService, ICSTAIntegrationServiceContract
    {
        #region [ Constants ]

        /// <summary>
        /// Converts second-based settings to the milliseconds expected by Thread.Sleep and the
        /// CSTAManager constructor; the default 60 s operation timeout becomes 60000 ms.
        /// </summary>
        private const int MILLISECONDS_IN_SECOND        = 1000;

        /// <summary>
        /// Pauses after a connection is confirmed and before disconnecting; at 0, Thread.Sleep only
        /// gives up the rest of the current time slice.
        /// </summary>
        private const int POST_CONNECT_DELAY_MS = 0;
        private const int PRE_DISCONNECT_DELAY_MS = 0;

        /// <summary>
        /// Application name sent with the session request in Connect.
        /// </summary>
        private const string CONNECT_APPLICATION_NAME   = "CCRCSTAIntegrationService";
        private const string DISCONNECT_REASON          = "";      

        /// <summary>
        /// Virtual directory name used by GetVirtualDirectoryInfo when no current request supplies
        /// an application path.
        /// </summary>
        private const string DEFAULT_VIRTUAL_DIRECTORY_NAME = "CCRCSTAIntegrationService";
        /// <summary>
        /// Port used by GetVirtualDirectoryInfo when no current request URL is available.
        /// </summary>
        private const int DEFAULT_PORT = 80;
        /// <summary>
        /// Timeouts in seconds; the connection timeout is also the number of one-second polls
        /// Connect makes, and the operation and snapshot timeouts are converted to milliseconds.
        /// </summary>
        private const int DEFAULT_CONNECTION_TIMEOUT_SECS = 120;
        private const int DEFAULT_OPERATION_TIMEOUT_SECS = 60;
        private const int DEFAULT_SNAPSHOT_TIMEOUT_SECS = 60;
        /// <summary>
        /// Session length requested from the provider when connecting, one hour by default.
        /// </summary>
        private const int DEFAULT_CONNECT_SESSION_DURATION_SECS = 3600;

        /// <summary>
        /// Only the scheme, path and query of these defaults are used, because CreateURL replaces
        /// their host and port with the value given to Connect.
        /// </summary>
        private const string DEFAULT_APPLICATION_SESSION_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/applicationsessionservices";
        private const string DEFAULT_EVENT_SUBSCRIPTION_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/eventsource";
        private const string DEFAULT_SUBSCRIPTION_MANAGEMENT_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/subscriptionmanager";
        private const string DEFAULT_CALL_CONTROL_FEATURES_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/callcontrolfeatures";
        private const string DEFAULT_LOGICAL_DEVICE_FEATURES_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/logicaldevicefeatures";
        private const string DEFAULT_SNAPSHOT_SERVICES_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/snapshotservices";
        private const string DEFAULT_WS_TRANSFER_ENDPOINT_ADDRESS = "http://localhost:8080/inkaba/resource";

        /// <summary>
        /// When true, the call control, logical device and snapshot endpoints all use the
        /// WS-Transfer URL instead of their own.
        /// </summary>
        private const bool DEFAULT_TRANSLATE_WS_TRANSFER = true;
        /// <summary>
        /// Default for m_applicationStartAttempts when its setting is absent.
        /// </summary>
        private const int DEFAULT_APPLICATION_START_ATTEMPTS_COUNT = 3;
        #endregion

        #region [ Private Static Variables ]
        // These contents would come from config file
        private static readonly string m_applicationSessionEndpointAddress;
        private static readonly string m_eventSubscriptionEndpointAddress;
        private static readonly string m_subscriptionManagementEndpointAddress;
        private static readonly string m_callControlFeaturesEndpointAddress;
        private static readonly string m_logicalDeviceFeaturesEndpointAddress;
        private static readonly string m_snapshotServicesEndpointAddress;
        private static readonly string m_wsTransferEndpointAddress;
        /// <summary>
        /// Like the addresses above, these are set only in the static constructor, so every request
        /// and connection sees the same values for the life of the application domain.
        /// </summary>
        private static readonly int m_connectionTimeoutSecs;
        private static readonly int m_operationTimeoutSecs;
        private static readonly int m_snapshotTimeoutSecs;
        private static readonly int m_requestedSessionDurationSecs;
        private static readonly int m_applicationStartAttempts;
        private static readonly bool m_translateWSTransfer;

        /// <summary>
        /// Static and readonly, so every thread that locks on it uses the same instance.
        /// </summary>
        private static readonly object m_syncInitialize = new object();
        /// <summary>
        /// The single CSTAManager shared by all service instances; Disconnect disposes it and sets
        /// it back to null.
        /// </summary>
        private static CSTAManager m_cstaManager;
        /// <summary>
        /// Static, so a stored exception is visible to every request until it is replaced; it
        /// starts out null.
        /// </summary>
        private static Exception m_cstaManagerInitializeException = null;
        #endregion

        
        #region [ CSTAIntegrationService Members ]
        // Static CTOR
        static CSTAIntegrationService()
        {

            //Initialize variables
            m_applicationSessionEndpointAddress = DEFAULT_APPLICATION_SESSION_ENDPOINT_ADDRESS;
            m_eventSubscriptionEndpointAddress = DEFAULT_EVENT_SUBSCRIPTION_ENDPOINT_ADDRESS;
            m_subscriptionManagementEndpointAddress = DEFAULT_SUBSCRIPTION_MANAGEMENT_ENDPOINT_ADDRESS;
            m_callControlFeaturesEndpointAddress = DEFAULT_CALL_CONTROL_FEATURES_ENDPOINT_ADDRESS;
            m_logicalDeviceFeaturesEndpointAddress = DEFAULT_LOGICAL_DEVICE_FEATURES_ENDPOINT_ADDRESS;
            m_snapshotServicesEndpointAddress = DEFAULT_SNAPSHOT_SERVICES_ENDPOINT_ADDRESS;
            m_wsTransferEndpointAddress = DEFAULT_WS_TRANSFER_ENDPOINT_ADDRESS;
            m_connectionTimeoutSecs = DEFAULT_CONNECTION_TIMEOUT_SECS;
            m_operationTimeoutSecs = DEFAULT_OPERATION_TIMEOUT_SECS;
            m_snapshotTimeoutSecs = DEFAULT_SNAPSHOT_TIMEOUT_SECS;
            m_requestedSessionDurationSecs = DEFAULT_CONNECT_SESSION_DURATION_SECS;
            m_applicationStartAttempts = DEFAULT_APPLICATION_START_ATTEMPTS_COUNT;
            m_translateWSTransfer = DEFAULT_TRANSLATE_WS_TRANSFER;

            // Each setting is read only if its key exists; a present but empty or malformed number
            // or boolean makes Int32.Parse or Boolean.Parse throw, which lands in the catch below.
            try
            {
                // Endpoint URLs are taken as given here and are first parsed when CreateURL builds
                // absolute URIs from them.
                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAApplicationSessionEndpointAddressKeyName] != null)
                {
                    m_applicationSessionEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAApplicationSessionEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAEventSubscriptionEndpointAddressKeyName] != null)
                {
                    m_eventSubscriptionEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAEventSubscriptionEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASubscriptionManagementEndpointAddressKeyName] != null)
                {
                    m_subscriptionManagementEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASubscriptionManagementEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTACallControlFeaturesEndpointAddressKeyName] != null)
                {
                    m_callControlFeaturesEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTACallControlFeaturesEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTALogicalDeviceFeaturesEndpointAddressKeyName] != null)
                {
                    m_logicalDeviceFeaturesEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTALogicalDeviceFeaturesEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASnapshotServicesEndpointAddressKeyName] != null)
                {
                    m_snapshotServicesEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASnapshotServicesEndpointAddressKeyName];
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAWSTransferEndpointAddressKeyName] != null)
                {
                    m_wsTransferEndpointAddress = ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAWSTransferEndpointAddressKeyName];
                }
                
                // A value such as "90" replaces the 120 s default and gives Connect up to 90
                // one-second polls.
                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAConnectionTimeoutSecondsKeyName] != null)
                {
                    m_connectionTimeoutSecs = Int32.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAConnectionTimeoutSecondsKeyName]);
                }
                
                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAOperationTimeoutSecondsKeyName] != null)
                {
                    m_operationTimeoutSecs = Int32.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAOperationTimeoutSecondsKeyName]);
                }
                
                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASnapshotTimeoutSecondsKeyName] != null)
                {
                    m_snapshotTimeoutSecs = Int32.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTASnapshotTimeoutSecondsKeyName]);
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTARequestedSessionTimeoutSecondsKeyName] != null)
                {
                    m_requestedSessionDurationSecs = Int32.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTARequestedSessionTimeoutSecondsKeyName]);
                }

                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAApplicationStartAttemptsKeyName] != null)
                {
                    m_applicationStartAttempts = Int32.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAApplicationStartAttemptsKeyName]);
                }
                
                // Boolean.Parse accepts only true or false, ignoring case and surrounding white
                // space.
                if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTATranslateIntoWSTransferKeyName] != null)
                {
                    m_translateWSTransfer = Boolean.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTATranslateIntoWSTransferKeyName]);
                }
            }
            catch (Exception ex)
            {
                // Logged as Critical before rethrowing; an exception escaping a static constructor
                // leaves the type unusable, and each later use of CSTAIntegrationService throws
                // TypeInitializationException.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());

                //We are throwing in CTOR as we cant recover
                throw;
            }
        }

        // Other
        public static void Disconnect()
        {
            //Disconnection of the CSTA Provider
            if (m_cstaManager != null)
            {
                // avoid 'spurious' connection related messages from the CSTA Provider by allowing message pump to settle
                Thread.Sleep(CSTAIntegrationService.PRE_DISCONNECT_DELAY_MS);

                // Disconnect errors are logged as warnings and not rethrown, and the finally block
                // still disposes the manager.
                try
                {
                    m_cstaManager.Disconnect(DISCONNECT_REASON);
                    LoggingManager.Instance.AddEntry(TraceEventType.Information, "Disconnected from CSTA provider");
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Warning, "Unable to disconnect CSTA provider: " + ex.Message);
                }
                finally
                {
                    // Runs whether or not Disconnect succeeded; clearing the field afterwards
                    // makes a second call skip everything because of the null check above.
                    m_cstaManager.Dispose();
                    m_cstaManager = null;
                }
            }
        }

        /// <summary>
        /// Returns a connected CSTAManager or throws CSTAIntegrationServiceException, and the
        /// caller owns the returned instance. hostnamePort must contain a colon, as in "pbx:8080",
        /// where the text before the first colon, "pbx", is the host used to find the local IP.
        /// </summary>
        private static CSTAManager Connect(string hostnamePort, string cstaUsername, string cstaPassword)
        {
            int colonIndex = hostnamePort.IndexOf(':');
            if (colonIndex != -1)
            {
                string hostname = hostnamePort.Substring(0, colonIndex);
                // A null or empty result stops the attempt with an exception before any endpoint
                // address is built.
                string localIP = NetworkHelper.GetLocalIP(hostname);
                if (String.IsNullOrEmpty(localIP) == false)
                {
                    CSTAManager.EndpointAddresses cstaManagerEndpointAddresses = new CSTAManager.EndpointAddresses();
                    // Every endpoint keeps the scheme and path from configuration but takes its
                    // host and port from hostnamePort.
                    cstaManagerEndpointAddresses.ApplicationSessionEndpointAddress = CreateURL(m_applicationSessionEndpointAddress, hostnamePort);
                    cstaManagerEndpointAddresses.EventSubscriptionEndpointAddress = CreateURL(m_eventSubscriptionEndpointAddress, hostnamePort);
                    cstaManagerEndpointAddresses.SubscriptionManagementEndpointAddress = CreateURL(m_subscriptionManagementEndpointAddress, hostnamePort);
                    if (m_translateWSTransfer)
                    {
                        cstaManagerEndpointAddresses.CallControlFeaturesEndpointAddress = CreateURL(m_wsTransferEndpointAddress, hostnamePort);
                        cstaManagerEndpointAddresses.LogicalDeviceFeaturesEndpointAddress = CreateURL(m_wsTransferEndpointAddress, hostnamePort);
                        cstaManagerEndpointAddresses.SnapshotServicesEndpointAddress = CreateURL(m_wsTransferEndpointAddress, hostnamePort);
                    }
                    else
                    {
                        cstaManagerEndpointAddresses.CallControlFeaturesEndpointAddress = CreateURL(m_callControlFeaturesEndpointAddress, hostnamePort);
                        cstaManagerEndpointAddresses.LogicalDeviceFeaturesEndpointAddress = CreateURL(m_logicalDeviceFeaturesEndpointAddress, hostnamePort);
                        cstaManagerEndpointAddresses.SnapshotServicesEndpointAddress = CreateURL(m_snapshotServicesEndpointAddress, hostnamePort);
                    }
                    // Only the hash from NetworkHelper.GetPasswordHash is passed on to the
                    // manager; the plain password goes no further than this method.
                    string cstaPasswordHash = NetworkHelper.GetPasswordHash(cstaPassword);
                    string virtualDirectoryName;
                    int virtualDirectoryPort;
                    // Gives the virtual directory and port of the current request, or the defaults
                    // when there is none.
                    GetVirtualDirectoryInfo(out virtualDirectoryName, out virtualDirectoryPort);
                    // Operation and snapshot timeouts are passed in milliseconds, so the defaults
                    // become 60000 each; the local IP, port and virtual directory go in alongside
                    // the endpoint addresses and the WS-Transfer flag.
                    CSTAManager cstaManager = new CSTAManager(cstaManagerEndpointAddresses, localIP, virtualDirectoryPort, virtualDirectoryName, MILLISECONDS_IN_SECOND * m_operationTimeoutSecs, MILLISECONDS_IN_SECOND * m_snapshotTimeoutSecs, m_translateWSTransfer);
                    // Requests a session lasting m_requestedSessionDurationSecs, 3600 by default;
                    // connection state is then read through IsConnected.
                    cstaManager.Connect(cstaUsername, cstaPasswordHash, CSTAIntegrationService.CONNECT_APPLICATION_NAME, m_requestedSessionDurationSecs);
                    // Polls once per second up to m_connectionTimeoutSecs times, so the default
                    // allows about 120 s; a setting of 0 skips the loop and leaves a single
                    // IsConnected check.
                    for (int i = 0; i < m_connectionTimeoutSecs; i++)
                    {
                        if (cstaManager.IsConnected)
                        {
                            break;
                        }
                        Thread.Sleep(MILLISECONDS_IN_SECOND);
                    }
                    // Checked again because the loop may end by running out of attempts rather
                    // than by the break.
                    if (cstaManager.IsConnected)
                    {
                        // avoid 'spurious' connection related messages from the CSTA Provider by allowing message pump to settle
                        Thread.Sleep(CSTAIntegrationService.POST_CONNECT_DELAY_MS);

                        return cstaManager;
                    }
                    else
                    {
                        // Disposed before throwing, so a manager that never connected is not
                        // handed back to the caller.
                        cstaManager.Dispose();
                        throw new CSTAIntegrationServiceException("Connection timeout");
                    }
                }
                else
                {
                    throw new CSTAIntegrationServiceException("Unable to determine local IP address with route to host");
                }
            }
            else
            {
                throw new CSTAIntegrationServiceException("Unable to determine port number from hostname and port");
            }
        }

        /// <summary>
        /// Swaps the host and port of an absolute URL for hostnamePort while keeping the scheme,
        /// path and query; a configured path /a/b with "h:9000" keeps the same scheme, then h:9000,
        /// then /a/b. Any fragment is dropped because PathAndQuery excludes it, and a relative or
        /// malformed URL makes the Uri constructor throw UriFormatException.
        /// </summary>
        private static string CreateURL(string url, string hostnamePort)
        {
            Uri uri = new Uri(url, UriKind.Absolute);
            return uri.Scheme + "://" + hostnamePort + uri.PathAndQuery;
        }

        /// <summary>
        /// Starts from the defaults and overwrites each value only when the current HTTP request
        /// supplies it, so outside a request both defaults are returned.
        /// </summary>
        private static void GetVirtualDirectoryInfo(out string virtualDirectoryName, out int virtualDirectoryPort)
        {
            virtualDirectoryName = DEFAULT_VIRTUAL_DIRECTORY_NAME;
            virtualDirectoryPort = DEFAULT_PORT;

            // HttpContext.Current is null when no request is being handled on this thread.
            HttpContext httpContext = HttpContext.Current;
            if (httpContext != null)
            {
                HttpRequest httpRequest = httpContext.Request;
                if (httpRequest != null)
                {
                    string applicationPath = httpRequest.ApplicationPath;
                    if (String.IsNullOrEmpty(applicationPath) == false)
                    {
                        // Drops the leading slash of the application path, so "/Sample" becomes
                        // "Sample".
                        virtualDirectoryName = applicationPath.Substring(1);
                    }
                    Uri requestUri = httpRequest.Url;
                    if (requestUri != null)
                    {
                        // Uses the port the request arrived on, for example 8080, instead of the
                        // default 80.
                        virtualDirectoryPort = requestUri.Port;
                    }                    
                }
            }
        }
        #endregion
    }
}
