using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The custom and historical reporting agents (039) as the web client's report rendering takes them from the agent
    /// factory, against the address App.config names: a listener there takes the call and never answers. The agent runs in an application
    /// domain of its own, which reads App.config first (on Mono the first reader of a domain's settings decides their file).
    /// </summary>
    public class CustomReportingServiceAgentTests
    {
        [Theory]
        [InlineData("CustomReportingWebServiceAddress")]
        [InlineData("HistoricalReportingWebServiceAddress")]
        public void CallOutlastingTheOperationTimeoutIsReportedAsATimeout(string addressSetting)
        {
            AppDomain domain = AppDomain.CreateDomain("custom reporting agent", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                Caller caller = (Caller)domain.CreateInstanceAndUnwrap(typeof(Caller).Assembly.FullName, typeof(Caller).FullName);
                Assert.Equal(ServiceException.ServiceExceptionType.TimeoutOnOperation.ToString(), caller.RegisterReport(addressSetting));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        public sealed class Caller : MarshalByRefObject
        {
            /// <summary>Registers a report for rendering (or asks a historical report's path) through the agent of the
            /// service at addressSetting; returns the ServiceException's type, or the other exception's name.</summary>
            public string RegisterReport(string addressSetting)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, new Uri(ConfigurationManager.AppSettings[addressSetting]).Port);
                listener.Start();
                try
                {
                    if (addressSetting == "HistoricalReportingWebServiceAddress")
                    {
                        using (IHistoricalReportingAgent agent = new ServiceAgentFactory().GetHistoricalServiceAgent("user", SecurityCommon.CreateSecureString("hash"), 2000))
                        {
                            agent.GetReportFilePath(new ReportSavedParameters(), Guid.NewGuid().ToString(), 1);
                        }
                    }
                    else using (ICustomReportingServiceAgent agent = new ServiceAgentFactory().GetCustomReportingServiceAgent(2000))
                    {
                        agent.RegisterReportPathForRendering("report.rdl", new StandardParameters(), StatisticGroups.None, null, 1, "title", "base title", false);
                    }
                    return "no exception";
                }
                catch (ServiceException e)
                {
                    return e.Type.ToString();
                }
                catch (Exception e)
                {
                    return e.GetType().FullName;
                }
                finally
                {
                    listener.Stop();
                }
            }
        }
    }
}
