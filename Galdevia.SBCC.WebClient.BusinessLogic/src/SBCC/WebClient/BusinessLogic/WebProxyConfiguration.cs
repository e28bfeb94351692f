using System.Net;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The proxy of the machine's own settings, with the credentials of the process, for the web client's own
    /// outgoing requests (e.g. IPAddressLocator, the site's web proxy page). SetupProxy (the site's start) makes
    /// it the proxy of every request of the process; the site's debug page reports it.
    /// </summary>
    public static class WebProxyConfiguration
    {
        public static IWebProxy SystemProxy
        {
            get
            {
                IWebProxy proxy = WebRequest.GetSystemWebProxy();
                proxy.Credentials = CredentialCache.DefaultCredentials;
                return proxy;
            }
        }

        /// <summary>Whether SetupProxy has made the machine's proxy the default one of the process.</summary>
        public static bool Specified { get; private set; }

        /// <summary>Whether the default proxy is sent credentials.</summary>
        public static bool Authenticated
        {
            get { return WebRequest.DefaultWebProxy != null && WebRequest.DefaultWebProxy.Credentials != null; }
        }

        public static void SetupProxy()
        {
            WebRequest.DefaultWebProxy = SystemProxy;
            Specified = true;
        }
    }
}
