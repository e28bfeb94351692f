/*
 * Starts the dashboard helper as a separate process bound to a local port and waits for its
 * metadata endpoint to publish a description naming the contract and the RenderStatistics3DCube
 * operation. It then calls Shutdown over a basic HTTP channel and expects the process to end on
 * its own. The finally block kills the process if any step fails, so no helper outlives the test.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Xunit;

namespace Broker.Tests
{
    public class DashboardHelperTests
    {
        private const int Port = 9711;

        [Fact]
        public void HelperServesItsContractAndEndsOnShutdown()
        {
            string config = TestHost.ConfigXml(TestHost.Setting("HTTPBindingAddress", "127.0.0.1") + TestHost.Setting("HTTPBindingPortNumber", Port.ToString()));
            using (Process helper = Process.Start(TestHost.Program("SBCCDashboardHelper/bin/SBCCDashboardHelper.exe", config, "")))
            {
                try
                {
                    string wsdl = null;
                    // Polls for up to 60 seconds because the helper needs time to open its
                    // listener; a WebException means nothing answers yet.
                    Assert.True(TestHost.WaitFor(() =>
                    {
                        try { wsdl = new WebClient().DownloadString("http://127.0.0.1:" + Port + "/GaldeviaSbccDBHMex"); return true; }
                        catch (WebException) { return false; }
                    }, 60000), "the helper's metadata did not answer");
                    Assert.Contains("GaldeviaSbccDBHContract", wsdl);
                    Assert.Contains("RenderStatistics3DCube", wsdl);

                    ChannelFactory<IDashboardHelperServiceInterface> factory = new ChannelFactory<IDashboardHelperServiceInterface>(
                        new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + Port + "/GaldeviaSbccDBH/Service"));
                    factory.CreateChannel().Shutdown();

                    // The exit code is not checked: Mono's WCF may still be replying to Shutdown when
                    // the host closes, and that reply then fails on a closed listener.
                    Assert.True(helper.WaitForExit(30000), "the helper did not end after Shutdown");
                }
                finally
                {
                    if (!helper.HasExited) helper.Kill();
                }
            }
        }
    }
}
