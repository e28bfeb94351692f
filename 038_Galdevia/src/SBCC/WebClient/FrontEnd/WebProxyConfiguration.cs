using System.Net;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The proxy of the site's outgoing web requests (Global.WarmWebProxy, at start): the machine's proxy
    /// settings, passing the process's credentials.
    /// </summary>
    public static class WebProxyConfiguration
    {
        public static void SetupProxy()
        {
            IWebProxy proxy = WebRequest.GetSystemWebProxy();
            proxy.Credentials = CredentialCache.DefaultCredentials;
            WebRequest.DefaultWebProxy = proxy;
        }
    }
}
