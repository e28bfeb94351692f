using System.Net;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>CallMapping/WebProxy.aspx, the call map's way to its look-up services: an address that is not one of
    /// them is refused with the proxy's failure answer, not fetched.</summary>
    [Collection("site")]
    public class WebProxyTests
    {
        [Fact]
        public void AnAddressOutsideTheLookUpServicesIsNotFetched()
        {
            Browser admin = PageTests.LogOnAdministrator();

            admin.Get("/CallMapping/WebProxy.aspx?url=" + WebUtility.UrlEncode("http://127.0.0.1:" + Site.SitePort + "/Login.aspx") + "&timeoutMs=5000");

            Assert.StartsWith("WEBPROXY_FAILURE: Invalid Parameters", admin.Html);
        }
    }
}
